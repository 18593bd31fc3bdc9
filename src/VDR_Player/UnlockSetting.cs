using System;
using System.Windows.Forms;

namespace VDR_Player
{
    public partial class UnlockSetting : Form
    {
        public UnlockSetting()
        {
            InitializeComponent();
        }

        public void UpdateLan()
        {
            this.Text = GuiCfg.UnlockSetting.ItemDic[GuiCfg.UnlockSetting.ItemName.解锁设置];
            label_password.Text = GuiCfg.UnlockSetting.ItemDic[GuiCfg.UnlockSetting.ItemName.请输入密码];
            button_OK.Text = GuiCfg.UnlockSetting.ItemDic[GuiCfg.UnlockSetting.ItemName.确认];
            button_Cancel.Text = GuiCfg.UnlockSetting.ItemDic[GuiCfg.UnlockSetting.ItemName.取消];

            GuiCfg.UpdateLanFont(this);
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // No unlock password is held anywhere: every password is refused.
            GuiCfg.UnlockSetting.ShowDlg_PasswordError();
            textBox_password.Clear();
            textBox_password.Focus();
        }
    }
}
