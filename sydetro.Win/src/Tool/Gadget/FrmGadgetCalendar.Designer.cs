namespace sydetro.Win.Tool.Gadget
{
    partial class FrmGadgetCalendar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGadgetCalendar));
            this.m_br = new System.Windows.Forms.WebBrowser();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.SuspendLayout();
            // 
            // m_br
            // 
            this.m_br.AllowNavigation = false;
            this.m_br.AllowWebBrowserDrop = false;
            this.m_br.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.m_br, "m_br");
            this.m_br.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_br.Name = "m_br";
            this.m_br.ScrollBarsEnabled = false;
            this.m_br.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.m_br_DocumentCompleted);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // lblLoading
            // 
            this.lblLoading.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.lblLoading, "lblLoading");
            this.lblLoading.ForeColor = System.Drawing.Color.DarkGray;
            this.lblLoading.Name = "lblLoading";
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmGadgetCalendar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.m_br);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGadgetCalendar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGadgetCalendar_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGadgetCalendar_FormClosed);
            this.Load += new System.EventHandler(this.FrmGadgetCalendar_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmGadgetCalendar_MouseDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser m_br;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLoading;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
    }
}
