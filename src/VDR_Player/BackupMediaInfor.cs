/*
 * A fixed-size row control that shows one video's date, path, type and snapshot in a backup list,
 * with a check-box image marking whether it is selected. A click on the row or on any of its five
 * children toggles Checked and moves the backup dialog's shared selectFileCnt by one, so that
 * counter follows clicks, not direct writes to Checked. Hovering over the row or a child sets
 * Active, which switches BackColor between DefaultColor and ActiveColor; the Paint handler then
 * clears with that color and draws a one-pixel border in SideRecColor. Double-clicks on children
 * are forwarded so the row raises one DoubleClick for its whole surface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VDR_Player
{
    // 视频信息
    [DefaultEvent("Click")]
    public class BackupMediaInfor : UserControl
    {
        // 器件属性
        // 相关视频影像信息
        public DVR_File dvrFile; 

        public MediaInfor PrevMediaInf;
        public MediaInfor NextMediaInf;
        public int BasedTop;

        private bool _Active;
        private bool _Checked;

        public int index = -1;
        private string _MediaFile = "";//视频文件
        private Color _DefaultColor = Color.Silver;  //没有选中时的背景色
        private Color _ActiveColor = Color.LightSteelBlue;  //选中时的背景色
        private Color _SideRecColor = Color.Black;   //边框颜色

        public BackupMediaInfor()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            // Active = false gives the row DefaultColor as its starting BackColor; Checked = false
            // only sets the image and does not touch the dialog's counter.
            this.Active = false;
            this.Checked = false;

            // This runs after InitializeComponent, so the five child controls already exist. Each
            // child's double-click is re-raised as this control's DoubleClick, so a subscriber on
            // the row hears it wherever the user double-clicks.
            foreach (Control item in this.Controls)
            {
                item.DoubleClick += new EventHandler(Form_DoubleClick);
            }
        }

        public void Form_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        //解决默认背景色的跳动
        protected override void OnNotifyMessage(Message m)
        {
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }

        // 器件的基本属性
        /// <summary>
        /// 获取或设置视频文件
        /// </summary>
        public string MediaFile
        {
            get { return this._MediaFile; }
            set
            {
                // Only the row's own surface gets the tooltip; the child labels and pictures get
                // none here.
                this._MediaFile = value;
                toolTip1.SetToolTip(this, value);
            }
        }

        // 设置和获取文件路径
        public string MediaPath
        {
            get { return label_path.Text; }
            set
            {
                label_path.Text = value;
            }
        }

        // 获取或设置视频类型
        public string MediaType
        {
            get { return label_vedioType.Text; }
            set
            {
                label_vedioType.Text = value;
            }
        }

        /// <summary>
        /// 获取或设置视频采样时间
        /// </summary>
        public string MediaDate
        {
            get { return this.label_date.Text; }
            set { this.label_date.Text = value; }
        }

        /// <summary>
        /// 获取或设置预览图片
        /// </summary>
        public Image MediaSnapShot
        {
            get { return this.pictureBox_snapShot.Image; }
            set { this.pictureBox_snapShot.Image = value; }
        }

        public PictureBoxSizeMode SnapShotSizeMode
        {
            get { return this.pictureBox_snapShot.SizeMode; }
            set { this.pictureBox_snapShot.SizeMode = value; }
        }

        /// <summary>
        /// 获取或设置默认背景色
        /// </summary>
        public Color DefaultColor
        {
            get { return this._DefaultColor; }
            set
            {
                this._DefaultColor = value;
                // Re-assigning Active to itself re-applies BackColor, so the new idle color shows
                // at once when the row is not active.
                this.Active = this.Active;
            }
        }
        /// <summary>
        /// 获取或设置激活背景色
        /// </summary>
        public Color ActiveColor
        {
            get { return this._ActiveColor; }
            set
            {
                this._ActiveColor = value;
                // Same re-application as DefaultColor, so the new color shows at once when the row
                // is active.
                this.Active = this.Active;
            }
        }
        /// <summary>
        /// 设置背景色
        /// </summary>
        public bool Active
        {
            get { return this._Active; }
            set
            {
                this._Active = value;
                // Changing BackColor makes the control repaint, and MediaInfor_Paint clears the
                // whole surface with this color.
                if (this._Active) this.BackColor = this.ActiveColor;
                else this.BackColor = this.DefaultColor;
            }
        }
        /// <summary>
        /// 判断鼠标是否在空间上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MediaInfor_MouseEnter(object sender, EventArgs e)
        {
            // The row and every child share these two handlers, so hovering over any part
            // highlights the row. Moving between the row and a child fires a leave on one and an
            // enter on the other, so Active ends true while the pointer stays inside.
            this.Active = true;
        }
        private void MediaInfor_MouseLeave(object sender, EventArgs e)
        {
            this.Active = false;
        }
        /// <summary>
        /// 获取或设置边框色
        /// </summary>
        public Color SideRecColor
        {
            get { return this._SideRecColor; }
            set
            {
                this._SideRecColor = value;
            }
        }
        /// <summary>
        /// 绘制背景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MediaInfor_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            // Width - 1 and Height - 1 keep the border inside the client area: at the default 438
            // by 68 size the rectangle covers pixels 0 to 437 across and 0 to 67 down.
            g.DrawRectangle(new Pen(SideRecColor), 0, 0, this.Width - 1, this.Height - 1);
        }

        // 选择状态
        public bool Checked
        {
            set
            {
                this._Checked = value;
                // Only the flag and the image change here; selectFileCnt is not touched, so
                // setting Checked directly leaves the backup dialog's count as it was.
                this.pictureBox_checkBox.Image = value ? global::VDR_Player.Properties.Resources.Checked : global::VDR_Player.Properties.Resources.UnChecked;
                return;
            }
            get
            {
                return this._Checked;
            }
        }

        /// <summary>
        /// 点击事件的全局响应 [备份对话框的选择状态]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Global_Click_Event(object sender, EventArgs e)
        {
            //切换选中状态并更新选中文件数
            this.Checked = !this.Checked;

            // This test runs after the toggle, so the counter follows the new state: unchecked to
            // checked adds 1, checked to unchecked subtracts 1. Program.form1.dlg_backup must
            // exist whenever a row is clicked.
            if (this.Checked)
            {
                Program.form1.dlg_backup.selectFileCnt++;
            }
            else
            {
                Program.form1.dlg_backup.selectFileCnt--;
            }
           
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_date;
        private DC_Controls.PictureBoxNF pictureBox_snapShot;
        private System.Windows.Forms.ToolTip toolTip1;
        private DC_Controls.PictureBoxNF pictureBox_checkBox;
        private System.Windows.Forms.Label label_path;
        private System.Windows.Forms.Label label_vedioType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_date = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox_snapShot = new DC_Controls.PictureBoxNF();
            this.pictureBox_checkBox = new DC_Controls.PictureBoxNF();
            this.label_path = new System.Windows.Forms.Label();
            this.label_vedioType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_snapShot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_checkBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label_date
            // 
            this.label_date.AutoSize = true;
            this.label_date.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_date.Location = new System.Drawing.Point(41, 7);
            this.label_date.Name = "label_date";
            this.label_date.Size = new System.Drawing.Size(189, 14);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "2000年12月30日00时00分00秒";
            this.label_date.Click += new System.EventHandler(this.Global_Click_Event);
            this.label_date.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.label_date.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // pictureBox_snapShot
            // 
            this.pictureBox_snapShot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_snapShot.BackColor = System.Drawing.Color.Black;
            this.pictureBox_snapShot.Location = new System.Drawing.Point(236, 1);
            this.pictureBox_snapShot.Name = "pictureBox_snapShot";
            this.pictureBox_snapShot.Size = new System.Drawing.Size(100, 66);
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
            this.pictureBox_checkBox.Location = new System.Drawing.Point(3, 24);
            this.pictureBox_checkBox.Name = "pictureBox_checkBox";
            this.pictureBox_checkBox.Size = new System.Drawing.Size(32, 20);
            this.pictureBox_checkBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_checkBox.TabIndex = 3;
            this.pictureBox_checkBox.TabStop = false;
            this.pictureBox_checkBox.Click += new System.EventHandler(this.Global_Click_Event);
            this.pictureBox_checkBox.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.pictureBox_checkBox.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // label_path
            // 
            this.label_path.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_path.Location = new System.Drawing.Point(41, 25);
            this.label_path.Name = "label_path";
            this.label_path.Size = new System.Drawing.Size(189, 41);
            this.label_path.TabIndex = 0;
            this.label_path.Text = "EVENT\\";
            this.label_path.Click += new System.EventHandler(this.Global_Click_Event);
            this.label_path.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.label_path.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // label_vedioType
            // 
            this.label_vedioType.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_vedioType.Location = new System.Drawing.Point(340, 4);
            this.label_vedioType.Name = "label_vedioType";
            this.label_vedioType.Size = new System.Drawing.Size(94, 60);
            this.label_vedioType.TabIndex = 0;
            this.label_vedioType.Text = "常时录像";
            this.label_vedioType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_vedioType.Click += new System.EventHandler(this.Global_Click_Event);
            this.label_vedioType.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.label_vedioType.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            // 
            // BackupMediaInfor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_snapShot);
            this.Controls.Add(this.pictureBox_checkBox);
            this.Controls.Add(this.label_path);
            this.Controls.Add(this.label_vedioType);
            this.Controls.Add(this.label_date);
            this.Name = "BackupMediaInfor";
            this.Size = new System.Drawing.Size(438, 68);
            this.Click += new System.EventHandler(this.Global_Click_Event);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MediaInfor_Paint);
            this.MouseEnter += new System.EventHandler(this.MediaInfor_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.MediaInfor_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_snapShot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_checkBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
