/*
 * Draws a vertical volume slider and turns left-button presses and drags into a 0..100 percent,
 * with 0 at the bottom. VolPercent drives the level and VolCtrlVisiable drives the knob, while
 * KnobSize and TrackLength derive all of the geometry from ClientSize. Only SetFromMouse raises
 * VolumeChanged, after storing the new percent, so values set from code never come back as events.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary>
    /// Volume slider, vertical (top = 100)
    /// </summary>
    public partial class DC_VolCtrl : UserControl
    {
        public delegate void delg_VolumeChanged(int percent);

        /// <summary>
        /// Raised only when the user moves the slider
        /// </summary>
        public event delg_VolumeChanged VolumeChanged;

        public DC_VolCtrl()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #region Properties

        private int _VolPercent = 0;
        /// <summary>
        /// 0-100, set by the program: raises no VolumeChanged
        /// </summary>
        public int VolPercent
        {
            get { return _VolPercent; }
            // Not clamped; the drawing assumes a value in 0..100.
            set { _VolPercent = value; Invalidate(); }
        }

        private bool _VolCtrlVisiable = false;
        /// <summary>
        /// Shows the slide knob
        /// </summary>
        public bool VolCtrlVisiable
        {
            get { return _VolCtrlVisiable; }
            set { _VolCtrlVisiable = value; Invalidate(); }
        }

        #endregion

        // knob diameter, the track runs between knob radius margins
        private int KnobSize
        {
            get { return Math.Min(ClientSize.Width, ClientSize.Height) / 2; }
        }

        private int TrackLength
        {
            // For a 20x120 control: knob 10, TrackLength 110.
            get { return ClientSize.Height - KnobSize; }
        }

        #region Mouse

        private bool mouseHold = false;

        private void SetFromMouse(Point p)
        {
            int pos = ClientSize.Height - p.Y;
            // Takes the distance from the bottom, minus a knob radius, over the track length,
            // clamped to 0..100. With height 120, a click at y 60 gives (60-5)*100/110 = 50.
            int percent = Math.Max(0, Math.Min(100, (pos - KnobSize / 2) * 100 / TrackLength));
            // An unchanged percent raises nothing, so drag moves that stay within one step are
            // silent.
            if (percent != _VolPercent)
            {
                VolPercent = percent;
                VolumeChanged?.Invoke(percent);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                mouseHold = true;
                SetFromMouse(e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mouseHold)
            {
                SetFromMouse(e.Location);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A release of any button ends the drag, though only a left press starts one.
            mouseHold = false;
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int k = KnobSize;
            int w = Math.Max(2, k / 3);
            int done = VolPercent * TrackLength / 100;
            int x = (ClientSize.Width - w) / 2;
            Rectangle track = new Rectangle(x, k / 2, w, TrackLength);
            Rectangle level = new Rectangle(x, k / 2 + TrackLength - done, w, done);
            // The level fills upward from the track bottom, and a knob top of TrackLength-done
            // puts the knob's centre on the level's top edge. With knob 10 at 50%, done is 55 and
            // both land at y 60.
            Rectangle knob = new Rectangle((ClientSize.Width - k) / 2, TrackLength - done, k - 1, k - 1);
            e.Graphics.FillRectangle(Brushes.DimGray, track);
            e.Graphics.FillRectangle(Brushes.DodgerBlue, level);
            if (VolCtrlVisiable)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillEllipse(Brushes.White, knob);
                e.Graphics.DrawEllipse(Pens.DimGray, knob);
            }
        }
    }
}
