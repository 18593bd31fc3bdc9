/*
 * A header strip with a text label on the left and three image buttons (undo, window-maximize,
 * expand/hide) packed against the right edge. Clicks on the buttons are re-raised as UndoClick,
 * WinMaxClick and ExpHideClick, and a click on the label raises the control's own Click. The
 * label's background is a bitmap, bkImg, the size of the label: InitImage creates it, and the
 * Percent setter repaints it with the current background color and a progress bar. Hover changes,
 * color changes and resizes all end by re-assigning Percent to redraw, and that setter draws into
 * the bitmap InitImage already made.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VDR_Player
{
    [DefaultEvent("Click")]
    public class MButton : UserControl
    {
        public delegate void delg_Click(object sender, EventArgs e);

        public event delg_Click UndoClick;

        public event delg_Click WinMaxClick;
        public event delg_Click ExpHideClick;


        #region Do When Click

        private void dC_Button_undo_Click(object sender, EventArgs e)
        {
            // With no subscriber the click is dropped. The sender passed on is the inner DC_Button
            // that was clicked, not this MButton.
            UndoClick?.Invoke(sender, e);
        }

        private void dC_Button_winMax_Click(object sender, EventArgs e)
        {
            WinMaxClick?.Invoke(sender, e);
        }

        private void dC_Button_expHide_Click(object sender, EventArgs e)
        {
            ExpHideClick?.Invoke(sender, e);
        }
        #endregion

        #region button view  update
        bool _mapHide = false;
         
        public bool MapHide
        {
            get
            {
                return _mapHide;
            }
            set
            {
                

                _mapHide = value;
                // true gives the expand image set and false the close image set, covering the
                // back, enter and active images together.
                if (_mapHide == true)
                {
                    this.dC_Button_expHide.BackImage = global::VDR_Player.Properties.Resources.Expand_Leave;
                    this.dC_Button_expHide.EnterImage = global::VDR_Player.Properties.Resources.Expand_Enter;
                    this.dC_Button_expHide.ActiveImage = global::VDR_Player.Properties.Resources.Expand_Click;
                }
                else
                {
                    this.dC_Button_expHide.BackImage = global::VDR_Player.Properties.Resources.Close_Leave;
                    this.dC_Button_expHide.EnterImage = global::VDR_Player.Properties.Resources.Close_Enter;
                    this.dC_Button_expHide.ActiveImage = global::VDR_Player.Properties.Resources.Close_Click;
                }
            }
        }

        bool _mapIsInMainWindowView = true;

        public bool MapIsInMainWindowView
        {
            get
            {

                return _mapIsInMainWindowView;
            }
            set
            {
                _mapIsInMainWindowView = value;
                // When the map is not in the main window the expand/hide button is hidden and the
                // other two move right to fill its place.
                this.dC_Button_expHide.Visible = _mapIsInMainWindowView;
                if (_mapIsInMainWindowView == true)
                { 
                    // Buttons are packed right to left with a one-pixel right margin. At the
                    // default width 298 with 26-pixel buttons, expHide sits at 271, winMax at 245
                    // and undo at 219, leaving the label 219 wide; in the else branch winMax is at
                    // 271, undo at 245 and the label is 245 wide.
                    dC_Button_expHide.Left = this.Width - dC_Button_expHide.Width - 1;
                    dC_Button_winMax.Left = dC_Button_expHide.Left - dC_Button_winMax.Width;
                    dC_Button_undo.Left = dC_Button_winMax.Left - dC_Button_undo.Width;
                    
                }
                else
                {
                    dC_Button_winMax.Left = this.Width - dC_Button_winMax.Width - 1;
                    dC_Button_undo.Left = dC_Button_winMax.Left - dC_Button_undo.Width;
                }

                label_txt.Left = 0;
                // The label always ends where the undo button starts and fills the full height;
                // when this changes its size, label_txt_SizeChanged rebuilds the background
                // bitmap.
                label_txt.Size = new Size(dC_Button_undo.Left, this.Height);

            }
        }

        #endregion

        #region PC
        private Color _SideRecColor = Color.Black;

        public MButton()
        {
            InitializeComponent();            
            this.BackColor = System.Drawing.Color.Transparent;
            // At construction LabelBackColor still holds its default value, so MButton_Load copies
            // it into curActBkColor again once the host has set the properties.
            this.curActBkColor = this.LabelBackColor;
            this.label_txt.Location = new Point(0, 0);
            this.label_txt.Size = new Size(dC_Button_undo.Left, this.Height);
           
        }
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // Setting Font also applies it to the label and re-sizes the label so it still
                // ends at the undo button's left edge.
                base.Font = value;
                label_txt.Font = value;

                label_txt.Location = new Point(0, 0);
                label_txt.Size = new Size(dC_Button_undo.Left, this.Height);
            }
        }

        #region Progress Relative
        /// <summary>
        /// bkImg belongs to this control and is replaced by InitImage; the two brushes are
        /// recreated on every redraw and the previous ones disposed.
        /// </summary>
        private Bitmap bkImg;
        private SolidBrush bkBrush;
        private SolidBrush pgBrush;
        #endregion
        #endregion

        #region Properties

        #region text

        public string LabelText
        {
            get
            {
                return this.label_txt.Text;
            }
            set
            {
                this.label_txt.Text = value;
            }
        }
        #endregion

        #region PictureColor
        public Color ProgressColor { get; set; }
        public Color LabelMouseEnterColor { get; set; }
        public Color LabelBackColor { get; set; }
        

        /// <summary>
        /// Background color used by the next redraw; the hover handlers switch it between
        /// LabelBackColor and LabelMouseEnterColor.
        /// </summary>
        private Color curActBkColor;

        public Color LabelForeColor
        {
            get
            {
                return this.label_txt.ForeColor;
            }
            set
            {
                this.label_txt.ForeColor = value;
            }
        }
        public void SetLabelAllColor(Color allColor)
        {
            LabelBackColor = allColor;
            LabelMouseEnterColor = allColor;
            curActBkColor = allColor;
            // Assigning Percent to itself redraws the bitmap in the new color without changing the
            // progress. bkImg must already exist, because the setter draws into it.
            Percent = Percent;
        }

        void InitImage()
        {
            // A label with zero width or height cannot back a Bitmap, so the old bitmap is kept
            // and nothing is redrawn.
            if (label_txt.Width <= 0 || label_txt.Height <= 0) return;

            Bitmap oldImg = bkImg;
            bkImg = new Bitmap(label_txt.Width, label_txt.Height);
            Graphics g = Graphics.FromImage(bkImg);

            g.Clear(Color.Transparent);
            bkBrush?.Dispose();
            pgBrush?.Dispose();
            bkBrush = new SolidBrush(curActBkColor);
            pgBrush = new SolidBrush(ProgressColor);
            g.FillRectangle(bkBrush, 0, 0, label_txt.Width, label_txt.Height);
            g.Dispose();
            // The new bitmap goes to the label before the old one is disposed, so the label never
            // holds a disposed image.
            this.label_txt.Image = bkImg;
            oldImg?.Dispose();

            this.BackColor = System.Drawing.Color.Transparent;
            this.Refresh();
        }
        #endregion

        #region Percent
        int _percent = 0;
        public int Percent
        {
            set
            {
                _percent = value;
                // The value is clamped to 0 through 100, so -5 stores 0 and 150 stores 100, and
                // the getter returns the clamped value.
                if (_percent < 0) _percent = 0;
                if (_percent > 100) _percent = 100;


                Graphics g = Graphics.FromImage(bkImg);
                g.Clear(Color.Transparent);
                bkBrush?.Dispose();
                bkBrush = new SolidBrush(curActBkColor);
                g.FillRectangle(bkBrush, 0, 0, label_txt.Width, label_txt.Height);

                pgBrush?.Dispose();
                pgBrush = new SolidBrush(ProgressColor);
                // The bar leaves a 2-pixel inset on each side and uses integer division: a
                // 175-pixel label at 50 percent gives 50 * 171 / 100 = 85 pixels, drawn from x =
                // 2, y = 2 with height 22 - 4 = 18.
                int width = _percent * (label_txt.Width - 4) / 100;

                this.BackColor = System.Drawing.Color.Transparent;
             
                g.FillRectangle(pgBrush, 2, 2, width, label_txt.Height - 4);
                g.Dispose();
                this.label_txt.Image = bkImg;
                // Refresh repaints the label at once so the newly drawn pixels show.
                label_txt.Refresh();
            }
            get
            {
                return _percent;
            }
        }
        #endregion

        #region Panel View
        private void Label_txt_MouseEnter(object sender, EventArgs e)
        {
            // Only the color changes here; re-assigning Percent redraws the bar over the new
            // background.
            curActBkColor = LabelMouseEnterColor;
            Percent = Percent;
        }

        private void Label_txt_MouseLeave(object sender, EventArgs e)
        {
            curActBkColor = LabelBackColor;
            Percent = Percent;
        }
        #endregion

        #endregion


        /// <summary>
        /// 获取或设置边框色
        /// </summary>
        public Color SideRecColor
        {
            get { return this._SideRecColor; }
            set
            {
                this._SideRecColor = value;
            }
        }
        private void MButton_Paint(object sender, PaintEventArgs e)
        {
        }
        private void label_txt_Click(object sender, EventArgs e)
        {
            // A click on the label raises this control's Click; clicks on the three image buttons
            // only raise their own events.
            OnClick(e);
        }

        private void label_txt_SizeChanged(object sender, EventArgs e)
        {
            InitImage();
            // InitImage makes a plain bitmap at the new size, and the Percent reassignment paints
            // the background and bar back onto it.
            Percent = Percent;
        }

        private void MButton_Load(object sender, EventArgs e)
        {
            InitImage();
            // InitImage's first fill uses whatever color was current; this reset and the following
            // Percent reassignment repaint it with LabelBackColor.
            curActBkColor = LabelBackColor;
            Percent = Percent;
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_txt;
        private DC_Button dC_Button_undo;
        private DC_Button dC_Button_winMax;
        private DC_Button dC_Button_expHide;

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
            this.label_txt = new System.Windows.Forms.Label();
            this.dC_Button_expHide = new DC_Button();
            this.dC_Button_winMax = new DC_Button();
            this.dC_Button_undo = new DC_Button();
            this.SuspendLayout();
            // 
            // label_txt
            // 
            this.label_txt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_txt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_txt.ForeColor = System.Drawing.Color.White;
            this.label_txt.Location = new System.Drawing.Point(2, 3);
            this.label_txt.Name = "label_txt";
            this.label_txt.Size = new System.Drawing.Size(175, 22);
            this.label_txt.TabIndex = 0;
            this.label_txt.Text = "Button";
            this.label_txt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_txt.SizeChanged += new System.EventHandler(this.label_txt_SizeChanged);
            this.label_txt.Click += new System.EventHandler(this.label_txt_Click);
            this.label_txt.MouseEnter += new System.EventHandler(this.Label_txt_MouseEnter);
            this.label_txt.MouseLeave += new System.EventHandler(this.Label_txt_MouseLeave);
            // 
            // dC_Button_expHide
            // 
            this.dC_Button_expHide.Active = false;
            this.dC_Button_expHide.ActiveImage = global::VDR_Player.Properties.Resources.Close_Click;
            this.dC_Button_expHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dC_Button_expHide.BackColor = System.Drawing.Color.Transparent;
            this.dC_Button_expHide.BackgroundImage = global::VDR_Player.Properties.Resources.Close_Leave;
            this.dC_Button_expHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.dC_Button_expHide.BackImage = global::VDR_Player.Properties.Resources.Close_Leave;
            this.dC_Button_expHide.ButtonText = "";
            this.dC_Button_expHide.ClickAction = DC_Button.ClickActionType.MouseDownActive;
            this.dC_Button_expHide.EnterImage = global::VDR_Player.Properties.Resources.Close_Enter;
            this.dC_Button_expHide.ImageMode = System.Windows.Forms.ImageLayout.Zoom;
            this.dC_Button_expHide.Location = new System.Drawing.Point(272, 0);
            this.dC_Button_expHide.Name = "dC_Button_expHide";
            this.dC_Button_expHide.Size = new System.Drawing.Size(26, 26);
            this.dC_Button_expHide.TabIndex = 2;
            this.dC_Button_expHide.TooltipInfo = "";
            this.dC_Button_expHide.Click += new System.EventHandler(this.dC_Button_expHide_Click);
            // 
            // dC_Button_winMax
            // 
            this.dC_Button_winMax.Active = false;
            this.dC_Button_winMax.ActiveImage = global::VDR_Player.Properties.Resources.WinOut_Click;
            this.dC_Button_winMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dC_Button_winMax.BackColor = System.Drawing.Color.Transparent;
            this.dC_Button_winMax.BackgroundImage = global::VDR_Player.Properties.Resources.WinOut_Leave;
            this.dC_Button_winMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.dC_Button_winMax.BackImage = global::VDR_Player.Properties.Resources.WinOut_Leave;
            this.dC_Button_winMax.ButtonText = "";
            this.dC_Button_winMax.ClickAction = DC_Button.ClickActionType.MouseDownActive;
            this.dC_Button_winMax.EnterImage = global::VDR_Player.Properties.Resources.WinOut_Enter;
            this.dC_Button_winMax.ImageMode = System.Windows.Forms.ImageLayout.Zoom;
            this.dC_Button_winMax.Location = new System.Drawing.Point(246, 0);
            this.dC_Button_winMax.Name = "dC_Button_winMax";
            this.dC_Button_winMax.Size = new System.Drawing.Size(26, 26);
            this.dC_Button_winMax.TabIndex = 2;
            this.dC_Button_winMax.TooltipInfo = "";
            this.dC_Button_winMax.Click += new System.EventHandler(this.dC_Button_winMax_Click);
            // 
            // dC_Button_undo
            // 
            this.dC_Button_undo.Active = false;
            this.dC_Button_undo.ActiveImage = global::VDR_Player.Properties.Resources.Undo_Click;
            this.dC_Button_undo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dC_Button_undo.BackColor = System.Drawing.Color.Transparent;
            this.dC_Button_undo.BackgroundImage = global::VDR_Player.Properties.Resources.Undo_Leave;
            this.dC_Button_undo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.dC_Button_undo.BackImage = global::VDR_Player.Properties.Resources.Undo_Leave;
            this.dC_Button_undo.ButtonText = "";
            this.dC_Button_undo.ClickAction = DC_Button.ClickActionType.MouseDownActive;
            this.dC_Button_undo.EnterImage = global::VDR_Player.Properties.Resources.Undo_Enter;
            this.dC_Button_undo.ImageMode = System.Windows.Forms.ImageLayout.Zoom;
            this.dC_Button_undo.Location = new System.Drawing.Point(220, 0);
            this.dC_Button_undo.Name = "dC_Button_undo";
            this.dC_Button_undo.Size = new System.Drawing.Size(26, 26);
            this.dC_Button_undo.TabIndex = 2;
            this.dC_Button_undo.TooltipInfo = "";
            this.dC_Button_undo.Click += new System.EventHandler(this.dC_Button_undo_Click);
            // 
            // MButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.dC_Button_expHide);
            this.Controls.Add(this.dC_Button_winMax);
            this.Controls.Add(this.dC_Button_undo);
            this.Controls.Add(this.label_txt);
            this.Name = "MButton";
            this.Size = new System.Drawing.Size(298, 26);
            this.Load += new System.EventHandler(this.MButton_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MButton_Paint);
            this.ResumeLayout(false);
        }
    }
}
