namespace VDR_Player
{
    partial class ScanCodeInput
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
            this.button_OK = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label_format = new System.Windows.Forms.Label();
            this.格式 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(217, 96);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(109, 37);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 44);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(517, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // label_format
            // 
            this.label_format.AutoSize = true;
            this.label_format.Location = new System.Drawing.Point(10, 27);
            this.label_format.Name = "label_format";
            this.label_format.Size = new System.Drawing.Size(137, 12);
            this.label_format.TabIndex = 3;
            this.label_format.Text = "{Name(8)}{Password(8)}";
            this.label_format.Visible = false;
            // 
            // 格式
            // 
            this.格式.AutoSize = true;
            this.格式.Location = new System.Drawing.Point(10, 9);
            this.格式.Name = "格式";
            this.格式.Size = new System.Drawing.Size(41, 12);
            this.格式.TabIndex = 3;
            this.格式.Text = "格式：";
            this.格式.Visible = false;
            // 
            // ScanCodeInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 145);
            this.Controls.Add(this.格式);
            this.Controls.Add(this.label_format);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ScanCodeInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ScanCodeInput";
            this.Load += new System.EventHandler(this.ScanCodeInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label_format;
        private System.Windows.Forms.Label 格式;
    }
}
