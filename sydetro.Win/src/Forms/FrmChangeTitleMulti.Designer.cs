namespace sydetro.Win.Forms {
    partial class FrmChangeTitleMulti {

        #region  Designer   

        private System.Windows.Forms.GroupBox PanMain;
        private System.Windows.Forms.Panel PanHeader;
        public System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblDesc;
        private sydetro.Win.Tool.UI.ButtonEx btnSave;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private sydetro.Win.Tool.UI.LabelEx title_RcNoCount;
        public sydetro.Win.Tool.UI.TextBoxEx RcNoCount;
        private sydetro.Win.Tool.UI.LabelEx title_McNo;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblTotalCount;
        private sydetro.Win.Tool.UI.TextBoxEx txTitle;
        #endregion

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChangeTitleMulti));
            this.PanMain = new System.Windows.Forms.GroupBox();
            this.txTitle = new sydetro.Win.Tool.UI.TextBoxEx();
            this.title_RcNoCount = new sydetro.Win.Tool.UI.LabelEx();
            this.RcNoCount = new sydetro.Win.Tool.UI.TextBoxEx();
            this.title_McNo = new sydetro.Win.Tool.UI.LabelEx();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.btnSave = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.PanMain.SuspendLayout();
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // PanMain
            // 
            this.PanMain.Controls.Add(this.txTitle);
            this.PanMain.Controls.Add(this.title_RcNoCount);
            this.PanMain.Controls.Add(this.RcNoCount);
            this.PanMain.Controls.Add(this.title_McNo);
            resources.ApplyResources(this.PanMain, "PanMain");
            this.PanMain.Name = "PanMain";
            this.PanMain.TabStop = false;
            // 
            // txTitle
            // 
            this.txTitle.AutoFocus = false;
            this.txTitle.AutoSelectAll = true;
            this.txTitle.AutoTextAlign = true;
            this.txTitle.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txTitle, "txTitle");
            this.txTitle.BorderSetType = sydetro.Type.PanelBorderSetType.Default;
            this.txTitle.CalendarChecked = false;
            this.txTitle.CalendarShowCheck = false;
            this.txTitle.CheckNoData = "0";
            this.txTitle.CheckYesData = "1";
            this.txTitle.ComboBoxSelected = -1;
            this.txTitle.DataBackColor = System.Drawing.Color.White;
            this.txTitle.DataType = typeof(string);
            this.txTitle.Default = "";
            this.txTitle.DoubleBuffering = false;
            this.txTitle.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txTitle.Error = false;
            this.txTitle.FocusAble = false;
            this.txTitle.HeaderBack = null;
            this.txTitle.HeaderBack_Disable = null;
            this.txTitle.HeaderBack_Enter = null;
            this.txTitle.HeaderBack_Error = null;
            this.txTitle.HeaderBack_NotMust = null;
            this.txTitle.HeaderBack_ReadOnly = null;
            this.txTitle.HeaderColor = System.Drawing.Color.White;
            this.txTitle.HeaderColor_Disable = System.Drawing.Color.White;
            this.txTitle.HeaderColor_Enter = System.Drawing.Color.White;
            this.txTitle.HeaderColor_Error = System.Drawing.Color.White;
            this.txTitle.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txTitle.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txTitle.HeaderFont = null;
            this.txTitle.HeaderSpace = 5;
            this.txTitle.HeaderVisible = true;
            this.txTitle.HeaderWidth = 80;
            this.txTitle.ListData = null;
            this.txTitle.Mask = "";
            this.txTitle.MaxLength = 32767;
            this.txTitle.Multiline = false;
            this.txTitle.MustInput = false;
            this.txTitle.Name = "txTitle";
            this.txTitle.NumberMask = "";
            this.txTitle.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txTitle.PrintLike = false;
            this.txTitle.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txTitle.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txTitle.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txTitle.TextBoxLeftAdj = 0;
            this.txTitle.TextBoxTopAdj = 0;
            this.txTitle.TextInputMode = sydetro.Type.InputMode.UpperCase;
            this.txTitle.TextMargin = 5;
            this.txTitle.UseCalendar = true;
            // 
            // title_RcNoCount
            // 
            this.title_RcNoCount.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.title_RcNoCount, "title_RcNoCount");
            this.title_RcNoCount.ForeColor = System.Drawing.Color.White;
            this.title_RcNoCount.ImageBack = global::sydetro.Win.Properties.Resources.itembg;
            this.title_RcNoCount.ImageBottomPixel = 1;
            this.title_RcNoCount.ImageBullet = global::sydetro.Win.Properties.Resources.btn_no2;
            this.title_RcNoCount.ImageRightPixel = 1;
            this.title_RcNoCount.Mode = sydetro.Type.LabelMode.Title;
            this.title_RcNoCount.Name = "title_RcNoCount";
            // 
            // RcNoCount
            // 
            this.RcNoCount.AutoFocus = false;
            this.RcNoCount.AutoSelectAll = true;
            this.RcNoCount.AutoTextAlign = true;
            this.RcNoCount.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.RcNoCount, "RcNoCount");
            this.RcNoCount.BorderSetType = sydetro.Type.PanelBorderSetType.Default;
            this.RcNoCount.CalendarChecked = false;
            this.RcNoCount.CalendarShowCheck = false;
            this.RcNoCount.CheckNoData = "0";
            this.RcNoCount.CheckYesData = "1";
            this.RcNoCount.ComboBoxSelected = -1;
            this.RcNoCount.DataBackColor = System.Drawing.Color.White;
            this.RcNoCount.DataType = typeof(string);
            this.RcNoCount.Default = "";
            this.RcNoCount.DoubleBuffering = false;
            this.RcNoCount.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.RcNoCount.Error = false;
            this.RcNoCount.FocusAble = false;
            this.RcNoCount.HeaderBack = null;
            this.RcNoCount.HeaderBack_Disable = null;
            this.RcNoCount.HeaderBack_Enter = null;
            this.RcNoCount.HeaderBack_Error = null;
            this.RcNoCount.HeaderBack_NotMust = null;
            this.RcNoCount.HeaderBack_ReadOnly = null;
            this.RcNoCount.HeaderColor = System.Drawing.Color.White;
            this.RcNoCount.HeaderColor_Disable = System.Drawing.Color.White;
            this.RcNoCount.HeaderColor_Enter = System.Drawing.Color.White;
            this.RcNoCount.HeaderColor_Error = System.Drawing.Color.White;
            this.RcNoCount.HeaderColor_NotMust = System.Drawing.Color.White;
            this.RcNoCount.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.RcNoCount.HeaderFont = null;
            this.RcNoCount.HeaderSpace = 5;
            this.RcNoCount.HeaderVisible = true;
            this.RcNoCount.HeaderWidth = 80;
            this.RcNoCount.ListData = null;
            this.RcNoCount.Mask = "";
            this.RcNoCount.MaxLength = 32767;
            this.RcNoCount.Multiline = false;
            this.RcNoCount.MustInput = false;
            this.RcNoCount.Name = "RcNoCount";
            this.RcNoCount.NumberMask = "";
            this.RcNoCount.PrintBackColor = System.Drawing.SystemColors.Control;
            this.RcNoCount.PrintLike = false;
            this.RcNoCount.ReadOnly = sydetro.Type.ReadOnlyMode.ReadOnly;
            this.RcNoCount.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.RcNoCount.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.RcNoCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RcNoCount.TextBoxLeftAdj = 0;
            this.RcNoCount.TextBoxTopAdj = 0;
            this.RcNoCount.TextInputMode = sydetro.Type.InputMode.Currency;
            this.RcNoCount.TextMargin = 5;
            this.RcNoCount.UseCalendar = true;
            // 
            // title_McNo
            // 
            this.title_McNo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.title_McNo, "title_McNo");
            this.title_McNo.ForeColor = System.Drawing.Color.White;
            this.title_McNo.ImageBack = global::sydetro.Win.Properties.Resources.itembg;
            this.title_McNo.ImageBottomPixel = 1;
            this.title_McNo.ImageBullet = global::sydetro.Win.Properties.Resources.btn_no1;
            this.title_McNo.ImageRightPixel = 1;
            this.title_McNo.Mode = sydetro.Type.LabelMode.Title;
            this.title_McNo.Name = "title_McNo";
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Image = global::sydetro.Win.Properties.Resources.btn_world;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.Yellow;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.ForeColor = System.Drawing.Color.White;
            this.lblDesc.Name = "lblDesc";
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnSave.ButtonImage = global::sydetro.Win.Properties.Resources.btn_ok;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_close;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Name = "label1";
            // 
            // lblTotalCount
            // 
            resources.ApplyResources(this.lblTotalCount, "lblTotalCount");
            this.lblTotalCount.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalCount.ForeColor = System.Drawing.Color.Gray;
            this.lblTotalCount.Name = "lblTotalCount";
            // 
            // FrmChangeTitleMulti
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.lblTotalCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.PanMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmChangeTitleMulti";
            this.Load += new System.EventHandler(this.FrmChangeTitleMulti_Load);
            this.Resize += new System.EventHandler(this.FrmChangeTitleMulti_Resize);
            this.PanMain.ResumeLayout(false);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
