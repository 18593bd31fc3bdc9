namespace VDR_Player
{
    partial class DC_VolCtrl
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
            // DC_VolCtrl
            // 
            this.Name = "DC_VolCtrl";
            this.Size = new System.Drawing.Size(30, 120);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
