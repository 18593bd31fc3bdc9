/*
 * A plain map form whose close request goes to the main form's 地图_WinMaxClick handler instead of
 * closing.
 */
using System.Windows.Forms;
using System.Drawing;


namespace VDR_Player
{
    public class MapViewWindow : Form
    {
        #region base function

        public MapViewWindow()
        {
            InitializeComponent();                       
        }

        private  void MapViewWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.form1.地图_WinMaxClick(sender, null);
            // Cancelling keeps this form from closing, so the same instance stays available to the
            // main form.
            e.Cancel = true;

        }

        #endregion

        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapViewWindow));
            SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(731, 473);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "MapViewWindow";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Map";
            FormClosing += new FormClosingEventHandler(MapViewWindow_FormClosing);            
            ResumeLayout(false);

        }
    }
}
