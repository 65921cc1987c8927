namespace sydetro.Win.DBControls
{
    partial class DataListEditor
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
            this.components = new System.ComponentModel.Container();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipError = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // toolTipError
            // 
            this.toolTipError.AutomaticDelay = 10000;
            this.toolTipError.AutoPopDelay = 10000;
            this.toolTipError.InitialDelay = 500;
            this.toolTipError.IsBalloon = true;
            this.toolTipError.ReshowDelay = 100;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // DataListEditor
            // 
            this.Name = "DataListEditor";
            this.Size = new System.Drawing.Size(405, 447);
            this.Load += new System.EventHandler(this.DataListEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ErrorProvider errorProv;
        public System.Windows.Forms.ToolTip toolTipError;
        public System.Windows.Forms.ToolTip toolTip1;
    }
}
