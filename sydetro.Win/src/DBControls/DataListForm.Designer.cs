namespace sydetro.Win.DBControls
{
    partial class DataListForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataListForm));
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMoreTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblModeTitle = new System.Windows.Forms.Label();
            this.btnEdit = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnPrint = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnDelete = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSave = new sydetro.Win.Tool.UI.ButtonEx();
            this.imgTitleBack = new System.Windows.Forms.ImageList(this.components);
            this.PanBottom = new System.Windows.Forms.Panel();
            this.lblModeDesc = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblInputLen = new System.Windows.Forms.Label();
            this.PanPrint = new sydetro.Win.Tool.UI.PanelD();
            this.lblPrint = new System.Windows.Forms.Label();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanBottom.SuspendLayout();
            this.PanPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            resources.ApplyResources(this.grpMain, "grpMain");
            this.grpMain.Name = "grpMain";
            this.grpMain.TabStop = false;
            this.grpMain.Enter += new System.EventHandler(this.grpMain_Enter);
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblMoreTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Controls.Add(this.lblSize);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            this.PanHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.PanHeader_Paint);
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Image = global::sydetro.Win.Properties.Resources.title17;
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
            // lblMoreTitle
            // 
            resources.ApplyResources(this.lblMoreTitle, "lblMoreTitle");
            this.lblMoreTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMoreTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMoreTitle.Name = "lblMoreTitle";
            this.lblMoreTitle.TextChanged += new System.EventHandler(this.lblMoreTitle_TextChanged);
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc.Name = "lblDesc";
            // 
            // lblSize
            // 
            this.lblSize.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.ForeColor = System.Drawing.Color.White;
            this.lblSize.Name = "lblSize";
            this.lblSize.TextChanged += new System.EventHandler(this.lblInputLen_TextChanged);
            this.lblSize.VisibleChanged += new System.EventHandler(this.lblInputLen_VisibleChanged);
            this.lblSize.DoubleClick += new System.EventHandler(this.lblSize_DoubleClick);
            // 
            // lblModeTitle
            // 
            resources.ApplyResources(this.lblModeTitle, "lblModeTitle");
            this.lblModeTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblModeTitle.ForeColor = System.Drawing.Color.DarkGray;
            this.lblModeTitle.Name = "lblModeTitle";
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnEdit.ButtonImage = global::sydetro.Win.Properties.Resources.btn_modify;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.EnabledChanged += new System.EventHandler(this.btnEdit_EnabledChanged);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_close;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnPrint.ButtonImage = global::sydetro.Win.Properties.Resources.btn_printer;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnDelete.ButtonImage = global::sydetro.Win.Properties.Resources.btn_delete;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnSave.ButtonImage = global::sydetro.Win.Properties.Resources.btn_save;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // imgTitleBack
            // 
            this.imgTitleBack.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTitleBack.ImageStream")));
            this.imgTitleBack.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTitleBack.Images.SetKeyName(0, "titlebg3.png");
            this.imgTitleBack.Images.SetKeyName(1, "titlebg2.png");
            this.imgTitleBack.Images.SetKeyName(2, "titlebg1.png");
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.btnEdit);
            this.PanBottom.Controls.Add(this.btnSave);
            this.PanBottom.Controls.Add(this.btnDelete);
            this.PanBottom.Controls.Add(this.btnPrint);
            this.PanBottom.Controls.Add(this.btnClose);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.EnabledChanged += new System.EventHandler(this.PanBottom_EnabledChanged);
            // 
            // lblModeDesc
            // 
            this.lblModeDesc.BackColor = System.Drawing.Color.Ivory;
            this.lblModeDesc.ForeColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.lblModeDesc, "lblModeDesc");
            this.lblModeDesc.Name = "lblModeDesc";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 10000;
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lblInputLen
            // 
            this.lblInputLen.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblInputLen, "lblInputLen");
            this.lblInputLen.ForeColor = System.Drawing.Color.DarkGray;
            this.lblInputLen.Name = "lblInputLen";
            this.lblInputLen.TextChanged += new System.EventHandler(this.lblInputLen_TextChanged);
            this.lblInputLen.VisibleChanged += new System.EventHandler(this.lblInputLen_VisibleChanged);
            // 
            // PanPrint
            // 
            this.PanPrint.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.PanPrint, "PanPrint");
            this.PanPrint.Controls.Add(this.lblPrint);
            this.PanPrint.DoubleBuffering = true;
            this.PanPrint.FocusAble = true;
            this.PanPrint.Name = "PanPrint";
            this.PanPrint.TabStop = true;
            this.PanPrint.Resize += new System.EventHandler(this.PanPrint_Resize);
            // 
            // lblPrint
            // 
            resources.ApplyResources(this.lblPrint, "lblPrint");
            this.lblPrint.ForeColor = System.Drawing.Color.White;
            this.lblPrint.Image = global::sydetro.Win.Properties.Resources.btn_printer;
            this.lblPrint.Name = "lblPrint";
            // 
            // DataListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.PanPrint);
            this.Controls.Add(this.lblInputLen);
            this.Controls.Add(this.lblModeDesc);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.lblModeTitle);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.PanBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataListForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataListForm_FormClosing);
            this.Load += new System.EventHandler(this.DataListForm_Load);
            this.Shown += new System.EventHandler(this.DataListForm_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DataListForm_KeyUp);
            this.Resize += new System.EventHandler(this.DataListForm_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanBottom.ResumeLayout(false);
            this.PanPrint.ResumeLayout(false);
            this.PanPrint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblModeTitle;
        private sydetro.Win.Tool.UI.ButtonEx btnEdit;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private sydetro.Win.Tool.UI.ButtonEx btnDelete;
        private sydetro.Win.Tool.UI.ButtonEx btnSave;
        private sydetro.Win.Tool.UI.ButtonEx btnPrint;
        public System.Windows.Forms.ImageList imgTitleBack;
        private System.Windows.Forms.Label lblModeDesc;
        public System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblInputLen;
        public System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Panel PanBottom;
        private System.Windows.Forms.Label lblSize;
        private sydetro.Win.Tool.UI.PanelD PanPrint;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblMoreTitle;
    }
}
