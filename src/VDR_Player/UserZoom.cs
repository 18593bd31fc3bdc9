/*
 * Zoom picker: a scaled preview of the video with a red selection box whose size is the preview
 * divided by the magnification. Changing the magnification, clicking or dragging moves the box
 * through SetSelection, which clamps it inside the preview. ApplyZoom then sends the
 * preview-to-video scale, the box position and the magnification to Form1. VideoSize must be set
 * before selections are made, because the box and the scale are computed from the preview size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary>
    /// 用户放大：在缩略图上选择区域与倍率，主窗口显示放大后的区域
    /// </summary>
    public partial class UserZoom : Form
    {
        private Size videoSize;
        private int zoomMag = 1;
        private Rectangle selRect;
        private Point dragOffset;

        public UserZoom()
        {
            InitializeComponent();
            comboBox_zoomMag.SelectedIndex = 0;
        }

        public void UpdateLan()
        {
            this.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.放大];
            label_zoomPer.Text = GuiCfg.UserZoom.ZoomPer;
            GuiCfg.UpdateLanFont(this);
        }

        /// <summary>
        /// 视频显示区域大小，预览按其比例缩小显示
        /// </summary>
        public Size VideoSize
        {
            get { return videoSize; }
            set
            {
                videoSize = value;
                // The preview keeps the video's aspect ratio: a 320x240 panel with a 1280x720
                // video gives scale min(0.25, 0.333) = 0.25, so the preview is 320x180, centred 30
                // pixels down.
                float scale = Math.Min((float)panel_preview.Width / value.Width, (float)panel_preview.Height / value.Height);
                pictureBox_preview.Size = new Size((int)(value.Width * scale), (int)(value.Height * scale));
                pictureBox_preview.Location = new Point((panel_preview.Width - pictureBox_preview.Width) / 2,
                    (panel_preview.Height - pictureBox_preview.Height) / 2);
            }
        }

        public Image videoSnapImg
        {
            get { return pictureBox_preview.Image; }
            set { pictureBox_preview.Image = value; }
        }

        /// <summary>
        /// 回到 x1、原点
        /// </summary>
        public void ZoomReset()
        {
            // zoomMag is set first, so the index change below returns early and does not call
            // ApplyZoom.
            zoomMag = 1;
            comboBox_zoomMag.SelectedIndex = 0;
            SetSelection(Point.Empty);
        }

        #region 选择框
        // 选择框大小 = 预览大小 / 倍率，左上角限制在预览内
        private void SetSelection(Point location)
        {
            // At magnification 2 on a 320x180 preview the box is 160x90 and its corner is clamped
            // to 0..160 and 0..90.
            Size size = new Size(pictureBox_preview.Width / zoomMag, pictureBox_preview.Height / zoomMag);
            int x = Math.Max(0, Math.Min(location.X, pictureBox_preview.Width - size.Width));
            int y = Math.Max(0, Math.Min(location.Y, pictureBox_preview.Height - size.Height));
            selRect = new Rectangle(new Point(x, y), size);
            pictureBox_preview.Invalidate();
        }

        private void ApplyZoom()
        {
            // The position is in preview pixels; the scale passed lets Form1 convert it to video
            // coordinates.
            Program.form1.SetUserZoom((float)pictureBox_preview.Width / videoSize.Width, selRect.Location, zoomMag);
        }

        private void ComboBox_zoomMag_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List index i means magnification i + 1; the handler does nothing when it matches the
            // current value.
            if (comboBox_zoomMag.SelectedIndex + 1 == zoomMag)
            {
                return;
            }

            // 保持选择框中心不变
            Point center = new Point(selRect.X + selRect.Width / 2, selRect.Y + selRect.Height / 2);
            zoomMag = comboBox_zoomMag.SelectedIndex + 1;
            SetSelection(new Point(center.X - pictureBox_preview.Width / zoomMag / 2, center.Y - pictureBox_preview.Height / zoomMag / 2));
            ApplyZoom();
        }

        private void PictureBox_preview_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // 点在框外时，框中心移到该点
            if (!selRect.Contains(e.Location))
            {
                // The box is centred on the click point, then clamped by SetSelection.
                SetSelection(new Point(e.X - selRect.Width / 2, e.Y - selRect.Height / 2));
                ApplyZoom();
            }
            // The grab point inside the box is kept, so dragging does not make the box jump under
            // the cursor.
            dragOffset = new Point(e.X - selRect.X, e.Y - selRect.Y);
        }

        private void PictureBox_preview_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Point old = selRect.Location;
            SetSelection(new Point(e.X - dragOffset.X, e.Y - dragOffset.Y));
            // When the box is clamped at an edge and does not move, Form1 is not updated.
            if (selRect.Location != old)
            {
                ApplyZoom();
            }
        }

        private void PictureBox_preview_Paint(object sender, PaintEventArgs e)
        {
            // One pixel is taken off the width and height so the right and bottom edges are drawn
            // inside the box.
            e.Graphics.DrawRectangle(Pens.Red, selRect.X, selRect.Y, selRect.Width - 1, selRect.Height - 1);
        }
        #endregion
    }
}
