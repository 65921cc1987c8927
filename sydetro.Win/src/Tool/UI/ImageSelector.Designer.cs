namespace sydetro.Win.Tool.UI
{
    partial class ImageSelector
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSelector));
            this.lblHead = new System.Windows.Forms.Label();
            this.PanHead = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblHead
            // 
            resources.ApplyResources(this.lblHead, "lblHead");
            this.lblHead.Name = "lblHead";
            this.lblHead.Click += new System.EventHandler(this.ImageSelector_Click);
            // 
            // PanHead
            // 
            resources.ApplyResources(this.PanHead, "PanHead");
            this.PanHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanHead.Name = "PanHead";
            this.PanHead.Click += new System.EventHandler(this.PanHead_Click);
            this.PanHead.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanHead_MouseClick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ImageSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PanHead);
            this.Controls.Add(this.lblHead);
            this.Name = "ImageSelector";
            this.Load += new System.EventHandler(this.ImageSelector_Load);
            this.Click += new System.EventHandler(this.ImageSelector_Click);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ImageSelector_MouseClick);
            this.Resize += new System.EventHandler(this.ImageSelector_Resize);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel PanHead;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
