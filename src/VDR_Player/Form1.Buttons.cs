/*
 * Drives the player window's buttons: choosing which media category and which front or rear camera
 * list is shown, which quarter of the video is enlarged, the volume, the full-screen layout and
 * the play, pause and stop cycle of the embedded libVLC control. The media-type, camera and zoom
 * properties store a backing field and then restyle their button group and reposition panels, so
 * assigning a property to itself re-applies its layout. ShowCurrentMedia works out which thumbnail
 * items fall inside the scrolled viewport, shows them and hides those that left it.
 * PlayMedia(MediaInfor) stops current playback, loads GPS data and centres the map, then hands the
 * file path to PlayMedia(string), which gives it to libVLC. The full-screen switch pauses
 * playback, re-parents panels and resumes after a short message-pumping delay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VDR_Player
{
    public partial class Form1 : Form, IMessageFilter
    {
        #region 变量定义

        /// <summary>
        /// Reads from the normal time label but writes both the normal and the full-screen time
        /// labels, so whichever layout is visible shows the same text.
        /// </summary>
        private String videoPlay_timeInf
        {
            get { return label_playTime.Text; }
            set { label_playTime.Text = value; label_fullScreenPlayTime.Text = value; }
        }
        /// <summary>
        /// Playback status text kept only in the label itself; no separate field holds it.
        /// </summary>
        private String videoPlay_state
        {
            get { return label_vedioPlayState.Text; }
            set { label_vedioPlayState.Text = value; }
        }
        #endregion

        #region 按键功能--视频类型
        /// <summary>
        /// Fills the two radio-style button groups. The list index is later cast to MediaType and
        /// ZoomType (and compared with them), so the order of the Add calls must match those enums'
        /// values. Each group starts with index 0 active. Calling this again clears and rebuilds
        /// the lists instead of appending duplicates.
        /// </summary>
        private void DCButton_Init()
        {
            dcButtonTypeGroup.Clear();
            dcButtonTypeGroup.Add(常时录像);
            dcButtonTypeGroup.Add(事件录像);
            dcButtonTypeGroup.Add(手动录像);
            dcButtonTypeGroup.Add(停车录像);
            dcButtonTypeGroup.Add(照片);
            dcButtonTypeGroup[0].Active = true;

            dcButtonZoomGroup.Clear();
            dcButtonZoomGroup.Add(btZoom_None);
            dcButtonZoomGroup.Add(btZoom_TopLeft);
            dcButtonZoomGroup.Add(btZoom_BottomLeft);
            dcButtonZoomGroup.Add(btZoom_TopRight);
            dcButtonZoomGroup.Add(btZoom_BottomRight);
            dcButtonZoomGroup[0].Active = true;
        }

        /// <summary>
        /// Selects the front or rear camera lists. The setter always updates both camera buttons,
        /// but only re-runs the curMediaType setter (panel swap and visible-item refresh) when the
        /// value actually changed.
        /// </summary>
        private bool curCamPosIsFront
        {
            get
            {
                return _curCamPosIsFront;
            }
            set
            {
                bool changed = false;
                if (value != curCamPosIsFront)
                {
                    changed = true;
                }
                _curCamPosIsFront = value;
                dC_Button_frontCam.Active = value;
                dC_Button_backCam.Active = !value;
                if (changed == true)
                {
                    // Self-assignment re-runs the curMediaType setter, which hides the previous
                    // camera's panels and shows the new camera's panel and scrollbar for the same
                    // media type.
                    curMediaType = curMediaType;
                }
            }
        }

        /// <summary>
        /// Activates the type button whose group index equals the enum value, relabels the camera
        /// buttons with video or picture wording, then hides every panel and scrollbar of the other
        /// camera and shows exactly one pair for the selected camera. The loops walk MediaType from
        /// Normal to Photo, so each value in that range must be a key in all four dictionaries or
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        private MediaType curMediaType
        {
            get
            {
                return _curMediaType;
            }
            set
            {
                _curMediaType = value;
                for (int i = 0; i < dcButtonTypeGroup.Count; i++)
                {
                    if (i == (int)value)
                    {
                        dcButtonTypeGroup[i].Active = true;
                    }
                    else
                    {
                        dcButtonTypeGroup[i].Active = false;
                    }
                }

                // Only MediaType.Static picks the picture captions; every other type uses the
                // video captions.
                if (value != MediaType.Static)
                {
                    dC_Button_frontCam.Text = GuiCfg.MainForm.FrontGroupVideo; dC_Button_backCam.Text = GuiCfg.MainForm.RearGroupVideo;
                }
                else
                {
                    dC_Button_frontCam.Text = GuiCfg.MainForm.FrontGroupPicture; dC_Button_backCam.Text = GuiCfg.MainForm.RearGroupPicture;
                }
                if (curCamPosIsFront == true)
                {
                    for (MediaType i = MediaType.Normal; i <= MediaType.Photo; i++)
                    {
                        MediaPanelDic_Rear[i].Visible = false; MediaVScrollBarDic_Rear[i].Visible = false;
                        MediaPanelDic_Front[i].Visible = (_curMediaType == i); MediaVScrollBarDic_Front[i].Visible = (_curMediaType == i);
                    }
                    // BringToFront keeps the chosen panel and scrollbar above their hidden
                    // siblings in z-order.
                    MediaPanelDic_Front[_curMediaType].BringToFront(); MediaVScrollBarDic_Front[_curMediaType].BringToFront();
                }
                else
                {
                    for (MediaType i = MediaType.Normal; i <= MediaType.Photo; i++)
                    {
                        MediaPanelDic_Front[i].Visible = false; MediaVScrollBarDic_Front[i].Visible = false;
                        MediaPanelDic_Rear[i].Visible = (_curMediaType == i); MediaVScrollBarDic_Rear[i].Visible = (_curMediaType == i);
                    }
                    MediaPanelDic_Rear[_curMediaType].BringToFront(); MediaVScrollBarDic_Rear[_curMediaType].BringToFront();
                }
                // Refreshes the window of visible thumbnails for the newly shown list without
                // moving any item.
                ShowCurrentMedia();
            }
        }

        /// <summary>
        /// Same visible-window calculation as the parameterless overload, but each item in the
        /// window is also moved to its BasedTop plus offset. It snapshots the previously visible
        /// items, rebuilds curVisiableMediaInfList and then hides only the items that dropped out,
        /// so items that stay in view are never toggled off and on.
        /// </summary>
        private void ShowCurrentMedia(int offset)
        {
            // Copy of the previous window; it is needed because curVisiableMediaInfList is cleared
            // and refilled below.
            List<MediaInfor> lastVisiableList = new List<MediaInfor>();
            for (int i = 0; i < curVisiableMediaInfList.Count; i++)
            {
                lastVisiableList.Add(curVisiableMediaInfList[i]);
            }
            curVisiableMediaInfList.Clear();

            if (curCamPosIsFront == true)
            {
                int s_start = 0;
                int s_end = 0;
                // Row pitch is the template item's height plus a 2-pixel gap. Example: an 80-pixel
                // item gives 82, and a 410-pixel list panel then gives visiableCnt = 410 / 82 = 5.
                int itemHeight = mdInfDemo.Height + 2;

                int visiableCnt = panel_mediaList.Height / itemHeight;
                // A scrollbar Maximum of zero or less means no scrolling, so the window is the
                // whole list from index 0. If the last index is above visiableCnt, the method
                // returns here with the visible list already cleared and without hiding the old
                // items. An empty list gives s_end = -1 and the loop below does not run.
                if (MediaVScrollBarDic_Front[_curMediaType].Maximum <= 0)
                {
                    s_end = MediaInfsDic_Front[_curMediaType].Count - 1;
                    if (s_end > visiableCnt)
                    {
                        return;
                    }
                }
                else
                {
                    // Starts one row above the first row implied by the scroll value, giving a
                    // one-row margin. Example: Value 410 with pitch 82 gives 5 - 1 = 4; a Value
                    // under 164 yields 0 after the clamp.
                    s_start = MediaVScrollBarDic_Front[_curMediaType].Value / itemHeight - 1;
                    if (s_start < 0)
                    {
                        s_start = 0;
                    }
                    // The window spans visiableCnt rows plus two extra, clamped to the last index.
                    // With s_start 4 and visiableCnt 5, s_end is 11, or Count - 1 if the list is
                    // shorter.
                    s_end = s_start + visiableCnt + 2;
                    if (s_end > MediaInfsDic_Front[_curMediaType].Count - 1)
                    {
                        s_end = MediaInfsDic_Front[_curMediaType].Count - 1;
                    }
                }

                for (int i = s_start; i <= s_end; i++)
                {
                    curVisiableMediaInfList.Add(MediaInfsDic_Front[_curMediaType][i]);
                    // Top is recomputed from BasedTop on every call, so repeated offsets never
                    // accumulate.
                    MediaInfsDic_Front[_curMediaType][i].Top = MediaInfsDic_Front[_curMediaType][i].BasedTop + offset;
                    MediaInfsDic_Front[_curMediaType][i].Visible = true;
                }
            }
            else
            {
                // Rear branch: identical arithmetic against the Rear scrollbar and item
                // dictionaries.
                int s_start = 0;
                int s_end = 0;
                int itemHeight = mdInfDemo.Height + 2;

                int visiableCnt = panel_mediaList.Height / itemHeight;
                if (MediaVScrollBarDic_Rear[_curMediaType].Maximum <= 0)
                {
                    s_end = MediaInfsDic_Rear[_curMediaType].Count - 1;
                    if (s_end > visiableCnt)
                    {
                        return;
                    }
                }
                else
                {
                    {
                        s_start = MediaVScrollBarDic_Rear[_curMediaType].Value / itemHeight - 1;
                        if (s_start < 0)
                        {
                            s_start = 0;
                        }
                        s_end = s_start + visiableCnt + 2;
                        if (s_end > MediaInfsDic_Rear[_curMediaType].Count - 1)
                        {
                            s_end = MediaInfsDic_Rear[_curMediaType].Count - 1;
                        }
                    }
                }

                for (int i = s_start; i <= s_end; i++)
                {
                    curVisiableMediaInfList.Add(MediaInfsDic_Rear[_curMediaType][i]);
                    MediaInfsDic_Rear[_curMediaType][i].Top = MediaInfsDic_Rear[_curMediaType][i].BasedTop + offset;
                    MediaInfsDic_Rear[_curMediaType][i].Visible = true;
                }
            }
            // hide old visiable item.
            for (int i = 0; i < lastVisiableList.Count; i++)
            {
                // Items still inside the new window keep Visible = true; only items that left it
                // are hidden.
                if (curVisiableMediaInfList.Contains(lastVisiableList[i]) == false)
                {
                    lastVisiableList[i].Visible = false;
                }
            }
            lastVisiableList.Clear();
        }
        /// <summary>
        /// Recomputes the visible window from the current scrollbar value and shows those items
        /// without changing their Top, so they stay wherever the offset overload last put them. The
        /// curMediaType setter calls this after switching type or camera.
        /// </summary>
        private void ShowCurrentMedia()
        {
            List<MediaInfor> lastVisiableList = new List<MediaInfor>();
            for (int i = 0; i < curVisiableMediaInfList.Count; i++)
            {
                lastVisiableList.Add(curVisiableMediaInfList[i]);
            }
            curVisiableMediaInfList.Clear();

            if (curCamPosIsFront == true)
            {
                int s_start = 0;
                int s_end = 0;
                int itemHeight = mdInfDemo.Height + 2;

                int visiableCnt = panel_mediaList.Height / itemHeight;
                // Same rules as the offset overload: a non-positive Maximum means no scrolling,
                // and a list longer than the visible count returns early with the visible list
                // emptied.
                if (MediaVScrollBarDic_Front[_curMediaType].Maximum <= 0)
                {
                    s_end = MediaInfsDic_Front[_curMediaType].Count - 1;
                    if (s_end > visiableCnt)
                    {
                        return;
                    }
                }
                else
                {
                    s_start = MediaVScrollBarDic_Front[_curMediaType].Value / itemHeight - 1;
                    if (s_start < 0)
                    {
                        s_start = 0;
                    }
                    s_end = s_start + visiableCnt + 2;
                    if (s_end > MediaInfsDic_Front[_curMediaType].Count - 1)
                    {
                        s_end = MediaInfsDic_Front[_curMediaType].Count - 1;
                    }
                }

                for (int i = s_start; i <= s_end; i++)
                {
                    curVisiableMediaInfList.Add(MediaInfsDic_Front[_curMediaType][i]);
                    MediaInfsDic_Front[_curMediaType][i].Visible = true;
                }
            }
            else
            {
                int s_start = 0;
                int s_end = 0;
                int itemHeight = mdInfDemo.Height + 2;

                int visiableCnt = panel_mediaList.Height / itemHeight;
                // Rear counterpart of the front branch above, using the Rear dictionaries.
                if (MediaVScrollBarDic_Rear[_curMediaType].Maximum <= 0)
                {
                    s_end = MediaInfsDic_Rear[_curMediaType].Count - 1;
                    if (s_end > visiableCnt)
                    {
                        return;
                    }
                }
                else
                {
                    {
                        s_start = MediaVScrollBarDic_Rear[_curMediaType].Value / itemHeight - 1;
                        if (s_start < 0)
                        {
                            s_start = 0;
                        }
                        s_end = s_start + visiableCnt + 2;
                        if (s_end > MediaInfsDic_Rear[_curMediaType].Count - 1)
                        {
                            s_end = MediaInfsDic_Rear[_curMediaType].Count - 1;
                        }
                    }
                }

                for (int i = s_start; i <= s_end; i++)
                {
                    curVisiableMediaInfList.Add(MediaInfsDic_Rear[_curMediaType][i]);
                    MediaInfsDic_Rear[_curMediaType][i].Visible = true;
                }
            }
            // hide old visiable item.
            for (int i = 0; i < lastVisiableList.Count; i++)
            {
                if (curVisiableMediaInfList.Contains(lastVisiableList[i]) == false)
                {
                    lastVisiableList[i].Visible = false;
                }
            }
            lastVisiableList.Clear();
        }

        /// <summary>
        /// 当前画面缩放选项
        /// </summary>
        public ZoomType curZoomType
        {
            get
            {
                return _curZoomType;
            }
            // Highlights the zoom button whose index equals the enum value, then resizes the VLC
            // control relative to its parent. None fits it to the parent; every other case doubles
            // width and height and shifts the origin so the chosen quarter lands in the parent's
            // visible area. Example: with a 640x360 parent, BottomRight makes the control 1280x720
            // at (-640, -360), exposing its lower-right quarter.
            set
            {
                _curZoomType = value;
                for (int i = 0; i < dcButtonZoomGroup.Count; i++)
                {
                    if (i == (int)value)
                    {
                        dcButtonZoomGroup[i].Active = true;
                    }
                    else
                    {
                        dcButtonZoomGroup[i].Active = false;
                    }
                }

                // Parent size is read at each assignment, so re-assigning curZoomType after a
                // layout change (as SetFullScreenMode does) recomputes the geometry for the new
                // parent size.
                switch (_curZoomType)
                {
                    case ZoomType.None:
                        vlcControl_play.Width = vlcControl_play.Parent.Width;
                        vlcControl_play.Height = vlcControl_play.Parent.Height;
                        vlcControl_play.Location = new Point(0, 0);
                        break;
                    case ZoomType.TopLeft:
                        vlcControl_play.Width = vlcControl_play.Parent.Width * 2;
                        vlcControl_play.Height = vlcControl_play.Parent.Height * 2;
                        vlcControl_play.Location = new Point(0, 0);
                        break;
                    case ZoomType.TopRight:
                        vlcControl_play.Width = vlcControl_play.Parent.Width * 2;
                        vlcControl_play.Height = vlcControl_play.Parent.Height * 2;
                        vlcControl_play.Location = new Point(-1 * vlcControl_play.Parent.Width, 0);
                        break;
                    case ZoomType.BottomLeft:
                        vlcControl_play.Width = vlcControl_play.Parent.Width * 2;
                        vlcControl_play.Height = vlcControl_play.Parent.Height * 2;
                        vlcControl_play.Location = new Point(0, -1 * vlcControl_play.Parent.Height);
                        break;
                    case ZoomType.BottomRight:
                        vlcControl_play.Width = vlcControl_play.Parent.Width * 2;
                        vlcControl_play.Height = vlcControl_play.Parent.Height * 2;
                        vlcControl_play.Location = new Point(-1 * vlcControl_play.Parent.Width, -1 * vlcControl_play.Parent.Height);
                        break;
                }
                // Forces an immediate repaint of the background panel and its children after the
                // move.
                panel_playBkg.Refresh();
            }
        }

        /// <summary>
        /// Shared click handler for the camera buttons and the media-type buttons. A camera button
        /// sets curCamPosIsFront; any other sender is looked up in dcButtonTypeGroup and its index
        /// becomes the MediaType. A sender found in neither ends the loop with i == Count and is
        /// ignored.
        /// </summary>
        private void ButtonVedioType_Click(object sender, EventArgs e)
        {
            if (sender as DC_Button == dC_Button_frontCam)
            {
                curCamPosIsFront = true;
            }
            else if (sender as DC_Button == dC_Button_backCam)
            {
                curCamPosIsFront = false;
            }
            else
            {
                int i = 0;
                for (i = 0; i < dcButtonTypeGroup.Count; i++)
                {
                    if (sender as DC_Button == dcButtonTypeGroup[i])
                    {
                        break;
                    }
                }
                if (i < dcButtonTypeGroup.Count)
                {
                    curMediaType = ((MediaType)i);
                }
            }
        }
        #endregion

        #region 按键功能--摄像范围
        /// <summary>
        /// Maps the sender's position in dcButtonZoomGroup to a ZoomType. If the sender is not in
        /// the group, i ends at Count (5 with the shown group) and that value is cast to ZoomType;
        /// the setter then deactivates every zoom button and matches no size case. The constructor
        /// calls this with btZoom_None and a null EventArgs, which is never read.
        /// </summary>
        private void ButtonVedioZoom_Click(object sender, EventArgs e)
        {
            int i = 0;
            for (i = 0; i < dcButtonZoomGroup.Count; i++)
            {
                if (sender as DC_Button == dcButtonZoomGroup[i])
                {
                    break;
                }
            }
            curZoomType = (ZoomType)i;
        }
        #endregion

        #region 按键功能--调整音量
        /// <summary>
        /// Hides the volume popup, clamps the persisted LastVol setting to 0..100 and pushes the
        /// value to the slider panel and to libVLC audio. It touches panel_vol and vlcControl_play,
        /// so it must run after InitializeComponent.
        /// </summary>
        private void CtrlVolume_Init()
        {
            volCtrl_visiable = false;
            // Clamps the stored setting itself rather than a local copy, so the corrected value is
            // what later reads of LastVol see.
            if (Properties.Settings.Default.LastVol < 0)
            {
                Properties.Settings.Default.LastVol = 0;
            }
            if (Properties.Settings.Default.LastVol > 100)
            {
                Properties.Settings.Default.LastVol = 100;
            }
            // 设置滑动条值
            volCtrl_playVolume = Properties.Settings.Default.LastVol;
            vlcControl_play.VlcMediaPlayer.Audio.Volume = volCtrl_playVolume;
        }
        /// <summary>
        /// Visibility of the volume popup. Hiding it also clears the panel's own VolCtrlVisiable
        /// flag; showing it leaves that flag alone.
        /// </summary>
        private bool volCtrl_visiable
        {
            get
            {
                return panel_vol.Visible;
            }
            set
            {
                panel_vol.Visible = value;
                if (value == false)
                {
                    panel_vol.VolCtrlVisiable = false;
                }
            }
        }

        /// <summary>
        /// Clamps any input to 0..100 (130 becomes 100, -5 becomes 0) and mirrors it onto the
        /// slider panel. It does not touch libVLC; VolumActive applies and records the value.
        /// </summary>
        private int volCtrl_playVolume
        {
            get
            {
                return _volCtrl_playVolume;
            }
            set
            {
                if ((value >= 0) && (value <= 100))
                {
                    _volCtrl_playVolume = value;
                }
                else if (value > 100)
                {
                    _volCtrl_playVolume = 100;
                }
                else
                {
                    _volCtrl_playVolume = 0;
                }
                panel_vol.VolPercent = _volCtrl_playVolume;
            }
        }
        /// <summary>
        /// Applies the current clamped volume to libVLC and writes it to the LastVol setting that
        /// CtrlVolume_Init reads.
        /// </summary>
        private void VolumActive()
        {
            vlcControl_play.VlcMediaPlayer.Audio.Volume = volCtrl_playVolume;
            Properties.Settings.Default.LastVol = volCtrl_playVolume;
        }
        private void BtVCtrl_volume_Click(object sender, EventArgs e)
        {
            // The volume button acts as a toggle: its Active state after the click decides whether
            // the popup is shown. The cast assumes the sender is a DC_Button.
            volCtrl_visiable = (sender as DC_Button).Active;
        }
        #endregion

        #region 按键功能--全屏
        /// <summary>
        /// Switches between the docked layout and a borderless maximised layout by moving
        /// panel_playBkg between panel_main and the form. Entering full screen saves the docked
        /// geometry in orgPlayWinSize and the progress bar defaults; leaving restores from those
        /// fields, so leaving before ever entering uses whatever they held at start. Playing media
        /// is paused for the switch and resumed afterwards, and zoom geometry is re-applied because
        /// it depends on the new parent size.
        /// </summary>
        private void SetFullScreenMode(bool fullSecreen)
        {
            isFullScreen = fullSecreen;

            // Playback resumes at the end only if media was playing here; paused or stopped media
            // is left as it was.
            bool needPlay = false;
            if (vlcControl_play.State == Vlc.DotNet.Core.Interops.Signatures.MediaStates.Playing)
            {
                vlcControl_play.Pause();
                needPlay = true;
            }

            if (isFullScreen == false)
            {
                // Hidden while it is moved back, so the intermediate steps are not shown.
                panel_playBkg.Visible = false;

                panel_main.Width = ClientRectangle.Width;
                panel_main.Height = ClientRectangle.Height;
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                WindowState = System.Windows.Forms.FormWindowState.Normal;

                panel_playBkg.Parent = panel_main;
                panel_playBkg.Visible = true;
                panel_playBkg.BringToFront();
                panel_playBkg.Top = orgPlayWinSize.Top;
                panel_playBkg.Left = orgPlayWinSize.Left;
                // Width is taken from the current panel_main width minus the saved left edge; only
                // Top, Left and Height come from orgPlayWinSize.
                panel_playBkg.Width = panel_main.Width - panel_playBkg.Left;
                panel_playBkg.Height = orgPlayWinSize.Height;

                vlcControl_play.Parent.Top = 0;
                vlcControl_play.Parent.Left = 0;
                vlcControl_play.Parent.Width = panel_playBkg.Width;
                // In the docked layout the video host stops above the control bar, which sits
                // inside panel_playBkg along its bottom.
                vlcControl_play.Parent.Height= panel_playBkg.Height - panel_playCtrl.Height;
                vlcControl_play.VlcMediaPlayer.Video.FullScreen = false;

                panel_vol.Visible = false;

                panel_playCtrl.Width = panel_playBkg.Width;
                panel_playCtrl.Visible = true;
                panel_playCtrl.Parent = panel_playBkg;
                panel_playCtrl.Left = 0;
                // Control bar sits flush with the bottom of the player panel and is brought in
                // front of the video host.
                panel_playCtrl.Top = panel_playBkg.Height - panel_playCtrl.Height;
                panel_playCtrl.BringToFront();

                dC_ProgressBar1.Parent = label_playTime.Parent;
                // Restores the saved size; the width is then replaced to match panel_spdAccCrv.
                dC_ProgressBar1.Size = progressBarDefSize;
                // Vertically centres the bar in the gap between the bottom of the player and the
                // top of panel_accCurve. Example: player bottom 500, curve top 540, bar height 10
                // gives Top = 500 + (40 - 10) / 2 = 515.
                dC_ProgressBar1.Top = panel_playBkg.Top + panel_playBkg.Height + (panel_accCurve.Top - (panel_playBkg.Top + panel_playBkg.Height) - dC_ProgressBar1.Height) / 2;
                dC_ProgressBar1.Left = panel_accCurve.Left + panel_spdAccCrv.Left;
                dC_ProgressBar1.Width = panel_spdAccCrv.Width;
                dC_ProgressBar1.SideColor = label_playTime.BackColor;
                label_fullScreenPlayTime.Visible = false;

                this.panel_playBkg.Visible = true;
                this.panel_main.Visible = true;
            }
            else
            {
                // A maximised window is first returned to Normal, and DoEvents lets that change be
                // processed before layout is suspended and the borderless maximised state is
                // applied.
                if (WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {
                    WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
                System.Windows.Forms.Application.DoEvents();

                // Layout is suspended while panels are moved; ResumeLayout at the end performs a
                // single layout pass.
                this.SuspendLayout();
                this.panel_main.Visible = false;

                // progressBarDefSize and orgPlayWinSize captured here are read back by the restore
                // branch.
                progressBarDefLocation = dC_ProgressBar1.Location;
                progressBarDefSize = dC_ProgressBar1.Size;

                orgPlayWinSize.Top = panel_playBkg.Top;
                orgPlayWinSize.Left = panel_playBkg.Left;
                orgPlayWinSize.Width = panel_playBkg.Width;
                orgPlayWinSize.Height = panel_playBkg.Height;

                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

                vlcControl_play.Parent.Top = 0;
                vlcControl_play.Parent.Left = 0;
                vlcControl_play.Parent.Width = panel_playBkg.Width;
                // The video host is sized to the docked panel at this point and is not resized
                // again in this branch.
                vlcControl_play.Parent.Height = panel_playBkg.Height;

                panel_vol.Visible = false;

                WindowState = System.Windows.Forms.FormWindowState.Maximized;
                panel_playBkg.Parent = this;
                panel_playBkg.BringToFront();
                panel_playBkg.Top = 0;
                panel_playBkg.Left = 0;
                // Covers the whole form; with the border style set to None above, the form's Width
                // and Height equal its client area.
                panel_playBkg.Height = this.Height;
                panel_playBkg.Width = this.Width;

                panel_playCtrl.Width = panel_playBkg.Width;
                // The control bar is hidden in full screen but still parented and placed along the
                // bottom edge of the full-screen panel.
                panel_playCtrl.Visible = false;
                panel_playCtrl.Parent = panel_playBkg;
                panel_playCtrl.Left = 0;
                panel_playCtrl.Top = panel_playBkg.Height - panel_playCtrl.Height;
                panel_playCtrl.BringToFront();

                // The full-screen time label appears only for video; gui_curPlayIsVedio is set by
                // GuiUpdateVCtrl.
                label_fullScreenPlayTime.Visible = gui_curPlayIsVedio;

                dC_ProgressBar1.Parent = btVCtrl_fullScreen.Parent;
                // The progress bar moves into the full-screen button's container, starting 2
                // pixels right of the full-screen time label and vertically centred with a 6-pixel
                // downward shift.
                dC_ProgressBar1.Location = new System.Drawing.Point(label_fullScreenPlayTime.Location.X + label_fullScreenPlayTime.Width + 2,
                    6 + (dC_ProgressBar1.Parent.Height - dC_ProgressBar1.Height) / 2);

                // Width runs up to 10 pixels before the play-state label.
                dC_ProgressBar1.Width = label_vedioPlayState.Location.X - dC_ProgressBar1.Location.X - 10;
                dC_ProgressBar1.SideColor = System.Drawing.Color.Black;

                this.ResumeLayout();
            }
            // Waits 200 ms while pumping messages before resuming libVLC.
            if (needPlay == true)
            {
                ForceDelay(200);
                vlcControl_play.Play();
            }
            // Zoom geometry is recomputed from the VLC parent's new size only when the side zoom
            // buttons are enabled.
            if (GuiCfg.enSideZoomCtrl == true)
            {
                curZoomType = curZoomType;
            }
            SaveScreenDebugInfor(needPlay);
        }

        /// <summary>
        /// When GuiCfg.SwDebug is set, appends a block to RunLog.txt describing the full-screen
        /// state, zoom, play state and the parent name, location and size of four panels. Every
        /// exception is caught and discarded, so logging never interrupts the full-screen toggle.
        /// </summary>
        private void SaveScreenDebugInfor(bool isPlaying)
        {
            if (GuiCfg.SwDebug == false)
            {
                return;
            }
            try
            {
                // The relative path resolves against the process working directory, which need not
                // be the executable folder; true opens the file for appending.
                System.IO.StreamWriter wtr = new System.IO.StreamWriter(".\\RunLog.txt", true);

                wtr.WriteLine("------------------------------------------------------------");
                wtr.WriteLine(DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString());
                wtr.WriteLine(isFullScreen == true ? "Set full screen" : "Restore from full screen");
                wtr.WriteLine(curZoomType.ToString());
                wtr.WriteLine(isPlaying == true ? "Play" : "Idle");

                wtr.WriteLine("[BKG]");
                wtr.WriteLine(panel_playBkg.Parent.Name);
                wtr.WriteLine(panel_playBkg.Location.ToString());
                wtr.WriteLine(panel_playBkg.Size.ToString());

                wtr.WriteLine("[VLC]");
                wtr.WriteLine(vlcControl_play.Parent.Name);
                wtr.WriteLine(vlcControl_play.Location.ToString());
                wtr.WriteLine(vlcControl_play.Size.ToString());

                wtr.WriteLine("[VLC_Play]");
                wtr.WriteLine(panel_vlcPlay.Parent.Name);
                wtr.WriteLine(panel_vlcPlay.Location.ToString());
                wtr.WriteLine(panel_vlcPlay.Size.ToString());

                wtr.WriteLine("[CTRL]");
                wtr.WriteLine(panel_playCtrl.Parent.Name);
                wtr.WriteLine(panel_playCtrl.Location.ToString());
                wtr.WriteLine(panel_playCtrl.Size.ToString());

                wtr.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Timers are stopped around the layout change so their Tick handlers, which run on the UI
        /// thread, cannot fire during the DoEvents calls inside SetFullScreenMode.
        /// </summary>
        private void BtVCtrl_fullScreen_Click(object sender, EventArgs e)
        {
            StopAllTimer();
            SetFullScreenMode(!isFullScreen);
            StartAllTimer();
        }
        #endregion

        #region 按键功能--视频控制
        /// <summary>
        /// Only resets the time display; libVLC options are supplied later in
        /// VlcControl1_VlcLibDirectoryNeeded.
        /// </summary>
        private void VLC_Init()
        {
            videoPlay_timeInf = "00:00:00 / 00:00:00";
        }

        /// <summary>
        /// isPause false installs the pause-icon set (media is playing), true installs the
        /// play-icon set. All three state images are replaced only when the back image differs from
        /// the target set.
        /// </summary>
        private void VideoPlay_UpdatePlayIcon(bool isPause)
        {
            if (isPause == false)
            {
                if (btVCtrl_playPause.BackImage != VDR_Player.Properties.Resources.icon_暂停按钮_Leave)
                {
                    btVCtrl_playPause.BackImage = VDR_Player.Properties.Resources.icon_暂停按钮_Leave;
                    btVCtrl_playPause.ActiveImage = VDR_Player.Properties.Resources.icon_暂停按钮_MouseHold;
                    btVCtrl_playPause.EnterImage = VDR_Player.Properties.Resources.icon_暂停按钮_Enter;
                }
            }
            else
            {
                if (btVCtrl_playPause.BackImage != VDR_Player.Properties.Resources.icon_播放按钮_Leave)
                {
                    btVCtrl_playPause.BackImage = VDR_Player.Properties.Resources.icon_播放按钮_Leave;
                    btVCtrl_playPause.ActiveImage = VDR_Player.Properties.Resources.icon_播放按钮_MouseHold;
                    btVCtrl_playPause.EnterImage = VDR_Player.Properties.Resources.icon_播放按钮_Enter;
                }
            }
        }

        /// <summary>
        /// Entry point for playing a thumbnail's file. It ignores the request while libVLC is still
        /// opening media and stops current playback with errors ignored. For a non-null item with a
        /// dvrFile it switches the control bar between video and still mode, marks the item active,
        /// loads its GPS data and points the map at it before passing the file path to the string
        /// overload. A null item only resets the flags and clears curPlayMediaInf.
        /// </summary>
        private void PlayMedia(MediaInfor mediaInf)
        {
            if (vlcControl_play.State == Vlc.DotNet.Core.Interops.Signatures.MediaStates.Opening)
            {
                return;
            }

            try
            {
                StopMediaPlay();
            }
            catch
            {
            }
            // Cleared before the switch so the 10 ms timer does not apply a pending seek meant for
            // the previous media.
            vlc_needUpdateTime = false;
            isPlayStopClick = false;
            curPlayMediaInf = mediaInf;
            if ((mediaInf != null) && (curPlayMediaInf.dvrFile != null))
            {
                // Static media hides the video-only controls.
                GuiUpdateVCtrl(mediaInf.dvrFile.Type != MediaType.Static);
                curPlayMediaInf.Active = true;
                curPlayMediaInf.dvrFile.LoadGpsData(true);
                if (curPlayMediaInf.dvrFile.GpsInfList != null)
                {
                    // The car marker uses only the first fix, and only if it is enabled; the map
                    // centre uses the first enabled fix anywhere in the list at zoom
                    // map_defaultZLevel.
                    if ((curPlayMediaInf.dvrFile.GpsInfList.Count > 0) && curPlayMediaInf.dvrFile.GpsInfList[0].enable)
                    {
                        Map_SetCar(curPlayMediaInf.dvrFile.GpsInfList[0]);
                    }
                    for (int i = 0; i < curPlayMediaInf.dvrFile.GpsInfList.Count; i++)
                    {
                        if (curPlayMediaInf.dvrFile.GpsInfList[i].enable)
                        {
                            Map_SetMapCenterPos(curPlayMediaInf.dvrFile.GpsInfList[i], map_defaultZLevel);
                            break;
                        }
                    }
                }
                PlayMedia(mediaInf.MediaFile);
            }
        }
        /// <summary>
        /// Records the path, loads it into libVLC and starts playback, then updates the file name,
        /// play icon and speed/acceleration chart. Any exception, such as FileInfo rejecting an
        /// invalid path, is swallowed and skips the remaining steps.
        /// </summary>
        private void PlayMedia(String fileName)
        {
            HideVolumeCtrl();
            try
            {
                curPlayFileName = fileName;
                vlcControl_play.SetMedia(new System.IO.FileInfo(fileName));
                vlcControl_play.Play();
                videoPlay_fileName = System.IO.Path.GetFileName(fileName);
                VideoPlay_UpdatePlayIcon(false);
                DrawSpdAccInit(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts on the current libVLC state: Paused resumes, Playing pauses, Stopped replays the
        /// last selected item through PlayMedia(MediaInfor). Other states, such as Opening or
        /// Ended, do nothing.
        /// </summary>
        private void BtVCtrl_playPause_Click(object sender, EventArgs e)
        {
            HideVolumeCtrl();
            switch (vlcControl_play.State)
            {
                case Vlc.DotNet.Core.Interops.Signatures.MediaStates.Paused:
                    vlcControl_play.SetPause(false);
                    break;
                case Vlc.DotNet.Core.Interops.Signatures.MediaStates.Playing:
                    vlcControl_play.Pause();
                    break;
                case Vlc.DotNet.Core.Interops.Signatures.MediaStates.Stopped:
                    PlayMedia(curPlayMediaInf);
                    break;
            }
        }

        /// <summary>
        /// Runs StopMediaPlay on the UI thread through a blocking Invoke, for callers on worker
        /// threads; Invoke throws if the form's handle does not exist yet.
        /// </summary>
        private void BK_StopMediaPlay()
        {
            this.Invoke(new delg_StopMediaPlay(this.StopMediaPlay));
        }

        /// <summary>
        /// Busy-waits for time_ms while pumping the message queue. The UI stays responsive, but
        /// clicks and timer ticks can run re-entrantly during the wait. It measures with
        /// DateTime.Now, so a system clock change during the wait alters its length.
        /// </summary>
        private void ForceDelay(int time_ms)
        {
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, time_ms);
            DateTime dt1 = System.DateTime.Now;
            while ((DateTime.Now - dt1) < ts)
            {
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Stops libVLC only when it is Playing or Paused, then waits 200 ms and resets the chart,
        /// volume popup, pending video list and file name. In every state it clears the current
        /// item's GPS list and deactivates the item; curPlayMediaInf itself is kept, so play/pause
        /// can restart it.
        /// </summary>
        private void StopMediaPlay()
        {
            vlc_needUpdateTime = false;
            if ((vlcControl_play.State == Vlc.DotNet.Core.Interops.Signatures.MediaStates.Playing) ||
                (vlcControl_play.State == Vlc.DotNet.Core.Interops.Signatures.MediaStates.Paused))
            {
                // userStop is raised before Stop is called.
                userStop = true;
                vlcControl_play.Stop();
                ForceDelay(200);
                DrawSpdAccInit(true);
                HideVolumeCtrl();
                videoFileList.Clear();
                videoPlay_fileName = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.未载入];
            }
            if (curPlayMediaInf != null)
            {
                if (curPlayMediaInf.dvrFile != null)
                {
                    // The null-conditional operator covers an item whose GPS list was never
                    // loaded.
                    curPlayMediaInf.dvrFile.GpsInfList?.Clear();
                }
            }
            if (curPlayMediaInf != null)
            {
                curPlayMediaInf.Active = false;
            }
        }
        /// <summary>
        /// Ignored unless IsLoadFolderValid reports a valid folder. An Ended player is stopped
        /// explicitly here because StopMediaPlay only acts on Playing or Paused; isPlayStopClick
        /// records that the stop came from this button.
        /// </summary>
        private void BtVCtrl_stop_Click(object sender, EventArgs e)
        {
            if (IsLoadFolderValid() == false)
            {
                return;
            }
            isPlayStopClick = true;
            if (vlcControl_play.State == Vlc.DotNet.Core.Interops.Signatures.MediaStates.Ended)
            {
                vlcControl_play.Stop();
            }
            StopMediaPlay();
        }
        #endregion

        #region VLC主显示界面设计
        /// <summary>
        /// Raised by the Vlc.DotNet control when it needs the native libVLC folder. Applies the
        /// global option list first, then picks libvlc\win-x86 or libvlc\win-x64 under the startup
        /// folder by pointer size.
        /// </summary>
        private void VlcControl1_VlcLibDirectoryNeeded(object sender, Vlc.DotNet.Forms.VlcLibDirectoryNeededEventArgs e)
        {
            vlcControl_play.VlcMediaplayerOptions = vlcPlayGlobalParams;
            var curAssembly = System.Reflection.Assembly.GetEntryAssembly();
            var dir1 = new System.IO.FileInfo(curAssembly.Location).DirectoryName;
            // dir1 serves only this guard; the paths below are built from Application.StartupPath.
            if (dir1 == null)
                return;
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the folder matches
            // the process bitness.
            if (IntPtr.Size == 4)
            {
                e.VlcLibDirectory = new System.IO.DirectoryInfo(System.IO.Path.GetFullPath(System.IO.Path.Combine(Application.StartupPath, "libvlc", "win-x86")));
            }
            else
            {
                e.VlcLibDirectory = new System.IO.DirectoryInfo(System.IO.Path.GetFullPath(System.IO.Path.Combine(Application.StartupPath, "libvlc", "win-x64")));
            }

            // If the chosen folder is missing the user is asked to browse for one; cancelling
            // leaves the non-existent path in place.
            if (e.VlcLibDirectory.Exists == false)
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                folderBrowserDialog1.Description = "Select Vlc libraries folder.";
                folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
                folderBrowserDialog1.ShowNewFolderButton = true;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    e.VlcLibDirectory = new System.IO.DirectoryInfo(folderBrowserDialog1.SelectedPath);
                }
            }
        }
        #endregion
    }
}
