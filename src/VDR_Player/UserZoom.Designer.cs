namespace VDR_Player
{
    partial class UserZoom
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_preview = new System.Windows.Forms.Panel();
            this.pictureBox_preview = new System.Windows.Forms.PictureBox();
            this.label_zoomPer = new System.Windows.Forms.Label();
            this.comboBox_zoomMag = new System.Windows.Forms.ComboBox();
            this.panel_preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_preview)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_preview
            // 
            this.panel_preview.BackColor = System.Drawing.Color.Black;
            this.panel_preview.Controls.Add(this.pictureBox_preview);
            this.panel_preview.Location = new System.Drawing.Point(12, 12);
            this.panel_preview.Name = "panel_preview";
            this.panel_preview.Size = new System.Drawing.Size(320, 180);
            this.panel_preview.TabIndex = 0;
            // 
            // pictureBox_preview
            // 
            this.pictureBox_preview.BackColor = System.Drawing.Color.Black;
            this.pictureBox_preview.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.pictureBox_preview.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_preview.Name = "pictureBox_preview";
            this.pictureBox_preview.Size = new System.Drawing.Size(320, 180);
            this.pictureBox_preview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_preview.TabIndex = 0;
            this.pictureBox_preview.TabStop = false;
            this.pictureBox_preview.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBox_preview_Paint);
            this.pictureBox_preview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_preview_MouseDown);
            this.pictureBox_preview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_preview_MouseMove);
            // 
            // label_zoomPer
            // 
            this.label_zoomPer.AutoSize = true;
            this.label_zoomPer.Location = new System.Drawing.Point(12, 206);
            this.label_zoomPer.Name = "label_zoomPer";
            this.label_zoomPer.Size = new System.Drawing.Size(77, 12);
            this.label_zoomPer.TabIndex = 1;
            this.label_zoomPer.Text = "Magnification";
            // 
            // comboBox_zoomMag
            // 
            this.comboBox_zoomMag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_zoomMag.FormattingEnabled = true;
            this.comboBox_zoomMag.Items.AddRange(new object[] {
            "x1",
            "x2",
            "x3",
            "x4"});
            this.comboBox_zoomMag.Location = new System.Drawing.Point(112, 202);
            this.comboBox_zoomMag.Name = "comboBox_zoomMag";
            this.comboBox_zoomMag.Size = new System.Drawing.Size(80, 20);
            this.comboBox_zoomMag.TabIndex = 2;
            this.comboBox_zoomMag.SelectedIndexChanged += new System.EventHandler(this.ComboBox_zoomMag_SelectedIndexChanged);
            // 
            // UserZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 234);
            this.Controls.Add(this.comboBox_zoomMag);
            this.Controls.Add(this.label_zoomPer);
            this.Controls.Add(this.panel_preview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserZoom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Zoom";
            this.panel_preview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_preview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel_preview;
        private System.Windows.Forms.PictureBox pictureBox_preview;
        private System.Windows.Forms.Label label_zoomPer;
        private System.Windows.Forms.ComboBox comboBox_zoomMag;
    }
}
