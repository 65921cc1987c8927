namespace sydetro.Win.DBControls
{
    partial class DataListViewer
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataListViewer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuAdmin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddNewLine = new System.Windows.Forms.ToolStripSeparator();
            this.toolView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefrsh = new System.Windows.Forms.ToolStripMenuItem();
            this.lbltoolAttach = new System.Windows.Forms.ToolStripSeparator();
            this.toolAttach = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCustom = new System.Windows.Forms.ToolStripSeparator();
            this.lblBack = new System.Windows.Forms.Label();
            this.PanBottom = new System.Windows.Forms.Panel();
            this.PanMoreButton = new System.Windows.Forms.Panel();
            this.lblCloseSpace = new System.Windows.Forms.Label();
            this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
            this.lblRecCount = new System.Windows.Forms.Label();
            this.btnSetting = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnRefresh = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnUpload = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnExport = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnDoSaveImg = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnDoPrintPreview = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanBtns = new System.Windows.Forms.Panel();
            this.btnCopy = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnmDelete = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnEdit = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnPrint = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnView = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnAdd = new sydetro.Win.Tool.UI.ButtonEx();
            this.imgBtns = new System.Windows.Forms.ImageList(this.components);
            this.PanBtnRest = new System.Windows.Forms.Panel();
            this.grpTop = new System.Windows.Forms.Panel();
            this.ToolTopRight = new sydetro.Win.Tool.UI.ToolStripEx();
            this.lblPageSize = new System.Windows.Forms.ToolStripLabel();
            this.cmbPageSize = new sydetro.ToolStripComboBoxEx();
            this.lblViewDesc = new System.Windows.Forms.ToolStripLabel();
            this.lblPageDesc = new System.Windows.Forms.ToolStripLabel();
            this.lblCurPage = new System.Windows.Forms.ToolStripLabel();
            this.lblTotalPage = new System.Windows.Forms.ToolStripLabel();
            this.tbt_cal = new System.Windows.Forms.ToolStripButton();
            this.tbt_list = new System.Windows.Forms.ToolStripButton();
            this.ToolFilter = new sydetro.Win.Tool.UI.ToolStripEx();
            this.PanBottom2 = new System.Windows.Forms.Panel();
            this.PanSearch = new sydetro.Win.Tool.UI.ToolStripEx();
            this.PanPaging = new sydetro.Win.Tool.UI.ToolStripEx();
            this.PanDataManage = new sydetro.Win.Tool.UI.ToolStripEx();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PanBottom3 = new System.Windows.Forms.Panel();
            this.PanEditBtns = new System.Windows.Forms.Panel();
            this.PanPagingCal = new System.Windows.Forms.Panel();
            this.lblError = new System.Windows.Forms.Label();
            this.PanAlpha = new System.Windows.Forms.Panel();
            this.ToolAlpha = new sydetro.Win.Tool.UI.ToolStripEx();
            this.lblToolFields = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.labelToolFields = new System.Windows.Forms.ToolStripLabel();
            this.ToolFields = new sydetro.ToolStripComboBoxEx();
            this.ToolAlphaLine = new System.Windows.Forms.ToolStripSeparator();
            this.ToolAlphaRight = new sydetro.Win.Tool.UI.ToolStripEx();
            this.btnAlphaApply = new System.Windows.Forms.ToolStripButton();
            this.btnAlphaCancel = new System.Windows.Forms.ToolStripButton();
            this.bt_list = new System.Windows.Forms.Label();
            this.bt_cal = new System.Windows.Forms.Label();
            this.bt_back_on = new System.Windows.Forms.Label();
            this.bt_back_off = new System.Windows.Forms.Label();
            this.lblBottomLine = new System.Windows.Forms.Label();
            this.GridViewDebug = new sydetro.Win.Tool.UI.DataGridViewEx();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridView = new sydetro.Win.Tool.UI.DataGridViewEx();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printDocument = new System.Drawing.Printing.PrintDocumentEx();
            this.uploader1 = new sydetro.Win.Tool.UI.Uploader();
            this.contextMenuAdmin.SuspendLayout();
            this.PanBottom.SuspendLayout();
            this.PanMoreButton.SuspendLayout();
            this.PanBtns.SuspendLayout();
            this.grpTop.SuspendLayout();
            this.ToolTopRight.SuspendLayout();
            this.PanBottom2.SuspendLayout();
            this.PanBottom3.SuspendLayout();
            this.PanAlpha.SuspendLayout();
            this.ToolAlpha.SuspendLayout();
            this.ToolAlphaRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewDebug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuAdmin
            // 
            this.contextMenuAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddNew,
            this.toolAddNewLine,
            this.toolView,
            this.toolEdit,
            this.toolMDelete,
            this.toolCopy,
            this.toolPrint,
            this.toolStripMenuItem1,
            this.toolRefrsh,
            this.lbltoolAttach,
            this.toolAttach,
            this.toolStripCustom});
            this.contextMenuAdmin.Name = "contextMenuAdmin";
            resources.ApplyResources(this.contextMenuAdmin, "contextMenuAdmin");
            this.contextMenuAdmin.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuAdmin_Opening);
            // 
            // toolAddNew
            // 
            this.toolAddNew.Name = "toolAddNew";
            resources.ApplyResources(this.toolAddNew, "toolAddNew");
            this.toolAddNew.Click += new System.EventHandler(this.toolAddNew_Click);
            // 
            // toolAddNewLine
            // 
            this.toolAddNewLine.Name = "toolAddNewLine";
            resources.ApplyResources(this.toolAddNewLine, "toolAddNewLine");
            // 
            // toolView
            // 
            this.toolView.Name = "toolView";
            resources.ApplyResources(this.toolView, "toolView");
            this.toolView.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.Name = "toolEdit";
            resources.ApplyResources(this.toolEdit, "toolEdit");
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolMDelete
            // 
            this.toolMDelete.Name = "toolMDelete";
            resources.ApplyResources(this.toolMDelete, "toolMDelete");
            this.toolMDelete.Click += new System.EventHandler(this.toolMDelete_Click);
            // 
            // toolCopy
            // 
            this.toolCopy.Name = "toolCopy";
            resources.ApplyResources(this.toolCopy, "toolCopy");
            this.toolCopy.Click += new System.EventHandler(this.toolCopy_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.Name = "toolPrint";
            resources.ApplyResources(this.toolPrint, "toolPrint");
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolRefrsh
            // 
            this.toolRefrsh.Name = "toolRefrsh";
            resources.ApplyResources(this.toolRefrsh, "toolRefrsh");
            this.toolRefrsh.Click += new System.EventHandler(this.toolRefrsh_Click);
            // 
            // lbltoolAttach
            // 
            this.lbltoolAttach.Name = "lbltoolAttach";
            resources.ApplyResources(this.lbltoolAttach, "lbltoolAttach");
            // 
            // toolAttach
            // 
            this.toolAttach.Name = "toolAttach";
            resources.ApplyResources(this.toolAttach, "toolAttach");
            this.toolAttach.Click += new System.EventHandler(this.toolAttach_Click);
            // 
            // toolStripCustom
            // 
            this.toolStripCustom.Name = "toolStripCustom";
            resources.ApplyResources(this.toolStripCustom, "toolStripCustom");
            this.toolStripCustom.Tag = "이 라인 아래부터는 Cell 버튼이 위치합니다";
            // 
            // lblBack
            // 
            this.lblBack.BackColor = System.Drawing.Color.Gainsboro;
            this.lblBack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblBack, "lblBack");
            this.lblBack.ForeColor = System.Drawing.Color.DarkGray;
            this.lblBack.Name = "lblBack";
            // 
            // PanBottom
            // 
            this.PanBottom.Controls.Add(this.PanMoreButton);
            this.PanBottom.Controls.Add(this.lblRecCount);
            this.PanBottom.Controls.Add(this.btnSetting);
            this.PanBottom.Controls.Add(this.btnRefresh);
            this.PanBottom.Controls.Add(this.btnUpload);
            this.PanBottom.Controls.Add(this.btnExport);
            this.PanBottom.Controls.Add(this.btnDoSaveImg);
            this.PanBottom.Controls.Add(this.btnDoPrintPreview);
            resources.ApplyResources(this.PanBottom, "PanBottom");
            this.PanBottom.Name = "PanBottom";
            this.PanBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.PanBottom_Paint);
            // 
            // PanMoreButton
            // 
            this.PanMoreButton.Controls.Add(this.lblCloseSpace);
            this.PanMoreButton.Controls.Add(this.btnClose);
            resources.ApplyResources(this.PanMoreButton, "PanMoreButton");
            this.PanMoreButton.Name = "PanMoreButton";
            // 
            // lblCloseSpace
            // 
            resources.ApplyResources(this.lblCloseSpace, "lblCloseSpace");
            this.lblCloseSpace.Name = "lblCloseSpace";
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblRecCount
            // 
            resources.ApplyResources(this.lblRecCount, "lblRecCount");
            this.lblRecCount.ForeColor = System.Drawing.Color.Gray;
            this.lblRecCount.Name = "lblRecCount";
            // 
            // btnSetting
            // 
            this.btnSetting.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.ForeColor = System.Drawing.Color.Black;
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnUpload, "btnUpload");
            this.btnUpload.ForeColor = System.Drawing.Color.Black;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDoSaveImg
            // 
            this.btnDoSaveImg.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnDoSaveImg, "btnDoSaveImg");
            this.btnDoSaveImg.ForeColor = System.Drawing.Color.Black;
            this.btnDoSaveImg.Name = "btnDoSaveImg";
            this.btnDoSaveImg.UseVisualStyleBackColor = true;
            this.btnDoSaveImg.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnDoSaveImg.Click += new System.EventHandler(this.btnDoSaveImg_Click);
            // 
            // btnDoPrintPreview
            // 
            this.btnDoPrintPreview.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnDoPrintPreview, "btnDoPrintPreview");
            this.btnDoPrintPreview.ForeColor = System.Drawing.Color.Black;
            this.btnDoPrintPreview.Name = "btnDoPrintPreview";
            this.btnDoPrintPreview.UseVisualStyleBackColor = true;
            this.btnDoPrintPreview.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnDoPrintPreview.Click += new System.EventHandler(this.btnDoPrintPreview_Click);
            // 
            // PanBtns
            // 
            this.PanBtns.BackColor = System.Drawing.SystemColors.Control;
            this.PanBtns.Controls.Add(this.btnCopy);
            this.PanBtns.Controls.Add(this.btnmDelete);
            this.PanBtns.Controls.Add(this.btnEdit);
            this.PanBtns.Controls.Add(this.btnPrint);
            this.PanBtns.Controls.Add(this.btnView);
            this.PanBtns.Controls.Add(this.btnAdd);
            resources.ApplyResources(this.PanBtns, "PanBtns");
            this.PanBtns.Name = "PanBtns";
            // 
            // btnCopy
            // 
            this.btnCopy.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.ForeColor = System.Drawing.Color.Black;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnmDelete
            // 
            this.btnmDelete.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnmDelete, "btnmDelete");
            this.btnmDelete.ForeColor = System.Drawing.Color.Black;
            this.btnmDelete.Name = "btnmDelete";
            this.btnmDelete.UseVisualStyleBackColor = true;
            this.btnmDelete.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnmDelete.Click += new System.EventHandler(this.btnmDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.ForeColor = System.Drawing.Color.Black;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EditorPrintBtn_MouseClick);
            // 
            // btnView
            // 
            this.btnView.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.ForeColor = System.Drawing.Color.Black;
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = global::sydetro.Win.Properties.Resources.btn_back;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.ImageList = this.imgBtns;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // imgBtns
            // 
            this.imgBtns.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBtns.ImageStream")));
            this.imgBtns.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBtns.Images.SetKeyName(0, "Printers Good.png");
            this.imgBtns.Images.SetKeyName(1, "Cinema Display1.png");
            this.imgBtns.Images.SetKeyName(2, "Floppy2.png");
            this.imgBtns.Images.SetKeyName(3, "Favourites2.png");
            this.imgBtns.Images.SetKeyName(4, "Refresh1.png");
            // 
            // PanBtnRest
            // 
            resources.ApplyResources(this.PanBtnRest, "PanBtnRest");
            this.PanBtnRest.Name = "PanBtnRest";
            this.PanBtnRest.Click += new System.EventHandler(this.PanBtnRest_Click);
            // 
            // grpTop
            // 
            this.grpTop.Controls.Add(this.ToolTopRight);
            this.grpTop.Controls.Add(this.ToolFilter);
            resources.ApplyResources(this.grpTop, "grpTop");
            this.grpTop.Name = "grpTop";
            // 
            // ToolTopRight
            // 
            resources.ApplyResources(this.ToolTopRight, "ToolTopRight");
            this.ToolTopRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPageSize,
            this.cmbPageSize,
            this.lblViewDesc,
            this.lblPageDesc,
            this.lblCurPage,
            this.lblTotalPage,
            this.tbt_cal,
            this.tbt_list});
            this.ToolTopRight.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ToolTopRight.Name = "ToolTopRight";
            this.ToolTopRight.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // lblPageSize
            // 
            this.lblPageSize.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.lblPageSize, "lblPageSize");
            this.lblPageSize.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.lblPageSize.Name = "lblPageSize";
            // 
            // cmbPageSize
            // 
            this.cmbPageSize.Margin = new System.Windows.Forms.Padding(0, 3, 2, 2);
            this.cmbPageSize.Name = "cmbPageSize";
            resources.ApplyResources(this.cmbPageSize, "cmbPageSize");
            // 
            // lblViewDesc
            // 
            this.lblViewDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblViewDesc.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.lblViewDesc.Name = "lblViewDesc";
            resources.ApplyResources(this.lblViewDesc, "lblViewDesc");
            // 
            // lblPageDesc
            // 
            this.lblPageDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPageDesc.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.lblPageDesc.Name = "lblPageDesc";
            resources.ApplyResources(this.lblPageDesc, "lblPageDesc");
            // 
            // lblCurPage
            // 
            this.lblCurPage.ForeColor = System.Drawing.Color.Gray;
            this.lblCurPage.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.lblCurPage.Name = "lblCurPage";
            resources.ApplyResources(this.lblCurPage, "lblCurPage");
            // 
            // lblTotalPage
            // 
            this.lblTotalPage.ForeColor = System.Drawing.Color.Gray;
            this.lblTotalPage.Name = "lblTotalPage";
            resources.ApplyResources(this.lblTotalPage, "lblTotalPage");
            // 
            // tbt_cal
            // 
            resources.ApplyResources(this.tbt_cal, "tbt_cal");
            this.tbt_cal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbt_cal.ForeColor = System.Drawing.Color.White;
            this.tbt_cal.Margin = new System.Windows.Forms.Padding(2, 1, 1, 2);
            this.tbt_cal.Name = "tbt_cal";
            this.tbt_cal.Click += new System.EventHandler(this.bt_cal_Click);
            // 
            // tbt_list
            // 
            resources.ApplyResources(this.tbt_list, "tbt_list");
            this.tbt_list.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbt_list.ForeColor = System.Drawing.Color.White;
            this.tbt_list.Margin = new System.Windows.Forms.Padding(2, 1, 1, 2);
            this.tbt_list.Name = "tbt_list";
            this.tbt_list.Click += new System.EventHandler(this.bt_list_Click);
            // 
            // ToolFilter
            // 
            resources.ApplyResources(this.ToolFilter, "ToolFilter");
            this.ToolFilter.Name = "ToolFilter";
            this.ToolFilter.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // PanBottom2
            // 
            this.PanBottom2.Controls.Add(this.PanSearch);
            this.PanBottom2.Controls.Add(this.PanPaging);
            this.PanBottom2.Controls.Add(this.PanDataManage);
            resources.ApplyResources(this.PanBottom2, "PanBottom2");
            this.PanBottom2.Name = "PanBottom2";
            // 
            // PanSearch
            // 
            resources.ApplyResources(this.PanSearch, "PanSearch");
            this.PanSearch.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.PanSearch.Name = "PanSearch";
            this.PanSearch.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // PanPaging
            // 
            resources.ApplyResources(this.PanPaging, "PanPaging");
            this.PanPaging.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.PanPaging.Name = "PanPaging";
            this.PanPaging.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // PanDataManage
            // 
            resources.ApplyResources(this.PanDataManage, "PanDataManage");
            this.PanDataManage.Name = "PanDataManage";
            this.PanDataManage.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // printPreviewDialog
            // 
            resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.ShowIcon = false;
            this.printPreviewDialog.UseAntiAlias = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // PanBottom3
            // 
            this.PanBottom3.Controls.Add(this.PanEditBtns);
            this.PanBottom3.Controls.Add(this.PanBtns);
            this.PanBottom3.Controls.Add(this.PanPagingCal);
            resources.ApplyResources(this.PanBottom3, "PanBottom3");
            this.PanBottom3.Name = "PanBottom3";
            this.PanBottom3.Paint += new System.Windows.Forms.PaintEventHandler(this.PanBottom3_Paint);
            // 
            // PanEditBtns
            // 
            this.PanEditBtns.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.PanEditBtns, "PanEditBtns");
            this.PanEditBtns.Name = "PanEditBtns";
            // 
            // PanPagingCal
            // 
            resources.ApplyResources(this.PanPagingCal, "PanPagingCal");
            this.PanPagingCal.Name = "PanPagingCal";
            // 
            // lblError
            // 
            this.lblError.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblError.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            // 
            // PanAlpha
            // 
            this.PanAlpha.Controls.Add(this.ToolAlpha);
            this.PanAlpha.Controls.Add(this.ToolAlphaRight);
            resources.ApplyResources(this.PanAlpha, "PanAlpha");
            this.PanAlpha.Name = "PanAlpha";
            // 
            // ToolAlpha
            // 
            resources.ApplyResources(this.ToolAlpha, "ToolAlpha");
            this.ToolAlpha.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblToolFields,
            this.toolStripSeparator2,
            this.labelToolFields,
            this.ToolFields,
            this.ToolAlphaLine});
            this.ToolAlpha.Name = "ToolAlpha";
            this.ToolAlpha.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // lblToolFields
            // 
            this.lblToolFields.ForeColor = System.Drawing.Color.CornflowerBlue;
            resources.ApplyResources(this.lblToolFields, "lblToolFields");
            this.lblToolFields.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.lblToolFields.Name = "lblToolFields";
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(2);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // labelToolFields
            // 
            this.labelToolFields.Name = "labelToolFields";
            resources.ApplyResources(this.labelToolFields, "labelToolFields");
            // 
            // ToolFields
            // 
            this.ToolFields.Margin = new System.Windows.Forms.Padding(3, 2, 2, 2);
            this.ToolFields.Name = "ToolFields";
            resources.ApplyResources(this.ToolFields, "ToolFields");
            // 
            // ToolAlphaLine
            // 
            resources.ApplyResources(this.ToolAlphaLine, "ToolAlphaLine");
            this.ToolAlphaLine.Margin = new System.Windows.Forms.Padding(2);
            this.ToolAlphaLine.Name = "ToolAlphaLine";
            // 
            // ToolAlphaRight
            // 
            this.ToolAlphaRight.CanOverflow = false;
            resources.ApplyResources(this.ToolAlphaRight, "ToolAlphaRight");
            this.ToolAlphaRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAlphaApply,
            this.btnAlphaCancel});
            this.ToolAlphaRight.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ToolAlphaRight.Name = "ToolAlphaRight";
            this.ToolAlphaRight.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // btnAlphaApply
            // 
            resources.ApplyResources(this.btnAlphaApply, "btnAlphaApply");
            this.btnAlphaApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAlphaApply.ForeColor = System.Drawing.Color.White;
            this.btnAlphaApply.Margin = new System.Windows.Forms.Padding(2, 1, 1, 2);
            this.btnAlphaApply.Name = "btnAlphaApply";
            this.btnAlphaApply.Click += new System.EventHandler(this.btnAlphaApply_Click);
            // 
            // btnAlphaCancel
            // 
            resources.ApplyResources(this.btnAlphaCancel, "btnAlphaCancel");
            this.btnAlphaCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAlphaCancel.ForeColor = System.Drawing.Color.White;
            this.btnAlphaCancel.Margin = new System.Windows.Forms.Padding(2, 1, 1, 2);
            this.btnAlphaCancel.Name = "btnAlphaCancel";
            this.btnAlphaCancel.Click += new System.EventHandler(this.btnAlphaCancel_Click);
            // 
            // bt_list
            // 
            this.bt_list.BackColor = System.Drawing.Color.MintCream;
            this.bt_list.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_list.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.bt_list, "bt_list");
            this.bt_list.Name = "bt_list";
            this.bt_list.Click += new System.EventHandler(this.bt_list_Click);
            // 
            // bt_cal
            // 
            this.bt_cal.BackColor = System.Drawing.Color.MintCream;
            this.bt_cal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_cal.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.bt_cal, "bt_cal");
            this.bt_cal.Name = "bt_cal";
            this.bt_cal.Click += new System.EventHandler(this.bt_cal_Click);
            // 
            // bt_back_on
            // 
            resources.ApplyResources(this.bt_back_on, "bt_back_on");
            this.bt_back_on.Name = "bt_back_on";
            // 
            // bt_back_off
            // 
            resources.ApplyResources(this.bt_back_off, "bt_back_off");
            this.bt_back_off.Name = "bt_back_off";
            // 
            // lblBottomLine
            // 
            this.lblBottomLine.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblBottomLine, "lblBottomLine");
            this.lblBottomLine.Name = "lblBottomLine";
            // 
            // GridViewDebug
            // 
            this.GridViewDebug.AllowUserToAddRows = false;
            this.GridViewDebug.AllowUserToDeleteRows = false;
            this.GridViewDebug.AllowUserToResizeRows = false;
            this.GridViewDebug.AutoMaxRowLine = false;
            this.GridViewDebug.AutoMergeRow = false;
            this.GridViewDebug.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.GridViewDebug, "GridViewDebug");
            this.GridViewDebug.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridViewDebug.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            this.GridViewDebug.ContextMenuStrip = this.contextMenuAdmin;
            this.GridViewDebug.EditorMode = false;
            this.GridViewDebug.EnterisTab = false;
            this.GridViewDebug.GridDoubleBuffered = true;
            this.GridViewDebug.MergeRowFields = null;
            this.GridViewDebug.Name = "GridViewDebug";
            this.GridViewDebug.OneRowHeight = 23;
            this.GridViewDebug.ReadOnly = true;
            this.GridViewDebug.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.GridViewDebug.RowTemplate.Height = 23;
            this.GridViewDebug.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridViewDebug.ShowRowNumber = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Cyan;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // GridView
            // 
            this.GridView.AllowUserToAddRows = false;
            this.GridView.AllowUserToDeleteRows = false;
            this.GridView.AllowUserToResizeRows = false;
            this.GridView.AutoMaxRowLine = false;
            this.GridView.AutoMergeRow = false;
            this.GridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.GridView, "GridView");
            this.GridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.GridView.ContextMenuStrip = this.contextMenuAdmin;
            this.GridView.EditorMode = false;
            this.GridView.EnterisTab = false;
            this.GridView.GridDoubleBuffered = true;
            this.GridView.MergeRowFields = null;
            this.GridView.Name = "GridView";
            this.GridView.OneRowHeight = 23;
            this.GridView.ReadOnly = true;
            this.GridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.GridView.RowTemplate.Height = 23;
            this.GridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridView.ShowRowNumber = false;
            this.GridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_CellContentClick);
            this.GridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_CellDoubleClick);
            this.GridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.GridView_CellFormatting);
            this.GridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridView_CellMouseClick);
            this.GridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.GridView_CellPainting);
            this.GridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.GridView_CellValueNeeded);
            this.GridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridView_ColumnHeaderMouseClick);
            this.GridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.GridView_ColumnWidthChanged);
            this.GridView.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.GridView_RowContextMenuStripNeeded);
            this.GridView.SelectionChanged += new System.EventHandler(this.GridView_SelectionChanged);
            this.GridView.Paint += new System.Windows.Forms.PaintEventHandler(this.GridView_Paint);
            this.GridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GridView_KeyUp);
            // 
            // Column1
            // 
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Cyan;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Cyan;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // printDocument
            // 
            this.printDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_EndPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // uploader1
            // 
            this.uploader1.AllowDrop = true;
            this.uploader1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.uploader1.CachePath = "";
            this.uploader1.FileUse = sydetro.Type.UploadFileUse.DataViewerView;
            resources.ApplyResources(this.uploader1, "uploader1");
            this.uploader1.Gubun = "";
            this.uploader1.Mode = sydetro.Type.DBWriteMode.View;
            this.uploader1.ModeNo = "";
            this.uploader1.Name = "uploader1";
            this.uploader1.SignMode = sydetro.Type.UseSignMode.NotUse;
            this.uploader1.SiteKey = "";
            this.uploader1.TargetRecordNo = 0;
            this.uploader1.TargetTable = "";
            // 
            // DataListViewer
            // 
            this.Controls.Add(this.uploader1);
            this.Controls.Add(this.lblBack);
            this.Controls.Add(this.GridViewDebug);
            this.Controls.Add(this.lblBottomLine);
            this.Controls.Add(this.PanBtnRest);
            this.Controls.Add(this.PanAlpha);
            this.Controls.Add(this.bt_list);
            this.Controls.Add(this.bt_cal);
            this.Controls.Add(this.bt_back_on);
            this.Controls.Add(this.bt_back_off);
            this.Controls.Add(this.GridView);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.PanBottom2);
            this.Controls.Add(this.PanBottom3);
            this.Controls.Add(this.PanBottom);
            this.Controls.Add(this.grpTop);
            resources.ApplyResources(this, "$this");
            this.Name = "DataListViewer";
            this.Load += new System.EventHandler(this.DataListViewer_Load);
            this.FontChanged += new System.EventHandler(this.DataListViewer_FontChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DataListViewer_KeyUp);
            this.Resize += new System.EventHandler(this.DataListViewer_Resize);
            this.contextMenuAdmin.ResumeLayout(false);
            this.PanBottom.ResumeLayout(false);
            this.PanMoreButton.ResumeLayout(false);
            this.PanBtns.ResumeLayout(false);
            this.grpTop.ResumeLayout(false);
            this.ToolTopRight.ResumeLayout(false);
            this.ToolTopRight.PerformLayout();
            this.PanBottom2.ResumeLayout(false);
            this.PanBottom2.PerformLayout();
            this.PanBottom3.ResumeLayout(false);
            this.PanAlpha.ResumeLayout(false);
            this.PanAlpha.PerformLayout();
            this.ToolAlpha.ResumeLayout(false);
            this.ToolAlpha.PerformLayout();
            this.ToolAlphaRight.ResumeLayout(false);
            this.ToolAlphaRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewDebug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
