namespace VDR_Player
{
    partial class BackupDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_list = new System.Windows.Forms.Panel();
            this.button_selectAll = new System.Windows.Forms.Button();
            this.button_unSelectAll = new System.Windows.Forms.Button();
            this.label_selected = new System.Windows.Forms.Label();
            this.label_savePath = new System.Windows.Forms.Label();
            this.textBox_path = new System.Windows.Forms.TextBox();
            this.button_view = new System.Windows.Forms.Button();
            this.label_progress = new System.Windows.Forms.Label();
            this.button_execute = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog_path = new System.Windows.Forms.FolderBrowserDialog();
            this.backgroundWorker_backup = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // panel_list
            // 
            this.panel_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_list.AutoScroll = true;
            this.panel_list.BackColor = System.Drawing.Color.White;
            this.panel_list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_list.Location = new System.Drawing.Point(12, 12);
            this.panel_list.Name = "panel_list";
            this.panel_list.Size = new System.Drawing.Size(466, 350);
            this.panel_list.TabIndex = 0;
            // 
            // button_selectAll
            // 
            this.button_selectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_selectAll.Location = new System.Drawing.Point(12, 370);
            this.button_selectAll.Name = "button_selectAll";
            this.button_selectAll.Size = new System.Drawing.Size(100, 26);
            this.button_selectAll.TabIndex = 1;
            this.button_selectAll.Text = "Select All";
            this.button_selectAll.UseVisualStyleBackColor = true;
            this.button_selectAll.Click += new System.EventHandler(this.Button_selectAll_Click);
            // 
            // button_unSelectAll
            // 
            this.button_unSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_unSelectAll.Location = new System.Drawing.Point(118, 370);
            this.button_unSelectAll.Name = "button_unSelectAll";
            this.button_unSelectAll.Size = new System.Drawing.Size(100, 26);
            this.button_unSelectAll.TabIndex = 2;
            this.button_unSelectAll.Text = "Unlock all";
            this.button_unSelectAll.UseVisualStyleBackColor = true;
            this.button_unSelectAll.Click += new System.EventHandler(this.Button_unSelectAll_Click);
            // 
            // label_selected
            // 
            this.label_selected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_selected.AutoSize = true;
            this.label_selected.Location = new System.Drawing.Point(230, 377);
            this.label_selected.Name = "label_selected";
            this.label_selected.Size = new System.Drawing.Size(59, 12);
            this.label_selected.TabIndex = 3;
            this.label_selected.Text = "Selected 0";
            // 
            // label_savePath
            // 
            this.label_savePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_savePath.AutoSize = true;
            this.label_savePath.Location = new System.Drawing.Point(12, 414);
            this.label_savePath.Name = "label_savePath";
            this.label_savePath.Size = new System.Drawing.Size(47, 12);
            this.label_savePath.TabIndex = 4;
            this.label_savePath.Text = "Save To";
            // 
            // textBox_path
            // 
            this.textBox_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_path.Location = new System.Drawing.Point(80, 410);
            this.textBox_path.Name = "textBox_path";
            this.textBox_path.Size = new System.Drawing.Size(312, 21);
            this.textBox_path.TabIndex = 5;
            // 
            // button_view
            // 
            this.button_view.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_view.Location = new System.Drawing.Point(398, 407);
            this.button_view.Name = "button_view";
            this.button_view.Size = new System.Drawing.Size(80, 26);
            this.button_view.TabIndex = 6;
            this.button_view.Text = "Browse";
            this.button_view.UseVisualStyleBackColor = true;
            this.button_view.Click += new System.EventHandler(this.Button_view_Click);
            // 
            // label_progress
            // 
            this.label_progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_progress.Location = new System.Drawing.Point(12, 452);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(214, 14);
            this.label_progress.TabIndex = 7;
            // 
            // button_execute
            // 
            this.button_execute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_execute.Location = new System.Drawing.Point(232, 446);
            this.button_execute.Name = "button_execute";
            this.button_execute.Size = new System.Drawing.Size(100, 26);
            this.button_execute.TabIndex = 8;
            this.button_execute.Text = "OK";
            this.button_execute.UseVisualStyleBackColor = true;
            this.button_execute.Click += new System.EventHandler(this.Button_execute_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.Location = new System.Drawing.Point(338, 446);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(140, 26);
            this.button_cancel.TabIndex = 9;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.Button_cancel_Click);
            // 
            // backgroundWorker_backup
            // 
            this.backgroundWorker_backup.WorkerReportsProgress = true;
            this.backgroundWorker_backup.WorkerSupportsCancellation = true;
            this.backgroundWorker_backup.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_backup_DoWork);
            this.backgroundWorker_backup.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorker_backup_ProgressChanged);
            this.backgroundWorker_backup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker_backup_RunWorkerCompleted);
            // 
            // BackupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 484);
            this.Controls.Add(this.panel_list);
            this.Controls.Add(this.button_selectAll);
            this.Controls.Add(this.button_unSelectAll);
            this.Controls.Add(this.label_selected);
            this.Controls.Add(this.label_savePath);
            this.Controls.Add(this.textBox_path);
            this.Controls.Add(this.button_view);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.button_execute);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Backup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel_list;
        private System.Windows.Forms.Button button_selectAll;
        private System.Windows.Forms.Button button_unSelectAll;
        private System.Windows.Forms.Label label_selected;
        private System.Windows.Forms.Label label_savePath;
        private System.Windows.Forms.TextBox textBox_path;
        private System.Windows.Forms.Button button_view;
        private System.Windows.Forms.Label label_progress;
        private System.Windows.Forms.Button button_execute;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_path;
        private System.ComponentModel.BackgroundWorker backgroundWorker_backup;
    }
}
