namespace sydetro.Win.DBControls
{
    partial class DataViewer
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
            this.Name = "DataViewer";
            this.Load += new System.EventHandler(this.DataViewer_Load);
            this.Shown += new System.EventHandler(this.DataViewer_Shown);
            this.ResumeLayout(false);
        }
    }
}
