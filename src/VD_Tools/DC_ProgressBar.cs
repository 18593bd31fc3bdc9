/*
 * Draws a horizontal seek bar and maps mouse input onto a 0..Maximum scale, which it reports
 * through six events. SlideX turns Value into a pixel for the played fill and the knob, and
 * ValueAt turns a pixel back into a clamped value. A left press near the knob starts a drag that
 * moves Value until the button is released, while a press elsewhere jumps straight there. Moving
 * the mouse shows the knob, and it stays shown until HideSlide is called or Enabled changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary>
    /// Seek bar: track, played part and a slide knob shown while the mouse is over it
    /// </summary>
    public partial class DC_ProgressBar : UserControl
    {
        public delegate void delg_ValueEvent(object sender, int curValue);

        public event delg_ValueEvent ValueChanged;          // Value was set
        public event delg_ValueEvent ValueSet;              // click on the bar (seek)
        public event delg_ValueEvent ProgressBarMoveSet;    // mouse over the bar
        /// <summary>
        /// These three bracket one knob drag: Down when a left press lands on the knob, Move on
        /// each mouse move while the button is held, and Up on release.
        /// </summary>
        public event delg_ValueEvent SlideMouseDown;
        public event delg_ValueEvent SlideMouseMove;
        public event delg_ValueEvent SlideMouseUp;

        public DC_ProgressBar()
        {
            InitializeComponent();
            // UserPaint with double buffering lets OnPaint draw every pixel without flicker.
            // ResizeRedraw repaints on resize because all of the geometry comes from ClientSize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #region Properties

        private int _Value = 0;
        public int Value
        {
            get { return _Value; }
            set
            {
                // Clamped into 0..Maximum: with Maximum 1000, a value of 1200 becomes 1000 and -5
                // becomes 0. ValueChanged fires on every set, even when the value is unchanged,
                // and also for sets made by the mouse handlers.
                _Value = Math.Max(0, Math.Min(Maximum, value));
                Invalidate();
                ValueChanged?.Invoke(this, _Value);
            }
        }

        private int _Maximum = 1000;
        public int Maximum
        {
            get { return _Maximum; }
            // Value is not re-clamped here. Maximum must not be zero, because SlideX and ValueAt
            // divide by it.
            set { _Maximum = value; Invalidate(); }
        }

        /// <summary>
        /// Colour around the track
        /// </summary>
        public Color SideColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public bool IsSlideMouseHold { get; private set; }

        public bool IsSlideVisiable { get; private set; }

        #endregion

        public void HideSlide()
        {
            IsSlideVisiable = false;
            Invalidate();
        }

        /// <summary>
        /// The drawing follows the size: redraw
        /// </summary>
        public void UpdateProgressSize()
        {
            Invalidate();
        }

        private int SlideX
        {
            // Multiplying before dividing keeps integer precision: Value 250 of 1000 on a 400 px
            // bar gives 250*400/1000 = 100.
            get { return Value * ClientSize.Width / Maximum; }
        }

        private int SlideSize
        {
            get { return ClientSize.Height - 1; }
        }

        private int ValueAt(int x)
        {
            // The clamp matters because a held button keeps reporting X values outside the
            // control. On 400 px with Maximum 1000, X 100 gives 250 and X -20 gives 0.
            return Math.Max(0, Math.Min(Maximum, x * Maximum / ClientSize.Width));
        }

        #region Mouse

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (IsSlideMouseHold)
            {
                Value = ValueAt(e.X);
                SlideMouseMove?.Invoke(this, Value);
            }
            else
            {
                IsSlideVisiable = true;
                Invalidate();
                ProgressBarMoveSet?.Invoke(this, ValueAt(e.X));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // A press within half a knob of the unclamped SlideX grabs the knob: with height 17,
            // SlideSize is 16, so the hit zone is 8 px either side.
            if (Math.Abs(e.X - SlideX) <= SlideSize / 2)
            {
                IsSlideMouseHold = true;
                SlideMouseDown?.Invoke(this, Value);
            }
            else
            {
                Value = ValueAt(e.X);
                ValueSet?.Invoke(this, Value);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (IsSlideMouseHold)
            {
                IsSlideMouseHold = false;
                SlideMouseUp?.Invoke(this, Value);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // a disabled bar takes no input: end a drag, hide the slide
            IsSlideMouseHold = false;
            IsSlideVisiable = false;
            Invalidate();
            // The base call comes last so that EnabledChanged handlers already see the drag ended.
            // No SlideMouseUp is raised for a drag ended this way.
            base.OnEnabledChanged(e);
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = Math.Max(2, ClientSize.Height / 3);
            Rectangle track = new Rectangle(0, (ClientSize.Height - h) / 2, ClientSize.Width, h);
            e.Graphics.FillRectangle(Brushes.DimGray, track);
            track.Width = SlideX;
            e.Graphics.FillRectangle(Enabled ? Brushes.DodgerBlue : Brushes.Gray, track);

            if (Enabled && (IsSlideVisiable || IsSlideMouseHold))
            {
                int d = SlideSize;
                // Keeps the knob inside the control at the ends: with width 400 and d 16, SlideX
                // 400 gives x 383 instead of 392.
                int x = Math.Max(0, Math.Min(ClientSize.Width - d - 1, SlideX - d / 2));
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillEllipse(Brushes.White, x, 0, d, d);
                e.Graphics.DrawEllipse(Pens.DimGray, x, 0, d, d);
            }
        }
    }
}
