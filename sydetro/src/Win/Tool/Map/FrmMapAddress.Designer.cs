namespace sydetro.Win.Tool.Map {
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name="FullTrust")]
    public partial class FrmMapAddress : global::System.Windows.Forms.Form {

        private global::System.ComponentModel.IContainer components = null;

        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing) {
                        if ((disposing && (this.components != null))) {
                                this.components.Dispose();
                        }
                        base.Dispose(disposing);
        }

 

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
                        global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmMapAddress));
                        this.PanSel = new global::System.Windows.Forms.Panel();
                        this.btnSelect = new sydetro.Win.Tool.UI.ButtonEx();
                        this.SelAddr2 = new global::System.Windows.Forms.TextBox();
                        this.SelAddr1 = new global::System.Windows.Forms.Label();
                        this.LatLon = new global::System.Windows.Forms.Label();
                        this.SelPost = new global::System.Windows.Forms.Label();
                        this.lbl_SelAddr1 = new global::System.Windows.Forms.Label();
                        this.lbl_LatLon = new global::System.Windows.Forms.Label();
                        this.lbl_SelPost = new global::System.Windows.Forms.Label();
                        this.pic_SelAddr1 = new global::System.Windows.Forms.PictureBox();
                        this.pic_LatLon = new global::System.Windows.Forms.PictureBox();
                        this.pic_SelPost = new global::System.Windows.Forms.PictureBox();
                        this.grpLeft = new global::System.Windows.Forms.GroupBox();
                        this.lvSearched = new global::System.Windows.Forms.ListView();
                        this.columnHeader1 = new global::System.Windows.Forms.ColumnHeader();
                        this.columnHeader2 = new global::System.Windows.Forms.ColumnHeader();
                        this.columnHeader3 = new global::System.Windows.Forms.ColumnHeader();
                        this.columnHeader4 = new global::System.Windows.Forms.ColumnHeader();
                        this.btnSearch = new sydetro.Win.Tool.UI.ButtonEx();
                        this.label9 = new global::System.Windows.Forms.Label();
                        this.lblSearchResult = new global::System.Windows.Forms.Label();
                        this.lblSearchTitle = new global::System.Windows.Forms.Label();
                        this.txtSearch = new global::System.Windows.Forms.TextBox();
                        this.m_br = new global::System.Windows.Forms.WebBrowser();
                        this.lblOk = new global::System.Windows.Forms.Label();
                        this.lblNone = new global::System.Windows.Forms.Label();
                        this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
                        this.PanSel.SuspendLayout();
                        ((global::System.ComponentModel.ISupportInitialize)(this.pic_SelAddr1)).BeginInit();
                        ((global::System.ComponentModel.ISupportInitialize)(this.pic_LatLon)).BeginInit();
                        ((global::System.ComponentModel.ISupportInitialize)(this.pic_SelPost)).BeginInit();
                        this.grpLeft.SuspendLayout();
                        this.SuspendLayout();
                        // 
                        // PanSel
                        // 
                        this.PanSel.Controls.Add(this.btnSelect);
                        this.PanSel.Controls.Add(this.SelAddr2);
                        this.PanSel.Controls.Add(this.SelAddr1);
                        this.PanSel.Controls.Add(this.LatLon);
                        this.PanSel.Controls.Add(this.SelPost);
                        this.PanSel.Controls.Add(this.lbl_SelAddr1);
                        this.PanSel.Controls.Add(this.lbl_LatLon);
                        this.PanSel.Controls.Add(this.lbl_SelPost);
                        this.PanSel.Controls.Add(this.pic_SelAddr1);
                        this.PanSel.Controls.Add(this.pic_LatLon);
                        this.PanSel.Controls.Add(this.pic_SelPost);
                        resources.ApplyResources(this.PanSel, "PanSel");
                        this.PanSel.Name = "PanSel";
                        // 
                        // btnSelect
                        // 
                        this.btnSelect.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
                        resources.ApplyResources(this.btnSelect, "btnSelect");
                        this.btnSelect.Name = "btnSelect";
                        this.btnSelect.UseVisualStyleBackColor = true;
                        this.btnSelect.Click += new global::System.EventHandler(this.btnSelect_Click);
                        // 
                        // SelAddr2
                        // 
                        resources.ApplyResources(this.SelAddr2, "SelAddr2");
                        this.SelAddr2.Name = "SelAddr2";
                        this.SelAddr2.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.SelAddr2_KeyUp);
                        // 
                        // SelAddr1
                        // 
                        resources.ApplyResources(this.SelAddr1, "SelAddr1");
                        this.SelAddr1.ForeColor = global::System.Drawing.Color.SteelBlue;
                        this.SelAddr1.Name = "SelAddr1";
                        // 
                        // LatLon
                        // 
                        resources.ApplyResources(this.LatLon, "LatLon");
                        this.LatLon.ForeColor = global::System.Drawing.Color.SteelBlue;
                        this.LatLon.Name = "LatLon";
                        // 
                        // SelPost
                        // 
                        resources.ApplyResources(this.SelPost, "SelPost");
                        this.SelPost.ForeColor = global::System.Drawing.Color.SteelBlue;
                        this.SelPost.Name = "SelPost";
                        // 
                        // lbl_SelAddr1
                        // 
                        this.lbl_SelAddr1.ForeColor = global::System.Drawing.Color.DimGray;
                        resources.ApplyResources(this.lbl_SelAddr1, "lbl_SelAddr1");
                        this.lbl_SelAddr1.Name = "lbl_SelAddr1";
                        // 
                        // lbl_LatLon
                        // 
                        this.lbl_LatLon.ForeColor = global::System.Drawing.Color.DimGray;
                        resources.ApplyResources(this.lbl_LatLon, "lbl_LatLon");
                        this.lbl_LatLon.Name = "lbl_LatLon";
                        // 
                        // lbl_SelPost
                        // 
                        this.lbl_SelPost.ForeColor = global::System.Drawing.Color.DimGray;
                        resources.ApplyResources(this.lbl_SelPost, "lbl_SelPost");
                        this.lbl_SelPost.Name = "lbl_SelPost";
                        // 
                        // pic_SelAddr1
                        // 
                        resources.ApplyResources(this.pic_SelAddr1, "pic_SelAddr1");
                        this.pic_SelAddr1.Name = "pic_SelAddr1";
                        this.pic_SelAddr1.TabStop = false;
                        // 
                        // pic_LatLon
                        // 
                        resources.ApplyResources(this.pic_LatLon, "pic_LatLon");
                        this.pic_LatLon.Name = "pic_LatLon";
                        this.pic_LatLon.TabStop = false;
                        // 
                        // pic_SelPost
                        // 
                        resources.ApplyResources(this.pic_SelPost, "pic_SelPost");
                        this.pic_SelPost.Name = "pic_SelPost";
                        this.pic_SelPost.TabStop = false;
                        // 
                        // grpLeft
                        // 
                        this.grpLeft.Controls.Add(this.lvSearched);
                        this.grpLeft.Controls.Add(this.btnSearch);
                        this.grpLeft.Controls.Add(this.label9);
                        this.grpLeft.Controls.Add(this.lblSearchResult);
                        this.grpLeft.Controls.Add(this.lblSearchTitle);
                        this.grpLeft.Controls.Add(this.txtSearch);
                        resources.ApplyResources(this.grpLeft, "grpLeft");
                        this.grpLeft.Name = "grpLeft";
                        this.grpLeft.TabStop = false;
                        // 
                        // lvSearched
                        // 
                        this.lvSearched.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
                                        this.columnHeader1,
                                        this.columnHeader2,
                                        this.columnHeader3,
                                        this.columnHeader4});
                        this.lvSearched.FullRowSelect = true;
                        resources.ApplyResources(this.lvSearched, "lvSearched");
                        this.lvSearched.MultiSelect = false;
                        this.lvSearched.Name = "lvSearched";
                        this.lvSearched.UseCompatibleStateImageBehavior = false;
                        this.lvSearched.View = global::System.Windows.Forms.View.Details;
                        this.lvSearched.DoubleClick += new global::System.EventHandler(this.lvSearched_DoubleClick);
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
                        // columnHeader4
                        // 
                        resources.ApplyResources(this.columnHeader4, "columnHeader4");
                        // 
                        // btnSearch
                        // 
                        this.btnSearch.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
                        this.btnSearch.ButtonImage = global::sydetro.Properties.Resources.btn_search;
                        resources.ApplyResources(this.btnSearch, "btnSearch");
                        this.btnSearch.Name = "btnSearch";
                        this.btnSearch.UseVisualStyleBackColor = false;
                        this.btnSearch.Click += new global::System.EventHandler(this.btnSearch_Click);
                        // 
                        // label9
                        // 
                        resources.ApplyResources(this.label9, "label9");
                        this.label9.ForeColor = global::System.Drawing.Color.DarkSlateGray;
                        this.label9.Name = "label9";
                        // 
                        // lblSearchResult
                        // 
                        resources.ApplyResources(this.lblSearchResult, "lblSearchResult");
                        this.lblSearchResult.ForeColor = global::System.Drawing.Color.DarkGray;
                        this.lblSearchResult.Name = "lblSearchResult";
                        // 
                        // lblSearchTitle
                        // 
                        resources.ApplyResources(this.lblSearchTitle, "lblSearchTitle");
                        this.lblSearchTitle.ForeColor = global::System.Drawing.Color.DarkGray;
                        this.lblSearchTitle.Name = "lblSearchTitle";
                        // 
                        // txtSearch
                        // 
                        resources.ApplyResources(this.txtSearch, "txtSearch");
                        this.txtSearch.Name = "txtSearch";
                        this.txtSearch.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
                        // 
                        // m_br
                        // 
                        this.m_br.AllowNavigation = false;
                        this.m_br.AllowWebBrowserDrop = false;
                        this.m_br.IsWebBrowserContextMenuEnabled = false;
                        resources.ApplyResources(this.m_br, "m_br");
                        this.m_br.MinimumSize = new global::System.Drawing.Size(20, 27);
                        this.m_br.Name = "m_br";
                        this.m_br.ScriptErrorsSuppressed = true;
                        this.m_br.ScrollBarsEnabled = false;
                        this.m_br.Resize += new global::System.EventHandler(this.m_br_Resize);
                        // 
                        // lblOk
                        // 
                        resources.ApplyResources(this.lblOk, "lblOk");
                        this.lblOk.Name = "lblOk";
                        // 
                        // lblNone
                        // 
                        resources.ApplyResources(this.lblNone, "lblNone");
                        this.lblNone.Name = "lblNone";
                        // 
                        // btnClose
                        // 
                        this.btnClose.BackgroundImage = global::sydetro.Properties.Resources.btn_back;
                        resources.ApplyResources(this.btnClose, "btnClose");
                        this.btnClose.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
                        this.btnClose.Name = "btnClose";
                        this.btnClose.UseVisualStyleBackColor = true;
                        this.btnClose.Click += new global::System.EventHandler(this.btnClose_Click);
                        // 
                        // FrmMapAddress
                        // 
                        resources.ApplyResources(this, "$this");
                        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
                        this.CancelButton = this.btnClose;
                        this.Controls.Add(this.m_br);
                        this.Controls.Add(this.lblOk);
                        this.Controls.Add(this.lblNone);
                        this.Controls.Add(this.PanSel);
                        this.Controls.Add(this.grpLeft);
                        this.Controls.Add(this.btnClose);
                        this.DoubleBuffered = true;
                        this.Name = "FrmMapAddress";
                        this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.FrmMapAddress_FormClosing);
                        this.Load += new global::System.EventHandler(this.FrmMapAddress_Load);
                        this.Shown += new global::System.EventHandler(this.FrmMapAddress_Shown);
                        this.Resize += new global::System.EventHandler(this.FrmMapAddress_Resize);
                        this.PanSel.ResumeLayout(false);
                        this.PanSel.PerformLayout();
                        ((global::System.ComponentModel.ISupportInitialize)(this.pic_SelAddr1)).EndInit();
                        ((global::System.ComponentModel.ISupportInitialize)(this.pic_LatLon)).EndInit();
                        ((global::System.ComponentModel.ISupportInitialize)(this.pic_SelPost)).EndInit();
                        this.grpLeft.ResumeLayout(false);
                        this.grpLeft.PerformLayout();
                        this.ResumeLayout(false);
        }

        #region Windows Form Designer generated code
        private global::System.Windows.Forms.Panel PanSel;
        private global::sydetro.Win.Tool.UI.ButtonEx btnSelect;
        private global::System.Windows.Forms.GroupBox grpLeft;
        private global::sydetro.Win.Tool.UI.ButtonEx btnSearch;
        private global::System.Windows.Forms.Label label9;
        private global::System.Windows.Forms.Label lblSearchTitle;
        private global::System.Windows.Forms.TextBox txtSearch;
        private global::System.Windows.Forms.WebBrowser m_br;
        public global::System.Windows.Forms.ListView lvSearched;
        private global::System.Windows.Forms.ColumnHeader columnHeader1;
        private global::System.Windows.Forms.ColumnHeader columnHeader2;
        private global::System.Windows.Forms.ColumnHeader columnHeader3;
        private global::System.Windows.Forms.TextBox SelAddr2;
        private global::System.Windows.Forms.Label SelAddr1;
        private global::System.Windows.Forms.Label LatLon;
        private global::System.Windows.Forms.Label SelPost;
        private global::System.Windows.Forms.Label lbl_SelAddr1;
        private global::System.Windows.Forms.Label lbl_LatLon;
        private global::System.Windows.Forms.Label lbl_SelPost;
        private global::System.Windows.Forms.PictureBox pic_SelAddr1;
        private global::System.Windows.Forms.PictureBox pic_LatLon;
        private global::System.Windows.Forms.PictureBox pic_SelPost;
        private global::System.Windows.Forms.Label lblNone;
        private global::System.Windows.Forms.Label lblOk;
        private global::System.Windows.Forms.ColumnHeader columnHeader4;
        private global::System.Windows.Forms.Label lblSearchResult;
        private global::sydetro.Win.Tool.UI.ButtonEx btnClose;
        #endregion
    }
}
