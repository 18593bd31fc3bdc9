namespace VDR_Player
{
    partial class DC_ProgressBar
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DC_ProgressBar
            // 
            this.Name = "DC_ProgressBar";
            this.Size = new System.Drawing.Size(400, 16);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
