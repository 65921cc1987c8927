namespace sydetro.Win.Forms
{
    partial class FrmVersionNotice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVersionNotice));
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.lblCnt = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTitleTop = new System.Windows.Forms.Label();
            this.btnNext = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnPrev = new sydetro.Win.Tool.UI.ButtonEx();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PanHeader = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.ListVersion = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lblTitleTotal = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblReleaseDate = new System.Windows.Forms.Label();
            this.lblDescText = new System.Windows.Forms.TextBox();
            this.btnRemainWork = new sydetro.Win.Tool.UI.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.PanHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDesc2
            // 
            this.lblDesc2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDesc2, "lblDesc2");
            this.lblDesc2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDesc2.Name = "lblDesc2";
            // 
            // lblCnt
            // 
            this.lblCnt.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCnt, "lblCnt");
            this.lblCnt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCnt.Name = "lblCnt";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblTitleTop
            // 
            resources.ApplyResources(this.lblTitleTop, "lblTitleTop");
            this.lblTitleTop.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleTop.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblTitleTop.Name = "lblTitleTop";
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ButtonImage = sydetro.Properties.Resources.btn_next;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.ButtonImage = sydetro.Properties.Resources.btn_prev;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ButtonImage = sydetro.Properties.Resources.btn_closes;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = sydetro.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblDesc);
            this.PanHeader.Controls.Add(this.lblTitle);
            this.PanHeader.Controls.Add(this.lblDesc2);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.ForeColor = System.Drawing.Color.LemonChiffon;
            this.lblDesc.Name = "lblDesc";
            // 
            // ListVersion
            // 
            this.ListVersion.CheckBoxes = true;
            this.ListVersion.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader6});
            resources.ApplyResources(this.ListVersion, "ListVersion");
            this.ListVersion.FullRowSelect = true;
            this.ListVersion.GridLines = true;
            this.ListVersion.HideSelection = false;
            this.ListVersion.MultiSelect = false;
            this.ListVersion.Name = "ListVersion";
            this.ListVersion.UseCompatibleStateImageBehavior = false;
            this.ListVersion.View = System.Windows.Forms.View.Details;
            this.ListVersion.SelectedIndexChanged += new System.EventHandler(this.ListVersion_SelectedIndexChanged);
            this.ListVersion.Click += new System.EventHandler(this.ListVersion_Click);
            this.ListVersion.Leave += new System.EventHandler(this.ListVersion_Leave);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // lblTitleTotal
            // 
            resources.ApplyResources(this.lblTitleTotal, "lblTitleTotal");
            this.lblTitleTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleTotal.ForeColor = System.Drawing.Color.Teal;
            this.lblTitleTotal.Name = "lblTitleTotal";
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.ForeColor = System.Drawing.Color.Teal;
            this.lblVersion.Name = "lblVersion";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblReleaseDate
            // 
            this.lblReleaseDate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblReleaseDate, "lblReleaseDate");
            this.lblReleaseDate.ForeColor = System.Drawing.Color.Silver;
            this.lblReleaseDate.Name = "lblReleaseDate";
            // 
            // lblDescText
            // 
            this.lblDescText.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblDescText, "lblDescText");
            this.lblDescText.Name = "lblDescText";
            this.lblDescText.ReadOnly = true;
            // 
            // btnRemainWork
            // 
            this.btnRemainWork.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            resources.ApplyResources(this.btnRemainWork, "btnRemainWork");
            this.btnRemainWork.ButtonImage = sydetro.Properties.Resources.btn_frmdown;
            this.btnRemainWork.Name = "btnRemainWork";
            this.btnRemainWork.UseVisualStyleBackColor = true;
            this.btnRemainWork.Click += new System.EventHandler(this.btnRemainWork_Click);
            // 
            // FrmVersionNotice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblDescText);
            this.Controls.Add(this.ListVersion);
            this.Controls.Add(this.lblTitleTotal);
            this.Controls.Add(this.lblReleaseDate);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblTitleTop);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnRemainWork);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.lblCnt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmVersionNotice";
            this.Load += new System.EventHandler(this.FrmVersionNotice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDesc2;
        private System.Windows.Forms.Label lblCnt;
        private System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblTitleTop;
        private sydetro.Win.Tool.UI.ButtonEx btnNext;
        private sydetro.Win.Tool.UI.ButtonEx btnPrev;
        private System.Windows.Forms.PictureBox picIcon;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.ListView ListVersion;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        public System.Windows.Forms.Label lblTitleTotal;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        public System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label lblReleaseDate;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.TextBox lblDescText;
        private sydetro.Win.Tool.UI.ButtonEx btnRemainWork;
        private System.Windows.Forms.Label lblDesc;
    }
}
