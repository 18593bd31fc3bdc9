namespace VDR_Player
{
    partial class StartPage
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
            this.label_title = new System.Windows.Forms.Label();
            this.label_information = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(40)))), ((int)(((byte)(90)))));
            this.label_title.Location = new System.Drawing.Point(0, 40);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(420, 40);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "DR DH5 Viewer";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_information
            // 
            this.label_information.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_information.ForeColor = System.Drawing.Color.Black;
            this.label_information.Location = new System.Drawing.Point(0, 110);
            this.label_information.Name = "label_information";
            this.label_information.Size = new System.Drawing.Size(420, 30);
            this.label_information.TabIndex = 1;
            this.label_information.Text = "Loading";
            this.label_information.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(160, 160);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(100, 28);
            this.button_close.TabIndex = 2;
            this.button_close.Text = "Close";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Visible = false;
            this.button_close.Click += new System.EventHandler(this.Button_close_Click);
            // 
            // StartPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(213)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(420, 210);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_information);
            this.Controls.Add(this.label_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StartPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DR DH5 Viewer";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Label label_information;
        private System.Windows.Forms.Button button_close;
    }
}
