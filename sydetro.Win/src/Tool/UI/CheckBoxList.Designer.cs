namespace sydetro.Win.Tool.UI
{
    partial class CheckBoxList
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CheckBoxList
            // 
            this.Name = "CheckBoxList";
            this.Size = new System.Drawing.Size(216, 30);
            this.Load += new System.EventHandler(this.CheckBoxList_Load);
            this.ResumeLayout(false);
        }
    }
}
