namespace sydetro.Base.Forms
{
    partial class RuleEngineEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleEngineEditor));
            this.contextMenuStrip_group = new System.Windows.Forms.ContextMenuStrip();
            this.toolGroupModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolGroupDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSubAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSubAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_item = new System.Windows.Forms.ContextMenuStrip();
            this.toolitemModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolitemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.gdiEditor1 = new sydetro.Win.Tool.UI.GDIEditor();
            this.panelEx1 = new sydetro.Win.Tool.UI.PanelEx();
            this.tableRight = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnPrintPreview = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnPrintSetup = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnSaveImage = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnGDZoomOut = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnGDZoomIn = new sydetro.Win.Tool.UI.ButtonEx();
            this.btnFullWindows = new sydetro.Win.Tool.UI.ButtonEx();
            this.txtZoomMode = new sydetro.Win.Tool.UI.TextBoxEx();
            this.chkShowKeyName = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip_group.SuspendLayout();
            this.contextMenuStrip_item.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.tableRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_group
            // 
            this.contextMenuStrip_group.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolGroupModify,
            this.toolGroupDelete,
            this.toolStripMenuItem1,
            this.toolSubAddGroup,
            this.toolSubAddItem});
            this.contextMenuStrip_group.Name = "contextMenuStrip_group";
            this.contextMenuStrip_group.Size = new System.Drawing.Size(207, 98);
            // 
            // toolGroupModify
            // 
            this.toolGroupModify.Name = "toolGroupModify";
            this.toolGroupModify.Size = new System.Drawing.Size(206, 22);
            this.toolGroupModify.Text = "연산자 변경";
            this.toolGroupModify.Click += new System.EventHandler(this.toolGroupModify_Click);
            // 
            // toolGroupDelete
            // 
            this.toolGroupDelete.Name = "toolGroupDelete";
            this.toolGroupDelete.Size = new System.Drawing.Size(206, 22);
            this.toolGroupDelete.Text = "연산자 삭제";
            this.toolGroupDelete.Click += new System.EventHandler(this.toolGroupDelete_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(203, 6);
            // 
            // toolSubAddGroup
            // 
            this.toolSubAddGroup.Name = "toolSubAddGroup";
            this.toolSubAddGroup.Size = new System.Drawing.Size(206, 22);
            this.toolSubAddGroup.Text = "하위 연산자 추가(group)";
            this.toolSubAddGroup.Click += new System.EventHandler(this.toolSubAddGroup_Click);
            // 
            // toolSubAddItem
            // 
            this.toolSubAddItem.Name = "toolSubAddItem";
            this.toolSubAddItem.Size = new System.Drawing.Size(206, 22);
            this.toolSubAddItem.Text = "하위 조건 추가(item)";
            this.toolSubAddItem.Click += new System.EventHandler(this.toolSubAddItem_Click);
            // 
            // contextMenuStrip_item
            // 
            this.contextMenuStrip_item.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolitemModify,
            this.toolitemDelete});
            this.contextMenuStrip_item.Name = "contextMenuStrip1";
            this.contextMenuStrip_item.Size = new System.Drawing.Size(127, 48);
            // 
            // toolitemModify
            // 
            this.toolitemModify.Name = "toolitemModify";
            this.toolitemModify.Size = new System.Drawing.Size(126, 22);
            this.toolitemModify.Text = "조건 수정";
            this.toolitemModify.Click += new System.EventHandler(this.toolitemModify_Click);
            // 
            // toolitemDelete
            // 
            this.toolitemDelete.Name = "toolitemDelete";
            this.toolitemDelete.Size = new System.Drawing.Size(126, 22);
            this.toolitemDelete.Text = "조건 삭제";
            this.toolitemDelete.Click += new System.EventHandler(this.toolitemDelete_Click);
            // 
            // gdiEditor1
            // 
            this.gdiEditor1.AreaPadding = new System.Windows.Forms.Padding(0);
            this.gdiEditor1.BorderColorBottom = System.Drawing.Color.Empty;
            this.gdiEditor1.BorderColorLeft = System.Drawing.Color.Empty;
            this.gdiEditor1.BorderColorRight = System.Drawing.Color.Empty;
            this.gdiEditor1.BorderColorTop = System.Drawing.Color.Empty;
            this.gdiEditor1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.gdiEditor1.BorderSize = new System.Windows.Forms.Padding(0);
            this.gdiEditor1.ColumnCount = 0;
            this.gdiEditor1.FocusAble = true;
            this.gdiEditor1.ForcedSize = ((System.Windows.Size)(resources.GetObject("gdiEditor1.ForcedSize")));
            this.gdiEditor1.GridBorderColor = System.Drawing.Color.DimGray;
            this.gdiEditor1.GridBorderSize = 2D;
            this.gdiEditor1.GridLineColor = System.Drawing.Color.Silver;
            this.gdiEditor1.GridLineDash = System.Drawing.Drawing2D.DashStyle.Custom;
            this.gdiEditor1.GridLineDashSize = 4F;
            this.gdiEditor1.GridLineSize = 1F;
            this.gdiEditor1.LineCount = 0;
            this.gdiEditor1.Location = new System.Drawing.Point(63, 154);
            this.gdiEditor1.Mode = sydetro.Type.GDIEditorMode.Manual;
            this.gdiEditor1.Name = "gdiEditor1";
            this.gdiEditor1.PreviewControl = null;
            this.gdiEditor1.PreviewDrawInside = true;
            this.gdiEditor1.PreviewShowGrid = true;
            this.gdiEditor1.ReverseX = false;
            this.gdiEditor1.ReverseY = false;
            this.gdiEditor1.RullerPer = 10F;
            this.gdiEditor1.RullerSize = 15F;
            this.gdiEditor1.SelectUtil = sydetro.Type.GDIEditorSelect.None;
            this.gdiEditor1.ShowFullBorder = true;
            this.gdiEditor1.ShowGrid = false;
            this.gdiEditor1.ShowKey = true;
            this.gdiEditor1.ShowRuller = false;
            this.gdiEditor1.Size = new System.Drawing.Size(716, 543);
            this.gdiEditor1.SnapHeight = 100D;
            this.gdiEditor1.SnapWidth = 150D;
            this.gdiEditor1.TabIndex = 11;
            this.gdiEditor1.Zoom = 1D;
            this.gdiEditor1.Zoomedalpha = 255;
            this.gdiEditor1.ZoomedColor = System.Drawing.Color.White;
            this.gdiEditor1.ZoomedPanel = null;
            this.gdiEditor1.ZoomedRulCnt = 10;
            this.gdiEditor1.ZoomedZoom = 2;
            this.gdiEditor1.ZoomMax = 100D;
            this.gdiEditor1.ZoomMin = 0.05000000074505806D;
            this.gdiEditor1.ZoomMode = sydetro.Type.GDIZoomType.FixMode;
            this.gdiEditor1.ZoomStep = 1.2000000476837158D;
            this.gdiEditor1.ItemPaint += new System.EventHandler<sydetro.Type.ItemPaintArgs>(this.gdiEditor1_ItemPaint);
            this.gdiEditor1.MouseInfoChange += new System.EventHandler<sydetro.Type.MouseInfoChangeArgs>(this.gdiEditor1_MouseInfoChange);
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColorBottom = System.Drawing.Color.Silver;
            this.panelEx1.BorderColorLeft = System.Drawing.Color.White;
            this.panelEx1.BorderColorRight = System.Drawing.Color.Silver;
            this.panelEx1.BorderColorTop = System.Drawing.Color.White;
            this.panelEx1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx1.BorderSize = new System.Windows.Forms.Padding(1);
            this.panelEx1.Controls.Add(this.tableRight);
            this.panelEx1.Controls.Add(this.chkShowKeyName);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.DoubleBuffering = true;
            this.panelEx1.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx1.FocusAble = false;
            this.panelEx1.Font = new System.Drawing.Font("나눔고딕", 10F);
            this.panelEx1.HueRotateStep = 5;
            this.panelEx1.HueRotateTimer = 100;
            this.panelEx1.IgnoreSetFocus = false;
            this.panelEx1.ImageBack = null;
            this.panelEx1.ImageBottomPixel = 1;
            this.panelEx1.ImageFore = null;
            this.panelEx1.ImageLeftMargin = 0;
            this.panelEx1.ImageRightPixel = 1;
            this.panelEx1.ImageSizeFixed = false;
            this.panelEx1.ImageTopMargin = 0;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.MouseScroll = false;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(2);
            this.panelEx1.PrintBackColor = System.Drawing.Color.White;
            this.panelEx1.PrintLike = false;
            this.panelEx1.RightUnderText = "";
            this.panelEx1.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx1.Size = new System.Drawing.Size(1304, 39);
            this.panelEx1.TabIndex = 0;
            this.panelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelEx1.UseAntialias = false;
            // 
            // tableRight
            // 
            this.tableRight.ColumnCount = 8;
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableRight.Controls.Add(this.btnPrintPreview, 0, 0);
            this.tableRight.Controls.Add(this.btnPrintSetup, 0, 0);
            this.tableRight.Controls.Add(this.btnSaveImage, 0, 0);
            this.tableRight.Controls.Add(this.btnGDZoomOut, 4, 0);
            this.tableRight.Controls.Add(this.btnGDZoomIn, 4, 0);
            this.tableRight.Controls.Add(this.btnFullWindows, 4, 0);
            this.tableRight.Controls.Add(this.txtZoomMode, 7, 0);
            this.tableRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableRight.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableRight.Location = new System.Drawing.Point(777, 2);
            this.tableRight.Name = "tableRight";
            this.tableRight.RowCount = 1;
            this.tableRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableRight.Size = new System.Drawing.Size(525, 35);
            this.tableRight.TabIndex = 2;
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.BackGroundDisableImage = null;
            this.btnPrintPreview.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnPrintPreview.BackGroundImage = null;
            this.btnPrintPreview.BackGroundOverImage = null;
            this.btnPrintPreview.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnPrintPreview.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnPrintPreview.BorderColorRight = System.Drawing.Color.Empty;
            this.btnPrintPreview.BorderColorTop = System.Drawing.Color.Empty;
            this.btnPrintPreview.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnPrintPreview.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnPrintPreview.ButtonDisableImage = null;
            this.btnPrintPreview.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPrintPreview.ButtonImage")));
            this.btnPrintPreview.ButtonOverImage = null;
            this.btnPrintPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintPreview.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintPreview.Image")));
            this.btnPrintPreview.ImgWidth = 20;
            this.btnPrintPreview.LeftSpace = 0;
            this.btnPrintPreview.Location = new System.Drawing.Point(81, 1);
            this.btnPrintPreview.Margin = new System.Windows.Forms.Padding(1);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(38, 33);
            this.btnPrintPreview.TabIndex = 152;
            this.btnPrintPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintPreview.TopSpace = 0;
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPrintSetup
            // 
            this.btnPrintSetup.BackGroundDisableImage = null;
            this.btnPrintSetup.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnPrintSetup.BackGroundImage = null;
            this.btnPrintSetup.BackGroundOverImage = null;
            this.btnPrintSetup.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnPrintSetup.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnPrintSetup.BorderColorRight = System.Drawing.Color.Empty;
            this.btnPrintSetup.BorderColorTop = System.Drawing.Color.Empty;
            this.btnPrintSetup.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnPrintSetup.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnPrintSetup.ButtonDisableImage = null;
            this.btnPrintSetup.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnPrintSetup.ButtonImage")));
            this.btnPrintSetup.ButtonOverImage = null;
            this.btnPrintSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintSetup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrintSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintSetup.Image")));
            this.btnPrintSetup.ImgWidth = 20;
            this.btnPrintSetup.LeftSpace = 0;
            this.btnPrintSetup.Location = new System.Drawing.Point(41, 1);
            this.btnPrintSetup.Margin = new System.Windows.Forms.Padding(1);
            this.btnPrintSetup.Name = "btnPrintSetup";
            this.btnPrintSetup.Size = new System.Drawing.Size(38, 33);
            this.btnPrintSetup.TabIndex = 151;
            this.btnPrintSetup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintSetup.TopSpace = 0;
            this.btnPrintSetup.UseVisualStyleBackColor = true;
            this.btnPrintSetup.Click += new System.EventHandler(this.btnPrintSetup_Click);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.BackGroundDisableImage = null;
            this.btnSaveImage.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnSaveImage.BackGroundImage = null;
            this.btnSaveImage.BackGroundOverImage = null;
            this.btnSaveImage.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnSaveImage.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnSaveImage.BorderColorRight = System.Drawing.Color.Empty;
            this.btnSaveImage.BorderColorTop = System.Drawing.Color.Empty;
            this.btnSaveImage.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnSaveImage.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnSaveImage.ButtonDisableImage = null;
            this.btnSaveImage.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnSaveImage.ButtonImage")));
            this.btnSaveImage.ButtonOverImage = null;
            this.btnSaveImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveImage.Image")));
            this.btnSaveImage.ImgWidth = 20;
            this.btnSaveImage.LeftSpace = 0;
            this.btnSaveImage.Location = new System.Drawing.Point(1, 1);
            this.btnSaveImage.Margin = new System.Windows.Forms.Padding(1);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(38, 33);
            this.btnSaveImage.TabIndex = 150;
            this.btnSaveImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveImage.TopSpace = 0;
            this.btnSaveImage.UseVisualStyleBackColor = true;
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // btnGDZoomOut
            // 
            this.btnGDZoomOut.BackGroundDisableImage = null;
            this.btnGDZoomOut.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnGDZoomOut.BackGroundImage = null;
            this.btnGDZoomOut.BackGroundOverImage = null;
            this.btnGDZoomOut.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnGDZoomOut.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnGDZoomOut.BorderColorRight = System.Drawing.Color.Empty;
            this.btnGDZoomOut.BorderColorTop = System.Drawing.Color.Empty;
            this.btnGDZoomOut.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnGDZoomOut.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnGDZoomOut.ButtonDisableImage = null;
            this.btnGDZoomOut.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnGDZoomOut.ButtonImage")));
            this.btnGDZoomOut.ButtonOverImage = null;
            this.btnGDZoomOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGDZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGDZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnGDZoomOut.Image")));
            this.btnGDZoomOut.ImgWidth = 26;
            this.btnGDZoomOut.LeftSpace = 0;
            this.btnGDZoomOut.Location = new System.Drawing.Point(261, 1);
            this.btnGDZoomOut.Margin = new System.Windows.Forms.Padding(1);
            this.btnGDZoomOut.Name = "btnGDZoomOut";
            this.btnGDZoomOut.Size = new System.Drawing.Size(38, 33);
            this.btnGDZoomOut.TabIndex = 51;
            this.btnGDZoomOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGDZoomOut.TopSpace = 0;
            this.btnGDZoomOut.UseVisualStyleBackColor = true;
            this.btnGDZoomOut.Click += new System.EventHandler(this.btnGDZoomOut_Click);
            // 
            // btnGDZoomIn
            // 
            this.btnGDZoomIn.BackGroundDisableImage = null;
            this.btnGDZoomIn.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnGDZoomIn.BackGroundImage = null;
            this.btnGDZoomIn.BackGroundOverImage = null;
            this.btnGDZoomIn.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnGDZoomIn.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnGDZoomIn.BorderColorRight = System.Drawing.Color.Empty;
            this.btnGDZoomIn.BorderColorTop = System.Drawing.Color.Empty;
            this.btnGDZoomIn.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnGDZoomIn.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnGDZoomIn.ButtonDisableImage = null;
            this.btnGDZoomIn.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnGDZoomIn.ButtonImage")));
            this.btnGDZoomIn.ButtonOverImage = null;
            this.btnGDZoomIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGDZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGDZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnGDZoomIn.Image")));
            this.btnGDZoomIn.ImgWidth = 16;
            this.btnGDZoomIn.LeftSpace = 0;
            this.btnGDZoomIn.Location = new System.Drawing.Point(221, 1);
            this.btnGDZoomIn.Margin = new System.Windows.Forms.Padding(1);
            this.btnGDZoomIn.Name = "btnGDZoomIn";
            this.btnGDZoomIn.Size = new System.Drawing.Size(38, 33);
            this.btnGDZoomIn.TabIndex = 50;
            this.btnGDZoomIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGDZoomIn.TopSpace = 0;
            this.btnGDZoomIn.UseVisualStyleBackColor = true;
            this.btnGDZoomIn.Click += new System.EventHandler(this.btnGDZoomIn_Click);
            // 
            // btnFullWindows
            // 
            this.btnFullWindows.BackGroundDisableImage = null;
            this.btnFullWindows.BackgroundImage = sydetro.Properties.Resources.btn_backlong;
            this.btnFullWindows.BackGroundImage = null;
            this.btnFullWindows.BackGroundOverImage = null;
            this.btnFullWindows.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnFullWindows.BorderColorLeft = System.Drawing.Color.Empty;
            this.btnFullWindows.BorderColorRight = System.Drawing.Color.Empty;
            this.btnFullWindows.BorderColorTop = System.Drawing.Color.Empty;
            this.btnFullWindows.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnFullWindows.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnFullWindows.ButtonDisableImage = null;
            this.btnFullWindows.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnFullWindows.ButtonImage")));
            this.btnFullWindows.ButtonOverImage = null;
            this.btnFullWindows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFullWindows.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFullWindows.Font = new System.Drawing.Font("나눔고딕", 8F);
            this.btnFullWindows.ForeColor = System.Drawing.Color.Black;
            this.btnFullWindows.Image = ((System.Drawing.Image)(resources.GetObject("btnFullWindows.Image")));
            this.btnFullWindows.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFullWindows.ImgWidth = 16;
            this.btnFullWindows.LeftSpace = 0;
            this.btnFullWindows.Location = new System.Drawing.Point(131, 1);
            this.btnFullWindows.Margin = new System.Windows.Forms.Padding(1);
            this.btnFullWindows.Name = "btnFullWindows";
            this.btnFullWindows.Size = new System.Drawing.Size(88, 33);
            this.btnFullWindows.TabIndex = 49;
            this.btnFullWindows.Text = "새창보기";
            this.btnFullWindows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFullWindows.TopSpace = 0;
            this.btnFullWindows.UseVisualStyleBackColor = true;
            this.btnFullWindows.Click += new System.EventHandler(this.btnFullWindows_Click);
            // 
            // txtZoomMode
            // 
            this.txtZoomMode.AutoFocus = false;
            this.txtZoomMode.AutoSelectAll = true;
            this.txtZoomMode.AutoTextAlign = true;
            this.txtZoomMode.BackColor = System.Drawing.SystemColors.Control;
            this.txtZoomMode.BorderColorBottom = System.Drawing.Color.Empty;
            this.txtZoomMode.BorderColorLeft = System.Drawing.Color.Empty;
            this.txtZoomMode.BorderColorRight = System.Drawing.Color.Empty;
            this.txtZoomMode.BorderColorTop = System.Drawing.Color.Empty;
            this.txtZoomMode.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtZoomMode.BorderSize = new System.Windows.Forms.Padding(0);
            this.txtZoomMode.CalendarChecked = false;
            this.txtZoomMode.CalendarShowCheck = false;
            this.txtZoomMode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtZoomMode.CheckNoData = "0";
            this.txtZoomMode.CheckNoDisplay = "아니오";
            this.txtZoomMode.CheckYesData = "1";
            this.txtZoomMode.CheckYesDisplay = "예";
            this.txtZoomMode.Colors = System.Drawing.SystemColors.Desktop;
            this.txtZoomMode.ComboBoxSelected = -1;
            this.txtZoomMode.DataBackColor = System.Drawing.Color.White;
            this.txtZoomMode.DataType = typeof(string);
            this.txtZoomMode.Default = "";
            this.txtZoomMode.DescText = "";
            this.txtZoomMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtZoomMode.DoubleBuffering = false;
            this.txtZoomMode.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.txtZoomMode.Error = true;
            this.txtZoomMode.FileFilter = "All File|*.*";
            this.txtZoomMode.FocusAble = true;
            this.txtZoomMode.FocusShowToolTip = true;
            this.txtZoomMode.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.txtZoomMode.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.txtZoomMode.FormatString = "";
            this.txtZoomMode.HeaderBack = sydetro.Properties.Resources.btn_backlong;
            this.txtZoomMode.HeaderBack_Disable = null;
            this.txtZoomMode.HeaderBack_Enter = null;
            this.txtZoomMode.HeaderBack_Error = null;
            this.txtZoomMode.HeaderBack_NotMust = null;
            this.txtZoomMode.HeaderBack_ReadOnly = null;
            this.txtZoomMode.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.txtZoomMode.HeaderColor = System.Drawing.Color.Black;
            this.txtZoomMode.HeaderColor_Disable = System.Drawing.Color.White;
            this.txtZoomMode.HeaderColor_Enter = System.Drawing.Color.White;
            this.txtZoomMode.HeaderColor_Error = System.Drawing.Color.White;
            this.txtZoomMode.HeaderColor_NotMust = System.Drawing.Color.White;
            this.txtZoomMode.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.txtZoomMode.HeaderFont = new System.Drawing.Font("나눔고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtZoomMode.HeaderSpace = 5;
            this.txtZoomMode.HeaderText = "조회모드";
            this.txtZoomMode.HeaderVisible = true;
            this.txtZoomMode.HeaderWidth = 70;
            this.txtZoomMode.isNumberKeyDownDisable = false;
            this.txtZoomMode.ListData = null;
            this.txtZoomMode.Location = new System.Drawing.Point(301, 1);
            this.txtZoomMode.Margin = new System.Windows.Forms.Padding(1);
            this.txtZoomMode.Mask = "";
            this.txtZoomMode.MaxLength = 32767;
            this.txtZoomMode.MouseScroll = false;
            this.txtZoomMode.Multiline = false;
            this.txtZoomMode.MustInput = false;
            this.txtZoomMode.Name = "txtZoomMode";
            this.txtZoomMode.NumberArea = null;
            this.txtZoomMode.NumberMask = "";
            this.txtZoomMode.PrintBackColor = System.Drawing.SystemColors.Control;
            this.txtZoomMode.PrintLike = false;
            this.txtZoomMode.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtZoomMode.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.txtZoomMode.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.txtZoomMode.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtZoomMode.SelectorFontNameShow = true;
            this.txtZoomMode.Size = new System.Drawing.Size(223, 33);
            this.txtZoomMode.TabIndex = 28;
            this.txtZoomMode.TabStop = true;
            this.txtZoomMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtZoomMode.TextBoxLeftAdj = 0;
            this.txtZoomMode.TextBoxTopAdj = 0;
            this.txtZoomMode.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.txtZoomMode.TextMargin = 5;
            this.txtZoomMode.Unit = "";
            this.txtZoomMode.UseCalendar = true;
            this.txtZoomMode.UseManualPadding = false;
            this.txtZoomMode.TextChange += new System.EventHandler(this.txtZoomMode_TextChange);
            // 
            // chkShowKeyName
            // 
            this.chkShowKeyName.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkShowKeyName.Location = new System.Drawing.Point(2, 2);
            this.chkShowKeyName.Name = "chkShowKeyName";
            this.chkShowKeyName.Padding = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.chkShowKeyName.Size = new System.Drawing.Size(136, 35);
            this.chkShowKeyName.TabIndex = 0;
            this.chkShowKeyName.Text = "키 이름 보이기";
            this.chkShowKeyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkShowKeyName.UseVisualStyleBackColor = true;
            this.chkShowKeyName.CheckedChanged += new System.EventHandler(this.chkShowKeyName_CheckedChanged);
            // 
            // RuleEngineEditor
            // 
            this.Controls.Add(this.gdiEditor1);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Name = "RuleEngineEditor";
            this.Size = new System.Drawing.Size(1304, 1003);
            this.Load += new System.EventHandler(this.RuleEngineEditor_Load);
            this.Resize += new System.EventHandler(this.RuleEngineEditor_Resize);
            this.contextMenuStrip_group.ResumeLayout(false);
            this.contextMenuStrip_item.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.tableRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
