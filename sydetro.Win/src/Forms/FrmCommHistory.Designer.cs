namespace sydetro.Win.Forms
{
    partial class FrmCommHistory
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCommHistory));
            this.imageTool = new System.Windows.Forms.ImageList(this.components);
            this.PanHeader = new System.Windows.Forms.Panel();
            this.btnClearAll = new sydetro.Win.Tool.UI.ButtonEx();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.TabMain = new System.Windows.Forms.TabControl();
            this.PanNoClient = new System.Windows.Forms.Panel();
            this.lblNoClient = new System.Windows.Forms.Label();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanNoClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageTool
            // 
            this.imageTool.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageTool.ImageStream")));
            this.imageTool.TransparentColor = System.Drawing.Color.Transparent;
            this.imageTool.Images.SetKeyName(0, "Stop 2.ico");
            this.imageTool.Images.SetKeyName(1, "1.ico");
            this.imageTool.Images.SetKeyName(2, "Forward - Next.ico");
            this.imageTool.Images.SetKeyName(3, "Spell.ico");
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.btnClearAll);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc2);
            this.PanHeader.Controls.Add(this.lblDesc);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClearAll, "btnClearAll");
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Image = global::sydetro.Win.Properties.Resources.title6;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc2
            // 
            resources.ApplyResources(this.lblDesc2, "lblDesc2");
            this.lblDesc2.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc2.Name = "lblDesc2";
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Name = "lblDesc";
            // 
            // TabMain
            // 
            resources.ApplyResources(this.TabMain, "TabMain");
            this.TabMain.Name = "TabMain";
            this.TabMain.SelectedIndex = 0;
            this.TabMain.SelectedIndexChanged += new System.EventHandler(this.TabMain_SelectedIndexChanged);
            // 
            // PanNoClient
            // 
            this.PanNoClient.BackColor = System.Drawing.Color.Gray;
            this.PanNoClient.Controls.Add(this.lblNoClient);
            resources.ApplyResources(this.PanNoClient, "PanNoClient");
            this.PanNoClient.Name = "PanNoClient";
            // 
            // lblNoClient
            // 
            resources.ApplyResources(this.lblNoClient, "lblNoClient");
            this.lblNoClient.ForeColor = System.Drawing.Color.White;
            this.lblNoClient.Name = "lblNoClient";
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmCommHistory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.PanNoClient);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.TabMain);
            this.DoubleBuffered = true;
            this.Name = "FrmCommHistory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCommHistory_FormClosing);
            this.Load += new System.EventHandler(this.FrmCommHistory_Load);
            this.Shown += new System.EventHandler(this.FrmCommHistory_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmCommHistory_KeyUp);
            this.Resize += new System.EventHandler(this.FrmCommHistory_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanNoClient.ResumeLayout(false);
            this.PanNoClient.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageTool;
        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblDesc2;
        private System.Windows.Forms.Label lblDesc;
        public System.Windows.Forms.TabControl TabMain;
        public System.Windows.Forms.Label lblTitle;
        private sydetro.Win.Tool.UI.ButtonEx btnClearAll;
        public System.Windows.Forms.Label lblNoClient;
        public System.Windows.Forms.Panel PanNoClient;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
    }
}
