/*
 * Non-modal notice shown while files are being protected or unprotected. Its Close button and the
 * title-bar close both go through CloseForm. CloseForm tells Form1 to hide the lock marks and
 * clears Form1's non-modal state. It then hides the form instead of disposing it, so the same
 * instance can be shown again. NotifyWindow brings it forward and blinks the notice for six timer
 * ticks.
 */
using System;
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary> 文件保护/解除提示 (非模态) </summary>
    public partial class FilesProtectedDlg : Form
    {
        /// <summary>
        /// Toggles left in the current blink sequence.
        /// </summary>
        private int flashCnt;

        public FilesProtectedDlg()
        {
            InitializeComponent();
        }

        public void UpdateLan()
        {
            this.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件保护解除];
            label_notify.Text = GuiCfg.FilesProtected.Notify;
            button_close.Text = GuiCfg.Close;

            GuiCfg.UpdateLanFont(this);
        }

        /// <summary> 提醒用户先结束本对话框 </summary>
        public void NotifyWindow()
        {
            Activate();
            flashCnt = 6;
            timer_flash.Start();
        }

        /// <summary> 隐藏锁标记, 结束非模态状态, 隐藏 (不释放) </summary>
        public void CloseForm()
        {
            Program.form1.UpdateFileProtectGUI(false);
            Program.form1.curUnModDlgState = Form1.UnModDlgState.None;
            Hide();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void FilesProtectedDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as application exit, are allowed to close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                CloseForm();
            }
        }

        private void Timer_flash_Tick(object sender, EventArgs e)
        {
            label_notify.Visible = !label_notify.Visible;
            if (--flashCnt <= 0)
            {
                // Forced visible so the blink always ends with the notice shown.
                label_notify.Visible = true;
                timer_flash.Stop();
            }
        }
    }
}
