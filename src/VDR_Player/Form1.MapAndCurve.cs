/*
 * Draws the speed and three-axis acceleration curve of the playing media into a cached bitmap, and
 * maps the custom progress bar to both the curve marker and the VLC playback time. It also lays
 * out the form on load, docks or detaches the map panel, and fills media thumbnails and map traces
 * on background workers. DrawSpdAccInit builds a fresh gridded bitmap and sets gpsDrawInit;
 * DrawFullSpdAccMap clears that flag and draws the samples into the same bitmap, so each full draw
 * needs a new init first. Workers hand thumbnail results to the UI thread through blocking Invoke
 * calls, which is why closing pumps messages while it waits for them to cancel.
 * Save_MapViewInPanelState and Restore_MapViewInPanelState keep the docked map layout across a
 * detach and re-dock.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Data;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Drawing = System.Drawing;
using System.IO;

using Vlc.DotNet.Forms;
using Vlc.DotNet.Core.Interops.Signatures;
using Vlc.DotNet.Core;

using SharpKml.Engine;
using SharpKml.Base;
using SharpKml.Dom;
using System.Resources;

using MapView;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace VDR_Player
{
	public partial class Form1 : Form, IMessageFilter
	{
        #region "速度加速度曲线绘制"

        /// <summary>
        /// Rebuilds curGpsBackImg at the panel's size: a gray border inset by one pixel and five
        /// horizontal grid lines that split the height into six bands. It then makes the bitmap the
        /// panel background and enables one later full draw.
        /// </summary>
        void DrawSpdAccInit(bool resetTime =true)
        {
            try
            {
                // A panel with zero width or height cannot back a Bitmap, so this returns before
                // gpsDrawInit is set, and DrawFullSpdAccMap will then draw nothing.
                if (panel_spdAccCrv.Width <= 0 | panel_spdAccCrv.Height <= 0)
                    return;

                curGpsBackImg = new Drawing.Bitmap(panel_spdAccCrv.Width, panel_spdAccCrv.Height);
                var g = Drawing.Graphics.FromImage(curGpsBackImg);
                g.Clear(panel_main.BackColor);

                int px = 1;
                int py = 1;
                int pwidth = panel_spdAccCrv.Width - px * 2;
                int pheight = panel_spdAccCrv.Height - py * 2;
                // With a panel 122 high, pheight is 120 and the grid lines fall at y = 21, 41, 61,
                // 81 and 101.
                int div_num = 6;

                g.DrawRectangle(Drawing.Pens.Gray, px, py, pwidth, pheight);//外边框
                drawPosList.Clear();

                //绘制网格
                for (int h = 1; h < div_num; h++)
                    g.DrawLine(Drawing.Pens.Gray, px, py + h * pheight / div_num, px + pwidth, py + h * pheight / div_num);

                // Callers that pass false keep the current media time and length; only the drawing
                // state below is reset.
                if (resetTime)
                {
                    curMediaTime = 0;
                    curMediaLength = 0;
                }

                gps_curShowItem = 0;
                g.Dispose();
                panel_spdAccCrv.BackgroundImage = curGpsBackImg;
            }
            catch
            {
            }

            // This is set even when the try block threw and was swallowed; it is the flag
            // DrawFullSpdAccMap consumes.
            gpsDrawInit = true;
        }


        /// <summary>
        /// Runs the full draw synchronously on the UI thread, so a worker thread can call it and
        /// block until drawing has finished.
        /// </summary>
        void DrawFullSpdAccMap_Bk(long length_ms)
        {
            this.Invoke(new delg_voidLong(DrawFullSpdAccMap), new object[] { length_ms });
        }

        /// <summary>
        /// Draws every sample into the bitmap made by DrawSpdAccInit. The flag is cleared first, so
        /// a second call does nothing until the bitmap is rebuilt.
        /// </summary>
        private void DrawFullSpdAccMap(long length_ms)
        {
            if (!gpsDrawInit)
                return;

            gpsDrawInit = false;
            var g = Drawing.Graphics.FromImage(curGpsBackImg);

            g.SmoothingMode = SmoothingMode.Default;
            // Returning here still leaves gpsDrawInit false, so a media length that arrives later
            // will not be drawn without a new init.
            if (length_ms <= 0)
            {
                g.Dispose();
                return;
            }

            //画笔初始化
            Drawing.Pen pen_accx = new Drawing.Pen(label_accColor_x.BackColor, 1);
            Drawing.Pen pen_accy = new Drawing.Pen(label_accColor_y.BackColor, 1);
            Drawing.Pen pen_accz = new Drawing.Pen(label_accColor_z.BackColor, 1);
            Drawing.Pen pen_speed = new Drawing.Pen(label_speedColor.BackColor, 1.5f);

            Drawing.SolidBrush brush_accx = new Drawing.SolidBrush(label_accColor_x.BackColor);
            Drawing.SolidBrush brush_accy = new Drawing.SolidBrush(label_accColor_y.BackColor);
            Drawing.SolidBrush brush_accz = new Drawing.SolidBrush(label_accColor_z.BackColor);
            Drawing.SolidBrush brush_speed = new Drawing.SolidBrush(label_speedColor.BackColor);

            if (curPlayMediaInf != null)
            {
                if (curPlayMediaInf?.dvrFile != null)
                    for (int i = 0; i < curPlayMediaInf.dvrFile.GpsInfList.Count; i++)
                    {
                        var gInf = curPlayMediaInf.dvrFile.GpsInfList[i];
                        // A sample is plotted when it is valid, or when the setting to show
                        // samples flagged by format on the map is on.
                        if (gInf.enable || (GuiCfg.enGpsFormatShowMap && gInf.format))//显示有效数据和定位数据
                        {
                            // Sample index times gpsTimeInterval, divided by the length, gives the
                            // fraction of the width, mapped into the inner width plus the
                            // one-pixel border. With length 60000, interval 1000 and a panel 602
                            // wide, sample 30 gives 30/60000*1000*600+1 = 301.
                            float x = (float)i / length_ms;
                            x = x * MapView.Config.gpsTimeInterval * (panel_spdAccCrv.Width - 2) + 1;

                            // Each segment joins the previous sample to this one, so the first
                            // sample only fixes a start point; the previous sample is used whether
                            // or not it passed the filter above.
                            if (i > 0)
                            {
                                float preX = (float)(i - 1) / length_ms;
                                preX = preX * MapView.Config.gpsTimeInterval * (panel_spdAccCrv.Width - 2) + 1;

                                var preGpsInf = curPlayMediaInf.dvrFile.GpsInfList[i - 1];
                                // Zero acceleration sits on the vertical middle, and ±3 units fill
                                // half the height. With a panel 122 high the middle is 61 and a
                                // value of 1.5 lands at 61 - 1.5*60/3 = 31; values beyond ±3 fall
                                // outside the panel.
                                g.DrawLine(pen_accx, preX, 1 + ((panel_spdAccCrv.Height - 2) / 2) - preGpsInf.acc_x * ((panel_spdAccCrv.Height - 2) / 2) / 3, x, 1 + ((panel_spdAccCrv.Height - 2) / 2) - gInf.acc_x * ((panel_spdAccCrv.Height - 2) / 2) / 3);
                                g.DrawLine(pen_accy, preX, 1 + ((panel_spdAccCrv.Height - 2) / 2) - preGpsInf.acc_y * ((panel_spdAccCrv.Height - 2) / 2) / 3, x, 1 + ((panel_spdAccCrv.Height - 2) / 2) - gInf.acc_y * ((panel_spdAccCrv.Height - 2) / 2) / 3);
                                g.DrawLine(pen_accz, preX, 1 + ((panel_spdAccCrv.Height - 2) / 2) - preGpsInf.acc_z * ((panel_spdAccCrv.Height - 2) / 2) / 3, x, 1 + ((panel_spdAccCrv.Height - 2) / 2) - gInf.acc_z * ((panel_spdAccCrv.Height - 2) / 2) / 3);
                                // Speed is drawn from the bottom pixel upward, with 240 km/h at
                                // full height. With a panel 122 high, 60 km/h lands at 121 -
                                // 60*120/240 = 91.
                                g.DrawLine(pen_speed, preX, -1 + panel_spdAccCrv.Height - preGpsInf.speed_kmph * (panel_spdAccCrv.Height - 2) / 240, x, -1 + panel_spdAccCrv.Height - gInf.speed_kmph * (panel_spdAccCrv.Height - 2) / 240);

                            }
                        }
                    }
            }

            //更新当前显示
            using (var panelGraphics = panel_spdAccCrv.CreateGraphics())
            {
                // Painting straight onto the panel shows the new curve at once; because the same
                // bitmap is the BackgroundImage, later repaints show it as well.
                panelGraphics.DrawImage(curGpsBackImg, 0, 0, curGpsBackImg.Width, curGpsBackImg.Height);
            }
            // Disposes the Graphics together with every pen and brush made above.
            foreach (IDisposable drawTool in new IDisposable[] { g, pen_accx, pen_accy, pen_accz, pen_speed, brush_accx, brush_accy, brush_accz, brush_speed })
            {
                drawTool.Dispose();
            }
        }

        private void Panel_spdAccCrv_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion


        #region "绘图后台初始化 2021/01/29"

        /// <summary>
        /// Opens the About dialog modally, creating it on first use and reusing it afterwards;
        /// nothing opens while UnModeDlgActiveCheck reports another dialog.
        /// </summary>
        private void ToolStripMenuItem10_Click(object sender, EventArgs e)
        {
            if (UnModeDlgActiveCheck())
                return;

            if (dlg_about == null)
                dlg_about = new About();

            dlg_about.ShowDialog();
        }

        /// <summary>
        /// Layout runs in dependency order: main panel, language, clamping to the screen, player
        /// aspect ratio, then the progress bar and map sizes that depend on those.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            panel_main.Width = ClientRectangle.Width;
            panel_main.Height = ClientRectangle.Height;
            this.Refresh();

            // A failure to create the thumbnail folder is ignored here.
            if (!Directory.Exists(Path.GetDirectoryName(thumbnailTempFile)))
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(thumbnailTempFile));
                }
                catch
                {
                }

            GuiCfg.CurLanType = GuiCfg.GetLanType(Properties.Settings.Default.CurLan);
            GuiCfg.UpdateLan();
            // Uses the LanType value directly as the combo box index, so the list entries must
            // follow the enum order.
            Program.form1.dlg_setting.comboBox_appLan.SelectedIndex = (int)GuiCfg.CurLanType;

            ///////////////////////////最小window窗口大小///////////
            Drawing.Rectangle rec = System.Windows.Forms.Screen.GetWorkingArea(this);

            // Shrinks the form to the screen's working area but never below MinimumSize; the width
            // block below does the same.
            int workheight = rec.Height;
            if (workheight < this.Height)
            {
                if (workheight < this.MinimumSize.Height)
                    workheight = this.MinimumSize.Height;

                this.Height = workheight;
            }

            int workwidth = rec.Width;
            if (workwidth < this.Width)
            {
                if (workwidth < this.MinimumSize.Width)
                    workwidth = this.MinimumSize.Width;

                this.Width = workwidth;
            }

            //画面初始化
            panel_playBkg.Height = dC_ProgressBar1.Top- panel_playBkg.Top -6;             

            panel_playBkg.Width = panel_main.Width - panel_playBkg.Left;

            //黑底充满
            vlcControl_play.Parent.Top = 0;
            vlcControl_play.Parent.Left = 0;
            vlcControl_play.Parent.Width = panel_playBkg.Width;
            vlcControl_play.Parent.Height = panel_playBkg.Height - panel_playCtrl.Height;
            // Instead of letterboxing, the form is resized so the player matches the default video
            // ratio. A 900x450 player (ratio 2.0) with a video ratio of 1.5 gives a 675-wide
            // player, so the form narrows by 225.
            float playerAspectRatio = (float)vlcControl_play.Width / (float)vlcControl_play.Height;
            float videoAspectRatio = (float)media_defaultWidth / (float)media_defaultHeight;
            if (playerAspectRatio > videoAspectRatio)
            {
                int playerWidth = (int)(vlcControl_play.Height * videoAspectRatio);
                this.Width = playerWidth + (this.Width - vlcControl_play.Width);
            }
            else
            {
                int playerHeight = (int)(vlcControl_play.Width / videoAspectRatio);
                this.Height = playerHeight + (this.Height - vlcControl_play.Height);
            }

            // Records the play area bounds before any full-screen switch changes them.
            orgPlayWinSize.Top = panel_playBkg.Top;
            orgPlayWinSize.Left = panel_playBkg.Left;
            orgPlayWinSize.Width = panel_playBkg.Width;
            orgPlayWinSize.Height = panel_playBkg.Height;

            //进度条初始化
            dC_ProgressBar1.Width = panel_spdAccCrv.Width;
            // Stretches the bar down to panel_accCurve, minus the same gap that lies between the
            // play area and the bar, using the bar's Top before it is moved on the next line.
            dC_ProgressBar1.Height = panel_accCurve.Top - dC_ProgressBar1.Top - (dC_ProgressBar1.Top - panel_playBkg.Top - panel_playBkg.Height);
            dC_ProgressBar1.Top = label_playTime.Top;


            // The default location and size are captured only after the bar has been resized.
            dC_ProgressBar1.UpdateProgressSize();
            progressBarDefLocation = dC_ProgressBar1.Location;
            progressBarDefSize = dC_ProgressBar1.Size;

            SetFullScreenMode(false);

            //地图初始化
            mapExpand = mapExpand;
            // The mapExpand self-assignment above reruns its setter's layout; this saves that
            // docked layout for Restore_MapViewInPanelState.
            Save_MapViewInPanelState();
        }

        /// <summary>
        /// Touches a control, so it has to run on the UI thread; workers reach it through
        /// BK_SetMediaThumbmail.
        /// </summary>
        void SetMediaThumbmail(MediaInfor mdInf)
        {
            mdInf.MediaSnapShot = mdInf.dvrFile.Thumbnail;
        }

        /// <summary>
        /// Invoke blocks the worker until the UI thread has run the call; any exception, such as
        /// one from a form already closing, is swallowed.
        /// </summary>
        void BK_SetMediaThumbmail(MediaInfor mdInf)
        {
            try
            {
                this.Invoke(new delg_SetMediaThumbmail(SetMediaThumbmail), new object[] { mdInf });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Visits every front media panel, then every rear one, and skips controls that already
        /// show a snapshot. A missing thumbnail is generated here on the worker thread, and only
        /// the assignment is sent to the UI thread. Cancellation is checked per panel and per
        /// control so that the cancel loop in FormClosing ends quickly.
        /// </summary>
        private void BackgroundWorker_loadThumb_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (MediaType mdt in MediaPanelDic_Front.Keys)
            {
                if (backgroundWorker_loadThumb.CancellationPending)
                    return;

                foreach (Control ctl in MediaPanelDic_Front[mdt].Controls)
                {
                    if (backgroundWorker_loadThumb.CancellationPending)
                        return;

                    MediaInfor mInf = ctl as MediaInfor;
                    if (mInf != null)
                        if (mInf.MediaSnapShot == null)
                        {
                            if (mInf.dvrFile.Thumbnail == null)
                                mInf.dvrFile.UpdateThumbmail();
                            BK_SetMediaThumbmail(mInf);
                        }
                }
            }

            foreach (MediaType mdt in MediaPanelDic_Rear.Keys)
            {
                if (backgroundWorker_loadThumb.CancellationPending)
                    return;

                foreach (Control ctl in MediaPanelDic_Rear[mdt].Controls)
                {
                    if (backgroundWorker_loadThumb.CancellationPending)
                        return;

                    MediaInfor mInf = ctl as MediaInfor;
                    if (mInf != null)
                        if (mInf.MediaSnapShot == null)
                        {
                            if (mInf.dvrFile.Thumbnail == null)
                                mInf.dvrFile.UpdateThumbmail();

                            BK_SetMediaThumbmail(mInf);
                        }
                }
            }
        }


        #endregion

        #region "调节进度条控制 2021/02/04"

        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
            HideVolumeCtrl();
        }

        private void VlcControl_play_Click(object sender, EventArgs e)
        {
            HideVolumeCtrl();
        }

        private void Panel_main_Click(object sender, EventArgs e)
        {
            HideVolumeCtrl();
        }

        public void HideMoveTime()
        {
            timeMove.Visible = false;
        }

        /// <summary>
        /// Seeks to value*Length/Maximum in long arithmetic; with Length 60000 ms, Maximum 1000 and
        /// value 250 that is 15000 ms. The 100 ms sleep blocks the UI thread after the seek.
        /// </summary>
        private void DC_ProgressBar1_ValueSet(object sender, int curValue)
        {
            if (vlcControl_play != null)
                if (vlcControl_play.IsPlaying || vlcControl_play.State == MediaStates.Paused)
                {
                    vlcControl_play.VlcMediaPlayer.Time = (curValue * vlcControl_play.Length) / (sender as DC_ProgressBar).Maximum;
                    Thread.Sleep(100);
                }
        }

        private void dC_ProgressBar1_ValueChanged(object sender, int curValue)
        {
            MappingProgressBarToGpsPos();
        }

        private void dC_ProgressBar1_EnabledChanged(object sender, EventArgs e)
        {
            MappingProgressBarToGpsPos();
        }

        /// <summary>
        /// Puts the position marker over the curve with the same 1 + fraction*(width-2) mapping the
        /// curve uses. With a panel 602 wide, Maximum 1000 and value 500 it sits at 301. The two
        /// ends are pinned to 0 and width-1.
        /// </summary>
        private void MappingProgressBarToGpsPos()
        {
            // The marker is hidden while the bar is disabled or the media is a static image, and a
            // hidden marker is parked at 0 below.
            pictureBox_curGpsPos.Visible = dC_ProgressBar1.Enabled && (curPlayMediaInf.dvrFile.Type != MediaType.Static);
            //hide 静态图片播放的时候

            if ((dC_ProgressBar1.Value <= 0) || (!pictureBox_curGpsPos.Visible))
            {
                pictureBox_curGpsPos.Left = 0;
                return;
            }

            if (dC_ProgressBar1.Value >= dC_ProgressBar1.Maximum)
            {
                pictureBox_curGpsPos.Left = panel_spdAccCrv.Width - 1;
                return;
            }

            pictureBox_curGpsPos.Left = 1 + ((dC_ProgressBar1.Value * (panel_spdAccCrv.Width - 2) / dC_ProgressBar1.Maximum));
        }

        /// <summary>
        /// Hover preview only: it computes the time under the pointer and shows it without seeking.
        /// </summary>
        private void DC_ProgressBar1_ProgressBarMoveSet(object sender, int curValue)
        {
            if (vlcControl_play != null)
                if (vlcControl_play.IsPlaying || vlcControl_play.State == MediaStates.Paused)
                {
                    var moveTime = (curValue * vlcControl_play.Length) / (sender as DC_ProgressBar).Maximum;
                    ShowMoveTime(moveTime);
                }
        }

        public void Debug_SetTestTxt(string txt)
        {
        }

        /// <summary>
        /// The property setter also passes each new value to Debug_SetTestTxt, which does nothing
        /// here.
        /// </summary>
        bool _needUpdateTime = false;
        bool vlc_needUpdateTime
        {
            get { return _needUpdateTime; }
            set
            {
                _needUpdateTime = value;
                Debug_SetTestTxt(value.ToString());
            }
        }
        /// <summary>
        /// Target time in ms from the last slide move; it is stored together with
        /// vlc_needUpdateTime rather than applied as a seek here.
        /// </summary>
        long vlc_updateTime = 0;

        /// <summary>
        /// Remembers whether playback was running so mouse-up resumes only in that case; the 200 ms
        /// delay gives the player time to pause.
        /// </summary>
        private void dC_ProgressBar1_SlideMouseDown(object sender, int curValue)
        {
            slideMouseDown_isPlaying = vlcControl_play.IsPlaying;
            if (slideMouseDown_isPlaying)
            {
                vlcControl_play.SetPause(true);
                ForceDelay(200);
            }
        }

        /// <summary>
        /// While dragging, this only records the pending time and raises the flag, and shows the
        /// time label; no seek is made.
        /// </summary>
        private void dC_ProgressBar1_SlideMouseMove(object sender, int curValue)
        {
            if (vlcControl_play != null)
                if (vlcControl_play.IsPlaying || vlcControl_play.State == MediaStates.Paused)
                {
                    var moveTime = (curValue * vlcControl_play.Length) / (sender as DC_ProgressBar).Maximum;
                    vlc_updateTime = moveTime;
                    vlc_needUpdateTime = true;
                    ShowMoveTime(moveTime);
                }
        }

        /// <summary>
        /// Waits 200 ms before resuming, and clears the remembered state so a later mouse-up
        /// without a paused drag does nothing.
        /// </summary>
        private void dC_ProgressBar1_SlideMouseUp(object sender, int curValue)
        {
            if (slideMouseDown_isPlaying)
            {
                ForceDelay(200);
                slideMouseDown_isPlaying = false;
                vlcControl_play.SetPause(false);
            }
        }

        private void DC_ProgressBar1_MouseLeave(object sender, EventArgs e)
        {
            HideMoveTime();
            dC_ProgressBar1.HideSlide();
        }

        /// <summary>
        /// Saves settings first so a failure later in shutdown does not lose them, then stops
        /// timers and background work.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //需要保存用户设置，否则会有重置
            Properties.Settings.Default.Save();

            #region "强制结束所有工作线程"
            StopAllTimer();
            try
            {
                try
                {
                    // Application.DoEvents keeps the UI thread pumping messages while it waits.
                    // Without it, a worker blocked in an Invoke call could not finish, and IsBusy
                    // would never turn false. The same loop is used for each of the three workers.
                    if (backgroundWorker_loadFolderInf.IsBusy)
                        while (backgroundWorker_loadFolderInf.IsBusy)
                        {
                            backgroundWorker_loadFolderInf.CancelAsync();
                            Application.DoEvents();
                        }
                }
                catch
                {
                }

                try
                {
                    if (backgroundWorker_loadThumb.IsBusy)
                        while (backgroundWorker_loadThumb.IsBusy)
                        {
                            backgroundWorker_loadThumb.CancelAsync();
                            Application.DoEvents();
                        }
                }
                catch
                {
                }

                try
                {
                    if (backgroundWorker_loadGps.IsBusy)
                        while (backgroundWorker_loadGps.IsBusy)
                        {
                            backgroundWorker_loadGps.CancelAsync();
                            Application.DoEvents();
                        }
                }
                catch
                {
                }

                // Thumbnail files are deleted only after the workers have stopped; any error here
                // is swallowed along with the rest of the block.
                if (Directory.Exists(thumbnailFolder))
                    Directory.Delete(thumbnailFolder, true);
            }
            catch
            {
            }
            // Gives the thumbnail thread time to exit and release its file handles.
            ForceDelay(100);// 等待缩略图线程退出释放文件使用权
            #endregion

            // A playing video is paused and given 300 ms to settle before the form goes away.
            if (vlcControl_play.State == MediaStates.Playing)
            {
                vlcControl_play.SetPause(true);
                ForceDelay(300);
            }
        }

        #endregion

        #region "媒体列表操作 2021/02/10"

        /// <summary>
        /// Recomputes each media list's scroll range. Content height is (item+2)*(count-1)+item+10,
        /// and the range is that height minus the list height, clamped at 0. With items 60 high,
        /// five entries and a list 200 high, the range is 62*4+70-200 = 118; an empty list comes
        /// out negative and is clamped to 0.
        /// </summary>
        private void Panel_mediaList_SizeChanged(object sender, EventArgs e)
        {
            foreach (MediaType mdt in MediaPanelDic_Front.Keys)
            {
                int v = (mdInfDemo.Height + 2) * (MediaInfsDic_Front[mdt].Count - 1) + mdInfDemo.Height + 10 - panel_mediaList.Height;

                if (v < 0)
                    v = 0;

                // A bar that was scrolled to the end stays at the end after the range changes;
                // otherwise its value is left as it was.
                var isItEnd = MediaVScrollBarDic_Front[mdt].Value >= MediaVScrollBarDic_Front[mdt].Maximum;
                MediaVScrollBarDic_Front[mdt].Maximum = v;

                if (isItEnd)
                    MediaVScrollBarDic_Front[mdt].Value = MediaVScrollBarDic_Front[mdt].Maximum;
            }

            foreach (MediaType mdt in MediaPanelDic_Rear.Keys)
            {
                int v = (mdInfDemo.Height + 2) * (MediaInfsDic_Rear[mdt].Count - 1) + mdInfDemo.Height + 10 - panel_mediaList.Height;

                if (v < 0)
                    v = 0;

                var isItEnd = MediaVScrollBarDic_Rear[mdt].Value >= MediaVScrollBarDic_Rear[mdt].Maximum;
                MediaVScrollBarDic_Rear[mdt].Maximum = v;

                if (isItEnd)
                    MediaVScrollBarDic_Rear[mdt].Value = MediaVScrollBarDic_Rear[mdt].Maximum;
            }
        }
        #endregion

        #region 加速度曲线控件函数

        /// <summary>
        /// Resizing the curve panel moves the marker, rebuilds the bitmap at the new size and
        /// redraws the whole curve for the current media. The default resetTime also zeroes
        /// curMediaTime and curMediaLength.
        /// </summary>
        private void Panel_spdAccCrv_SizeChanged(object sender, EventArgs e)
        {
            MappingProgressBarToGpsPos();

            DrawSpdAccInit();
            DrawFullSpdAccMap(vlcControl_play.Length);
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            HideMoveTime();
            // Only raises gps_sizeChange; the flag is acted on elsewhere.
            gps_sizeChange = true;
        }

        private void dC_ProgressBar1_Leave(object sender, EventArgs e)
        {
            HideMoveTime();
        }
        #endregion

        #region "MapView相关函数"

        /// <summary>
        /// Builds the map view with seven trace colors, a default center, a web cache folder and
        /// the path of the map web app page. map_appInvalid is set when that page is missing or the
        /// view cannot be created.
        /// </summary>
        void Map_Init()
        {
            var color = new List<Drawing.Color>();
            color.Add(Drawing.Color.FromArgb(0, 0, 255));//青色
            color.Add(Drawing.Color.FromArgb(255, 0, 0));//红色
            color.Add(Drawing.Color.FromArgb(0, 128, 0));//绿色
            color.Add(Drawing.Color.FromArgb(255, 255, 255));//白色
            color.Add(Drawing.Color.FromArgb(255, 0, 255));//紫色
            color.Add(Drawing.Color.FromArgb(173, 216, 230));//水色
            color.Add(Drawing.Color.FromArgb(255, 255, 0));//黄色

            map_lastSetGpsCenterPos.longitude = 139.74544F;//默认地图中心 139.74544,35.65858
            map_lastSetGpsCenterPos.latitude = 35.65858F;

            // appTempFolder is joined by plain concatenation, so it must end with a separator.
            string webcache_path = appTempFolder + "webcache";
            try
            {
                Directory.CreateDirectory(appTempFolder);
                Directory.CreateDirectory(webcache_path);
            }
            catch
            {
                // If the temp folders cannot be created, the cache falls back to the drive root.
                // For a folder path starting with C: this gives C:\webcache; paths without a colon
                // after the first character keep the original cache path.
                if (appTempFolder.IndexOf(":") > 0)
                {
                    webcache_path = appTempFolder.Substring(0, appTempFolder.IndexOf(":")) + ":\\webcache";
                    try
                    {
                        Directory.CreateDirectory(webcache_path);
                    }
                    catch
                    { }
                }
            }

            string appHtmlPath = map_libPath;
            // When the bundled page is missing, the install path is read from a value under
            // HKEY_CURRENT_USER. Value names are checked first so that GetValue is only called for
            // a value that exists, and the page path becomes InstallPath\Bin\mapwebapp\index.html.
            if (!File.Exists(map_libPath))
                try
                {
                    string strValueName = "Install Path";

                    RegistryKey baseKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\CYVIZO\DR DH5 Viewer");
                    string regValueStr = null;
                    if (baseKey != null)
                    {
                        foreach (var str in baseKey.GetValueNames())
                        {
                            if (strValueName == str)
                            {
                                regValueStr = baseKey.GetValue(strValueName).ToString();
                                break;
                            }
                        }

                        baseKey.Close();
                    }

                    if (!string.IsNullOrEmpty(regValueStr))
                        appHtmlPath = Path.Combine(regValueStr, "Bin", "mapwebapp", "index.html");


                }
                catch
                {
                }

            try
            {
                // The language is taken from the saved setting, not from GuiCfg.CurLanType.
                if (GuiCfg.GetLanType(Properties.Settings.Default.CurLan) == LanType.Japanese)
                    map_view = new MapView.View(panel_mapView, color.ToArray(), MapView.Language.JAPANESE, webcache_path, appHtmlPath);
                else
                    map_view = new MapView.View(panel_mapView, color.ToArray(), MapView.Language.ENGLISH, webcache_path, appHtmlPath);

                if (File.Exists(appHtmlPath))
                    map_appInvalid = false;
                else
                    map_appInvalid = true;
            }
            catch
            {
                map_appInvalid = true;
            }
            UpdateMapValidStateTitle();

            地图.MapIsInMainWindowView = true;
        }

        /// <summary>
        /// Returns the map view's own result, or false when the call throws, for example before
        /// Map_Init has created map_view.
        /// </summary>
        bool Map_UpdateLan()
        {
            try
            {
                bool res;
                if( GuiCfg.CurLanType == LanType.Japanese)
                    res = map_view.SetLanguage(MapView.Language.JAPANESE);
                else
                    res = map_view.SetLanguage(MapView.Language.ENGLISH);

                return res;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        public static bool ClearMemory()
        {
            // Forces a full collection and waits for finalizers. On NT platforms it then calls
            // SetProcessWorkingSetSize with -1,-1, which asks Windows to trim the process working
            // set. It returns false if any step throws.
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();

                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Each tick trims memory; the first tick also sets map_lanInit.
        /// </summary>
        private void timer_2sec_Tick(object sender, EventArgs e)
        {
            if (!map_lanInit)
            {
                map_lanInit = true;
            }

            ClearMemory();
        }

        /// <summary>
        /// Collapsed, panel_map shrinks to the height of the 地图 header and stays bottom-aligned
        /// with panel_accCurve. Expanded, it takes the curve panel's top and height. Either way
        /// panel_media is resized to end where panel_map begins, so assigning the current value
        /// reapplies the layout.
        /// </summary>
        bool mapExpand
        {
            get { return _mapExpand; }
            set
            {
                _mapExpand = value;
                地图.MapHide = !_mapExpand;

                if (!mapExpand)
                {
                    panel_map.Height = 地图.Height;
                    panel_map.Top = panel_accCurve.Top + panel_accCurve.Height - panel_map.Height;
                }
                else
                {
                    panel_map.Height = panel_accCurve.Height;
                    panel_map.Top = panel_accCurve.Top;
                }

                panel_media.Height = panel_map.Top - panel_media.Top;
            }
        }

        private void 地图_ExpHideClick(object sender, EventArgs e)
        {
            mapExpand = !mapExpand;
        }

        private void 地图_UndoClick(object sender, EventArgs e)
        {
            Map_Refresh();
        }

        /// <summary>
        /// While media is playing or paused and a car position has been set, the car is redrawn and
        /// the map centered on it. Otherwise the map returns to the last center position at the
        /// default zoom.
        /// </summary>
        void Map_Refresh()
        {
            if (vlcControl_play.State == MediaStates.Playing || vlcControl_play.State == MediaStates.Paused)
                if (map_lastSetCarPos.enable)
                {
                    Map_SetCar(map_lastSetCarPos);
                    Map_SetMapCenterPos(map_lastSetCarPos, map_defaultZLevel);
                    return;
                }

            Map_SetMapCenterPos(map_lastSetGpsCenterPos, map_defaultZLevel);

        }

        /// <summary>
        /// Captures parent, location, size and anchors so the map panel can go back to exactly this
        /// place after being detached.
        /// </summary>
        void Save_MapViewInPanelState()
        {
            mapViewHis_parent = panel_map.Parent;
            mapViewHis_location = panel_map.Location;
            mapViewHis_size = panel_map.Size;
            mapViewHis_anchorStyles = panel_map.Anchor;
        }

        void Restore_MapViewInPanelState()
        {
            panel_map.Parent = mapViewHis_parent;
            panel_map.Location = mapViewHis_location;
            panel_map.Size = mapViewHis_size;
            panel_map.Anchor = mapViewHis_anchorStyles;
        }

        /// <summary>
        /// Toggles the map between the main window and the separate map window, with the 地图 header
        /// disabled during the switch. Detaching saves the docked layout, moves the location text
        /// into the header and lets the media list take the freed height. Re-docking restores the
        /// layout, then reapplies mapExpand so the media list shrinks again.
        /// </summary>
        public void 地图_WinMaxClick(object sender, EventArgs e)
        {
            地图.MapIsInMainWindowView = !地图.MapIsInMainWindowView;
            地图.Enabled = false;

            if (!地图.MapIsInMainWindowView)
            {
                Save_MapViewInPanelState();

                label_mapLocation.Visible = false;
                panel_mapView.Top = label_mapLocation.Top;
                panel_mapView.Height = panel_map.Height - panel_mapView.Top;

                地图.LabelText = label_mapLocation.Text;

                mapViewWindow.Controls.Clear();
                panel_map.Location = new Drawing.Point(0, 0);
                // Fills the host window's size minus its preferred size; the anchors set below
                // keep it filling the window on resize.
                panel_map.Size = mapViewWindow.Size - mapViewWindow.PreferredSize;
                mapViewWindow.Controls.Add(panel_map);
                panel_map.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                mapViewWindow.Show();

                panel_media.Height = panel_accCurve.Bottom - panel_media.Top;
            }
            else
            {
                mapViewWindow.Hide();
                Restore_MapViewInPanelState();

                label_mapLocation.Visible = true;
                panel_mapView.Top = label_mapLocation.Top + label_mapLocation.Height;
                panel_mapView.Height = panel_map.Height - panel_mapView.Top;

                地图.LabelText = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.地图];

                mapExpand = mapExpand;
            }

            地图.Enabled = true;
        }

        /// <summary>
        /// Rebuilds every map trace from scratch: it clears the car, warning and traces, counts all
        /// media controls, then walks the front panels and then the rear panels. For each file it
        /// ensures a thumbnail and queues its GPS trace. An early return on cancel or an invalid
        /// folder skips the final flush and the warning clear.
        /// </summary>
        private void backgroundWorker_loadGps_DoWork(object sender, DoWorkEventArgs e)
        {
            map_fistValidPlace = null;

            map_view.RemoveCar();
            map_view.RemoveGPSWarning();
            map_view.RemoveAllTrace();

            map_traceList.Clear();

            mapIdMediaInfDic.Clear();

            int allFileCnt = 0;
            int doneFileCnt = 0;
            int percent = 0, lastPercent = 0;

            //计数
            foreach (MediaType mdt in MediaPanelDic_Front.Keys)
                allFileCnt += MediaPanelDic_Front[mdt].Controls.Count;
            foreach (MediaType mdt in MediaPanelDic_Rear.Keys)
                allFileCnt += MediaPanelDic_Rear[mdt].Controls.Count;

            //设置第一条轨迹时间
            try
            {
                // The first log's date, at midnight local time converted to UTC, is sent as Unix
                // epoch milliseconds; midnight UTC one day after the epoch would give 86400000.
                if (dcfFilesInf.FirstLogTimeValid)
                    map_view.SetFirstTraceDateTime((long)dcfFilesInf.FirstLogTime.Date.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds);
            }
            catch
            { }


            foreach (MediaType mdt in MediaPanelDic_Front.Keys)
            {
                if (backgroundWorker_loadGps.CancellationPending)
                    return;

                foreach (Control ctl in MediaPanelDic_Front[mdt].Controls)
                {
                    //退出判断
                    if (!IsLoadFolderValid())
                        return;

                    if (backgroundWorker_loadGps.CancellationPending)
                        return;

                    MediaInfor mInf = ctl as MediaInfor;
                    if (mInf != null)
                    {
                        if (mInf.dvrFile.Thumbnail == null)
                            mInf.dvrFile.UpdateThumbmail();

                        BK_SetMediaThumbmail(mInf);
                        Map_AddGpsTrace(mdt, mInf);

                        // Traces go to the map in batches once five or more are queued; a failed
                        // batch stays in the list and is retried with the next one.
                        if (map_traceList.Count >= 5)
                        {
                            try
                            {
                                map_view.AddTrace(map_traceList.ToArray());
                                map_traceList.Clear();
                            }
                            catch
                            { }
                        }
                    }

                    doneFileCnt++;
                    // allFileCnt counts every control visited, so it is at least doneFileCnt and
                    // never zero here; 37 of 200 gives 18. A report is sent only when the whole
                    // percent changes.
                    percent = doneFileCnt * 100 / allFileCnt;
                    if (percent != lastPercent)
                    {
                        lastPercent = percent;
                        backgroundWorker_loadGps.ReportProgress(lastPercent);
                    }

                }
            }

            foreach (MediaType mdt in MediaPanelDic_Rear.Keys)
            {
                if (backgroundWorker_loadGps.CancellationPending)
                    return;

                foreach (Control ctl in MediaPanelDic_Rear[mdt].Controls)
                {
                    //退出判断
                    if (!IsLoadFolderValid())
                        return;

                    if (backgroundWorker_loadGps.CancellationPending)
                        return;

                    MediaInfor mInf = ctl as MediaInfor;
                    if (mInf != null)
                    {
                        if (mInf.dvrFile.Thumbnail == null)
                            mInf.dvrFile.UpdateThumbmail();

                        BK_SetMediaThumbmail(mInf);
                        Map_AddGpsTrace(mdt, mInf);

                        if (map_traceList.Count >= 5)
                        {
                            try
                            {
                                map_view.AddTrace(map_traceList.ToArray());
                                map_traceList.Clear();
                            }
                            catch
                            { }
                        }
                    }

                    doneFileCnt++;
                    percent = doneFileCnt * 100 / allFileCnt;
                    if (percent != lastPercent)
                    {
                        lastPercent = percent;
                        backgroundWorker_loadGps.ReportProgress(lastPercent);
                    }

                }
            }

            // Sends the final partial batch of fewer than five traces.
            if (map_traceList.Count > 0)
            {
                try
                {
                    map_view.AddTrace(map_traceList.ToArray());
                    map_traceList.Clear();
                }
                catch
                { }
            }

            Map_ClearGpsWaring();
        }

        #endregion

        #region // 双语支持
        /// <summary>
        /// Looks up the display name of a recording type in the Japanese table or the English
        /// table; types without a case return an empty string.
        /// </summary>
        public static string GetVideoTypeDisp(LanType lan, MediaType mdt)
        {
            string str = "";
            if (lan == LanType.Japanese)
            {
                switch (mdt)
                {
                    case MediaType.Normal:
                        str = GuiCfg.MainForm.JpItemDic[GuiCfg.MainForm.ItemName.常时录像];
                        break;
                    case MediaType.Emergency:
                        str = GuiCfg.MainForm.JpItemDic[GuiCfg.MainForm.ItemName.事件录像];
                        break;
                    case MediaType.Manual:
                        str = GuiCfg.MainForm.JpItemDic[GuiCfg.MainForm.ItemName.手动录像];
                        break;
                    case MediaType.Parking:
                        str = GuiCfg.MainForm.JpItemDic[GuiCfg.MainForm.ItemName.停车录像];
                        break;
                }

            }
            else
            {
                switch (mdt)
                {
                    case MediaType.Normal:
                        str = GuiCfg.MainForm.EnItemDic[GuiCfg.MainForm.ItemName.常时录像];
                        break;
                    case MediaType.Emergency:
                        str = GuiCfg.MainForm.EnItemDic[GuiCfg.MainForm.ItemName.事件录像];
                        break;
                    case MediaType.Manual:
                        str = GuiCfg.MainForm.EnItemDic[GuiCfg.MainForm.ItemName.手动录像];
                        break;
                    case MediaType.Parking:
                        str = GuiCfg.MainForm.EnItemDic[GuiCfg.MainForm.ItemName.停车录像];
                        break;
                }

            }
            
            return str;
        }

        /// <summary>
        /// Japanese uses 年月日 and 時分秒 markers; any other language gets a dash and colon layout. Both
        /// pad the year to four digits and every other field to two.
        /// </summary>
        public string GetVideoDateTime(LanType lan, DateTime dt)
        {
            string str = "";
            if (lan == LanType.Japanese)
            {
                str = string.Format("{0:D04}年{1:D02}月{2:D02}日 {3:D02}時{4:D02}分{5:D02}秒", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            }
            else
            {
                str = string.Format("{0:D04}-{1:D02}-{2:D02} {3:D02}:{4:D02}:{5:D02}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            }
            return str;
        }

        /// <summary>
        /// Encodes the image as PNG and returns the bytes, or null when the image is null or
        /// encoding throws.
        /// </summary>
        public static byte[] GetByteImage(Drawing.Image img)
        {
            byte[] imageBytes = null;
            try
            {
                if (img != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Encoding a new Bitmap copy means the caller's image is never saved
                        // directly; the copy is disposed as soon as the stream holds the data.
                        Drawing.Bitmap btp = new Drawing.Bitmap(img);
                        btp.Save(ms, ImageFormat.Png);
                        btp.Dispose();
                        imageBytes = new byte[ms.Length];
                        // The stream must be rewound after Save before its contents can be read
                        // back into the array.
                        ms.Position = 0;
                        ms.Read(imageBytes, 0, imageBytes.Length);
                    }
                }
            }
            catch
            {
                
            }
            return imageBytes;
        }
        #endregion
    }
}
