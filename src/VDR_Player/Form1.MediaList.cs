/*
 * Builds and manages the scrollable thumbnail list of recordings. For each media type from Normal
 * to RO it creates two stacked panels inside panel_mediaList, one for front-camera and one for
 * rear-camera items, each with its own vertical scroll bar in panel_media and its own list of
 * MediaInfor items. These panel, item-list and scroll-bar dictionaries are shared by every method
 * here and are keyed by the same MediaType values. Loading a folder runs LoadFolder, then
 * PreLoadForder (stop playback, cancel workers, dispose old items), then the folder worker's
 * DoWork. DoWork builds items off the UI thread and marshals each UI change back with Invoke; its
 * completion handler then starts thumbnail or GPS loading. Frt_LoadFolder does the same load
 * synchronously, and the delete flow marks items with check boxes, deletes the checked unlocked
 * files on a worker and reloads the folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using VDR_Player.Properties;
using Vlc.DotNet.Forms;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops;
using CefSharp.WinForms;
using CefSharp;
using SharpKml.Base;
using DC_Controls;
namespace VDR_Player
{
    public partial class Form1 : Form, IMessageFilter
    {
        /// <summary>
        /// Must run before any other method here, because they all index the dictionaries it fills.
        /// The enum is incremented from Normal through RO, so every value in that range gets a
        /// front panel, a rear panel, two empty item lists and two scroll bars.
        /// </summary>
        void MediaPanelInit()
        {
            // Empties the panel and item-list dictionaries before refilling them with Add, which
            // would throw on a duplicate key.
            MediaPanelDic_Front.Clear();
            MediaPanelDic_Rear.Clear();
            MediaInfsDic_Front.Clear();
            MediaInfsDic_Rear.Clear();

            for (MediaType index = MediaType.Normal; index <= MediaType.RO; index++)
            {
                Panel newPanel = new Panel();
                // The panel is anchored on all four sides, so it resizes with panel_mediaList; all
                // panels sit at the same origin, stacked on top of one another.
                newPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                newPanel.Width = panel_mediaList.Width;
                newPanel.Height = panel_mediaList.Height;
                panel_mediaList.Controls.Add(newPanel);
                newPanel.Top = 0;
                newPanel.Left = 0;
                newPanel.Visible = true;
                // Every panel shares one wheel handler, which finds the matching scroll bar by
                // comparing references.
                newPanel.MouseWheel += MediaPanel_MouseWheel;
                MediaPanelDic_Front.Add(index, newPanel);
                MediaInfsDic_Front.Add(index, new List<MediaInfor>());

                newPanel = new Panel();
                newPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                newPanel.Width = panel_mediaList.Width;
                newPanel.Height = panel_mediaList.Height;
                panel_mediaList.Controls.Add(newPanel);
                newPanel.Top = 0;
                newPanel.Left = 0;
                newPanel.Visible = true;
                newPanel.MouseWheel += MediaPanel_MouseWheel;
                MediaPanelDic_Rear.Add(index, newPanel);
                MediaInfsDic_Rear.Add(index, new List<MediaInfor>());

                //VScroll Init
                VScrollBar newVSBar = new VScrollBar();
                newVSBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                // Fills the gap between the list's right edge and panel_media's right edge, less 2
                // pixels. For example, panel_media width 300, list left 5 and list width 270 give
                // 300 - 5 - 270 - 2 = 23, and the bar then sits at left 277.
                newVSBar.Width = panel_media.Width - panel_mediaList.Left - panel_mediaList.Width - 2;
                newVSBar.Height = panel_mediaList.Height;
                // This anchor keeps the bar pinned to the right edge and lets it stretch only
                // vertically as the form resizes.
                newVSBar.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
                // The bar's Value is used as a pixel offset (its negation becomes the list top),
                // so one arrow click or track click moves the list by 2 pixels.
                newVSBar.LargeChange = 2;
                newVSBar.SmallChange = 2;
                panel_media.Controls.Add(newVSBar);
                newVSBar.Top = panel_mediaList.Top;
                newVSBar.Left = panel_mediaList.Left + panel_mediaList.Width + 2;
                // Starts at 0, meaning nothing to scroll; folder loading raises it to the amount
                // by which the items overflow the visible list.
                newVSBar.Maximum = 0;
                newVSBar.Visible = true;
                // All bars share one handler, which works out the media type and camera from the
                // sender.
                newVSBar.ValueChanged += MediaVScrollBar_ValueChanged;
                MediaVScrollBarDic_Front.Add(index, newVSBar);

                newVSBar = new VScrollBar();
                newVSBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                newVSBar.Width = panel_media.Width - panel_mediaList.Left - panel_mediaList.Width - 2;
                newVSBar.Height = panel_mediaList.Height;
                newVSBar.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
                newVSBar.LargeChange = 2;
                newVSBar.SmallChange = 2;
                panel_media.Controls.Add(newVSBar);
                newVSBar.Top = panel_mediaList.Top;
                newVSBar.Left = panel_mediaList.Left + panel_mediaList.Width + 2;
                newVSBar.Maximum = 0;
                newVSBar.Visible = true;
                newVSBar.ValueChanged += MediaVScrollBar_ValueChanged;
                MediaVScrollBarDic_Rear.Add(index, newVSBar);
            }
            // The Normal front list is the one shown first; curCamPosIsFront is not set here.
            curMediaType = MediaType.Normal;
        }
        /// <summary>
        /// Copies the scroll position into Value, which raises ValueChanged and so moves the list.
        /// </summary>
        void VscrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            (sender as VScrollBar).Value = e.NewValue;
        }
        /// <summary>
        /// Finds which bar fired by checking, for each type, the front bar and then the rear bar,
        /// and stops at the first match. Its Value is negated into a top offset, so Value 120 gives
        /// ShowCurrentMedia(-120). Only the bar of the list now on screen triggers a redraw. Bars
        /// of hidden lists, whose Value may change while loading, leave the display alone.
        /// </summary>
        void MediaVScrollBar_ValueChanged(object sender, EventArgs e)
        {
            VScrollBar tmpVSB = sender as VScrollBar;
            int newTop = 0;
            MediaType vsbMediaType = MediaType.Normal;
            bool isFrontCam = true;
            bool isVScrollBarChanged = false;
            for (MediaType j = MediaType.Normal; j <= MediaType.RO; j++)
            {
                if (tmpVSB == MediaVScrollBarDic_Front[j])
                {
                    newTop = - tmpVSB.Value;
                    vsbMediaType = j;
                    isFrontCam = true;
                    isVScrollBarChanged = true;
                    break;
                }
                else if (tmpVSB == MediaVScrollBarDic_Rear[j])
                {
                    newTop = - tmpVSB.Value;
                    vsbMediaType = j;
                    isFrontCam = false;
                    isVScrollBarChanged = true;
                    break;
                }
            }
            // A sender that is none of the dictionary bars changes nothing.
            if(isVScrollBarChanged)
            {
                if (vsbMediaType == curMediaType && isFrontCam == curCamPosIsFront)
                {
                    ShowCurrentMedia(newTop);
                }
            }
    
        }
        /// <summary>
        /// Turns wheel movement into a scroll-bar value change, and that change moves the list
        /// through MediaVScrollBar_ValueChanged.
        /// </summary>
        private void MediaPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            Panel tmpPanel = sender as Panel;

            //! Front Panel
            for (MediaType j = MediaType.Normal; j <= MediaType.RO; j++)
            {
                if (tmpPanel == MediaPanelDic_Front[j])
                {
                    // Delta is positive when the wheel rolls away from the user, usually 120 per
                    // notch, so subtracting it scrolls toward the top. For example, Value 50 with
                    // Delta 120 gives -70, which is clamped to 0. Value 50 with Delta -120 gives
                    // 170, which is capped at Maximum.
                    int valueSet = MediaVScrollBarDic_Front[j].Value - e.Delta;
                    if (valueSet < 0) valueSet = 0;
                    if (valueSet > MediaVScrollBarDic_Front[j].Maximum) valueSet = MediaVScrollBarDic_Front[j].Maximum;
                    MediaVScrollBarDic_Front[j].Value = valueSet;
                    break;
                }
            }

            //! Rear Panel
            for (MediaType j = MediaType.Normal; j <= MediaType.RO; j++)
            {
                if (tmpPanel == MediaPanelDic_Rear[j])
                {
                    int valueSet = MediaVScrollBarDic_Rear[j].Value - e.Delta;
                    if (valueSet < 0)  valueSet = 0;
                    if (valueSet > MediaVScrollBarDic_Rear[j].Maximum) valueSet = MediaVScrollBarDic_Rear[j].Maximum;
                    MediaVScrollBarDic_Rear[j].Value = valueSet;
                    break;
                }
            }
        }
        #region [ 功能按鈕功能實現 ]
        /// <summary>
        /// Does nothing while UnModeDlgActiveCheck reports true. The folder dialog is created once,
        /// starting at the saved LastSelectFolder, and is then reused, so later opens start at the
        /// last path picked in this session.
        /// </summary>
        private void 选择文件夹SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UnModeDlgActiveCheck())
            {
                return;
            }
            if (dlg_folderBrowser == null)
            {
                dlg_folderBrowser = new FolderBrowserDialog();
                dlg_folderBrowser.SelectedPath = Settings.Default.LastSelectFolder;
            }

            if (dlg_folderBrowser.ShowDialog() == DialogResult.OK)
            {
                UpdateGetThumbnailsMode();
                this.LoadFolder(dlg_folderBrowser.SelectedPath);
                        
            }
        }
        #endregion

        //! Multi Thread Background Worker ====================================
        public void Bk_LoadFolder(string folderPath)
        {
            // Invoke runs LoadFolder on the form's UI thread and blocks the calling worker until
            // it returns; the delete worker uses this to reload the list.
            this.Invoke(new delg_loadFolder(this.LoadFolder), folderPath);
        }
        public void Bk_ClearSelectBox()
        {
            // Marshals ClearSelectBox to the UI thread and waits for it.
            this.Invoke(new delg_clearSelectBox(this.ClearSelectBox));
        }
        /// <summary>
        /// Hides the check box on every MediaInfor in all front and rear panels. Any exception
        /// raised while doing so is swallowed.
        /// </summary>
        public void ClearSelectBox()
        {
            try
            {
                foreach (MediaType j in MediaPanelDic_Front.Keys)
                {
                    foreach (Control ctrl in MediaPanelDic_Front[j].Controls)
                    {
                        if (ctrl is MediaInfor)
                        {
                            (ctrl as MediaInfor).CheckBoxVisiable = false;
                        }
                    }
                }

                foreach (MediaType j in MediaPanelDic_Rear.Keys)
                {
                    foreach (Control ctrl in MediaPanelDic_Rear[j].Controls)
                    {
                        if (ctrl is MediaInfor)
                        {
                            (ctrl as MediaInfor).CheckBoxVisiable = false;
                        }
                    }
                }
            }
            catch { }

        }
        /// <summary>
        /// Records the path that every later step reads. The folder worker is started only when
        /// PreLoadForder returns true, meaning the path is non-empty and the directory exists.
        /// PreLoadForder also waits until the worker is idle, so RunWorkerAsync is not called on a
        /// busy worker.
        /// </summary>
        public void LoadFolder(string folderPath)
        {
            curLoadFolderPath = folderPath;

            if (PreLoadForder())
            {
                backgroundWorker_loadFolderInf.RunWorkerAsync();
            }
        }

        private void backgroundWorker_loadFolderInf_DoWork(object sender, DoWorkEventArgs e)
        {
            // A short pause before the build starts; the build itself is Bk_LoadFolder on this
            // worker thread.
            Thread.Sleep(100);
            Bk_LoadFolder();
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, and it
        /// fires after a cancelled return from DoWork too. If the folder is no longer valid, the
        /// partly built list is cleared again and no follow-up loading starts.
        /// </summary>
        private void backgroundWorker_loadFolderInf_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(!IsLoadFolderValid())
            {
                PreLoadForder();
                return;
            }
            Bk_EndLoadFolder();
        }
        void SetControlLocation(Control ctrl, Point loc)
        {
            ctrl.Location = loc;
        }
        /// <summary>
        /// Each Bk_ helper wraps its plain counterpart in Invoke, so a worker thread can change a
        /// control on the thread that owns it and waits until the change is done.
        /// </summary>
        void Bk_SetControlLocation(Control ctrl, Point loc)
        {
            this.Invoke(new delg_setControlLocation(SetControlLocation), ctrl, loc);
        }
        void SetControlSize(Control ctrl, Size size)
        {
            ctrl.Size = size;
        }
        void Bk_SetControlSize(Control ctrl, Size size)
        {
            this.Invoke(new delg_setControlSize(SetControlSize), ctrl, size);
        }
        /// <summary>
        /// The control is hidden before it is added. ResumeLayout(false) skips the immediate layout
        /// pass, because the caller has already set the position.
        /// </summary>
        void AddControl(Control parent, Control ctrl)
        {
            ctrl.Visible = false;
            parent.SuspendLayout();
            parent.Controls.Add(ctrl);           
            parent.ResumeLayout(false);
        }
        void Bk_AddControl(Control parent, Control ctrl)
        {
            this.Invoke(new delg_addControl(AddControl), parent, ctrl);
        }
        /// <summary>
        /// A null or empty array adds nothing. ResumeLayout() runs a layout pass and Update forces
        /// an immediate repaint.
        /// </summary>
        void AddControls(Control parent, Control[] ctrls)
        {
            if (ctrls == null || ctrls.Length == 0)
            {
                return;
            }
            parent.SuspendLayout();
            parent.Controls.AddRange(ctrls);
            parent.ResumeLayout();
            parent.Update();
        }
        void Bk_AddControls(Control parent, Control[] ctrls)
        {
            // Unlike the other Bk_ helpers, this one and the scroll-bar helper invoke on the
            // target control rather than on the form.
            parent.Invoke(new delg_addControls(AddControls), parent, ctrls);
        }
        /// <summary>
        /// Every change of the maximum also redraws the current list. During a background load this
        /// runs once per added item.
        /// </summary>
        void SetVSCrollBarMaxValue(VScrollBar vsb, int maxValue)
        {
            vsb.Maximum = maxValue;
            ShowCurrentMedia();
        }
        void Bk_SetVSCrollBarMaxValue(VScrollBar vsb, int maxValue)
        {
            vsb.Invoke(new delg_setVSCrollBarMaxValue(SetVSCrollBarMaxValue), vsb, maxValue);
        }
        /// <summary>
        /// Resets everything before a load: it stops playback, stops the three workers, disposes
        /// all items, resets panel heights and scroll maxima, and closes the protect and delete
        /// dialogs. It returns true only for a non-empty path that names an existing directory. The
        /// completion handler also calls it just to clear a partial list, ignoring the result.
        /// </summary>
        public bool PreLoadForder()
        {
            this.isNoAnyItem = true;
            StopMediaPlay();
            if (backgroundWorker_loadFolderInf.IsBusy)
            {
                backgroundWorker_loadFolderInf.CancelAsync();
            }
            // The folder worker blocks in Invoke until the UI thread runs its call. Pumping
            // messages here lets those calls run, so the worker can reach its cancellation check
            // and finish instead of waiting on this loop forever.
            while (backgroundWorker_loadFolderInf.IsBusy)
            {
                Application.DoEvents();
            }
            if(backgroundWorker_loadGps.IsBusy)
            {
                backgroundWorker_loadGps.CancelAsync();
            }
            
            // Cancellation is requested again on every pass until the thumbnail worker stops; the
            // GPS worker gets the same treatment next.
            while (backgroundWorker_loadThumb.IsBusy)
            {
                backgroundWorker_loadThumb.CancelAsync();
                backgroundWorker_loadThumb.CancelAsync();
                Application.DoEvents();
            }
            while (backgroundWorker_loadGps.IsBusy)
            {
                backgroundWorker_loadGps.CancelAsync();
                Application.DoEvents();
            }

            foreach (MediaType j in MediaPanelDic_Front.Keys)
            {
                // Controls.Clear only detaches the children, so each item is disposed explicitly
                // from the item list. A failure to dispose one item does not stop the rest.
                MediaPanelDic_Front[j].Controls.Clear();
                for (int i = 0; i < MediaInfsDic_Front[j].Count; i++)
                {
                    try
                    {
                        MediaInfsDic_Front[j][i].Dispose();
                    }
                    catch { }
                }
                MediaInfsDic_Front[j].Clear();
                // Panels go back to the visible list height, and a Maximum of 0 leaves nothing to
                // scroll until the next load sets it.
                MediaPanelDic_Front[j].Height = panel_mediaList.Height;
                MediaVScrollBarDic_Front[j].Maximum = 0;
            }
            foreach (MediaType j in MediaPanelDic_Rear.Keys)
            {
                MediaPanelDic_Rear[j].Controls.Clear();
                for (int i = 0; i < MediaInfsDic_Rear[j].Count; i++)
                {
                    try
                    {
                        MediaInfsDic_Rear[j][i].Dispose();
                    }
                    catch { }
                }
                MediaInfsDic_Rear[j].Clear();
                MediaPanelDic_Rear[j].Height = panel_mediaList.Height;
                MediaVScrollBarDic_Rear[j].Maximum = 0;
            }

            CloseFileOptGUI();

            // Lets pending messages from the removals and dialog closing be processed before the
            // path is checked.
            Application.DoEvents();
            Thread.Sleep(10);
            // With a null, empty or missing path the list stays empty, and LoadFolder does not
            // start the worker.
            if (string.IsNullOrEmpty(curLoadFolderPath))
            {
                return false;
            }
            if (!Directory.Exists(curLoadFolderPath))
            {
                return false;
            }
            return true;

        }
            
        /// <summary>
        /// Runs on the folder worker thread. It scans the folder with Dcf_FilesInf, saves the path
        /// as LastSelectFolder, and then makes two passes. Front-camera files go to the front
        /// panels and rear-camera files to the rear panels. Media types absent from mediaListDic
        /// keep empty panels.
        /// </summary>
        public void Bk_LoadFolder()
        {
            int layoutInd = 0;
            int showCount = 0;
            dcfFilesInf = new Dcf_FilesInf(curLoadFolderPath);
            Settings.Default.LastSelectFolder = curLoadFolderPath;
            Settings.Default.Save();

            // Each panel's items form a doubly linked list in file order, laid out top-down by
            // layoutInd, which restarts at 0 for every type.
            foreach (MediaType i in MediaPanelDic_Front.Keys)
            {
                if (dcfFilesInf.mediaListDic.ContainsKey(i))
                {
                    MediaInfor curMediaInf = null;
                    MediaInfor prevMediaInf = null;
                    layoutInd = 0;
                    for (int k = 0; k < dcfFilesInf.mediaListDic[i].Count; k++)
                    {
                        // Checked before each file. An early return leaves a partial list, and the
                        // completion handler clears it if the folder is no longer valid.
                        if (backgroundWorker_loadFolderInf.CancellationPending)
                        {
                            return;
                        }
                        if(!IsLoadFolderValid())
                        {
                            return;
                        }
                        // This first pass takes only front-camera files and skips the rest.
                        if (!dcfFilesInf.mediaListDic[i][k].CamIsRear)
                        {
                            this.isNoAnyItem = false;
                            prevMediaInf = curMediaInf;
                            curMediaInf = new MediaInfor();
                            DVR_File curFile = dcfFilesInf.mediaListDic[i][k];
                            curMediaInf.dvrFile = curFile;
                            // k is the file's position in the type's full list, which mixes both
                            // cameras, so it can differ from the item's position in its panel.
                            curMediaInf.index = k;
                            curMediaInf.MediaFile = curFile.FileName;
                            curMediaInf.MediaDate = curFile.LogDateStr + " " + curFile.LogTimeStr;
                            curMediaInf.MediaTimeType = GuiCfg.MainForm.MediaTypeName[i];
                            curMediaInf.MediaSnapShot = curFile.Thumbnail;
                            curMediaInf.CameraLocation = curFile.CameraLocation;
                            curMediaInf.CheckBoxVisiable = false;
                            curMediaInf.Locked = curFile.isLocked;
                            // A lock box is shown only for locked files outside the Normal type.
                            curMediaInf.LockBoxVisiable = (curMediaInf.Locked && (i != MediaType.Normal)) ? true : false;
                            curMediaInf.ProtectedChangeAllowed = false;
                            curMediaInf.IsNoGpsFile = !curFile.GPS_FileValid;

                            curMediaInf.DoubleClick += Media_DoubleClick;

                            // showCount is not reset per type, so only the first 20 front-camera
                            // items in the whole folder reach this branch.
                            if (showCount < 20)
                            {
                                showCount++;
                                curMediaInf.Visible = true;
                            }
                            else
                            {
                                curMediaInf.Visible = false;
                            }
                            
                            // Bottom of this item plus padding. With item height 80 and layoutInd
                            // 3, the item top is 2 + 82 * 3 = 248 and panelSetHeight is 82 * 3 +
                            // 80 + 10 = 336.
                            int panelSetHeight = (curMediaInf.Height + 2) * layoutInd + curMediaInf.Height + 10;
                            Bk_SetControlLocation(curMediaInf, new Point(6, 2 + (curMediaInf.Height + 2) * layoutInd));
                            MediaInfsDic_Front[i].Add(curMediaInf);

                            Bk_AddControl(MediaPanelDic_Front[i], curMediaInf);
                            // Records the unscrolled top once the Invoke above has placed the
                            // item.
                            curMediaInf.BasedTop = curMediaInf.Top;
                            // Links the new item after the previous one. The first item keeps a
                            // null PrevMediaInf, and the last item's NextMediaInf is never
                            // assigned here.
                            if (prevMediaInf != null)
                            {
                                prevMediaInf.NextMediaInf = curMediaInf;
                            }
                            curMediaInf.PrevMediaInf = prevMediaInf;
                            layoutInd++;
                            // How far the content overflows the visible list. For example, 336 -
                            // 300 = 36 gives a scroll range of 36 pixels; a shorter list gives a
                            // negative value, clamped to 0.
                            int barMax = panelSetHeight - panel_mediaList.Height;
                            if (barMax < 0)
                            {
                                barMax = 0;
                            }
                            Bk_SetVSCrollBarMaxValue(MediaVScrollBarDic_Front[i], barMax);
                        }
                    }

                }
            }
            // The second pass walks the front dictionary's keys, which are the same MediaType
            // values as the rear ones, and fills the rear dictionaries.
            foreach (MediaType i in MediaPanelDic_Front.Keys)
            {
                if (dcfFilesInf.mediaListDic.ContainsKey(i))
                {
                    MediaInfor curMediaInf = null;
                    MediaInfor prevMediaInf = null;
                    layoutInd = 0;
                    for (int k = 0; k < dcfFilesInf.mediaListDic[i].Count; k++)
                    {
                        if (backgroundWorker_loadFolderInf.CancellationPending)
                        {
                            return;
                        }
                        if(!IsLoadFolderValid())
                        {
                            return;
                        }
                        // This pass takes only rear-camera files.
                        if (dcfFilesInf.mediaListDic[i][k].CamIsRear)
                        {
                            this.isNoAnyItem = false;
                            prevMediaInf = curMediaInf;
                            curMediaInf = new MediaInfor();
                            DVR_File curFile = dcfFilesInf.mediaListDic[i][k];
                            curMediaInf.dvrFile = curFile;
                            curMediaInf.index = k;
                            curMediaInf.MediaFile = curFile.FileName;
                            curMediaInf.MediaDate = curFile.LogDateStr + " " + curFile.LogTimeStr;
                            curMediaInf.MediaTimeType = GuiCfg.MainForm.MediaTypeName[i];
                            curMediaInf.MediaSnapShot = curFile.Thumbnail;
                            curMediaInf.CameraLocation = curFile.CameraLocation;
                            curMediaInf.CheckBoxVisiable = false;
                            curMediaInf.Locked = curFile.isLocked;
                            curMediaInf.LockBoxVisiable = (curMediaInf.Locked && (i != MediaType.Normal)) ? true : false;
                            curMediaInf.IsNoGpsFile = !curFile.GPS_FileValid;

                            curMediaInf.DoubleClick += Media_DoubleClick;

                            // Rear items are always created hidden; the 20-item count applies only
                            // to the front pass.
                            curMediaInf.Visible = false;
                            int panelSetHeight = (curMediaInf.Height + 2) * layoutInd + curMediaInf.Height + 10;
                            Bk_SetControlLocation(curMediaInf, new Point(6, 2 + (curMediaInf.Height + 2) * layoutInd));
                            MediaInfsDic_Rear[i].Add(curMediaInf);
                            Bk_AddControl(MediaPanelDic_Rear[i], curMediaInf);
                            curMediaInf.BasedTop = curMediaInf.Top;
                            if (prevMediaInf != null)
                            {
                                prevMediaInf.NextMediaInf = curMediaInf;
                            }
                            curMediaInf.PrevMediaInf = prevMediaInf;
                            layoutInd++;

                            int barMax = panelSetHeight - panel_mediaList.Height;
                            if (barMax < 0)
                            {
                                barMax = 0;
                            }
                            Bk_SetVSCrollBarMaxValue(MediaVScrollBarDic_Rear[i], barMax);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread after a valid load. It redraws the list, then starts only the
        /// thumbnail worker when map_appInvalid is set, and otherwise only the GPS worker.
        /// </summary>
        public void Bk_EndLoadFolder()
        {
            ShowCurrentMedia();
            if (map_appInvalid)
            {
                backgroundWorker_loadThumb.RunWorkerAsync();
                return;
            }

            backgroundWorker_loadGps.RunWorkerAsync();
        }

        //! ==================================================
        public void Frt_LoadFolder()
        {
            // Loads the folder synchronously on the calling thread, with the same item layout and
            // linking as Bk_LoadFolder. Unlike that path, it does not wait for the folder-load
            // worker, it adds controls directly inside SuspendLayout, and it sets each scroll
            // maximum once per panel after all its items are in. Every item starts hidden.
            int layoutInd = 0;
            this.isNoAnyItem = true;
            
            StopMediaPlay();
            if (backgroundWorker_loadGps.IsBusy)
            {
                backgroundWorker_loadGps.CancelAsync();
            }
            while (backgroundWorker_loadThumb.IsBusy)
            {
                backgroundWorker_loadThumb.CancelAsync();
                backgroundWorker_loadThumb.CancelAsync();
                Application.DoEvents();
            }
            while (backgroundWorker_loadGps.IsBusy)
            {
                backgroundWorker_loadGps.CancelAsync();
                Application.DoEvents();
            }

            // Items are disposed without a try block here, so an exception from Dispose propagates
            // to the caller.
            foreach (MediaType i in MediaPanelDic_Front.Keys)
            {

                for (int j = 0; j < MediaInfsDic_Front[i].Count; j++)
                {
                    MediaInfsDic_Front[i][j].Dispose();
                }
                MediaInfsDic_Front[i].Clear();
                MediaPanelDic_Front[i].Controls.Clear();
                MediaVScrollBarDic_Front[i].Maximum = 0;

            }
            foreach (MediaType i in MediaPanelDic_Rear.Keys)
            {
                for (int j = 0; j < MediaInfsDic_Rear[i].Count; j++)
                {
                    MediaInfsDic_Rear[i][j].Dispose();
                }
                MediaInfsDic_Rear[i].Clear();
                MediaPanelDic_Rear[i].Controls.Clear();
                MediaVScrollBarDic_Rear[i].Maximum = 0;
            }
            CloseFileOptGUI();

            Application.DoEvents();
            Thread.Sleep(10);

            // With a null, empty or missing path, the panels stay cleared and no background
            // loading starts.
            if (string.IsNullOrEmpty(curLoadFolderPath))
            {
                return;
            }
            if (!Directory.Exists(curLoadFolderPath))
            {
                return;
            }
            dcfFilesInf = new Dcf_FilesInf(curLoadFolderPath);

            Settings.Default.LastSelectFolder = curLoadFolderPath;
            Settings.Default.Save();

            foreach (MediaType i in MediaPanelDic_Front.Keys)
            {
                MediaPanelDic_Front[i].Height = panel_mediaList.Height;
                if (dcfFilesInf.mediaListDic.ContainsKey(i))
                {
                    MediaInfor curMediaInf = null;
                    MediaInfor prevMediaInf = null;
                    int setHeight = 0;
                    layoutInd = 0;

                    // Suspending layout while every item of the panel is added avoids a layout
                    // pass per control.
                    MediaPanelDic_Front[i].SuspendLayout();
                    for (int k = 0; k < dcfFilesInf.mediaListDic[i].Count; k++)
                    {
                        if (!dcfFilesInf.mediaListDic[i][k].CamIsRear)
                        {
                            this.isNoAnyItem = false;
                            prevMediaInf = curMediaInf;
                            curMediaInf = new MediaInfor();
                            DVR_File curFile = dcfFilesInf.mediaListDic[i][k];
                            curMediaInf.dvrFile = curFile;
                            curMediaInf.index = k;
                            curMediaInf.MediaFile = curFile.FileName;
                            curMediaInf.MediaDate = curFile.LogDateStr + " " + curFile.LogTimeStr;
                            curMediaInf.MediaTimeType = GuiCfg.MainForm.MediaTypeName[i];
                            curMediaInf.MediaSnapShot = curFile.Thumbnail;
                            curMediaInf.CameraLocation = curFile.CameraLocation;
                            curMediaInf.CheckBoxVisiable = false;
                            curMediaInf.Locked = curFile.isLocked;
                            curMediaInf.LockBoxVisiable = (curMediaInf.Locked && (i != MediaType.Normal)) ? true : false;
                            curMediaInf.ProtectedChangeAllowed = false;
                            curMediaInf.IsNoGpsFile = !curFile.GPS_FileValid;
                            
                            curMediaInf.DoubleClick += Media_DoubleClick;
                            curMediaInf.Visible = false;
                            setHeight = (curMediaInf.Height + 2) * layoutInd + curMediaInf.Height + 10;
                            // The panel is held at the visible list's height. Items below that lie
                            // outside its bounds and are reached through the scroll offset.
                            MediaPanelDic_Front[i].Height = panel_mediaList.Height;
                            MediaPanelDic_Front[i].Controls.Add(curMediaInf);
                            MediaInfsDic_Front[i].Add(curMediaInf);
                            // Same spacing as the background load: a 2-pixel top padding plus
                            // height + 2 per row.
                            curMediaInf.Top = 2 + (curMediaInf.Height + 2) * layoutInd;
                            //! +2 control top padding
                            curMediaInf.Left = 6;
                            curMediaInf.BasedTop = curMediaInf.Top;
                            if (prevMediaInf != null)
                            {
                                prevMediaInf.NextMediaInf = curMediaInf;
                            }
                            curMediaInf.PrevMediaInf = prevMediaInf;
                            layoutInd++;
                        }
                    }
                    if (MediaPanelDic_Front[i].Height < panel_mediaList.Height)
                    {
                        MediaPanelDic_Front[i].Height = panel_mediaList.Height;
                    }
                    MediaPanelDic_Front[i].ResumeLayout();
                    MediaPanelDic_Front[i].Refresh();
                    // setHeight holds the last item's bottom plus padding. The maximum is set only
                    // when the content overflows; otherwise it stays at the 0 set during the reset
                    // above.
                    int barMax = setHeight - panel_mediaList.Height;
                    if (barMax >= 0)
                    {
                        MediaVScrollBarDic_Front[i].Maximum = barMax;
                    }
                }
            }
            foreach (MediaType i in MediaPanelDic_Rear.Keys)
            {
                MediaPanelDic_Rear[i].Height = panel_mediaList.Height;

                if (dcfFilesInf.mediaListDic.ContainsKey(i))
                {
                    MediaInfor curMediaInf = null;
                    MediaInfor prevMediaInf = null;
                    int setHeight = 0;
                    layoutInd = 0;
                    MediaPanelDic_Rear[i].SuspendLayout();
                    for (int k = 0; k < dcfFilesInf.mediaListDic[i].Count; k++)
                    {
                        if (dcfFilesInf.mediaListDic[i][k].CamIsRear)
                        {
                            this.isNoAnyItem = false;
                            prevMediaInf = curMediaInf;
                            curMediaInf = new MediaInfor();
                            DVR_File curFile = dcfFilesInf.mediaListDic[i][k];
                            curMediaInf.dvrFile = curFile;
                            curMediaInf.index = k;
                            curMediaInf.MediaFile = curFile.FileName;
                            curMediaInf.MediaDate = curFile.LogDateStr + " " + curFile.LogTimeStr;
                            curMediaInf.MediaTimeType = GuiCfg.MainForm.MediaTypeName[i];
                            curMediaInf.MediaSnapShot = curFile.Thumbnail;
                            curMediaInf.CameraLocation = curFile.CameraLocation;
                            curMediaInf.CheckBoxVisiable = false;
                            curMediaInf.Locked = curFile.isLocked;
                            curMediaInf.LockBoxVisiable = (curMediaInf.Locked && (i != MediaType.Normal)) ? true : false;
                            curMediaInf.IsNoGpsFile = !curFile.GPS_FileValid;

                            curMediaInf.DoubleClick += Media_DoubleClick;

                            curMediaInf.Visible = false;
                            setHeight = (curMediaInf.Height + 2) * layoutInd + curMediaInf.Height + 10;
                            MediaPanelDic_Rear[i].Height = panel_mediaList.Height;
                            MediaPanelDic_Rear[i].Controls.Add(curMediaInf);
                            MediaInfsDic_Rear[i].Add(curMediaInf);
                            curMediaInf.Top = 2 + (curMediaInf.Height + 2) * layoutInd;
                            curMediaInf.Left = 6;
                            curMediaInf.BasedTop = curMediaInf.Top;
                            if (prevMediaInf != null)
                            {
                                prevMediaInf.NextMediaInf = curMediaInf;
                            }
                            curMediaInf.PrevMediaInf = prevMediaInf;
                            layoutInd++;
                        }
                    }
                    if (MediaPanelDic_Rear[i].Height < panel_mediaList.Height)
                    {
                        MediaPanelDic_Rear[i].Height = panel_mediaList.Height;
                    }
                    MediaPanelDic_Rear[i].ResumeLayout();
                    MediaPanelDic_Rear[i].Refresh();

                    int barMax = setHeight - panel_mediaList.Height;
                    if (barMax >= 0)
                    {
                        MediaVScrollBarDic_Rear[i].Maximum = barMax;
                    }
                }
            }

            ShowCurrentMedia();

            if (map_appInvalid)
            {
                backgroundWorker_loadThumb.RunWorkerAsync();
                return;
            }

            backgroundWorker_loadGps.RunWorkerAsync();
        }
        #region [ 合併檔案 保留 檔案刪除 使用說明 ]   
        /// <summary>
        /// Closes the protect and delete dialogs, but only those that are visible.
        /// </summary>
        public void CloseFileOptGUI()
        {
            if (dlg_filesProtect.Visible)
            {
                dlg_filesProtect.CloseForm();
            }
            if (dlg_filesDelete.Visible)
            {
                dlg_filesDelete.CloseForm();
            }
        }
        /// <summary>
        /// Switches every item into or out of protect mode. Check boxes are hidden and
        /// ProtectedChangeAllowed follows show. Outside Normal, the lock box appears when show is
        /// true or the item is already locked; Normal items never show it. For example, with show
        /// false, an unlocked non-Normal item has its lock box hidden.
        /// </summary>
        public void UpdateFileProtectGUI(bool show)
        {
            foreach (MediaType i in MediaPanelDic_Front.Keys)
            {
                foreach (Control ctrl in MediaPanelDic_Front[i].Controls)
                {
                    if (ctrl is MediaInfor)
                    {
                        (ctrl as MediaInfor).CheckBoxVisiable = false;
                        (ctrl as MediaInfor).ProtectedChangeAllowed = show;

                        if (i != MediaType.Normal)
                        {
                            (ctrl as MediaInfor).LockBoxVisiable = (show || (ctrl as MediaInfor).Locked) ? true : false;
                        }
                        else
                        {
                            (ctrl as MediaInfor).LockBoxVisiable = false;
                        }
                    }
                }
            }
            foreach (MediaType i in MediaPanelDic_Rear.Keys)
            {
                foreach (Control ctrl in MediaPanelDic_Rear[i].Controls)
                {
                    if (ctrl is MediaInfor)
                    {
                        (ctrl as MediaInfor).CheckBoxVisiable = false;
                        (ctrl as MediaInfor).ProtectedChangeAllowed = show;
                        if (i != MediaType.Normal)
                        {
                            (ctrl as MediaInfor).LockBoxVisiable = (show || (ctrl as MediaInfor).Locked) ? true : false;
                        }
                        else
                        {
                            (ctrl as MediaInfor).LockBoxVisiable = false;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Opens the delete dialog as a modeless window, unless UnModeDlgActiveCheck reports true
        /// or the dialog is already visible. It closes the other file dialogs, stops playback and
        /// marks items for selection. The dialog appears only if at least one item exists in any
        /// panel; otherwise the no-record message is shown.
        /// </summary>
        public void ShowFileDeleteGUI()
        {
            if (UnModeDlgActiveCheck())
            {
                return;
            }
            if (!dlg_filesDelete.Visible)
            {
                CloseFileOptGUI();
                BtVCtrl_stop_Click(btVCtrl_stop, null);

                dlg_filesDelete.TopMost = true;
                bool showDlg = false;
                foreach (MediaType i in MediaPanelDic_Front.Keys)
                {
                    foreach (Control ctrl in MediaPanelDic_Front[i].Controls)
                    {
                        if (ctrl is MediaInfor)
                        {
                            showDlg = true;
                            (ctrl as MediaInfor).LockBoxVisiable = ((ctrl as MediaInfor).Locked && (i != MediaType.Normal)) ? true : false;
                            // Check boxes are offered, unchecked, on unlocked items and on every
                            // Normal item. The delete worker still skips any item whose Locked is
                            // set, whatever its type.
                            if ((!(ctrl as MediaInfor).Locked || i == MediaType.Normal))
                            {
                                (ctrl as MediaInfor).Checked = false;
                                (ctrl as MediaInfor).CheckBoxVisiable = true;
                            }

                        }
                    }
                }

                foreach (MediaType i in MediaPanelDic_Rear.Keys)
                {
                    foreach (Control ctrl in MediaPanelDic_Rear[i].Controls)
                    {
                        if (ctrl is MediaInfor)
                        {
                            showDlg = true;
                            (ctrl as MediaInfor).LockBoxVisiable = ((ctrl as MediaInfor).Locked && (i != MediaType.Normal)) ? true : false;
                            if ((!(ctrl as MediaInfor).Locked || i == MediaType.Normal))
                            {
                                (ctrl as MediaInfor).Checked = false;
                                (ctrl as MediaInfor).CheckBoxVisiable = true;
                            }
                        }
                    }
                }
                if (showDlg)
                {
                    // Records that the delete dialog is the active modeless dialog.
                    curUnModDlgState = Form1.UnModDlgState.DeleteDlg;
                    dlg_filesDelete.Show();
                }
                else
                {
                    GuiCfg.MainForm.ShowDlg_NoRecord_ForDelete();
                }
            }
        }

        /// <summary>
        /// Scans the front panels and then the rear panels for any checked item, stopping at the
        /// first one. With none, it warns, hides the check boxes and leaves the delete dialog as it
        /// is. Otherwise it hides the dialog and asks for confirmation.
        /// </summary>
        public void FileDelete()
        {
            bool noFileSelect = true;
            foreach (MediaType i in MediaPanelDic_Front.Keys)
            {
                foreach (Control ctrl in MediaPanelDic_Front[i].Controls)
                {
                    if (ctrl is MediaInfor)
                    {
                        if ((ctrl as MediaInfor).Checked)
                        {
                            noFileSelect = false;
                            break;
                        }
                    }
                }
                if (!noFileSelect)
                {
                    break;
                }
            }
            if (noFileSelect)
            {
                foreach (MediaType i in MediaPanelDic_Rear.Keys)
                {
                    foreach (Control ctrl in MediaPanelDic_Rear[i].Controls)
                    {
                        if (ctrl is MediaInfor)
                        {
                            if ((ctrl as MediaInfor).Checked)
                            {
                                noFileSelect = false;
                                break;
                            }
                        }
                    }
                    if (!noFileSelect)
                    {
                        break;
                    }
                }
            }
            if (noFileSelect)
            {
                GuiCfg.MainForm.ShowDlg_NoAnySelForDelete();
                ClearSelectBox();
                return;
            }

            // Hidden rather than closed, so the confirmation box is not covered by the top-most
            // delete dialog.
            dlg_filesDelete.Hide();
            if (GuiCfg.MainForm.ShowDlg_DeleteSelectFiles() == DialogResult.Yes)
            {
                backgroundWorker_deleteFiles.RunWorkerAsync();
                // Starts the deletion before showing the progress dialog modally; this call blocks
                // until that dialog is closed.
                dlg_filesDeleting.ShowDialog();
            }
            else
            {
                ClearSelectBox();
            }
        }
        /// <summary>
        /// Runs on the delete worker thread. noSelectDeleteFail stays true only if no item is both
        /// checked and unlocked, and haveFileDeleteFail turns true on the first failed delete. For
        /// example, with three checked items, one of them locked, and one delete throwing,
        /// noSelectDeleteFail ends false and haveFileDeleteFail ends true.
        /// </summary>
        void BackgroundWorker_deleteFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            bool needLoadFolder = false;
            
            noSelectDeleteFail = true;
            haveFileDeleteFail = false;
            Thread.Sleep(400);
            foreach (MediaType i in MediaPanelDic_Front.Keys)
            {
                foreach (Control ctrl in MediaPanelDic_Front[i].Controls)
                {
                    if (ctrl is MediaInfor)
                    {
                        if ((ctrl as MediaInfor).Checked && !(ctrl as MediaInfor).Locked)
                        {
                            noSelectDeleteFail = false;
                            try
                            {
                                // Deletes the file behind the item. An exception only sets the
                                // failure flag, and the loop goes on with the remaining items.
                                File.Delete((ctrl as MediaInfor).dvrFile.FileName);
                                needLoadFolder = true;
                            }
                            catch
                            {
                                haveFileDeleteFail = true;
                            }
                        }
                    }
                }
            }
            foreach (MediaType i in MediaPanelDic_Rear.Keys)
            {
                foreach (Control ctrl in MediaPanelDic_Rear[i].Controls)
                {
                    if (ctrl is MediaInfor)
                    {
                        if ((ctrl as MediaInfor).Checked && !(ctrl as MediaInfor).Locked)
                        {
                            noSelectDeleteFail = false;
                            try
                            {
                                File.Delete((ctrl as MediaInfor).dvrFile.FileName);
                                needLoadFolder = true;
                            }
                            catch
                            {
                                haveFileDeleteFail = true;
                            }
                        }
                    }
                }
            }
            // Reloads the folder only if at least one file was removed. The reload runs on the UI
            // thread through Invoke, and PreLoadForder waits only for the load, thumbnail and GPS
            // workers, not for this one.
            if(needLoadFolder)
            {
                Bk_LoadFolder(curLoadFolderPath);
            }
        }
        #endregion
    }
}
