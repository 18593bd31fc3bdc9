/*
 * Shows a borderless modal message that closes itself: ShowNotifyDialog sets the text and starts
 * the timer before ShowDialog blocks, and the first tick closes the form.
 */
using System;
using System.Windows.Forms;

namespace VDR_Player
{
    public partial class NWTextShowDlg : Form
    {
        private string showInfText
        {
            get { return this.label_text.Text; }
            set { this.label_text.Text = value; }
        }
        public NWTextShowDlg()
        {
            InitializeComponent();
        }

        
        public void ShowNotifyDialog(string inf, int closeTime = 3000)
        {
            this.showInfText = inf;
            // The delay is clamped to at least 100 ms; a value of 0 or 50 becomes 100.
            if (closeTime < 100)
            {
                closeTime = 100;
            }
            this.timer1.Interval = closeTime;
            this.timer1.Start();
            this.ShowDialog();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
