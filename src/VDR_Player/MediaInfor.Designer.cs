namespace VDR_Player
{
    partial class MediaInfor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_date = new System.Windows.Forms.Label();
            this.label_timeType = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label_warning = new System.Windows.Forms.Label();
            this.label_location = new System.Windows.Forms.Label();
            this.pictureBox_locked = new DC_Controls.PictureBoxNF();
            this.pictureBox_snapShot = new DC_Controls.PictureBoxNF();
            this.pictureBox_checkBox = new DC_Controls.PictureBoxNF();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_locked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_snapShot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_checkBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label_date
            // 
            this.label_date.AutoSize = true;
            this.label_date.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_date.Location = new System.Drawing.Point(103, 30);
            this.label_date.Name = "label_date";
            this.label_date.Size = new System.Drawing.Size(105, 14);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "2000年12月30日";
            this.label_date.Click += new System.EventHandler(this.Global_Click_Event);
            this.label_date.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.label_date.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // label_timeType
            // 
            this.label_timeType.AutoSize = true;
            this.label_timeType.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_timeType.Location = new System.Drawing.Point(103, 52);
            this.label_timeType.Name = "label_timeType";
            this.label_timeType.Size = new System.Drawing.Size(154, 14);
            this.label_timeType.TabIndex = 0;
            this.label_timeType.Text = "00时00分00秒 常时录像";
            this.label_timeType.Click += new System.EventHandler(this.Global_Click_Event);
            this.label_timeType.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.label_timeType.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // label_warning
            // 
            this.label_warning.AutoSize = true;
            this.label_warning.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_warning.ForeColor = System.Drawing.Color.Red;
            this.label_warning.Location = new System.Drawing.Point(104, 69);
            this.label_warning.Name = "label_warning";
            this.label_warning.Size = new System.Drawing.Size(59, 12);
            this.label_warning.TabIndex = 0;
            this.label_warning.Text = "无GPS数据";
            this.label_warning.Click += new System.EventHandler(this.Global_Click_Event);
            this.label_warning.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.label_warning.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // label_location
            // 
            this.label_location.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_location.Location = new System.Drawing.Point(113, 3);
            this.label_location.Name = "label_location";
            this.label_location.Size = new System.Drawing.Size(50, 14);
            this.label_location.TabIndex = 0;
            this.label_location.Text = "前";
            this.label_location.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_location.Visible = false;
            this.label_location.Click += new System.EventHandler(this.Global_Click_Event);
            this.label_location.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.label_location.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // pictureBox_locked
            // 
            this.pictureBox_locked.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_locked.Image = global::VDR_Player.Properties.Resources.Locked;
            this.pictureBox_locked.Location = new System.Drawing.Point(233, 3);
            this.pictureBox_locked.Name = "pictureBox_locked";
            this.pictureBox_locked.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_locked.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_locked.TabIndex = 4;
            this.pictureBox_locked.TabStop = false;
            this.pictureBox_locked.Click += new System.EventHandler(this.pictureBox_locked_Click);
            // 
            // pictureBox_snapShot
            // 
            this.pictureBox_snapShot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_snapShot.BackColor = System.Drawing.Color.Black;
            this.pictureBox_snapShot.Location = new System.Drawing.Point(1, 1);
            this.pictureBox_snapShot.Name = "pictureBox_snapShot";
            this.pictureBox_snapShot.Size = new System.Drawing.Size(100, 88);
            this.pictureBox_snapShot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_snapShot.TabIndex = 1;
            this.pictureBox_snapShot.TabStop = false;
            this.pictureBox_snapShot.Click += new System.EventHandler(this.Global_Click_Event);
            this.pictureBox_snapShot.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.pictureBox_snapShot.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // pictureBox_checkBox
            // 
            this.pictureBox_checkBox.Image = global::VDR_Player.Properties.Resources.UnChecked;
            this.pictureBox_checkBox.Location = new System.Drawing.Point(225, 3);
            this.pictureBox_checkBox.Name = "pictureBox_checkBox";
            this.pictureBox_checkBox.Size = new System.Drawing.Size(32, 20);
            this.pictureBox_checkBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_checkBox.TabIndex = 3;
            this.pictureBox_checkBox.TabStop = false;
            this.pictureBox_checkBox.Click += new System.EventHandler(this.PictureBox_Checked_Click);
            this.pictureBox_checkBox.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.pictureBox_checkBox.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // MediaInfor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pictureBox_locked);
            this.Controls.Add(this.pictureBox_snapShot);
            this.Controls.Add(this.pictureBox_checkBox);
            this.Controls.Add(this.label_warning);
            this.Controls.Add(this.label_timeType);
            this.Controls.Add(this.label_location);
            this.Controls.Add(this.label_date);
            this.Name = "MediaInfor";
            this.Size = new System.Drawing.Size(260, 90);
            this.Click += new System.EventHandler(this.Global_Click_Event);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MediaInfor_Paint);
            this.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_locked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_snapShot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_checkBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.Label label_timeType;
        private DC_Controls.PictureBoxNF pictureBox_snapShot;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_warning;
        private DC_Controls.PictureBoxNF pictureBox_checkBox;
        private System.Windows.Forms.Label label_location;
        private DC_Controls.PictureBoxNF pictureBox_locked;
    }
}
