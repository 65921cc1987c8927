namespace sydetro.Win.Tool.Gadget
{
    partial class FrmGadgetWeather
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGadgetWeather));
            this.m_br = new System.Windows.Forms.WebBrowser();
            this.picSetting = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpConfig = new System.Windows.Forms.Panel();
            this.btnApplySetting = new sydetro.Win.Tool.UI.ButtonEx();
            this.m_br_setting = new System.Windows.Forms.WebBrowser();
            this.lblLoading = new System.Windows.Forms.Label();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.picSetting)).BeginInit();
            this.grpConfig.SuspendLayout();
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
            // picSetting
            // 
            this.picSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picSetting, "picSetting");
            this.picSetting.Name = "picSetting";
            this.picSetting.TabStop = false;
            this.toolTip1.SetToolTip(this.picSetting, resources.GetString("picSetting.ToolTip"));
            this.picSetting.Click += new System.EventHandler(this.picSetting_Click);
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
            // grpConfig
            // 
            this.grpConfig.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grpConfig.Controls.Add(this.btnApplySetting);
            this.grpConfig.Controls.Add(this.m_br_setting);
            resources.ApplyResources(this.grpConfig, "grpConfig");
            this.grpConfig.Name = "grpConfig";
            // 
            // btnApplySetting
            // 
            resources.ApplyResources(this.btnApplySetting, "btnApplySetting");
            this.btnApplySetting.Name = "btnApplySetting";
            this.btnApplySetting.UseVisualStyleBackColor = true;
            this.btnApplySetting.Click += new System.EventHandler(this.btnApplySetting_Click);
            // 
            // m_br_setting
            // 
            this.m_br_setting.AllowNavigation = false;
            this.m_br_setting.AllowWebBrowserDrop = false;
            this.m_br_setting.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.m_br_setting, "m_br_setting");
            this.m_br_setting.MinimumSize = new System.Drawing.Size(20, 23);
            this.m_br_setting.Name = "m_br_setting";
            this.m_br_setting.ScrollBarsEnabled = false;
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
            // FrmGadgetWeather
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.grpConfig);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picSetting);
            this.Controls.Add(this.m_br);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmGadgetWeather";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGadgetWeather_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGadgetWeather_FormClosed);
            this.Load += new System.EventHandler(this.FrmGadgetWeather_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmGadgetWeather_MouseDown);
            this.Resize += new System.EventHandler(this.FrmGadgetWeather_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picSetting)).EndInit();
            this.grpConfig.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser m_br;
        private System.Windows.Forms.PictureBox picSetting;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel grpConfig;
        private sydetro.Win.Tool.UI.ButtonEx btnApplySetting;
        private System.Windows.Forms.WebBrowser m_br_setting;
        private System.Windows.Forms.Label lblLoading;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
    }
}
