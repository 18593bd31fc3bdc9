/*
 * Dialog that reads a scanned or typed code and splits it into a name and a password. Reaching 16
 * characters, pressing Enter or clicking OK all run one handler. That handler stores both parts
 * and closes the dialog with OK, or with Cancel when nothing was entered. Callers read WifiName
 * and WifiPassword afterwards.
 */
using System;
using System.Windows.Forms;

namespace VDR_Player
{
    public partial class ScanCodeInput : Form
    {
        string _WifiName = "";
        string _WifiPassword = "";

        #region

        public ScanCodeInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the title, format caption and button text from the GuiCfg string table, then
        /// applies its font settings to the form.
        /// </summary>
        public void UpdateLan()
        {
            this.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.扫码输入];
            this.格式.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.格式];
            this.button_OK.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.手动输入];

            GuiCfg.UpdateLanFont(this);
        }
        #endregion

        public string WifiName       {
            get { return _WifiName; }
        }
        public string WifiPassword
        {
            get { return _WifiPassword; }
        }
        public string QRCodeFormat
        {
            get
            {
                return label_format.Text;
            }
            set
            {
                label_format.Text = value;
            }
        }

        public string QRCodeStr
        {
            get
            {
                // Leading and trailing whitespace is trimmed, so the length checks below ignore
                // it.
                return textBox1.Text.Trim();
            }
            set
            {
                this.textBox1.Text = value;
            }
        }

        private void ScanCodeInput_Load(object sender, EventArgs e)
        {
            textBox1.Focus();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                button_OK_Click(null, null);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            this._WifiName = "";
            this._WifiPassword = "";
            // The first 8 characters become the name and the rest the password, so
            // "ABCDEFGH12345678" gives "ABCDEFGH" and "12345678". A code of 8 or fewer characters
            // is all name with an empty password.
            if (this.QRCodeStr.Length > 8)
            {
                this._WifiName = this.QRCodeStr.Substring(0, 8);
                this._WifiPassword = this.QRCodeStr.Substring(8);
            }
            else
            {
                this._WifiName = this.QRCodeStr;
            }

            if (!string.IsNullOrEmpty(this._WifiName))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            this.Close();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Submits automatically as soon as the trimmed text is exactly 16 characters long.
            if (this.QRCodeStr.Length == 16)
            {
                button_OK_Click(null, null);
            }
        }

    }
}
