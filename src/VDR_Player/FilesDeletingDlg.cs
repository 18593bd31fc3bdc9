/*
 * Modal "deleting" notice that the user cannot close. Its FormClosing handler refuses user closes
 * while the form is visible, so it can only be closed after being hidden.
 */
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary> 文件删除中 (模态, 用户不能关闭; Form1 在删除完成后 Hide()+Close()) </summary>
    public partial class FilesDeletingDlg : Form
    {
        public FilesDeletingDlg()
        {
            InitializeComponent();
        }

        public void UpdateLan()
        {
            this.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件删除Dlg];
            label_executing.Text = GuiCfg.FileDeleting.Executing;

            GuiCfg.UpdateLanFont(this);
        }

        private void FilesDeletingDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 可见时的关闭来自用户 (Form1 先 Hide() 再 Close())
            if (Visible && e.CloseReason == CloseReason.UserClosing)
            {
                // Once the form is hidden, the same close request goes through.
                e.Cancel = true;
            }
        }
    }
}
