/*
 * An image button control in which a transparent label fills the whole control and receives all
 * mouse input. Each label event updates the hover and Active state, then is raised again as the
 * control's own event. UpdateImageState picks the background from Active, hover, and three
 * optional images. ClickAction decides whether a click, mouse-down or mouse-up sets, clears or
 * flips Active. Painting is set up to cut flicker through double buffering and composited window
 * drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;

namespace VDR_Player
{
    /// <summary>
    /// Dc ImageButton, support push mode
    /// </summary>
    [DefaultEvent("Click")]
    public class DC_Button : UserControl
    {
        private IContainer components = null;
        private Label label1;
        private ToolTip toolTip1;

        public DC_Button()
            : base()
        {
            this.InitializeComponent();

            // Double buffering paints the transparent label over the background image in one pass.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Without this style, OnNotifyMessage below is never called.
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            this.BackColor = System.Drawing.Color.Transparent;
            label1.BackColor = System.Drawing.Color.Transparent;
            // InitializeComponent has already set Name, so a new button shows "DC_Button" until
            // Text or ButtonText is set.
            this.ButtonText = this.Name;
            label1.Top = 0; label1.Left = 0;

            // The designer's AutoSize is turned off here so the label can be stretched to cover
            // the whole control.
            label1.AutoSize = false;

            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            label1.Width = this.Width;
            label1.Height = this.Height;

            // The control never gets these mouse events directly, because the label covers it, so
            // they are hooked on the label and raised again.
            label1.MouseEnter += this.MouseEnterEvent;
            label1.MouseLeave += this.MouseLeaveEvent;

            label1.MouseDown += this.MouseDownEvent;
            label1.MouseUp += this.MouseUpEvent;

            label1.Click += this.ClickEvent;

            this.SizeChanged += this.SizeChangedEvent;

            // Setting Active through the property also runs UpdateImageState, so the first
            // background image is chosen here.
            Active = false;

            
        }


        protected override void OnNotifyMessage(Message m)
        {
            //Filter out the WM_ERASEBKGND message
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams par = base.CreateParams;
                // Composited drawing paints the whole control and its children together.
                par.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return par;
            }
        }

        private string _TooltipInfo = "";
        public string TooltipInfo { 
            get{
                return _TooltipInfo;
            }
            set
            {
                _TooltipInfo = value;
                // The tip is attached to the label, since the label is what the pointer is over.
                toolTip1.SetToolTip(label1, value);
                toolTip1.Active = true;
            }
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // The label is resized as well, because the font change may have changed the size.
                label1.Font = base.Font;
                label1.Width = this.Width;
                label1.Height = this.Height;
            }
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                label1.ForeColor = value;
            }
        }

        public override string Text
        {
            get
            {
                // Text and ButtonText read and write the same value, so the base text and the
                // label never differ.
                return this.ButtonText;
            }
            set
            {
                this.ButtonText = value;
            }
        }
        #region Properties

        private string _ButtonText = "";
        public string ButtonText
        {
            get { return _ButtonText; }
            // All three text stores are updated together.
            set { _ButtonText = value; base.Text = value; this.label1.Text = value; }
        }


        [DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment TextAlign
        {
            get { return label1.TextAlign; }
            set { label1.TextAlign = value; }
        }

        [DefaultValue(ImageLayout.Tile)]
        public ImageLayout ImageMode
        {
            get { return this.BackgroundImageLayout; }
            set { this.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// Based on the handlers below: None sets Active on click and clears it on mouse-up.
        /// ToggleActive flips Active on each click. HoldActive sets it on click and never clears it
        /// here. MouseDownActive sets it on mouse-down and clears it on mouse-up.
        /// </summary>
        public enum ClickActionType
        {
            None,
            ToggleActive,
            HoldActive,
            MouseDownActive
        }

        private Image _BackImage = null;
        public Image BackImage
        {
            get { return this._BackImage; }
            set { this._BackImage = value; this.UpdateImageState(); }
        }

        private Image _EnterImage = null;
        public Image EnterImage
        {
            get { return this._EnterImage; }
            set { this._EnterImage = value; this.UpdateImageState(); }
        }

        private Image _ActiveImage = null;
        public Image ActiveImage
        {
            get { return this._ActiveImage; }
            set { this._ActiveImage = value; this.UpdateImageState(); }
        }

        private ClickActionType _ClickAction = ClickActionType.None;
        public ClickActionType ClickAction
        {
            get { return this._ClickAction; }
            set { this._ClickAction = value; this.UpdateImageState(); }
        }

        private bool _Active = false;
        public bool Active
        {
            get { return this._Active; }
            set { this._Active = value; this.UpdateImageState(); }
        }

        #endregion

        /// <summary>
        /// The hover flag, set and cleared by the label's enter and leave handlers and read only by
        /// UpdateImageState.
        /// </summary>
        volatile bool mouseEnter;
        /// <summary>
        /// Fallback order when active: ActiveImage, then EnterImage, then BackImage. When inactive:
        /// EnterImage only while hovered, otherwise BackImage. A null BackImage leaves no
        /// background.
        /// </summary>
        public void UpdateImageState()
        {
            if (this.Active)
            {
                if (this.ActiveImage != null)
                    this.BackgroundImage = this.ActiveImage;
                else
                {
                    if (this.EnterImage != null)
                        this.BackgroundImage = this.EnterImage;
                    else
                        this.BackgroundImage = this.BackImage;
                }
            }
            else
            {
                if (mouseEnter && this.EnterImage != null)
                    this.BackgroundImage = this.EnterImage;
                else
                    this.BackgroundImage = this.BackImage;
            }
        }

        public void MouseEnterEvent(object sender, EventArgs e)
        {
            mouseEnter = true;
            this.UpdateImageState();
            
            // Raising the control's own event lets code that subscribes to the button see the
            // label's hover.
            this.OnMouseEnter(e);
        }

        public void MouseLeaveEvent(object sender, EventArgs e)
        {
            mouseEnter = false;
            this.UpdateImageState();
            
            this.OnMouseLeave(e);
        }

        public void ClickEvent(object sender, System.EventArgs e)
        {
            if (this.ClickAction == ClickActionType.ToggleActive)
                this.Active = !this.Active;
            else
                this.Active = true;
            // Active is updated before Click is raised, so Click handlers already see the new
            // state.
            this.OnClick(e);
        }

        public void MouseDownEvent(object sender, MouseEventArgs e)
        {
            if (this.ClickAction == ClickActionType.MouseDownActive)
                this.Active = true;
            this.OnMouseDown(e);
        }

        public void MouseUpEvent(object sender, MouseEventArgs e)
        {
            // HoldActive and ToggleActive are left alone here, so their state lasts past mouse-up.
            if ((ClickAction == ClickActionType.None) || (this.ClickAction == ClickActionType.MouseDownActive))
                this.Active = false;
            this.OnMouseUp(e);
        }

        private void SizeChangedEvent(object sender, EventArgs e)
        {
            // Keeps the label covering the whole control so the text stays centred and the whole
            // area takes clicks.
            label1.Width = this.Width;
            label1.Height = this.Height;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns the tooltip, so it is disposed here along with the control.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer's label position, size and AutoSize are overridden by the constructor right
        /// after this call. The tooltip timings are kept.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // DC_Button
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label1);
            this.Name = "DC_Button";
            this.Size = new System.Drawing.Size(88, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
