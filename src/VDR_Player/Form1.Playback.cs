/*
 * Drives the media playback side of the main window. It covers the play, pause, frame-step, speed,
 * snapshot and zoom controls, the time label, the progress bar and the GPS and map readout, and it
 * answers the media player's Playing, Paused, Stopped and TimeChanged events. Player events are
 * routed onto the UI thread through the Bk* wrappers, which call Invoke and swallow any failure.
 * Shared flags such as isPlayRequestHandle, isFrameHandle and isZoomInProcess block re-entry while
 * message-pumping delay loops run. The Stopped handler sets playNext, and the periodic timer reads
 * it later to start the next file. Menu handlers first call UnModeDlgActiveCheck and do nothing
 * while a modeless delete or protect dialog is open.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using Vlc.DotNet.Forms;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops.Signatures;
using Vlc.DotNet.Core.Interops;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using Newtonsoft.Json.Serialization;

namespace VDR_Player
{
    public partial class Form1: Form, IMessageFilter
    {
        /// <summary>
        /// Runs when the delete worker finishes. It closes the progress dialog and then shows one
        /// of two result dialogs. The failure dialog appears only when haveFileDeleteFail is set
        /// and noSelectDeleteFail is not. Every other combination, including a run where nothing
        /// failed, ends with the success dialog.
        /// </summary>
        private void BackgroundWorker_deleteFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            dlg_filesDeleting.Hide();
            dlg_filesDeleting.Close();

            if ((noSelectDeleteFail == false) && (haveFileDeleteFail == true))
            {
                GuiCfg.MainForm.ShowDlg_OneOrMoreFileDeleteFail();
            }
            else
            {
                GuiCfg.MainForm.ShowDlg_DeleteSuccess();
            }
        }

        /// <summary>
        /// Returns true while a modeless dialog is recorded in curUnModDlgState, and calls
        /// NotifyWindow on the delete or protect dialog that matches it. Callers use a true result
        /// to abandon their own action, so two such dialogs are never open at once. A state with no
        /// matching case still returns true but notifies nothing.
        /// </summary>
        private bool UnModeDlgActiveCheck()
        {
            if (curUnModDlgState == UnModDlgState.None)
            {
                return false;
            }

            switch (curUnModDlgState)
            {
                case UnModDlgState.DeleteDlg:
                    dlg_filesDelete.NotifyWindow();
                    break;
                case UnModDlgState.LockCtrlDlg:
                    dlg_filesProtect.NotifyWindow();
                    break;
                default:
                    break;
            }

            return true;
        }

        private void 文件删除DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowFileDeleteGUI();
        }

        /// <summary>
        /// Passes through to the protect dialog's TopMost flag, so other code can lower that dialog
        /// while it shows its own windows and raise it again afterwards.
        /// </summary>
        public bool dlg_fileProtectNoticeTopMoust
        {
            get { return dlg_filesProtect.TopMost; }
            set { dlg_filesProtect.TopMost = value; }
        }

        /// <summary>
        /// Opens the protect dialog without blocking. Any other file-operation GUI is closed first.
        /// Playback is stopped before the protect GUI is refreshed, and curUnModDlgState is set to
        /// LockCtrlDlg so that later menu actions are turned away by UnModeDlgActiveCheck.
        /// </summary>
        private void 文件保护解锁PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UnModeDlgActiveCheck())
            {
                return;
            }

            if(dlg_filesProtect.Visible == false)
            {
                CloseFileOptGUI();

                // With no records loaded, the dialog is not opened and a notice is shown instead.
                if(isNoAnyItem)
                {
                    GuiCfg.MainForm.ShowDlg_NoRecord_ForLockUnlock();
                    return;
                }

                BtVCtrl_stop_Click(btVCtrl_stop, null);
                UpdateFileProtectGUI(true);

                dlg_filesProtect.TopMost = true;
                curUnModDlgState = UnModDlgState.LockCtrlDlg;
                dlg_filesProtect.Show();
            }
        }

        private void 文件备份BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UnModeDlgActiveCheck())
            {
                return;
            }

            // Playback is paused before the modal backup dialog opens. UpdateGUI returning false
            // is treated as "no data read yet", and that notice is shown instead.
            if (vlcControl_play != null)
            {
                vlcControl_play.Pause();
            }

            if (dlg_backup.UpdateGUI(curLoadFolderPath, dcfFilesInf))
            {
                dlg_backup.ShowDialog();
            }
            else
            {
                GuiCfg.MainForm.ShowDlg_Backup_PleaseReadDataFirst();
            }
        }

        /// <summary>
        /// Returns true when any non-Static panel, front or rear, holds at least one MediaInfor
        /// control. The rear dictionary is searched only when the front one found nothing. Static
        /// panels are skipped, so a folder that holds only pictures gives false.
        /// </summary>
        public Boolean IsHaveVideoFiles()
        {
            Boolean ret = false;

            foreach (MediaType fl in MediaPanelDic_Front.Keys)
            {
                if (fl != MediaType.Static)
                {
                    foreach (Control c in MediaPanelDic_Front[fl].Controls)
                    {
                        if (c is MediaInfor)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
                
            }

            if (ret == false)
            {
                foreach (MediaType fl in MediaPanelDic_Rear.Keys)
                {
                    if (fl != MediaType.Static)
                    {
                        foreach (Control c in MediaPanelDic_Rear[fl].Controls)
                        {
                            if (c is MediaInfor)
                            {
                                ret = true;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Exports the GPS track of the current video as KMZ or KML. It needs loaded video files, a
        /// current media item and that item to be a video. In any other case the failure dialog is
        /// shown, except when no video files are loaded, which gets the read-data-first notice.
        /// Playback is paused first, because the save dialog is modal.
        /// </summary>
        private void KMZKML输出EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UnModeDlgActiveCheck())
            {
                return;
            }

            if (!IsHaveVideoFiles())
            {
                GuiCfg.MainForm.ShowDlg_FileExport_PleaseReadDataFirst();

                return;
            }

            if (curPlayMediaInf != null)
            {
                if (vlcControl_play.State == MediaStates.Playing)
                {
                    BtVCtrl_playPause_Click(null, null);
                }

                // The save dialog is given the current file's name without its extension as a
                // default, for example "clip0012" for "clip0012.mp4".
                saveFileDialog_kmx.FileName = Path.GetFileNameWithoutExtension(curPlayMediaInf?.dvrFile.FileName);
                if (gui_curPlayIsVedio)
                {
                    if (saveFileDialog_kmx.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string yourKMxFilePath = saveFileDialog_kmx.FileName;
                        string fileExt = System.IO.Path.GetExtension(yourKMxFilePath);
                        bool ret = false;

                        // Format is picked by a case-insensitive substring test on the extension:
                        // ".KMZ" goes to SaveToKmz, while ".kml" or any extension without "kmz"
                        // goes to SaveToKml.
                        if (fileExt.ToLower().IndexOf("kmz") >= 0)
                        {
                            ret = SaveToKMx.SaveToKmz(yourKMxFilePath, curPlayMediaInf?.dvrFile.GpsInfList);
                        }
                        else
                        {
                            ret = SaveToKMx.SaveToKml(yourKMxFilePath, curPlayMediaInf?.dvrFile.GpsInfList);
                        }

                        if (ret == true)
                        {
                            GuiCfg.MainForm.ShowDlg_FileExportComplete();
                        }
                        else
                        {
                            GuiCfg.MainForm.ShowDlg_FileExportFailed();
                        }
                    }
                }
                else
                {
                    GuiCfg.MainForm.ShowDlg_FileExportFailed();
                }
            }
            else
            {
                GuiCfg.MainForm.ShowDlg_FileExportFailed();
            }
        }


        /// <summary>
        /// Entry point for double-clicks raised away from the UI thread. It marshals the call to
        /// Media_DoubleClick with Invoke, and any exception from the Invoke, for example on a
        /// disposed form, is dropped.
        /// </summary>
        public void BK_MediaDoubleClick(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            try
            {
                Invoke(new delg_event(Media_DoubleClick), new Object[] { sender, e });
            }
            catch
            {

            }
        }

        /// <summary>
        /// Starts playback of the double-clicked MediaInfor. The click is ignored while a delete or
        /// protect dialog is visible, and also while another play request is in progress.
        /// </summary>
        private void Media_DoubleClick(object sender, EventArgs e)
        {

            if (UnModeDlgActiveCheck())
            {
                return;
            }

            if (dlg_filesDelete.Visible || dlg_filesProtect.Visible)
            {
                return;
            }

            if (sender is MediaInfor)
            {
                if (isPlayRequestHandle)
                {
                    return;
                }

                // isPlayRequestHandle is held through PlayMedia and the 200 ms ForceDelay, so a
                // second click made during that time is ignored rather than starting another play.
                isPlayRequestHandle = true;

                MediaInfor mi = sender as MediaInfor;
                PlayMedia(mi);
                ForceDelay(200);

                isPlayRequestHandle = false;
                // When the played item is not visible in the list, the current media type and
                // camera side are taken from its file, so that the previous/next navigation and
                // the "no more" dialogs match the item that is actually playing.
                if (!mi.Visible)
                {
                    curMediaType = mi.dvrFile.Type;
                    curCamPosIsFront = (mi.dvrFile.CamIsRear == false);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. After a 500 ms pause, dcfFilesInf.LoadUnStdVideos does the
        /// loading.
        /// </summary>
        private void BackgroundWorker_loadingVideosByEx_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(500);
            dcfFilesInf.LoadUnStdVideos();
        }

        private void BackgroundWorker_loadingVideosByEx_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void VDRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UnModeDlgActiveCheck())
            {
                return;
            }

            // Defaults are restored into the settings dialog before it opens modally on the system
            // settings file.
            dlg_setting.RestoreDefaultGuiSetting();
            dlg_setting.ShowDialog(Dcf_FilesInf.sysSettingFile);
        }

        /// <summary>
        /// Updates the time label, the GPS readout and the progress bar for a position in
        /// milliseconds. It must run on the UI thread, which is why the player's events reach it
        /// through ShowPlayTimeAndBarBk.
        /// </summary>
        private void ShowPlayTimeAndBar(long length, long time)
        {
            // The end time is rounded up while the current time is truncated. For a 59,500 ms file
            // the end shows 00:01:00. The equal case below writes the end text on both sides, so
            // the last position reads "00:01:00 / 00:01:00" rather than "00:00:59 / 00:01:00".
            label_timeEnd.Text = GetVedioTime(length, ":", true);

            if (time == length)
            {
                videoPlay_timeInf = label_timeEnd.Text + " / " + label_timeEnd.Text;
            }
            else
            {
                videoPlay_timeInf = GetVedioTime(time, ":", false) + " / " + label_timeEnd.Text;
            }


            // The map and GPS labels are cleared whenever there is no GPS to show: the player is
            // stopped or ended, nothing is loaded, the item is a picture, or the file carries no
            // GPS.
            if ((vlcControl_play.State == MediaStates.Stopped) || (vlcControl_play.State == MediaStates.Ended)
                || (curPlayMediaInf == null)
                 || (curPlayMediaInf.dvrFile.Type == MediaType.Static) || (curPlayMediaInf.IsNoGpsFile == true))
            {
                Map_RemoveCar();
                Map_ClearGpsWaring();
                GpsLableInit();
            }
            else
            {
                // A zero or negative length means the player has not reported a duration yet. In
                // that case the GPS is marked invalid instead of looking up a sample.
                if (length > 0)
                {
                    //GPS 信息显示
                    ShowGPSInfor(time);         
                }
                else//无有效gps信息
                {
                    Map_RemoveCar();
                    Map_GpsInvalid();
                    GpsLableInit();
                }
            }

            if ((length <= 0) || (time <= 0))
            {
                dC_ProgressBar1.Value = 0;
            }
            else
            {
                // The bar value is the position in thousandths of the length. For example, time
                // 30,000 and length 120,000 give 250. Multiplying before dividing keeps the
                // precision in integer arithmetic.
                dC_ProgressBar1.Value = (int)(time * 1000 / length);
            }
            
        }

        /// <summary>
        /// Places the hover time label just above the progress bar, centred over the pixel that
        /// matches the given time. For example, with the bar at Left 10, Width 600 and a 60,000 ms
        /// length, time 15,000 centres it on x = 160. With no known length the label is centred
        /// over the bar.
        /// </summary>
        public void ShowMoveTime(long time)
        {
            timeMove.Parent = dC_ProgressBar1.Parent;
            timeMove.BringToFront();
            timeMove.Text = GetVedioTime(time,":",false);
            timeMove.Top = this.dC_ProgressBar1.Location.Y - this.timeMove.Height;

            if (vlcControl_play.Length > 0)
            {
                timeMove.Left = (int)(dC_ProgressBar1.Left + (time * dC_ProgressBar1.Width) / vlcControl_play.Length) - (timeMove.Width / 2);
            }
            else
            {
                timeMove.Left = dC_ProgressBar1.Location.X + (this.dC_ProgressBar1.Width - this.timeMove.Width)/2;
            }
            
            timeMove.Visible = true;
        }

        /// <summary>
        /// Shows one GPS sample for a playback time. The sample index is time divided by
        /// gpsTimeInterval, so with a 1000 ms interval, 4,500 ms picks index 4. An index past the
        /// end of the list, a stopped player or a missing file marks the GPS invalid. Any exception
        /// is swallowed.
        /// </summary>
        private void ShowGPSInfor(long time_ms)
        {
            try
            {
                int showLocation = (int)(time_ms / MapView.Config.gpsTimeInterval);

                if (curPlayMediaInf != null)
                {
                    if (curPlayMediaInf?.dvrFile != null)
                    {
                        if (showLocation < curPlayMediaInf?.dvrFile.GpsInfList.Count && vlcControl_play.State != MediaStates.Stopped)
                        {
                            GpsInf gpsInf = curPlayMediaInf.dvrFile.GpsInfList[showLocation];

                            // A sample is drawn when it is enabled, or when it only has its format
                            // flag set and GuiCfg.enGpsFormatShowMap allows such samples on the
                            // map.
                            if (gpsInf.enable || GuiCfg.enGpsFormatShowMap && gpsInf.format)
                            {
                                label_mapLocation.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.经度] + " " + gpsInf.longitude.ToString() + "  " + GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.纬度] + " " + gpsInf.latitude.ToString();
                                textBox_speed.Text = gpsInf.speed_kmph.ToString();
                                textBox_acc_x.Text = string.Format("{0:0.00000}", gpsInf.acc_x);
                                textBox_acc_y.Text = string.Format("{0:0.00000}", gpsInf.acc_y);
                                textBox_acc_z.Text = string.Format("{0:0.00000}", gpsInf.acc_z);

                                Map_SetCar(gpsInf);
                            }
                            else
                            {
                                Map_RemoveCar();
                                Map_GpsInvalid();
                                GpsLableInit();
                            }
                        }
                        else
                        {
                            Map_RemoveCar();
                            Map_GpsInvalid();
                            GpsLableInit();
                        }
                    }
                    else
                    {
                        Map_RemoveCar();
                        Map_GpsInvalid();
                        GpsLableInit();
                    }
                }
                else
                {
                    Map_RemoveCar();
                    Map_GpsInvalid();
                    GpsLableInit();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Thread-safe wrapper used by player events. A disposed form is skipped. If Invoke throws,
        /// for instance before the window handle exists, the update is tried directly on the
        /// calling thread, and a second failure is ignored.
        /// </summary>
        private void ShowPlayTimeAndBarBk(long length, long time)
        {
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                Invoke(new dlgt_showPlayPos(ShowPlayTimeAndBar), new Object[] { length, time });
            }
            catch
            {
                try
                {
                    ShowPlayTimeAndBar(length, time);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Formats milliseconds as hours, minutes and seconds joined by split. roundFix rounds
        /// partial seconds up instead of truncating. For example, 3,725,400 ms gives "01:02:06"
        /// with roundFix and "01:02:05" without it. With an empty split the same value gives
        /// "010205", which the snapshot file names use. Hours are not wrapped, so 100 hours prints
        /// as "100".
        /// </summary>
        public string GetVedioTime(long time, string split = ":", bool roundFix = false)
        {
            int hour = 0;
            int minute = 0;
            int second = 0;


            if (roundFix)
            {
                second = (int)((time + 999) / 1000);
            }
            else
            {
                second = (int)(time / 1000);
            }

            
            minute = second / 60;
            hour = minute / 60;

            minute = minute % 60;
            second = second % 60;

            return String.Format("{0:00}{3}{1:00}{3}{2:00}", hour, minute, second, split);
        }

        /// <summary>
        /// For Static media the player is paused once it reports Playing, so a picture stays on
        /// screen instead of running on. Any exception, such as from no current media, is ignored.
        /// </summary>
        private void StopPicturePlay()
        {
            try
            {
                if ((curPlayMediaInf.dvrFile.Type == MediaType.Static)
                    && (vlcControl_play.State == MediaStates.Playing))
                {
                    vlcControl_play.Pause();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on every position change reported by the player. Only Playing or Paused positions
        /// update the display, so a stale time cannot overwrite the reset done when playback stops.
        /// </summary>
        private void VlcControl_play_TimeChanged(object sender, VlcMediaPlayerTimeChangedEventArgs e)
        {
            StopPicturePlay();
            if ((vlcControl_play.State == MediaStates.Playing) || (vlcControl_play.State == MediaStates.Paused))
            {
                ShowPlayTimeAndBarBk(vlcControl_play.Length, vlcControl_play.Time);
            }
        }

        /// <summary>
        /// Escape leaves the borderless full-screen mode by reusing the full-screen button handler,
        /// which is assumed to toggle back. Otherwise Escape restores a maximized window. Other
        /// keys are left unhandled.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode ==Keys.Escape)
            {
                if(this.FormBorderStyle == FormBorderStyle.None)
                {
                    BtVCtrl_fullScreen_Click(btVCtrl_fullScreen, null);
                }
                else if (WindowState == FormWindowState.Maximized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                e.Handled = false;
            }
        }
        private void VlcControl_play_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void VlcControl_play_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void VlcControl_play_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void VlcControl_play_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Loads an image file into a new Bitmap copy and disposes both the source image and the
        /// stream. The result does not depend on the file staying open, so the caller can delete
        /// the file straight away. An empty file returns null, and a missing file throws from
        /// File.Open.
        /// </summary>
        public static Image GetImage(string imageFile)
        {
            Image img = null;
            using (Stream s = File.Open(imageFile, FileMode.Open))
            {
                if (s.Length > 0)
                {
                    using (Image streamImg = Image.FromStream(s))
                    {
                        img = new Bitmap(streamImg);
                    }
                }
            }

            return img;
        }

        /// <summary>
        /// Lays a picture box with the snapshot over the player at the same size and position. The
        /// box is made visible before the player is hidden, so the area stays covered during the
        /// swap.
        /// </summary>
        void InitialUserZoom(Image img)
        {
            userZoomPicBox.Size = vlcControl_play.Size;
            userZoomPicBox.Location = vlcControl_play.Location;

            userZoomPicBox.Image = img;
            userZoomPicBox.SizeMode = PictureBoxSizeMode.Zoom;
            userZoomPicBox.Parent = vlcControl_play.Parent;
            userZoomPicBox.Visible = true;
            ForceDelay(10);
            vlcControl_play.Visible = false;
        }

        /// <summary>
        /// Reverses InitialUserZoom in the opposite order: the player is shown first and the
        /// overlay is hidden after a 100 ms delay.
        /// </summary>
        void UnInitialUserZoom()
        {
            vlcControl_play.Visible = true;
            ForceDelay(100);
            userZoomPicBox.Visible = false;
        }

        void ActiveUserZoom()
        {
            userZoomPicBox.Size = vlcControl_play.Size;
            userZoomPicBox.Location = vlcControl_play.Location;
        }

        /// <summary>
        /// Opens the modal zoom dialog on a still frame of the current video. It requires the
        /// player to be Opening, Paused or Playing. It waits for Opening to finish, stops the
        /// timers, pauses playback and pumps messages for 360 ms so that the pause takes effect. It
        /// then snapshots to a temporary bitmap, which is loaded and deleted. isZoomInProcess
        /// blocks re-entry from the message pumping.
        /// </summary>
        private void ToolStripMenuItem_放大_Click(object sender, EventArgs e)
        {
            if (isZoomInProcess)
            {
                return;
            }

            if (UnModeDlgActiveCheck())
            {
                return;
            }

            if(dlg_userZoom.Visible == true)
            {
                dlg_userZoom.Close();
            }

            if ((vlcControl_play.State != MediaStates.Opening) && (vlcControl_play.State != MediaStates.Paused) && (vlcControl_play.State != MediaStates.Playing))
            {
                GuiCfg.UserZoom.ShowNoFilesSelected();
                return;
            }

            isZoomInProcess = true;

            // Busy-waits while pumping messages. If the player never leaves Opening, this loop
            // does not end.
            while (vlcControl_play.State == MediaStates.Opening)
            {
                Application.DoEvents();
            }

            StopAllTimer();

            if (vlcControl_play.State == MediaStates.Playing)
            {
                BtVCtrl_playPause_Click(null, null);
            }

            curZoomType = ZoomType.None;
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, 360);
            DateTime nt = DateTime.Now;
            while (DateTime.Now - nt < ts)
            {
                Application.DoEvents();
            };

            string dest = thumbnailFolder + "ZoomSnap.bmp";
            // If the snapshot or its loading throws, the overlay is not installed, but the dialog
            // still opens and the cleanup below still runs.
            try
            {
                FileInfo destFile = new FileInfo(dest);
                vlcControl_play.VlcMediaPlayer.TakeSnapshot(destFile);

                Image img = null;

                if (File.Exists(dest))
                {
                    img = GetImage(destFile.FullName);

                    try
                    {
                        File.Delete(dest);
                    }
                    catch
                    {

                    }
                    
                }

                dlg_userZoom.VideoSize = panel_vlcPlay.Size;
                dlg_userZoom.videoSnapImg = img;
                InitialUserZoom(img);
            }
            catch
            {

            }
            dlg_userZoom.ZoomReset();

            dlg_userZoom.StartPosition = FormStartPosition.Manual;
            // The dialog is centred horizontally on the form, and its top is set so that its
            // bottom edge lines up with the form's bottom edge.
            Point p = new Point(this.Location.X + (this.Width - dlg_userZoom.Width) / 2, this.Location.Y + (this.Height - dlg_userZoom.Height));
            dlg_userZoom.Location = p;
            dlg_userZoom.ShowDialog();
            // The snapshot reference is cleared after the modal dialog returns. After that the
            // flag, the overlay and the timers are restored.
            dlg_userZoom.videoSnapImg = null;

            isZoomInProcess = false;
            UnInitialUserZoom();
            StartAllTimer();
        }

        /// <summary>
        /// Called by the zoom dialog to magnify the player. The player is resized to zoomMag times
        /// its parent and shifted negatively so that the chosen point lands at the top-left. The
        /// offset is truncated before it is multiplied. For example, location (50, 20), zoomPercent
        /// 0.5 and zoomMag 2 give size 2× the parent and location (-200, -80). Size and location
        /// are set only when they change.
        /// </summary>
        public void SetUserZoom(float zoomPercent, Point location, int zoomMag)
        {
            curZoomType = ZoomType.User;

            int newLen_x;
            int newLen_y;

            Size newSize = new Size(vlcControl_play.Parent.Width * zoomMag, vlcControl_play.Parent.Height * zoomMag);

            if (newSize != vlcControl_play.Size)
            {
                vlcControl_play.Size = newSize;
            }
            
            newLen_x = (int)(-location.X / zoomPercent) * zoomMag;
            newLen_y = (int)(-location.Y / zoomPercent) * zoomMag;

            Point newPot = new Point(newLen_x, newLen_y);

            if (vlcControl_play.Location != newPot)
            {
                vlcControl_play.Location = newPot;
            }

            vlcControl_play.Refresh();
            panel_playBkg.Refresh();

            // The overlay box is kept at the player's new size and location.
            ActiveUserZoom();
        }

        /// <summary>
        /// Hides the volume control only if it is currently shown, and also clears the volume
        /// button's active state.
        /// </summary>
        void HideVolumeCtrl()
        {
            if (volCtrl_visiable)
            {
                volCtrl_visiable = false;
                btVCtrl_volume.Active = false;
            }
        }

        private void Panel_playCtrl_Click(object sender, EventArgs e)
        {
            HideVolumeCtrl();
        }

        /// <summary>
        /// Steps one frame forward. If the video is playing, the first click only pauses and
        /// returns after 200 ms, so stepping starts on the next click. isFrameHandle blocks
        /// re-entry while the message-pumping waits run. Nothing happens unless the player is
        /// Playing or Paused.
        /// </summary>
        private void BtVCtrl_nextFrame_Click(object sender, EventArgs e)
        {
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, 200);

            if (isFrameHandle)
            {
                return;
            }

            isFrameHandle = true;
            HideVolumeCtrl();

            if ((vlcControl_play.State == MediaStates.Playing) || (vlcControl_play.State == MediaStates.Paused))
            {
                if (vlcControl_play.IsPlaying)
                {
                    vlcControl_play.VlcMediaPlayer.SetPause(true);
                    
                    DateTime nt = DateTime.Now;
                    while (DateTime.Now - nt < ts)
                    {
                        Application.DoEvents();
                    };
                    isFrameHandle = false;
                    return;
                }

                {
                    DateTime nt = DateTime.Now;
                    while (DateTime.Now - nt < ts)
                    {
                        Application.DoEvents();
                    };
                }
                
                vlcControl_play.VlcMediaPlayer.NextFrame();

                ForceDelay(1);
                vlcControl_play.Refresh();

                // OnTimeChanged is raised by hand so that the time label and GPS follow the
                // stepped frame, and the icon is set to show play.
                vlcControl_play.OnTimeChanged(vlcControl_play.Time);

                VideoPlay_UpdatePlayIcon(true);

                isFrameHandle = false;
            }
            else
            {
                isFrameHandle = false;
            }
        }

        /// <summary>
        /// Steps back by seeking one frame interval, because the player offers only a forward frame
        /// step. Like the forward step, the first click on a playing video only pauses it.
        /// </summary>
        private void BtVCtrl_preFrame_Click(object sender, EventArgs e)
        {
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, 200);

            if (isFrameHandle)
            {
                return;
            }

            isFrameHandle = true;
            HideVolumeCtrl();

            if ((vlcControl_play.State == MediaStates.Playing) || (vlcControl_play.State == MediaStates.Paused))
            {
                if (vlcControl_play.IsPlaying)
                {
                    vlcControl_play.VlcMediaPlayer.SetPause(true);

                    DateTime nt = DateTime.Now;
                    while (DateTime.Now - nt < ts)
                    {
                        Application.DoEvents();
                    };
                    isFrameHandle = false;
                    return;
                }

                {
                    DateTime nt = DateTime.Now;
                    while (DateTime.Now - nt < ts)
                    {
                        Application.DoEvents();
                    };
                }

                float curFrameRate = vlcControl_play.VlcMediaPlayer.FramesPerSecond;
                long timeOffset;

                // When the player reports no frame rate, the step back is 1000 × 14 / 27.5, or
                // about 509 ms, instead of one frame.
                if (curFrameRate <= 0)
                {
                    curFrameRate = 27.5f;
                    timeOffset = (long)(1000 * 14 / curFrameRate);
                    if (vlcControl_play.VlcMediaPlayer.Time > timeOffset)
                    {
                        vlcControl_play.VlcMediaPlayer.Time = vlcControl_play.VlcMediaPlayer.Time - timeOffset;
                    }
                    else
                    {
                        vlcControl_play.VlcMediaPlayer.Time = 0;
                    }
                    ForceDelay(1);
                }
                else
                {
                    // With a known rate the step is one frame. For example, 30 fps gives 33 ms.
                    // Positions smaller than the step clamp to 0 rather than going negative.
                    timeOffset = (long)(1000 / curFrameRate);

                    if (vlcControl_play.VlcMediaPlayer.Time > timeOffset)
                    {
                        vlcControl_play.VlcMediaPlayer.Time = vlcControl_play.VlcMediaPlayer.Time - timeOffset;
                    }
                    else
                    {
                        vlcControl_play.VlcMediaPlayer.Time = 0;
                    }
                    ForceDelay(1);
                }
 
                vlcControl_play.Refresh();

                vlcControl_play.OnTimeChanged(vlcControl_play.Time);

                VideoPlay_UpdatePlayIcon(true);
            }
            isFrameHandle = false;
        }

        /// <summary>
        /// Saves a PNG snapshot of the current frame into the configured picture folder. A playing
        /// video is paused for 300 ms during the capture and resumed afterwards, and a paused one
        /// is left paused. Nothing happens if no media is loaded or it is neither Playing nor
        /// Paused. If the folder is missing, the user is asked to choose one, and cancelling stops
        /// here.
        /// </summary>
        private void BtVCtrl_vedioCut_Click(object sender, EventArgs e)
        {

            Boolean isVideo = false;
            int i = 1;

            HideVolumeCtrl();

            while (vlcControl_play.State == MediaStates.Opening)
            {
                Application.DoEvents();
            }
            VlcMedia vlcMedia = vlcControl_play.GetCurrentMedia();
            if (vlcMedia != null)
            {
                if ((vlcMedia.State == MediaStates.Playing) || (vlcMedia.State == MediaStates.Paused))
                {
                    if (vlcControl_play.State == MediaStates.Playing)
                    {
                        isVideo = true;
                        BtVCtrl_playPause_Click(null, null);

                        curZoomType = ZoomType.None;
                        TimeSpan ts = new TimeSpan(0, 0, 0, 0, 300);
                        DateTime nt = DateTime.Now;
                        while (DateTime.Now - nt < ts)
                        {
                            Application.DoEvents();
                        };
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            if (!Directory.Exists(dlg_setting.picPath))
            {
                if (!dlg_setting.SelectPicPath())
                {
                    return;
                }
            }

            string fileNameNoExt = Path.Combine(dlg_setting.picPath, Path.GetFileNameWithoutExtension(vlcControl_play.GetCurrentMedia().Title));
            // The name is the media title, then the position as hhmmss, then ".png", for example
            // "clip_000512.png". When that exists, "(1)", "(2)" and so on are appended until the
            // name is unused.
            string dest = fileNameNoExt + string.Format("_{0}.png", GetVedioTime(vlcControl_play.Time, "", false));

            i = 1;
            while (File.Exists(dest))
            {
                dest = fileNameNoExt + string.Format("_{0}({1}).png", GetVedioTime(vlcControl_play.Time, "", false), i);
                i++;
            }

            try
            {
                FileInfo destFile = new FileInfo(dest);
                // Both a false return from TakeSnapshot and a missing output file are turned into
                // an exception, so the failure dialog and the resume below run on both paths.
                if (!vlcControl_play.VlcMediaPlayer.TakeSnapshot(destFile) || !File.Exists(dest))
                {
                    throw new IOException(dest);
                }

                if(isVideo)
                {
                    vlcControl_play.SetPause(false);
                }

                // The path is shown for ten timer ticks by Timer_gn100ms_Tick.
                vlcCurSnapShotPath = dest;
                vlcShowSnapShotRemainTime = 10;
            }
            catch
            {
                GuiCfg.MainForm.ShowDlg_SnapshotFailed();
                if(isVideo)
                {
                    vlcControl_play.SetPause(false);
                }
            }
        }

        private void Panel_playCtrl_VisibleChanged(object sender, EventArgs e)
        {
            if(panel_playCtrl.Visible == false)
            {
                HideVolumeCtrl();
            }
        }

        /// <summary>
        /// Periodic housekeeping. It counts down the snapshot notice, unloads the folder if it has
        /// disappeared, shows the control panel on mouse movement in full screen and hides it again
        /// after dtp_playCtrlAutoClose of stillness. It also starts the next file when the Stopped
        /// handler has set playNext.
        /// </summary>
        private void Timer_gn100ms_Tick(object sender, EventArgs e)
        {
            //截图完成，显示提示信息
            if (vlcShowSnapShotRemainTime > 0)
            {
                vlcShowSnapShotRemainTime--;
                label_snapshot.Text = vlcCurSnapShotPath;
                label_snapshot.Visible = true;
            }
            else
            {
                label_snapshot.Visible = false;
            }

            if ((string.IsNullOrEmpty(curLoadFolderPath) == false) && (Directory.Exists(curLoadFolderPath) == false))
            {
                LoadFolder("");
            }

            if (FormBorderStyle == FormBorderStyle.None)
            {
                // The mouse position saved on the previous tick is the reference, so any pointer
                // movement between two ticks counts as activity.
                if ((his_mousePos_x != Control.MousePosition.X) || (his_mousePos_y != Control.MousePosition.Y))
                {
                    if (panel_playCtrl.Visible == false)
                    {
                        panel_playCtrl.Visible = true;
                    }

                    dtm_showPlayCtrl = DateTime.Now;
                }

                if (panel_playCtrl.Visible)
                {
                    if (DateTime.Now - dtm_showPlayCtrl >= dtp_playCtrlAutoClose)
                    {
                        panel_playCtrl.Visible = false;
                    }
                }
            }

            his_mousePos_x = Control.MousePosition.X;
            his_mousePos_y = Control.MousePosition.Y;

            // playNext is cleared before the next file is played, so one stop leads to at most one
            // automatic advance. isPlayStopClick holds off the advance while it is set.
            if ((playNext == true) && (isPlayStopClick == false))
            {
                playNext = false;
                
                PlayNextVedio();
            }
        }

        /// <summary>
        /// Cycles playback rate through videoPlaySpeedList for seekable media. The current rate is
        /// matched to an entry within 0.2, and the next entry is chosen, wrapping to index 0. For
        /// example, with {0.5, 1, 2} and rate 2, the index becomes 3 and the rate goes to 0.5. A
        /// rate that matches no entry also goes to index 0.
        /// </summary>
        private void BtVCtrl_playSpeed_Click(object sender, EventArgs e)
        {
            if(vlcControl_play.VlcMediaPlayer.IsSeekable == false)
            {
                return;
            }

            HideVolumeCtrl();

            int i = 0;

            for (i = 0; i < videoPlaySpeedList.Length; i++)
            {
                if (Math.Abs(vlcControl_play.Rate - videoPlaySpeedList[i]) < 0.2)
                {
                    break;
                }
            }

            i++;

            float rate;

            if (i < videoPlaySpeedList.Length)
            {
                rate = videoPlaySpeedList[i];
            }
            else
            {
                rate = videoPlaySpeedList[0];
            }

            vlcControl_play.Rate = rate;
            btVCtrl_playSpeed.ButtonText = string.Format("×{0:0.0}", rate);
            Thread.Sleep(200);
        }

        /// <summary>
        /// Both navigation helpers pass the linked neighbour of the current item, which is null
        /// when nothing is loaded, straight to PlayMedia.
        /// </summary>
        void PlayNextVedio()
        {
            PlayMedia(curPlayMediaInf?.NextMediaInf);
        }

        void PlayPrevVedio()
        {
            PlayMedia(curPlayMediaInf?.PrevMediaInf);
        }

        /// <summary>
        /// Plays the next item, or shows the picture or video "no more" dialog, chosen by
        /// curMediaType, when there is no next item. isPlayRequestHandle is held through a 400 ms
        /// delay so that rapid clicks do not skip several items.
        /// </summary>
        private void BtVCtrl_nextVedio_Click(object sender, EventArgs e)
        {
            if (isPlayRequestHandle)
            {
                return;
            }

            isPlayRequestHandle = true;
            HideVolumeCtrl();

            if ((curPlayMediaInf == null)||(curPlayMediaInf?.NextMediaInf == null))
            {
                if(curMediaType == MediaType.Static)
                {
                    GuiCfg.MainForm.ShowDlg_NoMorePicture();
                }
                else
                {
                    GuiCfg.MainForm.ShowDlg_NoMoreVideo();
                }
                isPlayRequestHandle = false;
                return;
            }
            else
            {
                PlayNextVedio();
                ForceDelay(400);
            }

            isPlayRequestHandle = false;
        }

        /// <summary>
        /// Mirror of the next-item handler, walking the previous links instead.
        /// </summary>
        private void BtVCtrl_preVedio_Click(object sender, EventArgs e)
        {
            if (isPlayRequestHandle)
            {
                return;
            }

            isPlayRequestHandle = true;
            HideVolumeCtrl();

            if ((curPlayMediaInf == null)||(curPlayMediaInf?.PrevMediaInf == null))
            {
                if (curMediaType == MediaType.Static)
                {
                    GuiCfg.MainForm.ShowDlg_NoMorePicture();
                }
                else
                {
                    GuiCfg.MainForm.ShowDlg_NoMoreVideo();
                }

                isPlayRequestHandle = false;
                return;
            }
            else
            {
                PlayPrevVedio();
                ForceDelay(400);
            }

            isPlayRequestHandle = false;
        }

        private void Label_vedioFileName_Click(object sender, EventArgs e)
        {
            HideVolumeCtrl();
        }

        void SetPlayState(string str)
        {
            videoPlay_state = str;
        }

        /// <summary>
        /// Marshals the play-state text onto the UI thread. If Invoke fails, the text is not set.
        /// </summary>
        void Bk_SetPlayState(string str)
        {
            try
            {
                this.Invoke(new delg_SetPlayState(SetPlayState), new Object[] { str });
            }
            catch
            {

            }
        }

        Boolean IsLoadFolderValid()
        {
            if (string.IsNullOrEmpty(curLoadFolderPath))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Detects a loaded folder that no longer exists and resets everything tied to it: the
        /// folder, the media, the current item, the state text, the progress bar, the icon, the
        /// time and the map. It returns true only when that reset happened.
        /// </summary>
        Boolean FolderRemoveHandle()
        {
            if ((string.IsNullOrEmpty(curLoadFolderPath) == false) && (Directory.Exists(curLoadFolderPath) == false))
            {
                LoadFolder("");

                vlcControl_play.ResetMedia();
                curPlayMediaInf = null;
                vlc_needUpdateTime = false;

                Bk_SetPlayState(GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.停止]);
                SetProgressBarBk(false);

                VideoPlay_UpdatePlayIcon(true);
                ShowPlayTimeAndBarBk(0, 0);
                Map_RemoveCar();
                Map_ClearGpsWaring();
                vlcControl_play.Update();
                return true;
            }

            return false;
        }


        /// <summary>
        /// Runs when the player stops. It is ignored when no folder is loaded. It decides whether
        /// the periodic timer should advance: a user stop is consumed once and blocks the advance,
        /// and a missing next item blocks it too. Any other stop sets playNext.
        /// </summary>
        private void VlcControl_play_Stopped(object sender, VlcMediaPlayerStoppedEventArgs e)
        {
            if (IsLoadFolderValid() == false)
            {
                return;
            }

            vlc_needUpdateTime = false;

            Bk_SetPlayState(GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.停止]);
            SetProgressBarBk(false);

            try
            {
                // Any exception here, such as from no current media, is ignored so the rest of the
                // stop handling still runs.
                curPlayMediaInf.Active = false;
            }
            catch
            {

            }
            
            VideoPlay_UpdatePlayIcon(true);

            if ((userStop))
            {
                playNext = false;
                userStop = false;
            }
            else if ((curPlayMediaInf == null) || (curPlayMediaInf?.NextMediaInf == null))
            {
                playNext = false;
            }
            else
            {
                playNext = true;
            }

            // A file that played to its end shows its full length, with a full bar and both times
            // equal. Any other stop resets the time to zero and clears the map.
            if (vlcControl_play.State == MediaStates.Ended)
            {
                ShowPlayTimeAndBarBk(vlcControl_play.Length, vlcControl_play.Length);
            }
            else
            {
                ShowPlayTimeAndBarBk(0, 0);
                Map_RemoveCar();
                Map_ClearGpsWaring();
            }
        }

        #region VLC>>

        

        /// <summary>
        /// Reassigns curZoomType to its current value on resize. Any effect comes from how
        /// curZoomType is declared, since the value itself does not change.
        /// </summary>
        private void Panel_vlcPlay_Resize(object sender, EventArgs e)
        {
            curZoomType = curZoomType;
        }

        /// <summary>
        /// Disabling the bar also hides the hover time label and resets the position to 0. Enabling
        /// only turns the bar on.
        /// </summary>
        private void SetProgressBar(bool enable)
        {
            if (!enable)
            {
                HideMoveTime();
            }
            if(enable == false && dC_ProgressBar1.Value != 0)
            {
                dC_ProgressBar1.Value = 0;
            }

            dC_ProgressBar1.Enabled = enable;
        }

        /// <summary>
        /// Runs SetProgressBar on the UI thread. If Invoke throws, it runs on the calling thread
        /// instead, and a second failure is ignored.
        /// </summary>
        private void SetProgressBarBk(bool enable)
        {
            try
            {
                this.Invoke(new delg_SetProgressBar(SetProgressBar), new Object[] { enable });
            }
            catch
            {
                try
                {
                    SetProgressBar(enable);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// When playback starts, the bar is enabled, the icon switches to pause and the state text
        /// is set. The full speed, acceleration and map drawing is also started for the media's
        /// length.
        /// </summary>
        private void VlcControl_play_Playing(object sender, VlcMediaPlayerPlayingEventArgs e)
        {
            SetProgressBarBk(true);

            VideoPlay_UpdatePlayIcon(false);

            Bk_SetPlayState(GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.播放]);

            DrawFullSpdAccMap_Bk(vlcControl_play.Length);
        }

        private void VlcControl_play_Paused(object sender, VlcMediaPlayerPausedEventArgs e)
        {
            VideoPlay_UpdatePlayIcon(true);

            Bk_SetPlayState(GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.暂停]);
        }

        #endregion VLC<<
    }
}
