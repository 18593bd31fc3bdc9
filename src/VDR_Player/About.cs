/*
 * A borderless About dialog that shows the software version, with a Pro suffix for license type 0,
 * and the build date. It draws its own one-pixel gray border and can be dragged with the left
 * mouse button. MouseDown records the form and cursor positions, MouseMove shifts the form by how
 * far the cursor has moved while the button is held, and MouseUp ends the drag. OK closes it with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VDR_Player
{
    public partial class About : Form
    {
        private bool mouse_hold;
        private Point form_pos;
        private Point mouse_pos;

        private readonly Pen sideRecPen = Pens.DimGray;

        public About()
        {
            InitializeComponent();

            if (LicInfor.verType == 0) //LicInfor.verType = 0 Pro
            {
                label_version.Text = GuiCfg.SwVersion + " Pro";
            }
            else
            {
                label_version.Text = GuiCfg.SwVersion;
            }

            label_buildDate.Text = GuiCfg.SwBuildDate;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.Clear(this.BackColor);

            // Width - 1 and Height - 1 keep the right and bottom edges of the rectangle inside the
            // form.
            g.DrawRectangle(sideRecPen, 0,0, this.Width - 1, this.Height - 1);
            
        }


        private void About_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouse_hold = true;
                form_pos = this.Location;

                // Control.MousePosition is in screen coordinates, so the drag distance does not
                // change as the form moves under the cursor.
                mouse_pos = Control.MousePosition;                
            }
            else
            {
                mouse_hold = false; 
            }
        }

        private void About_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouse_hold)
            {
                int x;
                int y;

                // Example: form at (100,100), press at (300,200), cursor now at (320,190); the
                // form moves to (120,90).
                x = form_pos.X + (Control.MousePosition.X - mouse_pos.X);
                y = form_pos.Y + (Control.MousePosition.Y - mouse_pos.Y);

                this.Location = new Point(x, y);
            }
        }

        private void About_MouseUp(object sender, MouseEventArgs e)
        {
            mouse_hold = false;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
