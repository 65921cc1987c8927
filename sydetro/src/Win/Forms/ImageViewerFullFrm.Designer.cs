namespace sydetro.Win.Forms
{
    partial class ImageViewerFullFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewerFullFrm));
            sydetro.Type.imgContolStruct imgContolStruct1 = new sydetro.Type.imgContolStruct();
            this.PanMain = new System.Windows.Forms.Panel();
            this.imgCtl = new sydetro.Win.Tool.UI.imageViewer();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.PanNotice = new System.Windows.Forms.Panel();
            this.lblNotice = new System.Windows.Forms.Label();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.PanNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanMain
            // 
            this.PanMain.Controls.Add(this.imgCtl);
            resources.ApplyResources(this.PanMain, "PanMain");
            this.PanMain.Name = "PanMain";
            this.PanMain.Resize += new System.EventHandler(this.PanMain_Resize);
            // 
            // imgCtl
            // 
            this.imgCtl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.imgCtl.BorderColor = System.Drawing.Color.Silver;
            this.imgCtl.BorderSize = 0;
            this.imgCtl.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.imgCtl, "imgCtl");
            this.imgCtl.imageControlSource = imgContolStruct1;
            this.imgCtl.imgLoadStatus = sydetro.Type.ImageLoadStatus.UnloadImage;
            this.imgCtl.IsFitToScreenMode = false;
            this.imgCtl.isFullWindow = false;
            this.imgCtl.LoadImgThread = true;
            this.imgCtl.Name = "imgCtl";
            this.imgCtl.PreventDraw = false;
            this.imgCtl.RullerUnit = 1D;
            this.imgCtl.ShowExif = false;
            this.imgCtl.ShowRuller = false;
            this.imgCtl.SizeMode = sydetro.Type.ImageSizeMode.FitToScreen;
            this.imgCtl.ZoomFactor = 1F;
            this.imgCtl.ZoomModeChaned += new System.EventHandler(this.imgCtl_ZoomModeChaned);
            this.imgCtl.RequestNextImage += new System.EventHandler(this.imgCtl_RequestNextImage);
            this.imgCtl.RequestPrevImage += new System.EventHandler(this.imgCtl_RequestPrevImage);
            this.imgCtl.MouseWheelMove += new System.Windows.Forms.MouseEventHandler(this.imgCtl_MouseWheelMove);
            this.imgCtl.ProcessingKey += new sydetro.Events.ProcessingKeyEventHandler(this.imgCtl_ProcessingKey);
            this.imgCtl.DoubleClick += new System.EventHandler(this.imgCtl_DoubleClick);
            this.imgCtl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.imgCtl_KeyUp);
            this.imgCtl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imgCtl_MouseMove);
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.White;
            this.picClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.Name = "picClose";
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // PanNotice
            // 
            this.PanNotice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanNotice.Controls.Add(this.lblNotice);
            resources.ApplyResources(this.PanNotice, "PanNotice");
            this.PanNotice.Name = "PanNotice";
            // 
            // lblNotice
            // 
            resources.ApplyResources(this.lblNotice, "lblNotice");
            this.lblNotice.ForeColor = System.Drawing.Color.White;
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.BackColorChanged += new System.EventHandler(this.lblNotice_BackColorChanged);
            this.lblNotice.SizeChanged += new System.EventHandler(this.lblNotice_SizeChanged);
            this.lblNotice.TextChanged += new System.EventHandler(this.lblNotice_TextChanged);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = sydetro.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ImageViewerFullFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.PanNotice);
            this.Controls.Add(this.picClose);
            this.Controls.Add(this.PanMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ImageViewerFullFrm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageViewerFullFrm_FormClosing);
            this.Load += new System.EventHandler(this.FrmFullScreen_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmFullScreen_KeyUp);
            this.Resize += new System.EventHandler(this.FrmFullScreen_Resize);
            this.PanMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.PanNotice.ResumeLayout(false);
            this.PanNotice.PerformLayout();
            this.ResumeLayout(false);
        }

        public sydetro.Win.Tool.UI.imageViewer imgCtl;
        private System.Windows.Forms.Panel PanMain;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Panel PanNotice;
        public System.Windows.Forms.Label lblNotice;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
    }
}
