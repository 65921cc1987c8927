using sydetro.Win.Properties;
using System.ComponentModel;
using System.Windows.Forms;

namespace sydetro.Win.Forms
{
    partial class FrmSqlHistory
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private IContainer components = null;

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

        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSqlHistory));
            this.imageTool = new System.Windows.Forms.ImageList(this.components);
            this.PanHeader = new System.Windows.Forms.Panel();
            this.btnClearAll = new sydetro.Win.Tool.UI.ButtonEx();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.PanNoClient = new System.Windows.Forms.Panel();
            this.lblNoClient = new System.Windows.Forms.Label();
            this.ListSql = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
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
            // ListSql
            // 
            this.ListSql.CheckBoxes = true;
            this.ListSql.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader1,
            this.columnHeader9,
            this.columnHeader5,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader6,
            this.columnHeader7});
            this.ListSql.FullRowSelect = true;
            this.ListSql.GridLines = true;
            resources.ApplyResources(this.ListSql, "ListSql");
            this.ListSql.Name = "ListSql";
            this.ListSql.UseCompatibleStateImageBehavior = false;
            this.ListSql.View = System.Windows.Forms.View.Details;
            this.ListSql.DoubleClick += new System.EventHandler(this.ListSql_DoubleClick);
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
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
            // FrmSqlHistory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.PanNoClient);
            this.Controls.Add(this.PanHeader);
            this.Controls.Add(this.ListSql);
            this.DoubleBuffered = true;
            this.Name = "FrmSqlHistory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSqlHistory_FormClosing);
            this.Load += new System.EventHandler(this.FrmSqlHistory_Load);
            this.Shown += new System.EventHandler(this.FrmSqlHistory_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmSqlHistory_KeyUp);
            this.Resize += new System.EventHandler(this.FrmSqlHistory_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.PanNoClient.ResumeLayout(false);
            this.PanNoClient.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ImageList imageTool;
        private Panel PanHeader;
        private PictureBox picIcon;
        private Label lblDesc2;
        private Label lblDesc;
        public Label lblTitle;
        private Tool.UI.ButtonEx btnClearAll;
        public Label lblNoClient;
        public Panel PanNoClient;
        private ListView ListSql;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Tool.UI.ButtonEx btnClose;
    }
}
