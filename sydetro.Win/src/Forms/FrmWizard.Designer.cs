namespace sydetro.Win.Forms
{
    partial class FrmWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            this.PanBottom = new System.Windows.Forms.Panel();
            this.grpLine1 = new System.Windows.Forms.GroupBox();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnNext = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnPrev = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picCLogo = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.Line0b = new System.Windows.Forms.GroupBox();
            this.grpStep = new System.Windows.Forms.Panel();
            this.grpLine2 = new System.Windows.Forms.GroupBox();
            this.stepControl1 = new sydetro.Win.Tool.UI.StepControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PanLeft = new System.Windows.Forms.Panel();
            this.ImgLeft = new System.Windows.Forms.PictureBox();
            this.lblLeft = new System.Windows.Forms.Label();
            this.PanBottom.SuspendLayout();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.grpStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.PanLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.grpLine1);
            this.PanBottom.Controls.Add(this.btnClose);
            this.PanBottom.Controls.Add(this.btnNext);
            this.PanBottom.Controls.Add(this.btnPrev);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            // 
            // grpLine1
            // 
            resources.ApplyResources(this.grpLine1, "grpLine1");
            this.grpLine1.Name = "grpLine1";
            this.grpLine1.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picCLogo);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc2);
            this.PanHeader.Controls.Add(this.lblDesc);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // picCLogo
            // 
            this.picCLogo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picCLogo, "picCLogo");
            this.picCLogo.Name = "picCLogo";
            this.picCLogo.TabStop = false;
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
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
            // Line0b
            // 
            this.Line0b.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Line0b, "Line0b");
            this.Line0b.Name = "Line0b";
            this.Line0b.TabStop = false;
            // 
            // grpStep
            // 
            this.grpStep.Controls.Add(this.grpLine2);
            this.grpStep.Controls.Add(this.stepControl1);
            resources.ApplyResources(this.grpStep, "grpStep");
            this.grpStep.Name = "grpStep";
            // 
            // grpLine2
            // 
            resources.ApplyResources(this.grpLine2, "grpLine2");
            this.grpLine2.Name = "grpLine2";
            this.grpLine2.TabStop = false;
            // 
            // stepControl1
            // 
            resources.ApplyResources(this.stepControl1, "stepControl1");
            this.stepControl1.BackColor = System.Drawing.Color.Transparent;
            this.stepControl1.Name = "stepControl1";
            this.stepControl1.Step = 1;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // PanLeft
            // 
            resources.ApplyResources(this.PanLeft, "PanLeft");
            this.PanLeft.Controls.Add(this.ImgLeft);
            this.PanLeft.Controls.Add(this.lblLeft);
            this.PanLeft.Name = "PanLeft";
            // 
            // ImgLeft
            // 
            this.ImgLeft.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ImgLeft, "ImgLeft");
            this.ImgLeft.Name = "ImgLeft";
            this.ImgLeft.TabStop = false;
            // 
            // lblLeft
            // 
            this.lblLeft.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLeft, "lblLeft");
            this.lblLeft.ForeColor = System.Drawing.Color.White;
            this.lblLeft.Name = "lblLeft";
            // 
            // FrmWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.PanLeft);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.grpStep);
            this.Controls.Add(this.PanBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmWizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWizard_FormClosing);
            this.Load += new System.EventHandler(this.FrmWizard_Load);
            this.Shown += new System.EventHandler(this.FrmWizard_Shown);
            this.Resize += new System.EventHandler(this.FrmWizard_Resize);
            this.PanBottom.ResumeLayout(false);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.grpStep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.PanLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImgLeft)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel PanBottom;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDesc2;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.GroupBox Line0b;
        private System.Windows.Forms.PictureBox picCLogo;
        private System.Windows.Forms.Panel grpStep;
        private sydetro.Win.Tool.UI.StepControl stepControl1;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel PanLeft;
        private System.Windows.Forms.PictureBox ImgLeft;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.GroupBox grpLine1;
        private System.Windows.Forms.GroupBox grpLine2;
        public sydetro.Win.Tool.UI.ButtonEx btnNext;
        public sydetro.Win.Tool.UI.ButtonEx btnPrev;
    }
}
