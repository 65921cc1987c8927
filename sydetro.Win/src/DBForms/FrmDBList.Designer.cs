namespace sydetro.Win.DBForms
{
    partial class FrmDBList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDBList));
            this.grpBottom = new sydetro.Win.Tool.UI.PanelD();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnRefresh = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnModify = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnView = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnDelete = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnAdd = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanNo = new System.Windows.Forms.Panel();
            this.lblNo = new System.Windows.Forms.Label();
            this.TopHeader = new sydetro.Win.Tool.UI.PanelEx();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.lblDesc1 = new System.Windows.Forms.Label();
            this.grpBottom.SuspendLayout();
            this.PanNo.SuspendLayout();
            this.TopHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBottom
            // 
            resources.ApplyResources(this.grpBottom, "grpBottom");
            this.grpBottom.BorderSetType = default(sydetro.Type.PanelBorderSetType);
            this.grpBottom.Controls.Add(this.btnClose);
            this.grpBottom.Controls.Add(this.btnRefresh);
            this.grpBottom.Controls.Add(this.btnModify);
            this.grpBottom.Controls.Add(this.btnView);
            this.grpBottom.Controls.Add(this.btnDelete);
            this.grpBottom.Controls.Add(this.btnAdd);
            this.grpBottom.DoubleBuffering = true;
            this.grpBottom.FocusAble = false;
            this.grpBottom.Name = "grpBottom";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_closes;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.ButtonImage = global::sydetro.Win.Properties.Resources.btn_refresh;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnModify
            // 
            resources.ApplyResources(this.btnModify, "btnModify");
            this.btnModify.ButtonImage = global::sydetro.Win.Properties.Resources.btn_modify;
            this.btnModify.Name = "btnModify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.ButtonImage = global::sydetro.Win.Properties.Resources.btn_view;
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ButtonImage = global::sydetro.Win.Properties.Resources.btn_delete;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ButtonImage = global::sydetro.Win.Properties.Resources.btn_addmulti;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // PanNo
            // 
            this.PanNo.BackColor = System.Drawing.Color.Gray;
            this.PanNo.Controls.Add(this.lblNo);
            resources.ApplyResources(this.PanNo, "PanNo");
            this.PanNo.Name = "PanNo";
            // 
            // lblNo
            // 
            resources.ApplyResources(this.lblNo, "lblNo");
            this.lblNo.ForeColor = System.Drawing.Color.White;
            this.lblNo.Name = "lblNo";
            // 
            // TopHeader
            // 
            resources.ApplyResources(this.TopHeader, "TopHeader");
            this.TopHeader.BorderSetType = default(sydetro.Type.PanelBorderSetType);
            this.TopHeader.Controls.Add(this.picIcon);
            this.TopHeader.Controls.Add(this.lblTitle);
            this.TopHeader.Controls.Add(this.lblDesc2);
            this.TopHeader.Controls.Add(this.lblDesc1);
            this.TopHeader.DoubleBuffering = true;
            this.TopHeader.FocusAble = false;
            this.TopHeader.HueRotateStep = 5;
            this.TopHeader.HueRotateTimer = 100;
            this.TopHeader.IgnoreSetFocus = false;
            this.TopHeader.ImageBack = global::sydetro.Win.Properties.Resources.defaultlibrary;
            this.TopHeader.ImageBottomPixel = 1;
            this.TopHeader.ImageLeftMargin = 0;
            this.TopHeader.ImageRightPixel = 1;
            this.TopHeader.ImageSizeFixed = false;
            this.TopHeader.ImageTopMargin = 0;
            this.TopHeader.Name = "TopHeader";
            this.TopHeader.PrintBackColor = System.Drawing.Color.White;
            this.TopHeader.PrintLike = false;
            this.TopHeader.RightUnderText = "";
            this.TopHeader.ScrollPosition = new System.Drawing.Point(0, 0);
            this.TopHeader.UseAntialias = false;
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
            this.lblDesc2.ForeColor = System.Drawing.Color.White;
            this.lblDesc2.Name = "lblDesc2";
            // 
            // lblDesc1
            // 
            resources.ApplyResources(this.lblDesc1, "lblDesc1");
            this.lblDesc1.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc1.Name = "lblDesc1";
            // 
            // FrmDBList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PanNo);
            this.Controls.Add(this.TopHeader);
            this.Controls.Add(this.grpBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmDBList";
            this.Load += new System.EventHandler(this.FrmDBList_Load);
            this.Shown += new System.EventHandler(this.FrmDBList_Shown);
            this.Resize += new System.EventHandler(this.FrmDBList_Resize);
            this.grpBottom.ResumeLayout(false);
            this.PanNo.ResumeLayout(false);
            this.TopHeader.ResumeLayout(false);
            this.TopHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lblTitle;
        private sydetro.Win.Tool.UI.PanelD grpBottom;
        private sydetro.Win.Tool.UI.ButtonEx btnModify;
        private sydetro.Win.Tool.UI.ButtonEx btnDelete;
        private sydetro.Win.Tool.UI.ButtonEx btnAdd;
        private sydetro.Win.Tool.UI.ButtonEx btnView;
        private sydetro.Win.Tool.UI.ButtonEx btnRefresh;
        public System.Windows.Forms.Panel PanNo;
        public System.Windows.Forms.Label lblNo;
        public System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Label lblDesc2;
        public System.Windows.Forms.Label lblDesc1;
        public sydetro.Win.Tool.UI.PanelEx TopHeader;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
    }
}
