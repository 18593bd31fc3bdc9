/*
 * Lists the loaded SD card's recordings as checkable rows, then copies the checked files and their
 * GPS files into a chosen folder on a background worker, keeping the card's folder layout.
 * Button_execute_Click validates the input, copies the checked files and target folder into the
 * backup state fields and starts the worker. DoWork runs CopyFiles, which calls AskOverwrite (run
 * on the UI thread through Invoke) and a per-file hook that reports progress and checks for
 * cancellation. The state fields are written on the UI thread before the worker starts and read
 * there again after it ends. EndBackup reports the result, from RunWorkerCompleted or, if a cancel
 * prompt was open when the worker finished, from Button_cancel_Click once the prompt closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary>
    /// 文件备份对话框: 选择文件, 复制到指定文件夹 (保持SD卡的目录结构)
    /// </summary>
    public partial class BackupDlg : Form
    {
        /// <summary>
        /// Backing field; assign through the property so the label stays in step with the count.
        /// </summary>
        private int _selectFileCnt = 0;
        /// <summary>
        /// 选中的文件数 (BackupMediaInfor 点击时增减)
        /// </summary>
        public int selectFileCnt
        {
            get { return _selectFileCnt; }
            set
            {
                _selectFileCnt = value;
                // The label always shows the localized prefix followed by the count, for example
                // "<prefix> 3".
                label_selected.Text = GuiCfg.Backup.SelectedStr + " " + value;
            }
        }

        #region 备份状态
        /// <summary>
        /// Filled from the checked rows before the worker starts, so the worker thread reads this
        /// list and never the panel's controls.
        /// </summary>
        private List<DVR_File> backupFiles;
        private string backupFolder;
        /// <summary>
        /// Null means ask for every existing target; reset to null at the start of each run so one
        /// run's answer does not carry into the next.
        /// </summary>
        private bool? overwriteAll;     // "应用到所有文件"的回答
        /// <summary>
        /// successCnt and failCnt are filled by CopyFiles' out parameters on the worker thread and
        /// read by EndBackup after it ends.
        /// </summary>
        private int successCnt;
        private int failCnt;
        /// <summary>
        /// Set by the progress hook when it sees CancellationPending, so EndBackup can tell a
        /// stopped run from a finished one.
        /// </summary>
        private bool canceled;
        /// <summary>
        /// True when CopyFiles could not create a target folder and stopped early.
        /// </summary>
        private bool folderFail;
        private bool confirmingCancel;  // 正在询问是否中止
        #endregion

        public BackupDlg()
        {
            InitializeComponent();
            UpdateLan();
        }

        public void UpdateLan()
        {
            this.Text = GuiCfg.Backup.BackupStr;
            label_savePath.Text = GuiCfg.Backup.BackupPath;
            button_view.Text = GuiCfg.Backup.View;
            button_selectAll.Text = GuiCfg.Backup.SelectAll;
            button_unSelectAll.Text = GuiCfg.Backup.UnSelectAll;
            button_execute.Text = GuiCfg.Backup.Execute;
            button_cancel.Text = GuiCfg.Cancel;
            // Assigning the property to itself rebuilds the selected-count label in the new
            // language.
            selectFileCnt = selectFileCnt;
            GuiCfg.UpdateLanFont(this);
        }

        /// <summary>
        /// 按加载的SD卡更新文件列表, 没有加载数据时返回false
        /// </summary>
        public bool UpdateGUI(string folder, Dcf_FilesInf inf)
        {
            // Without a folder or file data the current list is left untouched.
            if (string.IsNullOrEmpty(folder) || inf == null)
            {
                return false;
            }

            // Disposing a control removes it from its parent, so index 0 is taken until the panel
            // is empty.
            while (panel_list.Controls.Count > 0)
            {
                panel_list.Controls[0].Dispose();
            }
            // The scroll position is reset first because child locations are relative to the
            // scrolled view; otherwise new rows would be placed off by the old scroll offset.
            panel_list.AutoScrollPosition = Point.Empty;

            int n = 0;
            // Types are sorted by enum value, so rows are grouped Normal, Emergency, Manual,
            // Parking, then Static.
            foreach (MediaType type in inf.mediaListDic.Keys.OrderBy(t => t))
            {
                foreach (DVR_File file in inf.mediaListDic[type])
                {
                    BackupMediaInfor item = new BackupMediaInfor();
                    item.dvrFile = file;
                    item.MediaFile = file.FileName;
                    item.MediaPath = file.RelativeFilePath;
                    item.MediaType = GuiCfg.MainForm.MediaTypeName[type];
                    item.MediaDate = file.LogDateStr + " " + file.LogTimeStr;
                    item.MediaSnapShot = file.Thumbnail;
                    // Rows are stacked with a 2-pixel gap: with a row height of 60 the third row
                    // (n = 2) sits at y = 2 + 2 * 62 = 126.
                    item.Location = new Point(2, 2 + n * (item.Height + 2));
                    panel_list.Controls.Add(item);
                    n++;
                }
            }
            // The count restarts at 0 for the rebuilt list.
            selectFileCnt = 0;
            return true;
        }

        #region 选择
        /// <summary>
        /// Casts every panel control to BackupMediaInfor, so the panel must hold only rows; the
        /// count is set directly to all rows or none.
        /// </summary>
        private void CheckAll(bool check)
        {
            foreach (BackupMediaInfor item in panel_list.Controls)
            {
                item.Checked = check;
            }
            selectFileCnt = check ? panel_list.Controls.Count : 0;
        }

        private void Button_selectAll_Click(object sender, EventArgs e)
        {
            CheckAll(true);
        }

        private void Button_unSelectAll_Click(object sender, EventArgs e)
        {
            CheckAll(false);
        }

        private void Button_view_Click(object sender, EventArgs e)
        {
            // The folder dialog opens at whatever path is currently typed in.
            folderBrowserDialog_path.SelectedPath = textBox_path.Text;
            if (folderBrowserDialog_path.ShowDialog(this) == DialogResult.OK)
            {
                textBox_path.Text = folderBrowserDialog_path.SelectedPath;
            }
        }
        #endregion

        #region 备份
        private void Button_execute_Click(object sender, EventArgs e)
        {
            // The checks run in order (no rows, nothing checked, empty path, user confirmation),
            // and each one stops with its own message.
            if (panel_list.Controls.Count == 0)
            {
                GuiCfg.MainForm.ShowDlg_Backup_NoFiles();
                return;
            }
            if (selectFileCnt <= 0)
            {
                GuiCfg.Backup.ShowDlg_PleseSelectFirst();
                return;
            }
            if (textBox_path.Text.Trim() == "")
            {
                GuiCfg.Backup.ShowDlg_PleaseSelFolder();
                return;
            }
            if (GuiCfg.Backup.ShowDlg_ConfirmBackupFile() != DialogResult.Yes)
            {
                return;
            }

            backupFiles = new List<DVR_File>();
            foreach (BackupMediaInfor item in panel_list.Controls)
            {
                if (item.Checked)
                {
                    backupFiles.Add(item.dvrFile);
                }
            }
            backupFolder = textBox_path.Text.Trim();
            // canceled is cleared here, and folderFail is always overwritten by DoWork, so no
            // stale result reaches EndBackup.
            overwriteAll = null;
            canceled = false;
            // Controls are disabled before the worker starts, so the selection and the path cannot
            // change during the copy.
            SetBusy(true);
            backgroundWorker_backup.RunWorkerAsync();
        }

        private void Button_cancel_Click(object sender, EventArgs e)
        {
            // While idle the button just closes the dialog; during a backup it becomes a cancel
            // request.
            if (!backgroundWorker_backup.IsBusy)
            {
                this.Close();
                return;
            }

            // The prompt below is modal but still pumps messages, so RunWorkerCompleted may fire
            // while it is open; this flag makes that handler leave EndBackup to this method.
            confirmingCancel = true;
            if (GuiCfg.Backup.ShowDlg_ConfirmCancelBackup() == DialogResult.Yes)
            {
                // CancelAsync only sets CancellationPending; the worker stops at the next file
                // boundary, never in the middle of a copy.
                backgroundWorker_backup.CancelAsync();
            }
            confirmingCancel = false;
            // 询问期间已结束
            if (!backgroundWorker_backup.IsBusy)
            {
                // If the worker is still running, RunWorkerCompleted will call EndBackup later,
                // because confirmingCancel is false again.
                EndBackup();
            }
        }

        private void BackupDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window cannot be closed while copying; the user has to cancel the backup first.
            e.Cancel = backgroundWorker_backup.IsBusy;
        }

        private void SetBusy(bool busy)
        {
            panel_list.Enabled = !busy;
            button_selectAll.Enabled = !busy;
            button_unSelectAll.Enabled = !busy;
            textBox_path.Enabled = !busy;
            button_view.Enabled = !busy;
            button_execute.Enabled = !busy;
            button_cancel.Text = busy ? GuiCfg.Backup.CancelBackup : GuiCfg.Cancel;
            // The progress text is cleared both when a backup starts and when it ends.
            label_progress.Text = "";
        }

        private void BackgroundWorker_backup_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and hands its results back only through the state fields.
            folderFail = !CopyFiles(backupFiles, backupFolder, AskOverwrite, i =>
            {
                if (backgroundWorker_backup.CancellationPending)
                {
                    canceled = true;
                    return false;
                }
                // The hook runs before each file; for the third of ten files it reports "3/10  "
                // followed by that file's name.
                backgroundWorker_backup.ReportProgress(0, (i + 1) + "/" + backupFiles.Count + "  " + Path.GetFileName(backupFiles[i].FileName));
                return true;
            }, out successCnt, out failCnt);
        }

        private void BackgroundWorker_backup_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so the label can be updated directly.
            label_progress.Text = (string)e.UserState;
        }

        private void BackgroundWorker_backup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 正在询问是否中止时, 由询问之后结束
            if (!confirmingCancel)
            {
                EndBackup();
            }
        }

        private void EndBackup()
        {
            SetBusy(false);
            // Folder failure takes precedence over cancellation; the success and failure counts
            // are shown only for a completed run.
            if (folderFail)
            {
                GuiCfg.Backup.ShowDlg_CreateFolderFail();
            }
            else if (canceled)
            {
                GuiCfg.Backup.ShowDlg_BackupCancel();
            }
            else
            {
                GuiCfg.Backup.ShowDlg_BackupComplete(successCnt, failCnt);
            }
        }

        /// <summary>
        /// 目标文件已存在时询问是否覆盖 (在后台线程调用)
        /// </summary>
        private bool AskOverwrite(string file)
        {
            // Once "apply to all" was ticked, the stored answer is reused without showing the
            // dialog again.
            if (overwriteAll.HasValue)
            {
                return overwriteAll.Value;
            }
            // Invoke runs the dialog on the UI thread and blocks the worker until the user
            // answers.
            return (bool)this.Invoke(new Func<string, bool>(ShowOverwriteDlg), file);
        }

        private bool ShowOverwriteDlg(string file)
        {
            // Built in code and disposed by the using block after each question.
            using (Form dlg = new Form())
            {
                Label label = new Label() { Text = GuiCfg.Backup.OverideNotifyStr + "\r\n\r\n" + file, Location = new Point(12, 12), Size = new Size(376, 72) };
                CheckBox checkBox = new CheckBox() { Text = GuiCfg.Backup.ApplyToAllFilesStr, Location = new Point(12, 88), AutoSize = true };
                Button yes = new Button() { Text = GuiCfg.Yes, DialogResult = DialogResult.Yes, Location = new Point(208, 116), Size = new Size(86, 26) };
                Button no = new Button() { Text = GuiCfg.No, DialogResult = DialogResult.No, Location = new Point(302, 116), Size = new Size(86, 26) };
                dlg.Text = GuiCfg.Backup.BackupStr;
                dlg.ClientSize = new Size(400, 154);
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.MaximizeBox = false;
                dlg.MinimizeBox = false;
                dlg.ShowInTaskbar = false;
                dlg.StartPosition = FormStartPosition.CenterParent;
                // Enter answers Yes, and Esc answers No.
                dlg.AcceptButton = yes;
                dlg.CancelButton = no;
                dlg.Controls.AddRange(new Control[] { label, checkBox, yes, no });
                GuiCfg.UpdateLanFont(dlg);

                // Any result other than Yes, including closing the box, means the file is skipped.
                bool overwrite = dlg.ShowDialog(this) == DialogResult.Yes;
                if (checkBox.Checked)
                {
                    overwriteAll = overwrite;
                }
                return overwrite;
            }
        }

        /// <summary>
        /// 复制文件及其GPS文件到目标文件夹, 保持SD卡的目录结构 (NORMAL/..., SYSTEM/NMEA/NORMAL/...)
        /// </summary>
        /// <param name="overwrite">目标已存在时调用(目标文件), 返回false跳过该文件</param>
        /// <param name="goOn">每个文件开始前调用(序号), 返回false中止</param>
        /// <returns>false: 文件夹创建失败</returns>
        public static bool CopyFiles(List<DVR_File> files, string destFolder, Func<string, bool> overwrite, Func<int, bool> goOn, out int successCnt, out int failCnt)
        {
            // Counts start at zero and keep the files already handled if the loop ends early.
            successCnt = 0;
            failCnt = 0;
            // goOn is asked before each file; when it returns false the loop stops but the method
            // still returns true.
            for (int i = 0; i < files.Count && goOn(i); i++)
            {
                DVR_File file = files[i];
                // Only the immediate parent folder is kept: a file under "...\NORMAL\a.mp4" goes
                // to destFolder\NORMAL\a.mp4.
                string dst = Path.Combine(destFolder, Path.GetFileName(Path.GetDirectoryName(file.FileName)), Path.GetFileName(file.FileName));
                // The GPS target is built from the system top folder, the GPS folder and the
                // folder for the media type, so it goes into its own tree under destFolder.
                string gpsDst = Path.Combine(destFolder, Dcf_FilesInf.topFolderNameDic[Dcf_FilesInf.TopFolderName.System], Dcf_FilesInf.gpsFolderName,
                    Dcf_FilesInf.GetGPSFolderByMediaType(file.Type), Path.GetFileName(file.GPS_File));
                // A missing GPS file is not an error; only the video is copied.
                bool hasGps = File.Exists(file.GPS_File);

                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(dst));
                    if (hasGps)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(gpsDst));
                    }
                }
                catch
                {
                    // A folder that cannot be created stops the whole run; files copied so far
                    // stay counted.
                    return false;
                }

                // One question per file covers both targets, and the video path is shown even when
                // only the GPS target exists; a skipped file counts as neither success nor
                // failure.
                if ((File.Exists(dst) || (hasGps && File.Exists(gpsDst))) && !overwrite(dst))
                {
                    continue;
                }

                try
                {
                    // The video is copied first; if the GPS copy then throws, the video stays
                    // copied but the file is counted as a failure.
                    CopyFile(file.FileName, dst);
                    if (hasGps)
                    {
                        CopyFile(file.GPS_File, gpsDst);
                    }
                    successCnt++;
                }
                catch
                {
                    failCnt++;
                }
            }
            return true;
        }

        // 覆盖时先去掉目标的只读属性 (加锁的文件)
        private static void CopyFile(string src, string dst)
        {
            if (File.Exists(dst))
            {
                File.SetAttributes(dst, FileAttributes.Normal);
            }
            // Overwrite is passed because the caller has already decided to replace an existing
            // target.
            File.Copy(src, dst, true);
        }
        #endregion
    }
}
