/*
 * Splash form showing a loading message whose text and colour the caller can change while the
 * program starts. A close button, hidden by default, can be shown for the case of an invalid
 * license.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary> 启动页 (splash) </summary>
    public partial class StartPage : Form
    {
        public StartPage()
        {
            InitializeComponent();
            label_information.Text = GuiCfg.LoadingStr;
        }

        #region 属性
        public string Information
        {
            get { return label_information.Text; }
            set { label_information.Text = value; }
        }

        public Color InforColor
        {
            get { return label_information.ForeColor; }
            set { label_information.ForeColor = value; }
        }

        /// <summary> 显示关闭按钮 (许可无效时) </summary>
        public bool showCloseButton
        {
            get { return button_close.Visible; }
            set
            {
                // The caption is set on every assignment so it follows the current language.
                button_close.Text = GuiCfg.Close;
                button_close.Visible = value;
            }
        }
        #endregion

        private void Button_close_Click(object sender, EventArgs e)
        {
            // 关闭即释放, Form1 构造函数中的等待循环随之结束
            Close();
        }
    }
}
