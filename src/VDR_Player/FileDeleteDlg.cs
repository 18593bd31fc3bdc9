/*
 * Non-modal confirmation for deleting the selected files. OK asks Form1 to delete them, then hides
 * the form. Cancel and the title-bar close only hide it. All three go through CloseForm, which
 * clears Form1's selection box and resets its non-modal state, so the same instance can be shown
 * again. NotifyWindow brings the form forward and blinks the notice when the user needs to finish
 * this dialog first.
 */
using System;
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary> 文件删除提示 (非模态) </summary>
    public partial class FileDeleteDlg : Form
    {
        /// <summary>
        /// Toggles left in the current blink sequence.
        /// </summary>
        private int flashCnt;

        public FileDeleteDlg()
        {
            InitializeComponent();
        }

        public void UpdateLan()
        {
            this.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件删除Dlg];
            label_notify.Text = GuiCfg.FileDelete.Notify;
            button_OK.Text = GuiCfg.OK;
            button_cancel.Text = GuiCfg.Cancel;

            GuiCfg.UpdateLanFont(this);
        }

        /// <summary> 提醒用户先结束本对话框 </summary>
        public void NotifyWindow()
        {
            Activate();
            // Six ticks toggle the label hidden and shown three times.
            flashCnt = 6;
            timer_flash.Start();
        }

        /// <summary> 清除选框, 结束非模态状态, 隐藏 (不释放) </summary>
        public void CloseForm()
        {
            Program.form1.ClearSelectBox();
            Program.form1.curUnModDlgState = Form1.UnModDlgState.None;
            Hide();
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // The delete runs before CloseForm, while the selection box is still set.
            Program.form1.FileDelete();
            CloseForm();
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void FileDeleteDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user are turned into a hide; other close reasons such as
            // application exit close the form normally.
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
