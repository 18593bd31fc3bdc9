/*
 * Message box whose button captions follow the current language. ShowDlg maps a MessageBoxIcon to
 * a system icon and sets either one OK button or Yes/No buttons. It then applies the language font
 * and sizes the window around the text before showing it modally. It returns the result of
 * ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary> 消息框 (按钮文字随语言) </summary>
    public partial class UserShowDialog : Form
    {
        public UserShowDialog()
        {
            InitializeComponent();
        }

        public DialogResult ShowDlg(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = caption;
            label_text.Text = text;

            #region 图标
            Icon sysIcon = null;
            // Icons other than Warning, Asterisk and Question give no icon, and the text moves
            // left.
            switch (icon)
            {
                case MessageBoxIcon.Warning:
                    sysIcon = SystemIcons.Warning;
                    break;
                case MessageBoxIcon.Asterisk:
                    sysIcon = SystemIcons.Information;
                    break;
                case MessageBoxIcon.Question:
                    sysIcon = SystemIcons.Question;
                    break;
            }
            bool hasIcon = (sysIcon != null);
            pictureBox_icon.Image = hasIcon ? sysIcon.ToBitmap() : null;
            pictureBox_icon.Visible = hasIcon;
            #endregion

            #region 按钮
            // Any value other than YesNo shows a single OK button.
            bool yesNo = (buttons == MessageBoxButtons.YesNo);
            if (yesNo)
            {
                button_1.Text = GuiCfg.Yes;
                button_1.DialogResult = DialogResult.Yes;
                button_2.Text = GuiCfg.No;
                CancelButton = button_2;
            }
            else
            {
                button_1.Text = GuiCfg.OK;
                button_1.DialogResult = DialogResult.OK;
                // With only OK, Esc is handled by the same button.
                CancelButton = button_1;
            }
            button_2.Visible = yesNo;
            #endregion

            // Fonts are applied before the layout so that the sizes measured below use the
            // language font.
            GuiCfg.UpdateLanFont(this);

            #region 布局 (Visible 在显示前总是 false, 故用 hasIcon/yesNo)
            int textLeft = hasIcon ? pictureBox_icon.Right + 14 : 20;
            label_text.Location = new Point(textLeft, 24);
            int contentBottom = Math.Max(label_text.Bottom, hasIcon ? pictureBox_icon.Bottom : 0);
            int buttonsWidth = button_1.Width + (yesNo ? button_2.Width + 8 : 0);
            // Width fits both text and buttons: a label ending at x = 300 with two 80-pixel
            // buttons gives max(320, 208) = 320.
            ClientSize = new Size(Math.Max(label_text.Right + 20, buttonsWidth + 40), contentBottom + 24 + button_1.Height + 12);
            int y = ClientSize.Height - button_1.Height - 12;
            button_2.Location = new Point(ClientSize.Width - 12 - button_2.Width, y);
            // With two buttons, button_1 sits 8 pixels left of button_2; alone, it is
            // right-aligned 12 pixels from the edge.
            button_1.Location = new Point((yesNo ? button_2.Left - 8 : ClientSize.Width - 12) - button_1.Width, y);
            #endregion

            return ShowDialog();
        }
    }
}
