/*
 * A list-row control for one recorded video: date, time and type, camera location, snapshot, a
 * GPS-missing warning, and either a selection check box or a lock box. BackColor comes from three
 * states: Active wins with ActiveColor, otherwise hovering gives EnterColor, else DefaultColor,
 * and the Paint handler clears with BackColor and draws a one-pixel border. The check box and lock
 * box are kept mutually exclusive by their visibility setters, and a click toggles whichever is
 * shown, the lock only when ProtectedChangeAllowed is true. Locking writes through to the attached
 * dvrFile and keeps the value read back, calling the main form's failure dialog on a mismatch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VDR_Player
{
    [DefaultEvent("Click")]
    public partial class MediaInfor : UserControl
    {
        public int index = -1;

        private string _MediaFile = "";

        public DVR_File dvrFile;

        public MediaInfor PrevMediaInf;
        public MediaInfor NextMediaInf;
        public int BasedTop;

        private bool _IsNoGpsFile = true;

        private Color _DefaultColor = Color.Silver;
        private Color _ActiveColor = Color.FromArgb(120, 186, 226);
        public Color _EnterColor = Color.LightSteelBlue;

        public MediaInfor()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            SetStyle(ControlStyles.EnableNotifyMessage, true);//use Control.OnNotifyMessage(Message m)

            // default
            this.CheckBoxVisiable = false;

            this.CameraLocation = "";

            this.Active = false;
            this.Checked = false;
            // dvrFile is still null at this point, so Locked ends false without writing to any
            // file.
            this.Locked = false;

            foreach (Control ctr in this.Controls)
            {
                // Each child's double-click is re-raised as the row's DoubleClick; only children
                // present after InitializeComponent are covered.
                ctr.DoubleClick += Form_DoubleClick;
            }
        }

        public void Form_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        // Avoid call OnPaintBackground
        protected override void OnNotifyMessage(Message m)
        {
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }

        /// <summary> 视频文件的文件路径 </summary>
        public string MediaFile
        {
            get { return _MediaFile; }
            set { _MediaFile = value; toolTip1.SetToolTip(this, value); }
        }
        /// <summary> 因为一些原因导致视频无Gps信息时显示此数据 </summary>
        public bool IsNoGpsFile
        {
            get
            {
                return _IsNoGpsFile;
            }
            set
            {
                _IsNoGpsFile = value;
                this.label_warning.Visible = value;
                // The same text is written on every set, including when the warning is being
                // hidden.
                this.label_warning.Text = "GPS Missing";
            }
        }

        public string CameraLocation
        {
            get { return label_location.Text; }
            set
            {
                label_location.Text = value;
            }
        }

        /// <summary> 视频日期 </summary>
        public string MediaDate
        {
            get { return label_date.Text; }
            set { label_date.Text = value; }
        }
        /// <summary> 视频时间和视频类型 </summary>
        public string MediaTimeType
        {
            get { return label_timeType.Text; }
            set { label_timeType.Text = value; }
        }

        /// <summary> 视频预览图 </summary>
        public Image MediaSnapShot
        {
            get { return pictureBox_snapShot.Image; }
            set { pictureBox_snapShot.Image = value; }
        }

        /// <summary> 视频预览图 SIZE模式</summary>
        public PictureBoxSizeMode SnapShotSizeMode
        {
            get
            {
                return pictureBox_snapShot.SizeMode;
            }

            set
            {
                pictureBox_snapShot.SizeMode = value;
            }
        }

        /// <summary> 默认背景色 </summary>
        public Color DefaultColor
        {
            get { return _DefaultColor; }
            set
            {
                _DefaultColor = value;
                // Re-assigning Active re-applies BackColor for the current state, so the new color
                // shows at once.
                Active = Active;
            }
        }
        /// <summary> 活跃状态背景色 </summary>
        public Color ActiveColor
        {
            get { return _ActiveColor; }
            set
            {
                _ActiveColor = value;
                Active = Active;
            }
        }
        /// <summary> 进入状态背景色 </summary>
        public Color EnterColor
        {
            get { return _EnterColor; }
            set
            {
                // Unlike DefaultColor and ActiveColor, this triggers no recolor; the new color
                // appears on the next mouse enter, or on an Active = false while the pointer is
                // over the row.
                _EnterColor = value;
            }
        }

        private bool _Active;

        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                // Active takes priority: while it is true hovering leaves the color alone, and
                // clearing it falls back to EnterColor if the pointer is still over the row.
                if (_Active)
                {
                    this.BackColor = this.ActiveColor;
                    return;
                }

                if (isEnter)
                    this.BackColor = this.EnterColor;
                else
                    this.BackColor = this.DefaultColor;
            }
        }

        private volatile bool isEnter = false;

        private void MediaInfor_MouseEnter(object sender, EventArgs e)
        {
            isEnter = true;
            // Hover only recolors an inactive row, but isEnter is recorded either way so a later
            // Active = false picks the right color.
            if (!this.Active)
            {
                this.BackColor = this.EnterColor;
            }
        }

        private void MediaInfor_MouseLeave(object sender, EventArgs e)
        {
            isEnter = false;
            if (!this.Active)
            {
                this.BackColor = this.DefaultColor;
            }
        }

        private Color _SideRecColor = Color.Black;
        public Color SideRecColor
        {
            get { return _SideRecColor; }
            set { _SideRecColor = value; }
        }


        private void MediaInfor_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.Clear(BackColor);

            // Width - 1 and Height - 1 keep the one-pixel border inside the client area.
            using (Pen sidePen = new Pen(SideRecColor))
            {
                g.DrawRectangle(sidePen, 0, 0, Width - 1, Height - 1);
            }
        }

        #region // 压缩选择控制

        /// <summary> 压缩选框显示与否 </summary>
        public bool CheckBoxVisiable
        {
            get
            {
                return this.pictureBox_checkBox.Visible;
            }

            set
            {
                this.pictureBox_checkBox.Visible = value;
                // Showing the check box hides the lock box, but hiding it does not bring the lock
                // box back. The two setters call each other only with false, so the exchange stops
                // after one step.
                if (value)
                {
                    this.LockBoxVisiable = false;
                }
            }
        }

        private bool _Checked;

        public bool Checked
        {
            get
            {
                return _Checked;
            }
            set
            {
                _Checked = value;
                // Only the flag and the box image change; no count or file outside the control is
                // updated.
                this.pictureBox_checkBox.Image = value ? Properties.Resources.Checked : Properties.Resources.UnChecked;
            }
        }

        private void PictureBox_Checked_Click(object sender, EventArgs e)
        {
            if (this.CheckBoxVisiable)
            {
                this.Checked = !this.Checked;
            }
        }

        #endregion

        #region 锁控制
        private bool _Locked;
        public bool Locked
        {
            get
            {
                return _Locked;
            }
            set
            {
                // Example: requesting true on a dvrFile whose isLocked still reads false after the
                // write gives locked = false, so the failure dialog is shown and the unlocked icon
                // stays.
                var locked = value;

                if (dvrFile != null)
                {
                    // The write is skipped when isLocked already matches, so a request that
                    // changes nothing shows no dialog.
                    if (dvrFile.isLocked != value)
                    {
                        dvrFile.isLocked = value;
                        locked = dvrFile.isLocked;
                        if (value != locked)
                        {
                            // The flag is held false for the dialog call and set to true
                            // afterwards, whatever it was before.
                            Program.form1.dlg_fileProtectNoticeTopMoust = false;
                            GuiCfg.MainForm.ShowDlg_LockUnlockFail();
                            Program.form1.dlg_fileProtectNoticeTopMoust = true;
                        }
                    }
                }
                else
                {
                    // Without an attached file the row cannot be locked; any request yields false.
                    locked = false;
                }

                _Locked = locked;
                this.pictureBox_locked.Image = locked ? Properties.Resources.Locked : Properties.Resources.UnLocked;
            }
        }

        /// <summary> 锁定选框显示与否 </summary>
        public bool LockBoxVisiable
        {
            get
            {
                return this.pictureBox_locked.Visible;
            }

            set
            {
                this.pictureBox_locked.Visible = value;
                if (value)
                {
                    this.CheckBoxVisiable = false;
                }
            }
        }

        /// <summary>
        /// This gates lock toggling from clicks only; setting Locked in code is not affected.
        /// </summary>
        public bool ProtectedChangeAllowed = false;

        private void Global_Click_Event(object sender, EventArgs e)
        {
            if (this.CheckBoxVisiable)
            {
                this.Checked = !this.Checked;
            }

            // Showing either box through its setter hides the other, so a click normally toggles
            // only one of the two states.
            if (this.LockBoxVisiable && ProtectedChangeAllowed)
            {
                this.Locked = !this.Locked;
            }
        }

        private void pictureBox_locked_Click(object sender, EventArgs e)
        {
            if (this.LockBoxVisiable && ProtectedChangeAllowed)
            {
                this.Locked = !this.Locked;
            }
        }
        #endregion
    }
}
