namespace sydetro.Win.Forms
{
    partial class FrmHtmlDebug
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHtmlDebug));
            this.lblLoading = new System.Windows.Forms.Label();
            this.webBR = new System.Windows.Forms.WebBrowser();
            this.panBottom = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnNo = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnYes = new sydetro.Win.Tool.UI.ButtonEx();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoading
            // 
            this.lblLoading.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.lblLoading, "lblLoading");
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Name = "lblLoading";
            // 
            // webBR
            // 
            resources.ApplyResources(this.webBR, "webBR");
            this.webBR.Name = "webBR";
            this.webBR.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBR_DocumentCompleted);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.lblMessage);
            this.panBottom.Controls.Add(this.btnNo);
            this.panBottom.Controls.Add(this.btnYes);
            resources.ApplyResources(this.panBottom, "panBottom");
            this.panBottom.Name = "panBottom";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // btnNo
            // 
            resources.ApplyResources(this.btnNo, "btnNo");
            this.btnNo.ButtonImage = global::sydetro.Win.Properties.Resources.btn_cancel;
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNo.Name = "btnNo";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.ButtonImage = global::sydetro.Win.Properties.Resources.btn_ok;
            this.btnYes.Name = "btnYes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // FrmHtmlDebug
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnNo;
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.webBR);
            this.Name = "FrmHtmlDebug";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHtmlDebug_FormClosing);
            this.Load += new System.EventHandler(this.FrmHtmlDebug_Load);
            this.Resize += new System.EventHandler(this.FrmHtmlDebug_Resize);
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.WebBrowser webBR;
        private System.Windows.Forms.Panel panBottom;
        private sydetro.Win.Tool.UI.ButtonEx btnNo;
        private sydetro.Win.Tool.UI.ButtonEx btnYes;
        private System.Windows.Forms.Label lblMessage;
    }
}
