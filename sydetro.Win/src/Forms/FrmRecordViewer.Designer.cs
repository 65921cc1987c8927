namespace sydetro.Win.Forms
{
    partial class FrmRecordViewer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecordViewer));
            this.PanHeader = new System.Windows.Forms.Panel();
            this.title_Injection = new System.Windows.Forms.Label();
            this.lbltxtDescDatabase = new System.Windows.Forms.Label();
            this.lbltxtDB = new System.Windows.Forms.Label();
            this.btnInjectionCure2 = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnInjectionCure = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnInjection = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnRefreshTable = new sydetro.Win.Tool.UI.ButtonEx();
            this.txtDescDatabase = new sydetro.Win.Tool.UI.TextBoxEx();
            this.tlbltxtDescDatabase = new System.Windows.Forms.Label();
            this.txtInjection = new sydetro.Win.Tool.UI.TextBoxEx();
            this.lblToolTip = new System.Windows.Forms.Label();
            this.txtDB = new sydetro.Win.Tool.UI.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.picIcon2 = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lvTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnDelete = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.chkSiteKey = new System.Windows.Forms.CheckBox();
            this.chkDebug = new System.Windows.Forms.CheckBox();
            this.btnView = new sydetro.Win.Tool.UI.ButtonEx();
            this.lblItem1 = new sydetro.Win.Tool.UI.LabelEx();
            this.cmbProject = new System.Windows.Forms.ComboBox();
            this.btnAllSelect = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnAllDeSelect = new sydetro.Win.Tool.UI.ButtonEx();
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.PanHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // PanHeader
            // 
            this.PanHeader.BackgroundImage = global::sydetro.Win.Properties.Resources.defaultlibrary;
            this.PanHeader.Controls.Add(this.title_Injection);
            this.PanHeader.Controls.Add(this.lbltxtDescDatabase);
            this.PanHeader.Controls.Add(this.lbltxtDB);
            this.PanHeader.Controls.Add(this.btnInjectionCure2);
            this.PanHeader.Controls.Add(this.btnInjectionCure);
            this.PanHeader.Controls.Add(this.btnInjection);
            this.PanHeader.Controls.Add(this.btnRefreshTable);
            this.PanHeader.Controls.Add(this.txtDescDatabase);
            this.PanHeader.Controls.Add(this.tlbltxtDescDatabase);
            this.PanHeader.Controls.Add(this.txtInjection);
            this.PanHeader.Controls.Add(this.lblToolTip);
            this.PanHeader.Controls.Add(this.txtDB);
            this.PanHeader.Controls.Add(this.label3);
            this.PanHeader.Controls.Add(this.picIcon2);
            this.PanHeader.Controls.Add(this.picIcon);
            this.PanHeader.Controls.Add(this.lblTitle);
            resources.ApplyResources(this.PanHeader, "PanHeader");
            this.PanHeader.Name = "PanHeader";
            // 
            // title_Injection
            // 
            resources.ApplyResources(this.title_Injection, "title_Injection");
            this.title_Injection.BackColor = System.Drawing.Color.Transparent;
            this.title_Injection.ForeColor = System.Drawing.Color.White;
            this.title_Injection.Name = "title_Injection";
            // 
            // lbltxtDescDatabase
            // 
            this.lbltxtDescDatabase.BackColor = System.Drawing.Color.Transparent;
            this.lbltxtDescDatabase.ForeColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.lbltxtDescDatabase, "lbltxtDescDatabase");
            this.lbltxtDescDatabase.Name = "lbltxtDescDatabase";
            // 
            // lbltxtDB
            // 
            this.lbltxtDB.BackColor = System.Drawing.Color.Transparent;
            this.lbltxtDB.ForeColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.lbltxtDB, "lbltxtDB");
            this.lbltxtDB.Name = "lbltxtDB";
            // 
            // btnInjectionCure2
            // 
            this.btnInjectionCure2.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnInjectionCure2.ButtonImage = global::sydetro.Win.Properties.Resources.btn_title;
            resources.ApplyResources(this.btnInjectionCure2, "btnInjectionCure2");
            this.btnInjectionCure2.Image = null;
            this.btnInjectionCure2.Name = "btnInjectionCure2";
            this.btnInjectionCure2.UseVisualStyleBackColor = true;
            this.btnInjectionCure2.Click += new System.EventHandler(this.btnInjectionCure2_Click);
            // 
            // btnInjectionCure
            // 
            this.btnInjectionCure.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnInjectionCure.ButtonImage = global::sydetro.Win.Properties.Resources.btn_title;
            resources.ApplyResources(this.btnInjectionCure, "btnInjectionCure");
            this.btnInjectionCure.Image = null;
            this.btnInjectionCure.Name = "btnInjectionCure";
            this.btnInjectionCure.UseVisualStyleBackColor = true;
            this.btnInjectionCure.Click += new System.EventHandler(this.btnInjectionCure_Click);
            // 
            // btnInjection
            // 
            this.btnInjection.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnInjection.ButtonImage = global::sydetro.Win.Properties.Resources.btn_refresh;
            resources.ApplyResources(this.btnInjection, "btnInjection");
            this.btnInjection.Image = null;
            this.btnInjection.Name = "btnInjection";
            this.btnInjection.UseVisualStyleBackColor = true;
            this.btnInjection.Click += new System.EventHandler(this.btnRefreshTable_Click);
            // 
            // btnRefreshTable
            // 
            this.btnRefreshTable.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnRefreshTable.ButtonImage = global::sydetro.Win.Properties.Resources.btn_refresh;
            resources.ApplyResources(this.btnRefreshTable, "btnRefreshTable");
            this.btnRefreshTable.Image = null;
            this.btnRefreshTable.Name = "btnRefreshTable";
            this.btnRefreshTable.UseVisualStyleBackColor = true;
            this.btnRefreshTable.Click += new System.EventHandler(this.btnRefreshTable_Click);
            // 
            // txtDescDatabase
            // 
            this.txtDescDatabase.AutoFocus = false;
            this.txtDescDatabase.AutoSelectAll = true;
            this.txtDescDatabase.AutoTextAlign = true;
            this.txtDescDatabase.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDescDatabase, "txtDescDatabase");
            this.txtDescDatabase.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtDescDatabase.CalendarChecked = false;
            this.txtDescDatabase.CalendarShowCheck = false;
            this.txtDescDatabase.CheckNoData = "0";
            this.txtDescDatabase.CheckYesData = "1";
            this.txtDescDatabase.ComboBoxSelected = -1;
            this.txtDescDatabase.DataBackColor = System.Drawing.Color.White;
            this.txtDescDatabase.DataType = typeof(string);
            this.txtDescDatabase.Default = "";
            this.txtDescDatabase.DoubleBuffering = false;
            this.txtDescDatabase.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txtDescDatabase.Error = false;
            this.txtDescDatabase.FileFilter = "All File|*.*";
            this.txtDescDatabase.FocusAble = false;
            this.txtDescDatabase.FormatString = "";
            this.txtDescDatabase.HeaderBack = null;
            this.txtDescDatabase.HeaderBack_Disable = null;
            this.txtDescDatabase.HeaderBack_Enter = null;
            this.txtDescDatabase.HeaderBack_Error = null;
            this.txtDescDatabase.HeaderBack_NotMust = null;
            this.txtDescDatabase.HeaderBack_ReadOnly = null;
            this.txtDescDatabase.HeaderColor = System.Drawing.Color.White;
            this.txtDescDatabase.HeaderColor_Disable = System.Drawing.Color.White;
            this.txtDescDatabase.HeaderColor_Enter = System.Drawing.Color.White;
            this.txtDescDatabase.HeaderColor_Error = System.Drawing.Color.White;
            this.txtDescDatabase.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txtDescDatabase.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txtDescDatabase.HeaderFont = null;
            this.txtDescDatabase.HeaderSpace = 5;
            this.txtDescDatabase.HeaderVisible = true;
            this.txtDescDatabase.HeaderWidth = 80;
            this.txtDescDatabase.ListData = null;
            this.txtDescDatabase.Mask = "";
            this.txtDescDatabase.MaxLength = 32767;
            this.txtDescDatabase.MouseScroll = false;
            this.txtDescDatabase.Multiline = false;
            this.txtDescDatabase.MustInput = false;
            this.txtDescDatabase.Name = "txtDescDatabase";
            this.txtDescDatabase.NumberArea = null;
            this.txtDescDatabase.NumberMask = "";
            this.txtDescDatabase.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtDescDatabase.PrintLike = false;
            this.txtDescDatabase.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtDescDatabase.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtDescDatabase.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txtDescDatabase.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtDescDatabase.SelectorFontNameShow = true;
            this.txtDescDatabase.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDescDatabase.TextBoxLeftAdj = 0;
            this.txtDescDatabase.TextBoxTopAdj = 0;
            this.txtDescDatabase.TextInputMode = sydetro.Type.InputMode.Text;
            this.txtDescDatabase.TextMargin = 5;
            this.txtDescDatabase.UseCalendar = true;
            this.txtDescDatabase.UseManualPadding = false;
            // 
            // tlbltxtDescDatabase
            // 
            resources.ApplyResources(this.tlbltxtDescDatabase, "tlbltxtDescDatabase");
            this.tlbltxtDescDatabase.BackColor = System.Drawing.Color.Transparent;
            this.tlbltxtDescDatabase.ForeColor = System.Drawing.Color.White;
            this.tlbltxtDescDatabase.Name = "tlbltxtDescDatabase";
            // 
            // txtInjection
            // 
            this.txtInjection.AutoFocus = false;
            this.txtInjection.AutoSelectAll = true;
            this.txtInjection.AutoTextAlign = true;
            this.txtInjection.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtInjection, "txtInjection");
            this.txtInjection.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtInjection.CalendarChecked = false;
            this.txtInjection.CalendarShowCheck = false;
            this.txtInjection.CheckNoData = "0";
            this.txtInjection.CheckYesData = "1";
            this.txtInjection.ComboBoxSelected = -1;
            this.txtInjection.DataBackColor = System.Drawing.Color.White;
            this.txtInjection.DataType = typeof(string);
            this.txtInjection.Default = "";
            this.txtInjection.DoubleBuffering = false;
            this.txtInjection.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txtInjection.Error = false;
            this.txtInjection.FileFilter = "All File|*.*";
            this.txtInjection.FocusAble = false;
            this.txtInjection.FormatString = "";
            this.txtInjection.HeaderBack = null;
            this.txtInjection.HeaderBack_Disable = null;
            this.txtInjection.HeaderBack_Enter = null;
            this.txtInjection.HeaderBack_Error = null;
            this.txtInjection.HeaderBack_NotMust = null;
            this.txtInjection.HeaderBack_ReadOnly = null;
            this.txtInjection.HeaderColor = System.Drawing.Color.White;
            this.txtInjection.HeaderColor_Disable = System.Drawing.Color.White;
            this.txtInjection.HeaderColor_Enter = System.Drawing.Color.White;
            this.txtInjection.HeaderColor_Error = System.Drawing.Color.White;
            this.txtInjection.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txtInjection.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txtInjection.HeaderFont = null;
            this.txtInjection.HeaderSpace = 5;
            this.txtInjection.HeaderVisible = true;
            this.txtInjection.HeaderWidth = 80;
            this.txtInjection.ListData = null;
            this.txtInjection.Mask = "";
            this.txtInjection.MaxLength = 32767;
            this.txtInjection.MouseScroll = false;
            this.txtInjection.Multiline = false;
            this.txtInjection.MustInput = false;
            this.txtInjection.Name = "txtInjection";
            this.txtInjection.NumberArea = null;
            this.txtInjection.NumberMask = "";
            this.txtInjection.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtInjection.PrintLike = false;
            this.txtInjection.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtInjection.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtInjection.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txtInjection.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtInjection.SelectorFontNameShow = true;
            this.txtInjection.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtInjection.TextBoxLeftAdj = 0;
            this.txtInjection.TextBoxTopAdj = 0;
            this.txtInjection.TextInputMode = sydetro.Type.InputMode.Text;
            this.txtInjection.TextMargin = 5;
            this.txtInjection.UseCalendar = true;
            this.txtInjection.UseManualPadding = false;
            this.txtInjection.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtInjection_KeyUp);
            // 
            // lblToolTip
            // 
            this.lblToolTip.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblToolTip, "lblToolTip");
            this.lblToolTip.ForeColor = System.Drawing.Color.Gray;
            this.lblToolTip.Name = "lblToolTip";
            // 
            // txtDB
            // 
            this.txtDB.AutoFocus = false;
            this.txtDB.AutoSelectAll = true;
            this.txtDB.AutoTextAlign = true;
            this.txtDB.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtDB, "txtDB");
            this.txtDB.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtDB.CalendarChecked = false;
            this.txtDB.CalendarShowCheck = false;
            this.txtDB.CheckNoData = "0";
            this.txtDB.CheckYesData = "1";
            this.txtDB.ComboBoxSelected = -1;
            this.txtDB.DataBackColor = System.Drawing.Color.White;
            this.txtDB.DataType = typeof(string);
            this.txtDB.Default = "";
            this.txtDB.DoubleBuffering = false;
            this.txtDB.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.txtDB.Error = false;
            this.txtDB.FileFilter = "All File|*.*";
            this.txtDB.FocusAble = false;
            this.txtDB.FormatString = "";
            this.txtDB.HeaderBack = null;
            this.txtDB.HeaderBack_Disable = null;
            this.txtDB.HeaderBack_Enter = null;
            this.txtDB.HeaderBack_Error = null;
            this.txtDB.HeaderBack_NotMust = null;
            this.txtDB.HeaderBack_ReadOnly = null;
            this.txtDB.HeaderColor = System.Drawing.Color.White;
            this.txtDB.HeaderColor_Disable = System.Drawing.Color.White;
            this.txtDB.HeaderColor_Enter = System.Drawing.Color.White;
            this.txtDB.HeaderColor_Error = System.Drawing.Color.White;
            this.txtDB.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txtDB.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txtDB.HeaderFont = null;
            this.txtDB.HeaderSpace = 5;
            this.txtDB.HeaderVisible = true;
            this.txtDB.HeaderWidth = 80;
            this.txtDB.ListData = null;
            this.txtDB.Mask = "";
            this.txtDB.MaxLength = 32767;
            this.txtDB.MouseScroll = false;
            this.txtDB.Multiline = false;
            this.txtDB.MustInput = false;
            this.txtDB.Name = "txtDB";
            this.txtDB.NumberArea = null;
            this.txtDB.NumberMask = "";
            this.txtDB.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtDB.PrintLike = false;
            this.txtDB.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtDB.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtDB.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txtDB.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtDB.SelectorFontNameShow = true;
            this.txtDB.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDB.TextBoxLeftAdj = 0;
            this.txtDB.TextBoxTopAdj = 0;
            this.txtDB.TextInputMode = sydetro.Type.InputMode.Text;
            this.txtDB.TextMargin = 5;
            this.txtDB.UseCalendar = true;
            this.txtDB.UseManualPadding = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // picIcon2
            // 
            this.picIcon2.BackColor = System.Drawing.Color.Transparent;
            this.picIcon2.Image = global::sydetro.Win.Properties.Resources.title6;
            resources.ApplyResources(this.picIcon2, "picIcon2");
            this.picIcon2.Name = "picIcon2";
            this.picIcon2.TabStop = false;
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Image = global::sydetro.Win.Properties.Resources.title5;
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
            // lvTable
            // 
            this.lvTable.CheckBoxes = true;
            this.lvTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lvTable.FullRowSelect = true;
            this.lvTable.HideSelection = false;
            resources.ApplyResources(this.lvTable, "lvTable");
            this.lvTable.MultiSelect = false;
            this.lvTable.Name = "lvTable";
            this.lvTable.UseCompatibleStateImageBehavior = false;
            this.lvTable.View = System.Windows.Forms.View.Details;
            this.lvTable.SelectedIndexChanged += new System.EventHandler(this.lvTable_SelectedIndexChanged);
            this.lvTable.DoubleClick += new System.EventHandler(this.lvTable_DoubleClick);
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
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnDelete.ButtonImage = global::sydetro.Win.Properties.Resources.btn_delete;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Image = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnClose.ButtonImage = global::sydetro.Win.Properties.Resources.btn_closes;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Image = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // chkSiteKey
            // 
            resources.ApplyResources(this.chkSiteKey, "chkSiteKey");
            this.chkSiteKey.Name = "chkSiteKey";
            this.chkSiteKey.UseVisualStyleBackColor = true;
            // 
            // chkDebug
            // 
            resources.ApplyResources(this.chkDebug, "chkDebug");
            this.chkDebug.Name = "chkDebug";
            this.chkDebug.UseVisualStyleBackColor = true;
            // 
            // btnView
            // 
            this.btnView.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            this.btnView.ButtonImage = global::sydetro.Win.Properties.Resources.btn_view;
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Image = null;
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblItem1
            // 
            this.lblItem1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblItem1, "lblItem1");
            this.lblItem1.ForeColor = System.Drawing.Color.White;
            this.lblItem1.ImageBottomPixel = 1;
            this.lblItem1.ImageBullet = global::sydetro.Win.Properties.Resources.btn_title;
            this.lblItem1.ImageRightPixel = 1;
            this.lblItem1.Mode = sydetro.Type.LabelMode.Label;
            this.lblItem1.Name = "lblItem1";
            // 
            // cmbProject
            // 
            this.cmbProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbProject, "cmbProject");
            this.cmbProject.FormattingEnabled = true;
            this.cmbProject.Name = "cmbProject";
            this.cmbProject.SelectedIndexChanged += new System.EventHandler(this.cmbProject_SelectedIndexChanged);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnAllSelect.ButtonImage = global::sydetro.Win.Properties.Resources.btn_title;
            resources.ApplyResources(this.btnAllSelect, "btnAllSelect");
            this.btnAllSelect.Image = null;
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // btnAllDeSelect
            // 
            this.btnAllDeSelect.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_backlong;
            this.btnAllDeSelect.ButtonImage = global::sydetro.Win.Properties.Resources.btn_title;
            resources.ApplyResources(this.btnAllDeSelect, "btnAllDeSelect");
            this.btnAllDeSelect.Image = null;
            this.btnAllDeSelect.Name = "btnAllDeSelect";
            this.btnAllDeSelect.UseVisualStyleBackColor = true;
            this.btnAllDeSelect.Click += new System.EventHandler(this.btnAllDeSelect_Click);
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // FrmRecordViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnAllDeSelect);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.cmbProject);
            this.Controls.Add(this.lblItem1);
            this.Controls.Add(this.chkDebug);
            this.Controls.Add(this.chkSiteKey);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lvTable);
            this.Controls.Add(this.PanHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmRecordViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRecordViewer_FormClosing);
            this.Load += new System.EventHandler(this.FrmRecordViewer_Load);
            this.Shown += new System.EventHandler(this.FrmRecordViewer_Shown);
            this.Resize += new System.EventHandler(this.FrmRecordViewer_Resize);
            this.PanHeader.ResumeLayout(false);
            this.PanHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PanHeader;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblTitle;
        private sydetro.Win.Tool.UI.ButtonEx btnRefreshTable;
        private sydetro.Win.Tool.UI.TextBoxEx txtDB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView lvTable;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private sydetro.Win.Tool.UI.TextBoxEx txtDescDatabase;
        private System.Windows.Forms.Label tlbltxtDescDatabase;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label lbltxtDescDatabase;
        private System.Windows.Forms.Label lbltxtDB;
        private sydetro.Win.Tool.UI.ButtonEx btnDelete;
        private sydetro.Win.Tool.UI.ButtonEx btnClose;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.CheckBox chkSiteKey;
        private System.Windows.Forms.CheckBox chkDebug;
        private sydetro.Win.Tool.UI.ButtonEx btnView;
        private sydetro.Win.Tool.UI.LabelEx lblItem1;
        private System.Windows.Forms.ComboBox cmbProject;
        private sydetro.Win.Tool.UI.TextBoxEx txtInjection;
        private sydetro.Win.Tool.UI.ButtonEx btnInjection;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Label title_Injection;
        private System.Windows.Forms.Label lblToolTip;
        private sydetro.Win.Tool.UI.ButtonEx btnInjectionCure;
        private sydetro.Win.Tool.UI.ButtonEx btnInjectionCure2;
        private System.Windows.Forms.PictureBox picIcon2;
        private sydetro.Win.Tool.UI.ButtonEx btnAllSelect;
        private sydetro.Win.Tool.UI.ButtonEx btnAllDeSelect;
        private System.Windows.Forms.ColumnHeader columnHeader8;
    }
}
