using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI
{
    partial class SimpleGDIEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleGDIEditor));
            this.StatusBar = new StatusStrip();
            this.StatusMessage = new ToolStripStatusLabel();
            this.ts_ZoomXY = new ToolStripStatusLabel();
            this.ts_ScrollPostion = new ToolStripStatusLabel();
            this.label1 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.btnPrintPreview = new ButtonEx();
            this.btnPrintSetup = new ButtonEx();
            this.btnSaveImage = new ButtonEx();
            this.btnZoomMove = new ButtonEx();
            this.btnAreaZoom = new ButtonEx();
            this.btnMeas_Line = new ButtonEx();
            this.btnMeas_Area = new ButtonEx();
            this.btnOptionView = new ButtonEx();
            this.gdiEditor1 = new GDIEditor();
            this.PanRight = new PanelEx();
            this.PanZoomOption = new Panel();
            this.tableLayoutPanelEx6 = new TableLayoutPanelEx();
            this.labelEx13 = new LabelEx();
            this.labelEx14 = new LabelEx();
            this.ZoomedRulCnt = new TrackBar();
            this.ZoomedZoom = new TrackBar();
            this.GDIMag = new PanelD();
            this.TitleGDIMag = new PanelEx();
            this.panel1 = new Panel();
            this.ZoomedColor = new TextBoxEx();
            this.Zoomedalpha = new CheckBox();
            this.GDIPreview = new PanelD();
            this.TitleGDIPreview = new PanelEx();
            this.PreviewDrawOutSide = new CheckBox();
            this.PanMoreOption = new PanelEx();
            this.tableLayoutPanelEx2 = new TableLayoutPanelEx();
            this.panel8 = new Panel();
            this.panel2 = new Panel();
            this.btnApplySnap = new ButtonEx();
            this.label3 = new Label();
            this.txtSnapHeight = new TextBoxEx();
            this.label2 = new Label();
            this.txtSnapWidth = new TextBoxEx();
            this.label8 = new Label();
            this.panel9 = new Panel();
            this.GridShowColor = new TextBoxEx();
            this.label4 = new Label();
            this.chkGridShow = new CheckBox();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.btnApplyRuller = new ButtonEx();
            this.label5 = new Label();
            this.txtRullerPer = new TextBoxEx();
            this.chkShowRuller = new CheckBox();
            this.TitleTableItemOptions = new PanelEx();
            this.PanTopOption = new PanelEx();
            this.tableLayoutPanelEx1 = new TableLayoutPanelEx();
            this.panelEx3 = new PanelEx();
            this.panelEx1 = new PanelEx();
            this.btnFixMode = new ButtonEx();
            this.btnHeightMatch = new ButtonEx();
            this.btnStretch = new ButtonEx();
            this.btnWidthMatch = new ButtonEx();
            this.btnFullWindows = new ButtonEx();
            this.panelEx2 = new PanelEx();
            this.btnZoom11 = new ButtonEx();
            this.cmbZoomPer = new ComboBox();
            this.btnGDZoomIn = new ButtonEx();
            this.btnGDZoomOut = new ButtonEx();
            this.StatusBar.SuspendLayout();
            this.PanRight.SuspendLayout();
            this.PanZoomOption.SuspendLayout();
            this.tableLayoutPanelEx6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomedRulCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomedZoom)).BeginInit();
            this.TitleGDIMag.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TitleGDIPreview.SuspendLayout();
            this.tableLayoutPanelEx2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.PanTopOption.SuspendLayout();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            this.StatusBar.AutoSize = false;
            this.StatusBar.Font = new Font("Microsoft Sans Serif", 9F);
            this.StatusBar.Items.AddRange(new ToolStripItem[] {
            this.StatusMessage,
            this.ts_ZoomXY,
            this.ts_ScrollPostion});
            this.StatusBar.Location = new Point(0, 667);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Padding = new Padding(1, 0, 12, 0);
            this.StatusBar.Size = new Size(1054, 27);
            this.StatusBar.TabIndex = 140;
            // 
            // StatusMessage
            // 
            this.StatusMessage.AutoSize = false;
            this.StatusMessage.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.StatusMessage.BorderStyle = Border3DStyle.SunkenOuter;
            this.StatusMessage.Margin = new Padding(1, 3, 2, 0);
            this.StatusMessage.Name = "StatusMessage";
            this.StatusMessage.Size = new Size(704, 24);
            this.StatusMessage.Spring = true;
            this.StatusMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ts_ZoomXY
            // 
            this.ts_ZoomXY.AutoSize = false;
            this.ts_ZoomXY.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.ts_ZoomXY.BorderStyle = Border3DStyle.SunkenOuter;
            this.ts_ZoomXY.Margin = new Padding(0, 3, 2, 0);
            this.ts_ZoomXY.Name = "ts_ZoomXY";
            this.ts_ZoomXY.Size = new Size(160, 24);
            // 
            // ts_ScrollPostion
            // 
            this.ts_ScrollPostion.AutoSize = false;
            this.ts_ScrollPostion.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.ts_ScrollPostion.BorderStyle = Border3DStyle.SunkenOuter;
            this.ts_ScrollPostion.Margin = new Padding(0, 3, 2, 0);
            this.ts_ScrollPostion.Name = "ts_ScrollPostion";
            this.ts_ScrollPostion.Size = new Size(170, 24);
            // 
            // label1
            // 
            this.label1.BackColor = Color.Gainsboro;
            this.label1.Dock = DockStyle.Right;
            this.label1.Location = new Point(858, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(1, 639);
            this.label1.TabIndex = 141;
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.BackGroundDisableImage = null;
            this.btnPrintPreview.BackgroundImage = ((Image)(resources.GetObject("btnPrintPreview.BackgroundImage")));
            this.btnPrintPreview.BackGroundImage = null;
            this.btnPrintPreview.BackGroundOverImage = null;
            this.btnPrintPreview.BorderColorBottom = Color.Empty;
            this.btnPrintPreview.BorderColorLeft = Color.Empty;
            this.btnPrintPreview.BorderColorRight = Color.Empty;
            this.btnPrintPreview.BorderColorTop = Color.Empty;
            this.btnPrintPreview.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnPrintPreview.BorderSize = new Padding(0);
            this.btnPrintPreview.ButtonDisableImage = null;
            this.btnPrintPreview.ButtonImage = ((Image)(resources.GetObject("btnPrintPreview.ButtonImage")));
            this.btnPrintPreview.ButtonOverImage = null;
            this.btnPrintPreview.Dock = DockStyle.Fill;
            this.btnPrintPreview.FlatStyle = FlatStyle.Popup;
            this.btnPrintPreview.Image = ((Image)(resources.GetObject("btnPrintPreview.Image")));
            this.btnPrintPreview.ImgWidth = 20;
            this.btnPrintPreview.LeftSpace = 0;
            this.btnPrintPreview.Location = new Point(970, 1);
            this.btnPrintPreview.Margin = new Padding(1);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new Size(25, 26);
            this.btnPrintPreview.TabIndex = 150;
            this.btnPrintPreview.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnPrintPreview, "인쇄 미리보기");
            this.btnPrintPreview.TopSpace = 0;
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPrintSetup
            // 
            this.btnPrintSetup.BackGroundDisableImage = null;
            this.btnPrintSetup.BackgroundImage = ((Image)(resources.GetObject("btnPrintSetup.BackgroundImage")));
            this.btnPrintSetup.BackGroundImage = null;
            this.btnPrintSetup.BackGroundOverImage = null;
            this.btnPrintSetup.BorderColorBottom = Color.Empty;
            this.btnPrintSetup.BorderColorLeft = Color.Empty;
            this.btnPrintSetup.BorderColorRight = Color.Empty;
            this.btnPrintSetup.BorderColorTop = Color.Empty;
            this.btnPrintSetup.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnPrintSetup.BorderSize = new Padding(0);
            this.btnPrintSetup.ButtonDisableImage = null;
            this.btnPrintSetup.ButtonImage = ((Image)(resources.GetObject("btnPrintSetup.ButtonImage")));
            this.btnPrintSetup.ButtonOverImage = null;
            this.btnPrintSetup.Dock = DockStyle.Fill;
            this.btnPrintSetup.FlatStyle = FlatStyle.Popup;
            this.btnPrintSetup.Image = ((Image)(resources.GetObject("btnPrintSetup.Image")));
            this.btnPrintSetup.ImgWidth = 20;
            this.btnPrintSetup.LeftSpace = 0;
            this.btnPrintSetup.Location = new Point(943, 1);
            this.btnPrintSetup.Margin = new Padding(1);
            this.btnPrintSetup.Name = "btnPrintSetup";
            this.btnPrintSetup.Size = new Size(25, 26);
            this.btnPrintSetup.TabIndex = 150;
            this.btnPrintSetup.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnPrintSetup, "인쇄 페이지 설정");
            this.btnPrintSetup.TopSpace = 0;
            this.btnPrintSetup.UseVisualStyleBackColor = true;
            this.btnPrintSetup.Click += new System.EventHandler(this.btnPrintSetup_Click);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.BackGroundDisableImage = null;
            this.btnSaveImage.BackgroundImage = ((Image)(resources.GetObject("btnSaveImage.BackgroundImage")));
            this.btnSaveImage.BackGroundImage = null;
            this.btnSaveImage.BackGroundOverImage = null;
            this.btnSaveImage.BorderColorBottom = Color.Empty;
            this.btnSaveImage.BorderColorLeft = Color.Empty;
            this.btnSaveImage.BorderColorRight = Color.Empty;
            this.btnSaveImage.BorderColorTop = Color.Empty;
            this.btnSaveImage.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnSaveImage.BorderSize = new Padding(0);
            this.btnSaveImage.ButtonDisableImage = null;
            this.btnSaveImage.ButtonImage = ((Image)(resources.GetObject("btnSaveImage.ButtonImage")));
            this.btnSaveImage.ButtonOverImage = null;
            this.btnSaveImage.Dock = DockStyle.Fill;
            this.btnSaveImage.FlatStyle = FlatStyle.Popup;
            this.btnSaveImage.Image = ((Image)(resources.GetObject("btnSaveImage.Image")));
            this.btnSaveImage.ImgWidth = 20;
            this.btnSaveImage.LeftSpace = 0;
            this.btnSaveImage.Location = new Point(916, 1);
            this.btnSaveImage.Margin = new Padding(1);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new Size(25, 26);
            this.btnSaveImage.TabIndex = 149;
            this.btnSaveImage.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnSaveImage, "이미지 저장");
            this.btnSaveImage.TopSpace = 0;
            this.btnSaveImage.UseVisualStyleBackColor = true;
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // btnZoomMove
            // 
            this.btnZoomMove.BackGroundDisableImage = null;
            this.btnZoomMove.BackgroundImage = ((Image)(resources.GetObject("btnZoomMove.BackgroundImage")));
            this.btnZoomMove.BackGroundImage = null;
            this.btnZoomMove.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnZoomMove.BackGroundOverImage = null;
            this.btnZoomMove.BorderColorBottom = Color.Empty;
            this.btnZoomMove.BorderColorLeft = Color.Empty;
            this.btnZoomMove.BorderColorRight = Color.Empty;
            this.btnZoomMove.BorderColorTop = Color.Empty;
            this.btnZoomMove.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnZoomMove.BorderSize = new Padding(0);
            this.btnZoomMove.ButtonDisableImage = null;
            this.btnZoomMove.ButtonImage = null;
            this.btnZoomMove.ButtonOverImage = null;
            this.btnZoomMove.Dock = DockStyle.Fill;
            this.btnZoomMove.FlatStyle = FlatStyle.Popup;
            this.btnZoomMove.ImgWidth = 16;
            this.btnZoomMove.LeftSpace = 0;
            this.btnZoomMove.Location = new Point(722, 1);
            this.btnZoomMove.Margin = new Padding(1);
            this.btnZoomMove.Name = "btnZoomMove";
            this.btnZoomMove.Size = new Size(25, 26);
            this.btnZoomMove.TabIndex = 143;
            this.btnZoomMove.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnZoomMove, "기본 포인터");
            this.btnZoomMove.TopSpace = 0;
            this.btnZoomMove.UseVisualStyleBackColor = true;
            this.btnZoomMove.Click += new System.EventHandler(this.btnZoomMove_Click);
            // 
            // btnAreaZoom
            // 
            this.btnAreaZoom.BackGroundDisableImage = null;
            this.btnAreaZoom.BackgroundImage = ((Image)(resources.GetObject("btnAreaZoom.BackgroundImage")));
            this.btnAreaZoom.BackGroundImage = null;
            this.btnAreaZoom.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAreaZoom.BackGroundOverImage = null;
            this.btnAreaZoom.BorderColorBottom = Color.Empty;
            this.btnAreaZoom.BorderColorLeft = Color.Empty;
            this.btnAreaZoom.BorderColorRight = Color.Empty;
            this.btnAreaZoom.BorderColorTop = Color.Empty;
            this.btnAreaZoom.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnAreaZoom.BorderSize = new Padding(0);
            this.btnAreaZoom.ButtonDisableImage = null;
            this.btnAreaZoom.ButtonImage = null;
            this.btnAreaZoom.ButtonOverImage = null;
            this.btnAreaZoom.Dock = DockStyle.Fill;
            this.btnAreaZoom.FlatStyle = FlatStyle.Popup;
            this.btnAreaZoom.ImgWidth = 16;
            this.btnAreaZoom.LeftSpace = 0;
            this.btnAreaZoom.Location = new Point(749, 1);
            this.btnAreaZoom.Margin = new Padding(1);
            this.btnAreaZoom.Name = "btnAreaZoom";
            this.btnAreaZoom.Size = new Size(25, 26);
            this.btnAreaZoom.TabIndex = 142;
            this.btnAreaZoom.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAreaZoom, "영역 확대");
            this.btnAreaZoom.TopSpace = 0;
            this.btnAreaZoom.UseVisualStyleBackColor = true;
            this.btnAreaZoom.Click += new System.EventHandler(this.btnAreaZoom_Click);
            // 
            // btnMeas_Line
            // 
            this.btnMeas_Line.BackGroundDisableImage = null;
            this.btnMeas_Line.BackgroundImage = ((Image)(resources.GetObject("btnMeas_Line.BackgroundImage")));
            this.btnMeas_Line.BackGroundImage = null;
            this.btnMeas_Line.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnMeas_Line.BackGroundOverImage = null;
            this.btnMeas_Line.BorderColorBottom = Color.Empty;
            this.btnMeas_Line.BorderColorLeft = Color.Empty;
            this.btnMeas_Line.BorderColorRight = Color.Empty;
            this.btnMeas_Line.BorderColorTop = Color.Empty;
            this.btnMeas_Line.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnMeas_Line.BorderSize = new Padding(0);
            this.btnMeas_Line.ButtonDisableImage = null;
            this.btnMeas_Line.ButtonImage = null;
            this.btnMeas_Line.ButtonOverImage = null;
            this.btnMeas_Line.Dock = DockStyle.Fill;
            this.btnMeas_Line.FlatStyle = FlatStyle.Popup;
            this.btnMeas_Line.ImgWidth = 16;
            this.btnMeas_Line.LeftSpace = 0;
            this.btnMeas_Line.Location = new Point(776, 1);
            this.btnMeas_Line.Margin = new Padding(1);
            this.btnMeas_Line.Name = "btnMeas_Line";
            this.btnMeas_Line.Size = new Size(25, 26);
            this.btnMeas_Line.TabIndex = 142;
            this.btnMeas_Line.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMeas_Line, "길이 재기 기능");
            this.btnMeas_Line.TopSpace = 0;
            this.btnMeas_Line.UseVisualStyleBackColor = true;
            this.btnMeas_Line.Click += new System.EventHandler(this.btnMeas_Line_Click);
            // 
            // btnMeas_Area
            // 
            this.btnMeas_Area.BackGroundDisableImage = null;
            this.btnMeas_Area.BackgroundImage = ((Image)(resources.GetObject("btnMeas_Area.BackgroundImage")));
            this.btnMeas_Area.BackGroundImage = null;
            this.btnMeas_Area.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnMeas_Area.BackGroundOverImage = null;
            this.btnMeas_Area.BorderColorBottom = Color.Empty;
            this.btnMeas_Area.BorderColorLeft = Color.Empty;
            this.btnMeas_Area.BorderColorRight = Color.Empty;
            this.btnMeas_Area.BorderColorTop = Color.Empty;
            this.btnMeas_Area.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnMeas_Area.BorderSize = new Padding(0);
            this.btnMeas_Area.ButtonDisableImage = null;
            this.btnMeas_Area.ButtonImage = null;
            this.btnMeas_Area.ButtonOverImage = null;
            this.btnMeas_Area.Dock = DockStyle.Fill;
            this.btnMeas_Area.FlatStyle = FlatStyle.Popup;
            this.btnMeas_Area.ImgWidth = 16;
            this.btnMeas_Area.LeftSpace = 0;
            this.btnMeas_Area.Location = new Point(803, 1);
            this.btnMeas_Area.Margin = new Padding(1);
            this.btnMeas_Area.Name = "btnMeas_Area";
            this.btnMeas_Area.Size = new Size(25, 26);
            this.btnMeas_Area.TabIndex = 142;
            this.btnMeas_Area.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnMeas_Area, "부피 재기 기능");
            this.btnMeas_Area.TopSpace = 0;
            this.btnMeas_Area.UseVisualStyleBackColor = true;
            this.btnMeas_Area.Click += new System.EventHandler(this.btnMeas_Area_Click);
            // 
            // btnOptionView
            // 
            this.btnOptionView.BackGroundDisableImage = null;
            this.btnOptionView.BackgroundImage = ((Image)(resources.GetObject("btnOptionView.BackgroundImage")));
            this.btnOptionView.BackGroundImage = null;
            this.btnOptionView.BackGroundOverImage = null;
            this.btnOptionView.BorderColorBottom = Color.Empty;
            this.btnOptionView.BorderColorLeft = Color.Empty;
            this.btnOptionView.BorderColorRight = Color.Empty;
            this.btnOptionView.BorderColorTop = Color.Empty;
            this.btnOptionView.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnOptionView.BorderSize = new Padding(0);
            this.btnOptionView.ButtonDisableImage = null;
            this.btnOptionView.ButtonImage = global::sydetro.Properties.Resources.btn_chart;
            this.btnOptionView.ButtonOverImage = null;
            this.btnOptionView.Dock = DockStyle.Fill;
            this.btnOptionView.FlatStyle = FlatStyle.Popup;
            this.btnOptionView.Image = ((Image)(resources.GetObject("btnOptionView.Image")));
            this.btnOptionView.ImgWidth = 20;
            this.btnOptionView.LeftSpace = 0;
            this.btnOptionView.Location = new Point(997, 1);
            this.btnOptionView.Margin = new Padding(1);
            this.btnOptionView.Name = "btnOptionView";
            this.btnOptionView.Size = new Size(25, 26);
            this.btnOptionView.TabIndex = 151;
            this.btnOptionView.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnOptionView, "인쇄 미리보기");
            this.btnOptionView.TopSpace = 0;
            this.btnOptionView.UseVisualStyleBackColor = true;
            this.btnOptionView.Click += new System.EventHandler(this.btnOptionView_Click);
            // 
            // gdiEditor1
            // 
            this.gdiEditor1.AreaPadding = new Padding(0);
            this.gdiEditor1.BorderColorBottom = Color.Empty;
            this.gdiEditor1.BorderColorLeft = Color.Empty;
            this.gdiEditor1.BorderColorRight = Color.Empty;
            this.gdiEditor1.BorderColorTop = Color.Empty;
            this.gdiEditor1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.gdiEditor1.BorderSize = new Padding(0);
            this.gdiEditor1.ColumnCount = 0;
            this.gdiEditor1.DrawingQuality = sydetro.Type.RenderTypes.UsingVelraniaSetting;
            this.gdiEditor1.FocusAble = true;
            this.gdiEditor1.ForcedSize = ((System.Windows.Size)(resources.GetObject("gdiEditor1.ForcedSize")));
            this.gdiEditor1.GridBorderColor = Color.DimGray;
            this.gdiEditor1.GridBorderSize = 2D;
            this.gdiEditor1.GridLineColor = Color.Silver;
            this.gdiEditor1.GridLineDash = System.Drawing.Drawing2D.DashStyle.Custom;
            this.gdiEditor1.GridLineDashSize = 4F;
            this.gdiEditor1.GridLineSize = 1F;
            this.gdiEditor1.LineCount = 0;
            this.gdiEditor1.Location = new Point(0, 34);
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
            this.gdiEditor1.Size = new Size(309, 449);
            this.gdiEditor1.SnapHeight = 100D;
            this.gdiEditor1.SnapWidth = 150D;
            this.gdiEditor1.TabIndex = 44;
            this.gdiEditor1.Zoom = 1D;
            this.gdiEditor1.Zoomedalpha = 255;
            this.gdiEditor1.ZoomedColor = Color.White;
            this.gdiEditor1.ZoomedPanel = null;
            this.gdiEditor1.ZoomedRulCnt = 10;
            this.gdiEditor1.ZoomedZoom = 2;
            this.gdiEditor1.ZoomMax = 100D;
            this.gdiEditor1.ZoomMin = 0.0500000007450581D;
            this.gdiEditor1.ZoomMode = sydetro.Type.GDIZoomType.FixMode;
            this.gdiEditor1.ZoomStep = 1.20000004768372D;
            this.gdiEditor1.ZoomChanged += new System.EventHandler<sydetro.Type.ZoomChangedArgs>(this.gdiEditor1_ZoomChanged);
            this.gdiEditor1.ItemPaint += new System.EventHandler<sydetro.Type.ItemPaintArgs>(this.gdiEditor1_ItemPaint);
            this.gdiEditor1.NeedFileName += new System.EventHandler<sydetro.Type.NeedFileNameArgs>(this.gdiEditor1_NeedFileName);
            this.gdiEditor1.MouseInfoChange += new System.EventHandler<sydetro.Type.MouseInfoChangeArgs>(this.gdiEditor1_MouseInfoChange);
            this.gdiEditor1.RealSizeChanged += new System.EventHandler<sydetro.Type.RealSizeChangedArgs>(this.gdiEditor1_RealSizeChanged);
            this.gdiEditor1.MeasLineComplete += new System.EventHandler<GDIEditor.MeasLineCompleteArgs>(this.gdiEditor1_MeasLineComplete);
            this.gdiEditor1.MeasAreaComplete += new System.EventHandler<GDIEditor.MeasAreaCompleteArgs>(this.gdiEditor1_MeasAreaComplete);
            // 
            // PanRight
            // 
            this.PanRight.BorderColorBottom = Color.Empty;
            this.PanRight.BorderColorLeft = Color.Empty;
            this.PanRight.BorderColorRight = Color.Empty;
            this.PanRight.BorderColorTop = Color.Empty;
            this.PanRight.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanRight.BorderSize = new Padding(0);
            this.PanRight.Controls.Add(this.PanZoomOption);
            this.PanRight.Controls.Add(this.GDIMag);
            this.PanRight.Controls.Add(this.TitleGDIMag);
            this.PanRight.Controls.Add(this.GDIPreview);
            this.PanRight.Controls.Add(this.TitleGDIPreview);
            this.PanRight.Controls.Add(this.PanMoreOption);
            this.PanRight.Controls.Add(this.tableLayoutPanelEx2);
            this.PanRight.Controls.Add(this.TitleTableItemOptions);
            this.PanRight.Dock = DockStyle.Right;
            this.PanRight.DoubleBuffering = true;
            this.PanRight.Effect = sydetro.Type.ImageEffect.None;
            this.PanRight.FocusAble = false;
            this.PanRight.HueRotateStep = 5;
            this.PanRight.HueRotateTimer = 100;
            this.PanRight.IgnoreSetFocus = false;
            this.PanRight.ImageBack = null;
            this.PanRight.ImageBottomPixel = 1;
            this.PanRight.ImageFore = null;
            this.PanRight.ImageLeftMargin = 0;
            this.PanRight.ImageRightPixel = 1;
            this.PanRight.ImageSizeFixed = false;
            this.PanRight.ImageTopMargin = 0;
            this.PanRight.Location = new Point(859, 28);
            this.PanRight.MouseScroll = false;
            this.PanRight.Name = "PanRight";
            this.PanRight.PrintBackColor = Color.White;
            this.PanRight.PrintLike = false;
            this.PanRight.RightUnderText = "";
            this.PanRight.ScrollPosition = new Point(0, 0);
            this.PanRight.Size = new Size(195, 639);
            this.PanRight.TabIndex = 46;
            this.PanRight.TextAlign = ContentAlignment.MiddleLeft;
            this.PanRight.UseAntialias = false;
            // 
            // PanZoomOption
            // 
            this.PanZoomOption.Controls.Add(this.tableLayoutPanelEx6);
            this.PanZoomOption.Dock = DockStyle.Top;
            this.PanZoomOption.Location = new Point(0, 400);
            this.PanZoomOption.Name = "PanZoomOption";
            this.PanZoomOption.Size = new Size(195, 50);
            this.PanZoomOption.TabIndex = 180;
            this.PanZoomOption.Paint += new PaintEventHandler(this.PanZoomOption_Paint);
            // 
            // tableLayoutPanelEx6
            // 
            this.tableLayoutPanelEx6.ColumnCount = 2;
            this.tableLayoutPanelEx6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            this.tableLayoutPanelEx6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelEx6.Controls.Add(this.labelEx13, 0, 0);
            this.tableLayoutPanelEx6.Controls.Add(this.labelEx14, 0, 1);
            this.tableLayoutPanelEx6.Controls.Add(this.ZoomedRulCnt, 1, 1);
            this.tableLayoutPanelEx6.Controls.Add(this.ZoomedZoom, 1, 0);
            this.tableLayoutPanelEx6.Dock = DockStyle.Fill;
            this.tableLayoutPanelEx6.Font = new Font("Microsoft Sans Serif", 9F);
            this.tableLayoutPanelEx6.Location = new Point(0, 0);
            this.tableLayoutPanelEx6.Name = "tableLayoutPanelEx6";
            this.tableLayoutPanelEx6.RowCount = 2;
            this.tableLayoutPanelEx6.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelEx6.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelEx6.Size = new Size(195, 50);
            this.tableLayoutPanelEx6.TabIndex = 0;
            // 
            // labelEx13
            // 
            this.labelEx13.BackColor = Color.Transparent;
            this.labelEx13.BorderColorBottom = Color.Empty;
            this.labelEx13.BorderColorLeft = Color.Empty;
            this.labelEx13.BorderColorRight = Color.Empty;
            this.labelEx13.BorderColorTop = Color.Empty;
            this.labelEx13.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.labelEx13.BorderSize = new Padding(0);
            this.labelEx13.BulletLeft = 0;
            this.labelEx13.BulletLR = true;
            this.labelEx13.BulletNo = 0;
            this.labelEx13.BulletRight = 5;
            this.labelEx13.BulletSize = 20;
            this.labelEx13.DoubleBuffering = true;
            this.labelEx13.FocusAble = false;
            this.labelEx13.Font = new Font("Microsoft Sans Serif", 8F);
            this.labelEx13.ForeColor = Color.Yellow;
            this.labelEx13.ImageBack = ((Image)(resources.GetObject("labelEx13.ImageBack")));
            this.labelEx13.ImageBottomPixel = 1;
            this.labelEx13.ImageBullet = ((Image)(resources.GetObject("labelEx13.ImageBullet")));
            this.labelEx13.ImageBullet1 = null;
            this.labelEx13.ImageBullet2 = null;
            this.labelEx13.ImageRightPixel = 1;
            this.labelEx13.ImeMode = ImeMode.NoControl;
            this.labelEx13.Location = new Point(3, 3);
            this.labelEx13.Mode = sydetro.Type.LabelMode.BgLabel;
            this.labelEx13.MouseScroll = false;
            this.labelEx13.Name = "labelEx13";
            this.labelEx13.Size = new Size(63, 18);
            this.labelEx13.TabIndex = 195;
            this.labelEx13.Text = "확대 정도";
            this.labelEx13.TextAlign = ContentAlignment.MiddleCenter;
            this.labelEx13.TextColorBgLabel = Color.DimGray;
            this.labelEx13.TextColorBullet = Color.SteelBlue;
            // 
            // labelEx14
            // 
            this.labelEx14.BackColor = Color.Transparent;
            this.labelEx14.BorderColorBottom = Color.Empty;
            this.labelEx14.BorderColorLeft = Color.Empty;
            this.labelEx14.BorderColorRight = Color.Empty;
            this.labelEx14.BorderColorTop = Color.Empty;
            this.labelEx14.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.labelEx14.BorderSize = new Padding(0);
            this.labelEx14.BulletLeft = 0;
            this.labelEx14.BulletLR = true;
            this.labelEx14.BulletNo = 0;
            this.labelEx14.BulletRight = 5;
            this.labelEx14.BulletSize = 20;
            this.labelEx14.DoubleBuffering = true;
            this.labelEx14.FocusAble = false;
            this.labelEx14.Font = new Font("Microsoft Sans Serif", 8F);
            this.labelEx14.ForeColor = Color.Yellow;
            this.labelEx14.ImageBack = ((Image)(resources.GetObject("labelEx14.ImageBack")));
            this.labelEx14.ImageBottomPixel = 1;
            this.labelEx14.ImageBullet = ((Image)(resources.GetObject("labelEx14.ImageBullet")));
            this.labelEx14.ImageBullet1 = null;
            this.labelEx14.ImageBullet2 = null;
            this.labelEx14.ImageRightPixel = 1;
            this.labelEx14.ImeMode = ImeMode.NoControl;
            this.labelEx14.Location = new Point(3, 28);
            this.labelEx14.Mode = sydetro.Type.LabelMode.BgLabel;
            this.labelEx14.MouseScroll = false;
            this.labelEx14.Name = "labelEx14";
            this.labelEx14.Size = new Size(63, 18);
            this.labelEx14.TabIndex = 195;
            this.labelEx14.Text = "눈금 정도";
            this.labelEx14.TextAlign = ContentAlignment.MiddleCenter;
            this.labelEx14.TextColorBgLabel = Color.DimGray;
            this.labelEx14.TextColorBullet = Color.SteelBlue;
            // 
            // ZoomedRulCnt
            // 
            this.ZoomedRulCnt.AutoSize = false;
            this.ZoomedRulCnt.BackColor = Color.White;
            this.ZoomedRulCnt.Dock = DockStyle.Fill;
            this.ZoomedRulCnt.LargeChange = 1;
            this.ZoomedRulCnt.Location = new Point(72, 28);
            this.ZoomedRulCnt.Minimum = 1;
            this.ZoomedRulCnt.Name = "ZoomedRulCnt";
            this.ZoomedRulCnt.Size = new Size(120, 19);
            this.ZoomedRulCnt.TabIndex = 197;
            this.ZoomedRulCnt.Value = 1;
            this.ZoomedRulCnt.ValueChanged += new System.EventHandler(this.ZoomedRulCnt_ValueChanged);
            // 
            // ZoomedZoom
            // 
            this.ZoomedZoom.AutoSize = false;
            this.ZoomedZoom.BackColor = Color.White;
            this.ZoomedZoom.Dock = DockStyle.Fill;
            this.ZoomedZoom.LargeChange = 1;
            this.ZoomedZoom.Location = new Point(72, 3);
            this.ZoomedZoom.Minimum = 1;
            this.ZoomedZoom.Name = "ZoomedZoom";
            this.ZoomedZoom.Size = new Size(120, 19);
            this.ZoomedZoom.TabIndex = 197;
            this.ZoomedZoom.Value = 1;
            this.ZoomedZoom.ValueChanged += new System.EventHandler(this.ZoomedZoom_ValueChanged);
            // 
            // GDIMag
            // 
            this.GDIMag.BackColor = Color.DarkGray;
            this.GDIMag.BorderColorBottom = Color.Empty;
            this.GDIMag.BorderColorLeft = Color.Empty;
            this.GDIMag.BorderColorRight = Color.Empty;
            this.GDIMag.BorderColorTop = Color.Empty;
            this.GDIMag.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.GDIMag.BorderSize = new Padding(0);
            this.GDIMag.Dock = DockStyle.Top;
            this.GDIMag.DoubleBuffering = true;
            this.GDIMag.FocusAble = false;
            this.GDIMag.Location = new Point(0, 183);
            this.GDIMag.MouseScroll = false;
            this.GDIMag.Name = "GDIMag";
            this.GDIMag.Size = new Size(195, 217);
            this.GDIMag.TabIndex = 47;
            this.GDIMag.SizeChanged += new System.EventHandler(this.GDIMag_SizeChanged);
            // 
            // TitleGDIMag
            // 
            this.TitleGDIMag.BackgroundImageLayout = ImageLayout.Stretch;
            this.TitleGDIMag.BorderColorBottom = Color.Silver;
            this.TitleGDIMag.BorderColorLeft = Color.Silver;
            this.TitleGDIMag.BorderColorRight = Color.Silver;
            this.TitleGDIMag.BorderColorTop = Color.Silver;
            this.TitleGDIMag.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TitleGDIMag.BorderSize = new Padding(1);
            this.TitleGDIMag.Controls.Add(this.panel1);
            this.TitleGDIMag.Controls.Add(this.Zoomedalpha);
            this.TitleGDIMag.Dock = DockStyle.Top;
            this.TitleGDIMag.DoubleBuffering = true;
            this.TitleGDIMag.Effect = sydetro.Type.ImageEffect.None;
            this.TitleGDIMag.FocusAble = false;
            this.TitleGDIMag.Font = new Font("굴림", 9F, FontStyle.Bold);
            this.TitleGDIMag.ForeColor = Color.Black;
            this.TitleGDIMag.HueRotateStep = 5;
            this.TitleGDIMag.HueRotateTimer = 100;
            this.TitleGDIMag.IgnoreSetFocus = false;
            this.TitleGDIMag.ImageBack = global::sydetro.Properties.Resources.itembg_long10;
            this.TitleGDIMag.ImageBottomPixel = 1;
            this.TitleGDIMag.ImageFore = null;
            this.TitleGDIMag.ImageLeftMargin = 0;
            this.TitleGDIMag.ImageRightPixel = 1;
            this.TitleGDIMag.ImageSizeFixed = false;
            this.TitleGDIMag.ImageTopMargin = 0;
            this.TitleGDIMag.Location = new Point(0, 154);
            this.TitleGDIMag.Margin = new Padding(1);
            this.TitleGDIMag.MouseScroll = false;
            this.TitleGDIMag.Name = "TitleGDIMag";
            this.TitleGDIMag.Padding = new Padding(2);
            this.TitleGDIMag.PrintBackColor = Color.White;
            this.TitleGDIMag.PrintLike = false;
            this.TitleGDIMag.RightUnderText = "";
            this.TitleGDIMag.ScrollPosition = new Point(0, 0);
            this.TitleGDIMag.Size = new Size(195, 29);
            this.TitleGDIMag.TabIndex = 46;
            this.TitleGDIMag.Text = "확대경";
            this.TitleGDIMag.TextAlign = ContentAlignment.MiddleRight;
            this.TitleGDIMag.UseAntialias = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.ZoomedColor);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(65, 2);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 3, 0, 4);
            this.panel1.Size = new Size(15, 25);
            this.panel1.TabIndex = 3;
            // 
            // ZoomedColor
            // 
            this.ZoomedColor.AutoFocus = false;
            this.ZoomedColor.AutoSelectAll = true;
            this.ZoomedColor.AutoTextAlign = true;
            this.ZoomedColor.BackColor = Color.White;
            this.ZoomedColor.BorderColorBottom = Color.Empty;
            this.ZoomedColor.BorderColorLeft = Color.Empty;
            this.ZoomedColor.BorderColorRight = Color.Empty;
            this.ZoomedColor.BorderColorTop = Color.Empty;
            this.ZoomedColor.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.ZoomedColor.BorderSize = new Padding(0);
            this.ZoomedColor.CalendarChecked = false;
            this.ZoomedColor.CalendarShowCheck = false;
            this.ZoomedColor.CharacterCasing = CharacterCasing.Normal;
            this.ZoomedColor.CheckNoData = "0";
            this.ZoomedColor.CheckNoDisplay = "아니오";
            this.ZoomedColor.CheckYesData = "1";
            this.ZoomedColor.CheckYesDisplay = "예";
            this.ZoomedColor.Colors = Color.FromArgb(255, 255, 255);
            this.ZoomedColor.ComboBoxSelected = -1;
            this.ZoomedColor.DataBackColor = Color.White;
            this.ZoomedColor.DataType = typeof(string);
            this.ZoomedColor.Default = "";
            this.ZoomedColor.DescText = "";
            this.ZoomedColor.Dock = DockStyle.Fill;
            this.ZoomedColor.DoubleBuffering = true;
            this.ZoomedColor.EnterColor = Color.FromArgb(252, 252, 246);
            this.ZoomedColor.Error = false;
            this.ZoomedColor.FileFilter = "All File|*.*";
            this.ZoomedColor.FocusAble = true;
            this.ZoomedColor.FocusShowToolTip = true;
            this.ZoomedColor.Font = new Font("Microsoft Sans Serif", 9F);
            this.ZoomedColor.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.ZoomedColor.FormatString = "";
            this.ZoomedColor.HeaderBack = null;
            this.ZoomedColor.HeaderBack_Disable = null;
            this.ZoomedColor.HeaderBack_Enter = null;
            this.ZoomedColor.HeaderBack_Error = null;
            this.ZoomedColor.HeaderBack_NotMust = null;
            this.ZoomedColor.HeaderBack_ReadOnly = null;
            this.ZoomedColor.HeaderBorderColor = Color.Gainsboro;
            this.ZoomedColor.HeaderColor = Color.White;
            this.ZoomedColor.HeaderColor_Disable = Color.White;
            this.ZoomedColor.HeaderColor_Enter = Color.White;
            this.ZoomedColor.HeaderColor_Error = Color.White;
            this.ZoomedColor.HeaderColor_NotMust = Color.White;
            this.ZoomedColor.HeaderColor_ReadOnly = Color.White;
            this.ZoomedColor.HeaderFont = null;
            this.ZoomedColor.HeaderSpace = 5;
            this.ZoomedColor.HeaderText = "";
            this.ZoomedColor.HeaderVisible = true;
            this.ZoomedColor.HeaderWidth = 80;
            this.ZoomedColor.isNumberKeyDownDisable = false;
            this.ZoomedColor.ListData = null;
            this.ZoomedColor.Location = new Point(0, 3);
            this.ZoomedColor.Mask = "";
            this.ZoomedColor.MaxLength = 32767;
            this.ZoomedColor.MouseScroll = false;
            this.ZoomedColor.Multiline = false;
            this.ZoomedColor.MustInput = false;
            this.ZoomedColor.Name = "ZoomedColor";
            this.ZoomedColor.NumberArea = null;
            this.ZoomedColor.NumberMask = "";
            this.ZoomedColor.PrintBackColor = SystemColors.Control;
            this.ZoomedColor.PrintLike = false;
            this.ZoomedColor.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.ZoomedColor.ReadOnlyBorder = BorderStyle.None;
            this.ZoomedColor.ReadOnlyBorderColor = Color.Silver;
            this.ZoomedColor.ReadOnlyColor = SystemColors.Control;
            this.ZoomedColor.SelectorFontNameShow = true;
            this.ZoomedColor.Size = new Size(15, 18);
            this.ZoomedColor.TabIndex = 7;
            this.ZoomedColor.TabStop = true;
            this.ZoomedColor.Text = "-1";
            this.ZoomedColor.TextAlign = HorizontalAlignment.Left;
            this.ZoomedColor.TextBoxLeftAdj = 0;
            this.ZoomedColor.TextBoxTopAdj = 0;
            this.ZoomedColor.TextInputMode = sydetro.Type.InputMode.ColorSelector;
            this.ZoomedColor.TextMargin = 5;
            this.ZoomedColor.Unit = "";
            this.ZoomedColor.UseCalendar = true;
            this.ZoomedColor.UseManualPadding = false;
            this.ZoomedColor.TextChange += new System.EventHandler(this.ZoomedColor_TextChange);
            // 
            // Zoomedalpha
            // 
            this.Zoomedalpha.AutoSize = true;
            this.Zoomedalpha.BackColor = Color.Transparent;
            this.Zoomedalpha.Dock = DockStyle.Left;
            this.Zoomedalpha.Font = new Font("Microsoft Sans Serif", 8F);
            this.Zoomedalpha.ForeColor = SystemColors.ActiveCaptionText;
            this.Zoomedalpha.Location = new Point(2, 2);
            this.Zoomedalpha.Name = "Zoomedalpha";
            this.Zoomedalpha.Padding = new Padding(4, 0, 0, 0);
            this.Zoomedalpha.Size = new Size(63, 25);
            this.Zoomedalpha.TabIndex = 2;
            this.Zoomedalpha.Text = "흐리게";
            this.Zoomedalpha.UseVisualStyleBackColor = false;
            this.Zoomedalpha.CheckedChanged += new System.EventHandler(this.Zoomedalpha_CheckedChanged);
            // 
            // GDIPreview
            // 
            this.GDIPreview.BackColor = Color.DarkGray;
            this.GDIPreview.BorderColorBottom = Color.Empty;
            this.GDIPreview.BorderColorLeft = Color.Empty;
            this.GDIPreview.BorderColorRight = Color.Empty;
            this.GDIPreview.BorderColorTop = Color.Empty;
            this.GDIPreview.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.GDIPreview.BorderSize = new Padding(0);
            this.GDIPreview.Dock = DockStyle.Top;
            this.GDIPreview.DoubleBuffering = true;
            this.GDIPreview.FocusAble = false;
            this.GDIPreview.Location = new Point(0, 111);
            this.GDIPreview.MouseScroll = false;
            this.GDIPreview.Name = "GDIPreview";
            this.GDIPreview.Size = new Size(195, 43);
            this.GDIPreview.TabIndex = 45;
            // 
            // TitleGDIPreview
            // 
            this.TitleGDIPreview.BackgroundImageLayout = ImageLayout.Stretch;
            this.TitleGDIPreview.BorderColorBottom = Color.Silver;
            this.TitleGDIPreview.BorderColorLeft = Color.Silver;
            this.TitleGDIPreview.BorderColorRight = Color.Silver;
            this.TitleGDIPreview.BorderColorTop = Color.Silver;
            this.TitleGDIPreview.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TitleGDIPreview.BorderSize = new Padding(1);
            this.TitleGDIPreview.Controls.Add(this.PreviewDrawOutSide);
            this.TitleGDIPreview.Dock = DockStyle.Top;
            this.TitleGDIPreview.DoubleBuffering = true;
            this.TitleGDIPreview.Effect = sydetro.Type.ImageEffect.None;
            this.TitleGDIPreview.FocusAble = false;
            this.TitleGDIPreview.Font = new Font("굴림", 9F, FontStyle.Bold);
            this.TitleGDIPreview.ForeColor = Color.Black;
            this.TitleGDIPreview.HueRotateStep = 5;
            this.TitleGDIPreview.HueRotateTimer = 100;
            this.TitleGDIPreview.IgnoreSetFocus = false;
            this.TitleGDIPreview.ImageBack = global::sydetro.Properties.Resources.itembg_long10;
            this.TitleGDIPreview.ImageBottomPixel = 1;
            this.TitleGDIPreview.ImageFore = null;
            this.TitleGDIPreview.ImageLeftMargin = 0;
            this.TitleGDIPreview.ImageRightPixel = 1;
            this.TitleGDIPreview.ImageSizeFixed = false;
            this.TitleGDIPreview.ImageTopMargin = 0;
            this.TitleGDIPreview.Location = new Point(0, 82);
            this.TitleGDIPreview.Margin = new Padding(0);
            this.TitleGDIPreview.MouseScroll = false;
            this.TitleGDIPreview.Name = "TitleGDIPreview";
            this.TitleGDIPreview.Padding = new Padding(3, 4, 3, 4);
            this.TitleGDIPreview.PrintBackColor = Color.White;
            this.TitleGDIPreview.PrintLike = false;
            this.TitleGDIPreview.RightUnderText = "";
            this.TitleGDIPreview.ScrollPosition = new Point(0, 0);
            this.TitleGDIPreview.Size = new Size(195, 29);
            this.TitleGDIPreview.TabIndex = 42;
            this.TitleGDIPreview.Text = "미리보기";
            this.TitleGDIPreview.TextAlign = ContentAlignment.MiddleRight;
            this.TitleGDIPreview.UseAntialias = false;
            // 
            // PreviewDrawOutSide
            // 
            this.PreviewDrawOutSide.AutoSize = true;
            this.PreviewDrawOutSide.BackColor = Color.Transparent;
            this.PreviewDrawOutSide.Dock = DockStyle.Left;
            this.PreviewDrawOutSide.Font = new Font("Microsoft Sans Serif", 8F);
            this.PreviewDrawOutSide.ForeColor = SystemColors.ActiveCaptionText;
            this.PreviewDrawOutSide.Location = new Point(3, 4);
            this.PreviewDrawOutSide.Name = "PreviewDrawOutSide";
            this.PreviewDrawOutSide.Padding = new Padding(4, 0, 0, 0);
            this.PreviewDrawOutSide.Size = new Size(80, 21);
            this.PreviewDrawOutSide.TabIndex = 1;
            this.PreviewDrawOutSide.Text = "반전(외각)";
            this.PreviewDrawOutSide.UseVisualStyleBackColor = false;
            this.PreviewDrawOutSide.CheckedChanged += new System.EventHandler(this.PreviewDrawOutSide_CheckedChanged);
            // 
            // PanMoreOption
            // 
            this.PanMoreOption.BorderColorBottom = Color.Empty;
            this.PanMoreOption.BorderColorLeft = Color.Empty;
            this.PanMoreOption.BorderColorRight = Color.Empty;
            this.PanMoreOption.BorderColorTop = Color.Empty;
            this.PanMoreOption.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanMoreOption.BorderSize = new Padding(0);
            this.PanMoreOption.Dock = DockStyle.Top;
            this.PanMoreOption.DoubleBuffering = true;
            this.PanMoreOption.Effect = sydetro.Type.ImageEffect.None;
            this.PanMoreOption.FocusAble = false;
            this.PanMoreOption.HueRotateStep = 5;
            this.PanMoreOption.HueRotateTimer = 100;
            this.PanMoreOption.IgnoreSetFocus = false;
            this.PanMoreOption.ImageBack = null;
            this.PanMoreOption.ImageBottomPixel = 1;
            this.PanMoreOption.ImageFore = null;
            this.PanMoreOption.ImageLeftMargin = 0;
            this.PanMoreOption.ImageRightPixel = 1;
            this.PanMoreOption.ImageSizeFixed = false;
            this.PanMoreOption.ImageTopMargin = 0;
            this.PanMoreOption.Location = new Point(0, 82);
            this.PanMoreOption.MouseScroll = false;
            this.PanMoreOption.Name = "PanMoreOption";
            this.PanMoreOption.PrintBackColor = Color.White;
            this.PanMoreOption.PrintLike = false;
            this.PanMoreOption.RightUnderText = "";
            this.PanMoreOption.ScrollPosition = new Point(0, 0);
            this.PanMoreOption.Size = new Size(195, 0);
            this.PanMoreOption.TabIndex = 186;
            this.PanMoreOption.TextAlign = ContentAlignment.MiddleLeft;
            this.PanMoreOption.UseAntialias = false;
            // 
            // tableLayoutPanelEx2
            // 
            this.tableLayoutPanelEx2.ColumnCount = 1;
            this.tableLayoutPanelEx2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelEx2.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanelEx2.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanelEx2.Dock = DockStyle.Top;
            this.tableLayoutPanelEx2.Font = new Font("나눔고딕", 9F);
            this.tableLayoutPanelEx2.Location = new Point(0, 29);
            this.tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
            this.tableLayoutPanelEx2.RowCount = 2;
            this.tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Percent, 50.00001F));
            this.tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tableLayoutPanelEx2.Size = new Size(195, 53);
            this.tableLayoutPanelEx2.TabIndex = 185;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel2);
            this.panel8.Controls.Add(this.label8);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Controls.Add(this.label4);
            this.panel8.Controls.Add(this.chkGridShow);
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new Point(4, 0);
            this.panel8.Margin = new Padding(4, 0, 3, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(188, 26);
            this.panel8.TabIndex = 46;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnApplySnap);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtSnapHeight);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtSnapWidth);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(76, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(0, 1, 0, 1);
            this.panel2.Size = new Size(97, 26);
            this.panel2.TabIndex = 44;
            // 
            // btnApplySnap
            // 
            this.btnApplySnap.BackGroundDisableImage = null;
            this.btnApplySnap.BackgroundImage = ((Image)(resources.GetObject("btnApplySnap.BackgroundImage")));
            this.btnApplySnap.BackGroundImage = null;
            this.btnApplySnap.BackGroundOverImage = null;
            this.btnApplySnap.BorderColorBottom = Color.Empty;
            this.btnApplySnap.BorderColorLeft = Color.Empty;
            this.btnApplySnap.BorderColorRight = Color.Empty;
            this.btnApplySnap.BorderColorTop = Color.Empty;
            this.btnApplySnap.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnApplySnap.BorderSize = new Padding(0);
            this.btnApplySnap.ButtonDisableImage = null;
            this.btnApplySnap.ButtonImage = global::sydetro.Properties.Resources.btn_ok;
            this.btnApplySnap.ButtonOverImage = null;
            this.btnApplySnap.Dock = DockStyle.Right;
            this.btnApplySnap.FlatStyle = FlatStyle.Popup;
            this.btnApplySnap.Image = ((Image)(resources.GetObject("btnApplySnap.Image")));
            this.btnApplySnap.ImgWidth = 12;
            this.btnApplySnap.LeftSpace = 0;
            this.btnApplySnap.Location = new Point(80, 1);
            this.btnApplySnap.Margin = new Padding(1);
            this.btnApplySnap.Name = "btnApplySnap";
            this.btnApplySnap.Size = new Size(17, 24);
            this.btnApplySnap.TabIndex = 146;
            this.btnApplySnap.TextAlign = ContentAlignment.MiddleRight;
            this.btnApplySnap.TopSpace = 0;
            this.btnApplySnap.UseVisualStyleBackColor = true;
            this.btnApplySnap.Click += new System.EventHandler(this.btnApplySnap_Click);
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Left;
            this.label3.Location = new Point(76, 1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(2, 24);
            this.label3.TabIndex = 145;
            // 
            // txtSnapHeight
            // 
            this.txtSnapHeight.AutoFocus = false;
            this.txtSnapHeight.AutoSelectAll = true;
            this.txtSnapHeight.AutoTextAlign = true;
            this.txtSnapHeight.BackColor = Color.White;
            this.txtSnapHeight.BorderColorBottom = Color.Empty;
            this.txtSnapHeight.BorderColorLeft = Color.Empty;
            this.txtSnapHeight.BorderColorRight = Color.Empty;
            this.txtSnapHeight.BorderColorTop = Color.Empty;
            this.txtSnapHeight.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtSnapHeight.BorderSize = new Padding(0);
            this.txtSnapHeight.CalendarChecked = false;
            this.txtSnapHeight.CalendarShowCheck = false;
            this.txtSnapHeight.CharacterCasing = CharacterCasing.Normal;
            this.txtSnapHeight.CheckNoData = "0";
            this.txtSnapHeight.CheckNoDisplay = "아니오";
            this.txtSnapHeight.CheckYesData = "1";
            this.txtSnapHeight.CheckYesDisplay = "예";
            this.txtSnapHeight.Colors = SystemColors.Desktop;
            this.txtSnapHeight.ComboBoxSelected = -1;
            this.txtSnapHeight.DataBackColor = Color.White;
            this.txtSnapHeight.DataType = typeof(string);
            this.txtSnapHeight.Default = "";
            this.txtSnapHeight.DescText = "";
            this.txtSnapHeight.Dock = DockStyle.Left;
            this.txtSnapHeight.DoubleBuffering = true;
            this.txtSnapHeight.EnterColor = Color.FromArgb(252, 252, 246);
            this.txtSnapHeight.Error = false;
            this.txtSnapHeight.FileFilter = "All File|*.*";
            this.txtSnapHeight.FocusAble = true;
            this.txtSnapHeight.FocusShowToolTip = true;
            this.txtSnapHeight.Font = new Font("나눔고딕", 9F);
            this.txtSnapHeight.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.txtSnapHeight.FormatString = "";
            this.txtSnapHeight.HeaderBack = null;
            this.txtSnapHeight.HeaderBack_Disable = null;
            this.txtSnapHeight.HeaderBack_Enter = null;
            this.txtSnapHeight.HeaderBack_Error = null;
            this.txtSnapHeight.HeaderBack_NotMust = null;
            this.txtSnapHeight.HeaderBack_ReadOnly = null;
            this.txtSnapHeight.HeaderBorderColor = Color.Gainsboro;
            this.txtSnapHeight.HeaderColor = Color.White;
            this.txtSnapHeight.HeaderColor_Disable = Color.White;
            this.txtSnapHeight.HeaderColor_Enter = Color.White;
            this.txtSnapHeight.HeaderColor_Error = Color.White;
            this.txtSnapHeight.HeaderColor_NotMust = Color.White;
            this.txtSnapHeight.HeaderColor_ReadOnly = Color.White;
            this.txtSnapHeight.HeaderFont = null;
            this.txtSnapHeight.HeaderSpace = 5;
            this.txtSnapHeight.HeaderText = "";
            this.txtSnapHeight.HeaderVisible = true;
            this.txtSnapHeight.HeaderWidth = 80;
            this.txtSnapHeight.isNumberKeyDownDisable = false;
            this.txtSnapHeight.ListData = null;
            this.txtSnapHeight.Location = new Point(43, 1);
            this.txtSnapHeight.Mask = "";
            this.txtSnapHeight.MaxLength = 32767;
            this.txtSnapHeight.MouseScroll = false;
            this.txtSnapHeight.Multiline = false;
            this.txtSnapHeight.MustInput = false;
            this.txtSnapHeight.Name = "txtSnapHeight";
            this.txtSnapHeight.NumberArea = null;
            this.txtSnapHeight.NumberMask = "";
            this.txtSnapHeight.PrintBackColor = SystemColors.Control;
            this.txtSnapHeight.PrintLike = false;
            this.txtSnapHeight.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtSnapHeight.ReadOnlyBorder = BorderStyle.None;
            this.txtSnapHeight.ReadOnlyBorderColor = Color.Silver;
            this.txtSnapHeight.ReadOnlyColor = SystemColors.Control;
            this.txtSnapHeight.SelectorFontNameShow = true;
            this.txtSnapHeight.Size = new Size(33, 24);
            this.txtSnapHeight.TabIndex = 144;
            this.txtSnapHeight.TabStop = true;
            this.txtSnapHeight.TextAlign = HorizontalAlignment.Right;
            this.txtSnapHeight.TextBoxLeftAdj = 0;
            this.txtSnapHeight.TextBoxTopAdj = 0;
            this.txtSnapHeight.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.txtSnapHeight.TextMargin = 2;
            this.txtSnapHeight.Unit = "";
            this.txtSnapHeight.UseCalendar = true;
            this.txtSnapHeight.UseManualPadding = false;
            this.txtSnapHeight.TextChange += new System.EventHandler(this.txtSnapWidth_TextChange);
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Left;
            this.label2.Location = new Point(33, 1);
            this.label2.Name = "label2";
            this.label2.Size = new Size(10, 24);
            this.label2.TabIndex = 143;
            this.label2.Text = "x";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtSnapWidth
            // 
            this.txtSnapWidth.AutoFocus = false;
            this.txtSnapWidth.AutoSelectAll = true;
            this.txtSnapWidth.AutoTextAlign = true;
            this.txtSnapWidth.BackColor = Color.White;
            this.txtSnapWidth.BorderColorBottom = Color.Empty;
            this.txtSnapWidth.BorderColorLeft = Color.Empty;
            this.txtSnapWidth.BorderColorRight = Color.Empty;
            this.txtSnapWidth.BorderColorTop = Color.Empty;
            this.txtSnapWidth.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtSnapWidth.BorderSize = new Padding(0);
            this.txtSnapWidth.CalendarChecked = false;
            this.txtSnapWidth.CalendarShowCheck = false;
            this.txtSnapWidth.CharacterCasing = CharacterCasing.Normal;
            this.txtSnapWidth.CheckNoData = "0";
            this.txtSnapWidth.CheckNoDisplay = "아니오";
            this.txtSnapWidth.CheckYesData = "1";
            this.txtSnapWidth.CheckYesDisplay = "예";
            this.txtSnapWidth.Colors = SystemColors.Desktop;
            this.txtSnapWidth.ComboBoxSelected = -1;
            this.txtSnapWidth.DataBackColor = Color.White;
            this.txtSnapWidth.DataType = typeof(string);
            this.txtSnapWidth.Default = "";
            this.txtSnapWidth.DescText = "";
            this.txtSnapWidth.Dock = DockStyle.Left;
            this.txtSnapWidth.DoubleBuffering = true;
            this.txtSnapWidth.EnterColor = Color.FromArgb(252, 252, 246);
            this.txtSnapWidth.Error = false;
            this.txtSnapWidth.FileFilter = "All File|*.*";
            this.txtSnapWidth.FocusAble = true;
            this.txtSnapWidth.FocusShowToolTip = true;
            this.txtSnapWidth.Font = new Font("나눔고딕", 9F);
            this.txtSnapWidth.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.txtSnapWidth.FormatString = "";
            this.txtSnapWidth.HeaderBack = null;
            this.txtSnapWidth.HeaderBack_Disable = null;
            this.txtSnapWidth.HeaderBack_Enter = null;
            this.txtSnapWidth.HeaderBack_Error = null;
            this.txtSnapWidth.HeaderBack_NotMust = null;
            this.txtSnapWidth.HeaderBack_ReadOnly = null;
            this.txtSnapWidth.HeaderBorderColor = Color.Gainsboro;
            this.txtSnapWidth.HeaderColor = Color.White;
            this.txtSnapWidth.HeaderColor_Disable = Color.White;
            this.txtSnapWidth.HeaderColor_Enter = Color.White;
            this.txtSnapWidth.HeaderColor_Error = Color.White;
            this.txtSnapWidth.HeaderColor_NotMust = Color.White;
            this.txtSnapWidth.HeaderColor_ReadOnly = Color.White;
            this.txtSnapWidth.HeaderFont = null;
            this.txtSnapWidth.HeaderSpace = 5;
            this.txtSnapWidth.HeaderText = "";
            this.txtSnapWidth.HeaderVisible = true;
            this.txtSnapWidth.HeaderWidth = 80;
            this.txtSnapWidth.isNumberKeyDownDisable = false;
            this.txtSnapWidth.ListData = null;
            this.txtSnapWidth.Location = new Point(0, 1);
            this.txtSnapWidth.Mask = "";
            this.txtSnapWidth.MaxLength = 32767;
            this.txtSnapWidth.MouseScroll = false;
            this.txtSnapWidth.Multiline = false;
            this.txtSnapWidth.MustInput = false;
            this.txtSnapWidth.Name = "txtSnapWidth";
            this.txtSnapWidth.NumberArea = null;
            this.txtSnapWidth.NumberMask = "";
            this.txtSnapWidth.PrintBackColor = SystemColors.Control;
            this.txtSnapWidth.PrintLike = false;
            this.txtSnapWidth.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtSnapWidth.ReadOnlyBorder = BorderStyle.None;
            this.txtSnapWidth.ReadOnlyBorderColor = Color.Silver;
            this.txtSnapWidth.ReadOnlyColor = SystemColors.Control;
            this.txtSnapWidth.SelectorFontNameShow = true;
            this.txtSnapWidth.Size = new Size(33, 24);
            this.txtSnapWidth.TabIndex = 142;
            this.txtSnapWidth.TabStop = true;
            this.txtSnapWidth.TextAlign = HorizontalAlignment.Right;
            this.txtSnapWidth.TextBoxLeftAdj = 0;
            this.txtSnapWidth.TextBoxTopAdj = 0;
            this.txtSnapWidth.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.txtSnapWidth.TextMargin = 2;
            this.txtSnapWidth.Unit = "";
            this.txtSnapWidth.UseCalendar = true;
            this.txtSnapWidth.UseManualPadding = false;
            this.txtSnapWidth.TextChange += new System.EventHandler(this.txtSnapWidth_TextChange);
            // 
            // label8
            // 
            this.label8.Dock = DockStyle.Left;
            this.label8.Location = new Point(74, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(2, 26);
            this.label8.TabIndex = 43;
            // 
            // panel9
            // 
            this.panel9.BackColor = Color.Transparent;
            this.panel9.Controls.Add(this.GridShowColor);
            this.panel9.Dock = DockStyle.Left;
            this.panel9.Location = new Point(59, 0);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new Padding(0, 1, 0, 1);
            this.panel9.Size = new Size(15, 26);
            this.panel9.TabIndex = 41;
            // 
            // GridShowColor
            // 
            this.GridShowColor.AutoFocus = false;
            this.GridShowColor.AutoSelectAll = true;
            this.GridShowColor.AutoTextAlign = true;
            this.GridShowColor.BackColor = Color.White;
            this.GridShowColor.BorderColorBottom = Color.Empty;
            this.GridShowColor.BorderColorLeft = Color.Empty;
            this.GridShowColor.BorderColorRight = Color.Empty;
            this.GridShowColor.BorderColorTop = Color.Empty;
            this.GridShowColor.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.GridShowColor.BorderSize = new Padding(0);
            this.GridShowColor.CalendarChecked = false;
            this.GridShowColor.CalendarShowCheck = false;
            this.GridShowColor.CharacterCasing = CharacterCasing.Normal;
            this.GridShowColor.CheckNoData = "0";
            this.GridShowColor.CheckNoDisplay = "아니오";
            this.GridShowColor.CheckYesData = "1";
            this.GridShowColor.CheckYesDisplay = "예";
            this.GridShowColor.Colors = Color.FromArgb(255, 255, 255);
            this.GridShowColor.ComboBoxSelected = -1;
            this.GridShowColor.DataBackColor = Color.White;
            this.GridShowColor.DataType = typeof(string);
            this.GridShowColor.Default = "";
            this.GridShowColor.DescText = "";
            this.GridShowColor.Dock = DockStyle.Fill;
            this.GridShowColor.DoubleBuffering = true;
            this.GridShowColor.EnterColor = Color.FromArgb(252, 252, 246);
            this.GridShowColor.Error = false;
            this.GridShowColor.FileFilter = "All File|*.*";
            this.GridShowColor.FocusAble = true;
            this.GridShowColor.FocusShowToolTip = true;
            this.GridShowColor.Font = new Font("Microsoft Sans Serif", 9F);
            this.GridShowColor.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.GridShowColor.FormatString = "";
            this.GridShowColor.HeaderBack = null;
            this.GridShowColor.HeaderBack_Disable = null;
            this.GridShowColor.HeaderBack_Enter = null;
            this.GridShowColor.HeaderBack_Error = null;
            this.GridShowColor.HeaderBack_NotMust = null;
            this.GridShowColor.HeaderBack_ReadOnly = null;
            this.GridShowColor.HeaderBorderColor = Color.Gainsboro;
            this.GridShowColor.HeaderColor = Color.White;
            this.GridShowColor.HeaderColor_Disable = Color.White;
            this.GridShowColor.HeaderColor_Enter = Color.White;
            this.GridShowColor.HeaderColor_Error = Color.White;
            this.GridShowColor.HeaderColor_NotMust = Color.White;
            this.GridShowColor.HeaderColor_ReadOnly = Color.White;
            this.GridShowColor.HeaderFont = null;
            this.GridShowColor.HeaderSpace = 5;
            this.GridShowColor.HeaderText = "";
            this.GridShowColor.HeaderVisible = true;
            this.GridShowColor.HeaderWidth = 80;
            this.GridShowColor.isNumberKeyDownDisable = false;
            this.GridShowColor.ListData = null;
            this.GridShowColor.Location = new Point(0, 1);
            this.GridShowColor.Mask = "";
            this.GridShowColor.MaxLength = 32767;
            this.GridShowColor.MouseScroll = false;
            this.GridShowColor.Multiline = false;
            this.GridShowColor.MustInput = false;
            this.GridShowColor.Name = "GridShowColor";
            this.GridShowColor.NumberArea = null;
            this.GridShowColor.NumberMask = "";
            this.GridShowColor.PrintBackColor = SystemColors.Control;
            this.GridShowColor.PrintLike = false;
            this.GridShowColor.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.GridShowColor.ReadOnlyBorder = BorderStyle.None;
            this.GridShowColor.ReadOnlyBorderColor = Color.Silver;
            this.GridShowColor.ReadOnlyColor = SystemColors.Control;
            this.GridShowColor.SelectorFontNameShow = true;
            this.GridShowColor.Size = new Size(15, 24);
            this.GridShowColor.TabIndex = 7;
            this.GridShowColor.TabStop = true;
            this.GridShowColor.Text = "-1";
            this.GridShowColor.TextAlign = HorizontalAlignment.Left;
            this.GridShowColor.TextBoxLeftAdj = 0;
            this.GridShowColor.TextBoxTopAdj = 0;
            this.GridShowColor.TextInputMode = sydetro.Type.InputMode.ColorSelector;
            this.GridShowColor.TextMargin = 5;
            this.GridShowColor.Unit = "";
            this.GridShowColor.UseCalendar = true;
            this.GridShowColor.UseManualPadding = false;
            this.GridShowColor.TextChange += new System.EventHandler(this.GridShowColor_TextChange);
            // 
            // label4
            // 
            this.label4.Dock = DockStyle.Left;
            this.label4.Location = new Point(59, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0, 26);
            this.label4.TabIndex = 42;
            // 
            // chkGridShow
            // 
            this.chkGridShow.AutoSize = true;
            this.chkGridShow.Dock = DockStyle.Left;
            this.chkGridShow.Location = new Point(0, 0);
            this.chkGridShow.Margin = new Padding(4, 3, 3, 3);
            this.chkGridShow.Name = "chkGridShow";
            this.chkGridShow.Size = new Size(59, 26);
            this.chkGridShow.TabIndex = 40;
            this.chkGridShow.Text = "눈금선";
            this.chkGridShow.UseVisualStyleBackColor = true;
            this.chkGridShow.CheckedChanged += new System.EventHandler(this.chkGridShow_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.chkShowRuller);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(4, 26);
            this.panel3.Margin = new Padding(4, 0, 3, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(188, 27);
            this.panel3.TabIndex = 47;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnApplyRuller);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.txtRullerPer);
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(59, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new Padding(0, 1, 0, 1);
            this.panel4.Size = new Size(114, 27);
            this.panel4.TabIndex = 48;
            // 
            // btnApplyRuller
            // 
            this.btnApplyRuller.BackGroundDisableImage = null;
            this.btnApplyRuller.BackgroundImage = ((Image)(resources.GetObject("btnApplyRuller.BackgroundImage")));
            this.btnApplyRuller.BackGroundImage = null;
            this.btnApplyRuller.BackGroundOverImage = null;
            this.btnApplyRuller.BorderColorBottom = Color.Empty;
            this.btnApplyRuller.BorderColorLeft = Color.Empty;
            this.btnApplyRuller.BorderColorRight = Color.Empty;
            this.btnApplyRuller.BorderColorTop = Color.Empty;
            this.btnApplyRuller.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnApplyRuller.BorderSize = new Padding(0);
            this.btnApplyRuller.ButtonDisableImage = null;
            this.btnApplyRuller.ButtonImage = global::sydetro.Properties.Resources.btn_ok;
            this.btnApplyRuller.ButtonOverImage = null;
            this.btnApplyRuller.Dock = DockStyle.Right;
            this.btnApplyRuller.FlatStyle = FlatStyle.Popup;
            this.btnApplyRuller.Image = ((Image)(resources.GetObject("btnApplyRuller.Image")));
            this.btnApplyRuller.ImgWidth = 12;
            this.btnApplyRuller.LeftSpace = 0;
            this.btnApplyRuller.Location = new Point(97, 1);
            this.btnApplyRuller.Margin = new Padding(1);
            this.btnApplyRuller.Name = "btnApplyRuller";
            this.btnApplyRuller.Size = new Size(17, 25);
            this.btnApplyRuller.TabIndex = 144;
            this.btnApplyRuller.TextAlign = ContentAlignment.MiddleRight;
            this.btnApplyRuller.TopSpace = 0;
            this.btnApplyRuller.UseVisualStyleBackColor = true;
            this.btnApplyRuller.Click += new System.EventHandler(this.btnApplyRuller_Click);
            // 
            // label5
            // 
            this.label5.Dock = DockStyle.Left;
            this.label5.Location = new Point(53, 1);
            this.label5.Name = "label5";
            this.label5.Size = new Size(2, 25);
            this.label5.TabIndex = 143;
            // 
            // txtRullerPer
            // 
            this.txtRullerPer.AutoFocus = false;
            this.txtRullerPer.AutoSelectAll = true;
            this.txtRullerPer.AutoTextAlign = true;
            this.txtRullerPer.BackColor = Color.White;
            this.txtRullerPer.BorderColorBottom = Color.Empty;
            this.txtRullerPer.BorderColorLeft = Color.Empty;
            this.txtRullerPer.BorderColorRight = Color.Empty;
            this.txtRullerPer.BorderColorTop = Color.Empty;
            this.txtRullerPer.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.txtRullerPer.BorderSize = new Padding(0);
            this.txtRullerPer.CalendarChecked = false;
            this.txtRullerPer.CalendarShowCheck = false;
            this.txtRullerPer.CharacterCasing = CharacterCasing.Normal;
            this.txtRullerPer.CheckNoData = "0";
            this.txtRullerPer.CheckNoDisplay = "아니오";
            this.txtRullerPer.CheckYesData = "1";
            this.txtRullerPer.CheckYesDisplay = "예";
            this.txtRullerPer.Colors = SystemColors.Desktop;
            this.txtRullerPer.ComboBoxSelected = -1;
            this.txtRullerPer.DataBackColor = Color.White;
            this.txtRullerPer.DataType = typeof(string);
            this.txtRullerPer.Default = "";
            this.txtRullerPer.DescText = "";
            this.txtRullerPer.Dock = DockStyle.Left;
            this.txtRullerPer.DoubleBuffering = true;
            this.txtRullerPer.EnterColor = Color.FromArgb(252, 252, 246);
            this.txtRullerPer.Error = false;
            this.txtRullerPer.FileFilter = "All File|*.*";
            this.txtRullerPer.FocusAble = true;
            this.txtRullerPer.FocusShowToolTip = true;
            this.txtRullerPer.Font = new Font("나눔고딕", 9F);
            this.txtRullerPer.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.txtRullerPer.FormatString = "";
            this.txtRullerPer.HeaderBack = null;
            this.txtRullerPer.HeaderBack_Disable = null;
            this.txtRullerPer.HeaderBack_Enter = null;
            this.txtRullerPer.HeaderBack_Error = null;
            this.txtRullerPer.HeaderBack_NotMust = null;
            this.txtRullerPer.HeaderBack_ReadOnly = null;
            this.txtRullerPer.HeaderBorderColor = Color.Gainsboro;
            this.txtRullerPer.HeaderColor = Color.White;
            this.txtRullerPer.HeaderColor_Disable = Color.White;
            this.txtRullerPer.HeaderColor_Enter = Color.White;
            this.txtRullerPer.HeaderColor_Error = Color.White;
            this.txtRullerPer.HeaderColor_NotMust = Color.White;
            this.txtRullerPer.HeaderColor_ReadOnly = Color.White;
            this.txtRullerPer.HeaderFont = null;
            this.txtRullerPer.HeaderSpace = 5;
            this.txtRullerPer.HeaderText = "";
            this.txtRullerPer.HeaderVisible = true;
            this.txtRullerPer.HeaderWidth = 80;
            this.txtRullerPer.isNumberKeyDownDisable = false;
            this.txtRullerPer.ListData = null;
            this.txtRullerPer.Location = new Point(0, 1);
            this.txtRullerPer.Mask = "";
            this.txtRullerPer.MaxLength = 32767;
            this.txtRullerPer.MouseScroll = false;
            this.txtRullerPer.Multiline = false;
            this.txtRullerPer.MustInput = false;
            this.txtRullerPer.Name = "txtRullerPer";
            this.txtRullerPer.NumberArea = null;
            this.txtRullerPer.NumberMask = "";
            this.txtRullerPer.PrintBackColor = SystemColors.Control;
            this.txtRullerPer.PrintLike = false;
            this.txtRullerPer.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.txtRullerPer.ReadOnlyBorder = BorderStyle.None;
            this.txtRullerPer.ReadOnlyBorderColor = Color.Silver;
            this.txtRullerPer.ReadOnlyColor = SystemColors.Control;
            this.txtRullerPer.SelectorFontNameShow = true;
            this.txtRullerPer.Size = new Size(53, 25);
            this.txtRullerPer.TabIndex = 142;
            this.txtRullerPer.TabStop = true;
            this.txtRullerPer.TextAlign = HorizontalAlignment.Right;
            this.txtRullerPer.TextBoxLeftAdj = 0;
            this.txtRullerPer.TextBoxTopAdj = 0;
            this.txtRullerPer.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.txtRullerPer.TextMargin = 2;
            this.txtRullerPer.Unit = "";
            this.txtRullerPer.UseCalendar = true;
            this.txtRullerPer.UseManualPadding = false;
            this.txtRullerPer.TextChange += new System.EventHandler(this.txtRullerPer_TextChange);
            // 
            // chkShowRuller
            // 
            this.chkShowRuller.AutoSize = true;
            this.chkShowRuller.Dock = DockStyle.Left;
            this.chkShowRuller.Location = new Point(0, 0);
            this.chkShowRuller.Margin = new Padding(4, 3, 3, 3);
            this.chkShowRuller.Name = "chkShowRuller";
            this.chkShowRuller.Size = new Size(59, 27);
            this.chkShowRuller.TabIndex = 47;
            this.chkShowRuller.Text = "눈금자";
            this.chkShowRuller.UseVisualStyleBackColor = true;
            this.chkShowRuller.CheckedChanged += new System.EventHandler(this.chkShowRuller_CheckedChanged);
            // 
            // TitleTableItemOptions
            // 
            this.TitleTableItemOptions.BackgroundImageLayout = ImageLayout.Stretch;
            this.TitleTableItemOptions.BorderColorBottom = Color.Silver;
            this.TitleTableItemOptions.BorderColorLeft = Color.Silver;
            this.TitleTableItemOptions.BorderColorRight = SystemColors.Control;
            this.TitleTableItemOptions.BorderColorTop = Color.Silver;
            this.TitleTableItemOptions.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TitleTableItemOptions.BorderSize = new Padding(1);
            this.TitleTableItemOptions.Dock = DockStyle.Top;
            this.TitleTableItemOptions.DoubleBuffering = true;
            this.TitleTableItemOptions.Effect = sydetro.Type.ImageEffect.None;
            this.TitleTableItemOptions.FocusAble = false;
            this.TitleTableItemOptions.Font = new Font("굴림", 9F, FontStyle.Bold);
            this.TitleTableItemOptions.ForeColor = Color.Black;
            this.TitleTableItemOptions.HueRotateStep = 5;
            this.TitleTableItemOptions.HueRotateTimer = 100;
            this.TitleTableItemOptions.IgnoreSetFocus = false;
            this.TitleTableItemOptions.ImageBack = ((Image)(resources.GetObject("TitleTableItemOptions.ImageBack")));
            this.TitleTableItemOptions.ImageBottomPixel = 1;
            this.TitleTableItemOptions.ImageFore = null;
            this.TitleTableItemOptions.ImageLeftMargin = 0;
            this.TitleTableItemOptions.ImageRightPixel = 1;
            this.TitleTableItemOptions.ImageSizeFixed = false;
            this.TitleTableItemOptions.ImageTopMargin = 0;
            this.TitleTableItemOptions.Location = new Point(0, 0);
            this.TitleTableItemOptions.Margin = new Padding(1);
            this.TitleTableItemOptions.MouseScroll = false;
            this.TitleTableItemOptions.Name = "TitleTableItemOptions";
            this.TitleTableItemOptions.Padding = new Padding(2);
            this.TitleTableItemOptions.PrintBackColor = Color.White;
            this.TitleTableItemOptions.PrintLike = false;
            this.TitleTableItemOptions.RightUnderText = "";
            this.TitleTableItemOptions.ScrollPosition = new Point(0, 0);
            this.TitleTableItemOptions.Size = new Size(195, 29);
            this.TitleTableItemOptions.TabIndex = 184;
            this.TitleTableItemOptions.Text = "항목표시 옵션";
            this.TitleTableItemOptions.TextAlign = ContentAlignment.MiddleCenter;
            this.TitleTableItemOptions.UseAntialias = false;
            // 
            // PanTopOption
            // 
            this.PanTopOption.BorderColorBottom = Color.Gainsboro;
            this.PanTopOption.BorderColorLeft = Color.Empty;
            this.PanTopOption.BorderColorRight = Color.Empty;
            this.PanTopOption.BorderColorTop = Color.Empty;
            this.PanTopOption.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanTopOption.BorderSize = new Padding(0, 0, 0, 1);
            this.PanTopOption.Controls.Add(this.tableLayoutPanelEx1);
            this.PanTopOption.Dock = DockStyle.Top;
            this.PanTopOption.DoubleBuffering = true;
            this.PanTopOption.Effect = sydetro.Type.ImageEffect.None;
            this.PanTopOption.FocusAble = false;
            this.PanTopOption.HueRotateStep = 5;
            this.PanTopOption.HueRotateTimer = 100;
            this.PanTopOption.IgnoreSetFocus = false;
            this.PanTopOption.ImageBack = global::sydetro.Properties.Resources.itembg_long10;
            this.PanTopOption.ImageBottomPixel = 1;
            this.PanTopOption.ImageFore = null;
            this.PanTopOption.ImageLeftMargin = 0;
            this.PanTopOption.ImageRightPixel = 1;
            this.PanTopOption.ImageSizeFixed = false;
            this.PanTopOption.ImageTopMargin = 0;
            this.PanTopOption.Location = new Point(0, 0);
            this.PanTopOption.MouseScroll = false;
            this.PanTopOption.Name = "PanTopOption";
            this.PanTopOption.PrintBackColor = Color.White;
            this.PanTopOption.PrintLike = false;
            this.PanTopOption.RightUnderText = "";
            this.PanTopOption.ScrollPosition = new Point(0, 0);
            this.PanTopOption.Size = new Size(1054, 28);
            this.PanTopOption.TabIndex = 47;
            this.PanTopOption.TextAlign = ContentAlignment.MiddleLeft;
            this.PanTopOption.UseAntialias = false;
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.BackColor = Color.Transparent;
            this.tableLayoutPanelEx1.ColumnCount = 23;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 51F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 111F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 17F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 17F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelEx1.Controls.Add(this.btnPrintPreview, 20, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnPrintSetup, 19, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.panelEx3, 17, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnSaveImage, 18, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnZoomMove, 12, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnAreaZoom, 13, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.panelEx1, 11, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnFixMode, 3, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnHeightMatch, 6, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnStretch, 4, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnWidthMatch, 5, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnFullWindows, 1, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.panelEx2, 0, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnZoom11, 2, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.cmbZoomPer, 9, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnGDZoomIn, 7, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnGDZoomOut, 8, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnMeas_Line, 14, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnMeas_Area, 15, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.btnOptionView, 21, 0);
            this.tableLayoutPanelEx1.Dock = DockStyle.Fill;
            this.tableLayoutPanelEx1.Font = new Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new Point(0, 0);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 1;
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelEx1.Size = new Size(1054, 28);
            this.tableLayoutPanelEx1.TabIndex = 45;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = Color.Transparent;
            this.panelEx3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelEx3.BorderColorBottom = Color.Silver;
            this.panelEx3.BorderColorLeft = Color.Silver;
            this.panelEx3.BorderColorRight = Color.Silver;
            this.panelEx3.BorderColorTop = Color.Silver;
            this.panelEx3.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx3.BorderSize = new Padding(1);
            this.panelEx3.Dock = DockStyle.Fill;
            this.panelEx3.DoubleBuffering = true;
            this.panelEx3.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx3.FocusAble = false;
            this.panelEx3.Font = new Font("굴림", 10F, FontStyle.Bold);
            this.panelEx3.ForeColor = Color.SteelBlue;
            this.panelEx3.HueRotateStep = 5;
            this.panelEx3.HueRotateTimer = 100;
            this.panelEx3.IgnoreSetFocus = false;
            this.panelEx3.ImageBack = null;
            this.panelEx3.ImageBottomPixel = 1;
            this.panelEx3.ImageFore = null;
            this.panelEx3.ImageLeftMargin = 0;
            this.panelEx3.ImageRightPixel = 1;
            this.panelEx3.ImageSizeFixed = false;
            this.panelEx3.ImageTopMargin = 0;
            this.panelEx3.Location = new Point(847, 1);
            this.panelEx3.Margin = new Padding(1);
            this.panelEx3.MouseScroll = false;
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new Padding(3);
            this.panelEx3.PrintBackColor = Color.White;
            this.panelEx3.PrintLike = false;
            this.panelEx3.RightUnderText = "";
            this.panelEx3.ScrollPosition = new Point(0, 0);
            this.panelEx3.Size = new Size(67, 26);
            this.panelEx3.TabIndex = 150;
            this.panelEx3.Text = "기능";
            this.panelEx3.TextAlign = ContentAlignment.MiddleCenter;
            this.panelEx3.UseAntialias = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = Color.Transparent;
            this.panelEx1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelEx1.BorderColorBottom = Color.Silver;
            this.panelEx1.BorderColorLeft = Color.Silver;
            this.panelEx1.BorderColorRight = Color.Silver;
            this.panelEx1.BorderColorTop = Color.Silver;
            this.panelEx1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx1.BorderSize = new Padding(1);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.DoubleBuffering = true;
            this.panelEx1.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx1.FocusAble = false;
            this.panelEx1.Font = new Font("굴림", 10F, FontStyle.Bold);
            this.panelEx1.ForeColor = Color.SteelBlue;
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
            this.panelEx1.Location = new Point(653, 1);
            this.panelEx1.Margin = new Padding(1);
            this.panelEx1.MouseScroll = false;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new Padding(3);
            this.panelEx1.PrintBackColor = Color.White;
            this.panelEx1.PrintLike = false;
            this.panelEx1.RightUnderText = "";
            this.panelEx1.ScrollPosition = new Point(0, 0);
            this.panelEx1.Size = new Size(67, 26);
            this.panelEx1.TabIndex = 142;
            this.panelEx1.Text = "툴";
            this.panelEx1.TextAlign = ContentAlignment.MiddleCenter;
            this.panelEx1.UseAntialias = false;
            // 
            // btnFixMode
            // 
            this.btnFixMode.BackGroundDisableImage = null;
            this.btnFixMode.BackgroundImage = ((Image)(resources.GetObject("btnFixMode.BackgroundImage")));
            this.btnFixMode.BackGroundImage = null;
            this.btnFixMode.BackGroundOverImage = null;
            this.btnFixMode.BorderColorBottom = Color.Empty;
            this.btnFixMode.BorderColorLeft = Color.Empty;
            this.btnFixMode.BorderColorRight = Color.Empty;
            this.btnFixMode.BorderColorTop = Color.Empty;
            this.btnFixMode.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnFixMode.BorderSize = new Padding(0);
            this.btnFixMode.ButtonDisableImage = null;
            this.btnFixMode.ButtonImage = null;
            this.btnFixMode.ButtonOverImage = null;
            this.btnFixMode.Dock = DockStyle.Fill;
            this.btnFixMode.FlatStyle = FlatStyle.Popup;
            this.btnFixMode.Font = new Font("나눔고딕", 8F);
            this.btnFixMode.ForeColor = Color.Black;
            this.btnFixMode.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFixMode.ImgWidth = 16;
            this.btnFixMode.LeftSpace = 0;
            this.btnFixMode.Location = new Point(216, 1);
            this.btnFixMode.Margin = new Padding(1);
            this.btnFixMode.Name = "btnFixMode";
            this.btnFixMode.Size = new Size(58, 26);
            this.btnFixMode.TabIndex = 143;
            this.btnFixMode.Text = "기본크기";
            this.btnFixMode.TopSpace = 0;
            this.btnFixMode.UseVisualStyleBackColor = true;
            this.btnFixMode.Click += new System.EventHandler(this.btnFixMode_Click);
            // 
            // btnHeightMatch
            // 
            this.btnHeightMatch.BackGroundDisableImage = null;
            this.btnHeightMatch.BackgroundImage = ((Image)(resources.GetObject("btnHeightMatch.BackgroundImage")));
            this.btnHeightMatch.BackGroundImage = null;
            this.btnHeightMatch.BackGroundOverImage = null;
            this.btnHeightMatch.BorderColorBottom = Color.Empty;
            this.btnHeightMatch.BorderColorLeft = Color.Empty;
            this.btnHeightMatch.BorderColorRight = Color.Empty;
            this.btnHeightMatch.BorderColorTop = Color.Empty;
            this.btnHeightMatch.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnHeightMatch.BorderSize = new Padding(0);
            this.btnHeightMatch.ButtonDisableImage = null;
            this.btnHeightMatch.ButtonImage = null;
            this.btnHeightMatch.ButtonOverImage = null;
            this.btnHeightMatch.Dock = DockStyle.Fill;
            this.btnHeightMatch.FlatStyle = FlatStyle.Popup;
            this.btnHeightMatch.Font = new Font("나눔고딕", 8F);
            this.btnHeightMatch.ForeColor = Color.Black;
            this.btnHeightMatch.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnHeightMatch.ImgWidth = 16;
            this.btnHeightMatch.LeftSpace = 0;
            this.btnHeightMatch.Location = new Point(396, 1);
            this.btnHeightMatch.Margin = new Padding(1);
            this.btnHeightMatch.Name = "btnHeightMatch";
            this.btnHeightMatch.Size = new Size(67, 26);
            this.btnHeightMatch.TabIndex = 143;
            this.btnHeightMatch.Text = "높이맞추기";
            this.btnHeightMatch.TopSpace = 0;
            this.btnHeightMatch.UseVisualStyleBackColor = true;
            this.btnHeightMatch.Click += new System.EventHandler(this.btnHeightMatch_Click);
            // 
            // btnStretch
            // 
            this.btnStretch.BackGroundDisableImage = null;
            this.btnStretch.BackgroundImage = ((Image)(resources.GetObject("btnStretch.BackgroundImage")));
            this.btnStretch.BackGroundImage = null;
            this.btnStretch.BackGroundOverImage = null;
            this.btnStretch.BorderColorBottom = Color.Empty;
            this.btnStretch.BorderColorLeft = Color.Empty;
            this.btnStretch.BorderColorRight = Color.Empty;
            this.btnStretch.BorderColorTop = Color.Empty;
            this.btnStretch.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnStretch.BorderSize = new Padding(0);
            this.btnStretch.ButtonDisableImage = null;
            this.btnStretch.ButtonImage = null;
            this.btnStretch.ButtonOverImage = null;
            this.btnStretch.Dock = DockStyle.Fill;
            this.btnStretch.FlatStyle = FlatStyle.Popup;
            this.btnStretch.Font = new Font("나눔고딕", 8F);
            this.btnStretch.ForeColor = Color.Black;
            this.btnStretch.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnStretch.ImgWidth = 16;
            this.btnStretch.LeftSpace = 0;
            this.btnStretch.Location = new Point(276, 1);
            this.btnStretch.Margin = new Padding(1);
            this.btnStretch.Name = "btnStretch";
            this.btnStretch.Size = new Size(49, 26);
            this.btnStretch.TabIndex = 142;
            this.btnStretch.Text = "늘리기";
            this.btnStretch.TopSpace = 0;
            this.btnStretch.UseVisualStyleBackColor = true;
            this.btnStretch.Click += new System.EventHandler(this.btnStretch_Click);
            // 
            // btnWidthMatch
            // 
            this.btnWidthMatch.BackGroundDisableImage = null;
            this.btnWidthMatch.BackgroundImage = ((Image)(resources.GetObject("btnWidthMatch.BackgroundImage")));
            this.btnWidthMatch.BackGroundImage = null;
            this.btnWidthMatch.BackGroundOverImage = null;
            this.btnWidthMatch.BorderColorBottom = Color.Empty;
            this.btnWidthMatch.BorderColorLeft = Color.Empty;
            this.btnWidthMatch.BorderColorRight = Color.Empty;
            this.btnWidthMatch.BorderColorTop = Color.Empty;
            this.btnWidthMatch.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnWidthMatch.BorderSize = new Padding(0);
            this.btnWidthMatch.ButtonDisableImage = null;
            this.btnWidthMatch.ButtonImage = null;
            this.btnWidthMatch.ButtonOverImage = null;
            this.btnWidthMatch.Dock = DockStyle.Fill;
            this.btnWidthMatch.FlatStyle = FlatStyle.Popup;
            this.btnWidthMatch.Font = new Font("나눔고딕", 8F);
            this.btnWidthMatch.ForeColor = Color.Black;
            this.btnWidthMatch.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnWidthMatch.ImgWidth = 16;
            this.btnWidthMatch.LeftSpace = 0;
            this.btnWidthMatch.Location = new Point(327, 1);
            this.btnWidthMatch.Margin = new Padding(1);
            this.btnWidthMatch.Name = "btnWidthMatch";
            this.btnWidthMatch.Size = new Size(67, 26);
            this.btnWidthMatch.TabIndex = 143;
            this.btnWidthMatch.Text = "넓이맞추기";
            this.btnWidthMatch.TopSpace = 0;
            this.btnWidthMatch.UseVisualStyleBackColor = true;
            this.btnWidthMatch.Click += new System.EventHandler(this.btnWidthMatch_Click);
            // 
            // btnFullWindows
            // 
            this.btnFullWindows.BackGroundDisableImage = null;
            this.btnFullWindows.BackgroundImage = ((Image)(resources.GetObject("btnFullWindows.BackgroundImage")));
            this.btnFullWindows.BackGroundImage = null;
            this.btnFullWindows.BackGroundOverImage = null;
            this.btnFullWindows.BorderColorBottom = Color.Empty;
            this.btnFullWindows.BorderColorLeft = Color.Empty;
            this.btnFullWindows.BorderColorRight = Color.Empty;
            this.btnFullWindows.BorderColorTop = Color.Empty;
            this.btnFullWindows.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnFullWindows.BorderSize = new Padding(0);
            this.btnFullWindows.ButtonDisableImage = null;
            this.btnFullWindows.ButtonImage = global::sydetro.Properties.Resources.btn_search;
            this.btnFullWindows.ButtonOverImage = null;
            this.btnFullWindows.Dock = DockStyle.Fill;
            this.btnFullWindows.FlatStyle = FlatStyle.Popup;
            this.btnFullWindows.Font = new Font("나눔고딕", 8F);
            this.btnFullWindows.ForeColor = Color.Black;
            this.btnFullWindows.Image = ((Image)(resources.GetObject("btnFullWindows.Image")));
            this.btnFullWindows.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFullWindows.ImgWidth = 16;
            this.btnFullWindows.LeftSpace = 0;
            this.btnFullWindows.Location = new Point(70, 1);
            this.btnFullWindows.Margin = new Padding(1);
            this.btnFullWindows.Name = "btnFullWindows";
            this.btnFullWindows.Size = new Size(75, 26);
            this.btnFullWindows.TabIndex = 48;
            this.btnFullWindows.Text = "새창보기";
            this.btnFullWindows.TextAlign = ContentAlignment.MiddleRight;
            this.btnFullWindows.TopSpace = 0;
            this.btnFullWindows.UseVisualStyleBackColor = true;
            this.btnFullWindows.Click += new System.EventHandler(this.btnFullWindows_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = Color.Transparent;
            this.panelEx2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelEx2.BorderColorBottom = Color.Silver;
            this.panelEx2.BorderColorLeft = Color.Silver;
            this.panelEx2.BorderColorRight = Color.Silver;
            this.panelEx2.BorderColorTop = Color.Silver;
            this.panelEx2.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx2.BorderSize = new Padding(1);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.DoubleBuffering = true;
            this.panelEx2.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx2.FocusAble = false;
            this.panelEx2.Font = new Font("나눔고딕", 8F, FontStyle.Bold);
            this.panelEx2.ForeColor = Color.SteelBlue;
            this.panelEx2.HueRotateStep = 5;
            this.panelEx2.HueRotateTimer = 100;
            this.panelEx2.IgnoreSetFocus = false;
            this.panelEx2.ImageBack = null;
            this.panelEx2.ImageBottomPixel = 1;
            this.panelEx2.ImageFore = null;
            this.panelEx2.ImageLeftMargin = 0;
            this.panelEx2.ImageRightPixel = 1;
            this.panelEx2.ImageSizeFixed = false;
            this.panelEx2.ImageTopMargin = 0;
            this.panelEx2.Location = new Point(1, 1);
            this.panelEx2.Margin = new Padding(1);
            this.panelEx2.MouseScroll = false;
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new Padding(3);
            this.panelEx2.PrintBackColor = Color.White;
            this.panelEx2.PrintLike = false;
            this.panelEx2.RightUnderText = "";
            this.panelEx2.ScrollPosition = new Point(0, 0);
            this.panelEx2.Size = new Size(67, 26);
            this.panelEx2.TabIndex = 0;
            this.panelEx2.Text = "확대 축소";
            this.panelEx2.TextAlign = ContentAlignment.MiddleCenter;
            this.panelEx2.UseAntialias = false;
            // 
            // btnZoom11
            // 
            this.btnZoom11.BackGroundDisableImage = null;
            this.btnZoom11.BackgroundImage = ((Image)(resources.GetObject("btnZoom11.BackgroundImage")));
            this.btnZoom11.BackGroundImage = null;
            this.btnZoom11.BackGroundOverImage = null;
            this.btnZoom11.BorderColorBottom = Color.Empty;
            this.btnZoom11.BorderColorLeft = Color.Empty;
            this.btnZoom11.BorderColorRight = Color.Empty;
            this.btnZoom11.BorderColorTop = Color.Empty;
            this.btnZoom11.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnZoom11.BorderSize = new Padding(0);
            this.btnZoom11.ButtonDisableImage = null;
            this.btnZoom11.ButtonImage = global::sydetro.Properties.Resources.btn_fit;
            this.btnZoom11.ButtonOverImage = null;
            this.btnZoom11.Dock = DockStyle.Fill;
            this.btnZoom11.FlatStyle = FlatStyle.Popup;
            this.btnZoom11.Font = new Font("나눔고딕", 8F);
            this.btnZoom11.ForeColor = Color.Black;
            this.btnZoom11.Image = ((Image)(resources.GetObject("btnZoom11.Image")));
            this.btnZoom11.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnZoom11.ImgWidth = 16;
            this.btnZoom11.LeftSpace = 0;
            this.btnZoom11.Location = new Point(147, 1);
            this.btnZoom11.Margin = new Padding(1);
            this.btnZoom11.Name = "btnZoom11";
            this.btnZoom11.Size = new Size(67, 26);
            this.btnZoom11.TabIndex = 4;
            this.btnZoom11.Text = "전체비율";
            this.btnZoom11.TextAlign = ContentAlignment.MiddleRight;
            this.btnZoom11.TopSpace = 0;
            this.btnZoom11.UseVisualStyleBackColor = true;
            this.btnZoom11.Click += new System.EventHandler(this.btnZoom11_Click);
            // 
            // cmbZoomPer
            // 
            this.cmbZoomPer.Dock = DockStyle.Fill;
            this.cmbZoomPer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbZoomPer.Font = new Font("돋움", 11F);
            this.cmbZoomPer.FormattingEnabled = true;
            this.cmbZoomPer.Location = new Point(527, 3);
            this.cmbZoomPer.Name = "cmbZoomPer";
            this.cmbZoomPer.Size = new Size(105, 23);
            this.cmbZoomPer.TabIndex = 10;
            // 
            // btnGDZoomIn
            // 
            this.btnGDZoomIn.BackGroundDisableImage = null;
            this.btnGDZoomIn.BackgroundImage = ((Image)(resources.GetObject("btnGDZoomIn.BackgroundImage")));
            this.btnGDZoomIn.BackGroundImage = null;
            this.btnGDZoomIn.BackGroundOverImage = null;
            this.btnGDZoomIn.BorderColorBottom = Color.Empty;
            this.btnGDZoomIn.BorderColorLeft = Color.Empty;
            this.btnGDZoomIn.BorderColorRight = Color.Empty;
            this.btnGDZoomIn.BorderColorTop = Color.Empty;
            this.btnGDZoomIn.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnGDZoomIn.BorderSize = new Padding(0);
            this.btnGDZoomIn.ButtonDisableImage = null;
            this.btnGDZoomIn.ButtonImage = global::sydetro.Properties.Resources.btn_plus;
            this.btnGDZoomIn.ButtonOverImage = null;
            this.btnGDZoomIn.Dock = DockStyle.Fill;
            this.btnGDZoomIn.FlatStyle = FlatStyle.Popup;
            this.btnGDZoomIn.Image = ((Image)(resources.GetObject("btnGDZoomIn.Image")));
            this.btnGDZoomIn.ImgWidth = 16;
            this.btnGDZoomIn.LeftSpace = 0;
            this.btnGDZoomIn.Location = new Point(465, 1);
            this.btnGDZoomIn.Margin = new Padding(1);
            this.btnGDZoomIn.Name = "btnGDZoomIn";
            this.btnGDZoomIn.Size = new Size(28, 26);
            this.btnGDZoomIn.TabIndex = 8;
            this.btnGDZoomIn.TextAlign = ContentAlignment.MiddleRight;
            this.btnGDZoomIn.TopSpace = 0;
            this.btnGDZoomIn.UseVisualStyleBackColor = true;
            this.btnGDZoomIn.Click += new System.EventHandler(this.btnGDZoomIn_Click);
            // 
            // btnGDZoomOut
            // 
            this.btnGDZoomOut.BackGroundDisableImage = null;
            this.btnGDZoomOut.BackgroundImage = ((Image)(resources.GetObject("btnGDZoomOut.BackgroundImage")));
            this.btnGDZoomOut.BackGroundImage = null;
            this.btnGDZoomOut.BackGroundOverImage = null;
            this.btnGDZoomOut.BorderColorBottom = Color.Empty;
            this.btnGDZoomOut.BorderColorLeft = Color.Empty;
            this.btnGDZoomOut.BorderColorRight = Color.Empty;
            this.btnGDZoomOut.BorderColorTop = Color.Empty;
            this.btnGDZoomOut.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnGDZoomOut.BorderSize = new Padding(0);
            this.btnGDZoomOut.ButtonDisableImage = null;
            this.btnGDZoomOut.ButtonImage = global::sydetro.Properties.Resources.btn_minus;
            this.btnGDZoomOut.ButtonOverImage = null;
            this.btnGDZoomOut.Dock = DockStyle.Fill;
            this.btnGDZoomOut.FlatStyle = FlatStyle.Popup;
            this.btnGDZoomOut.Image = ((Image)(resources.GetObject("btnGDZoomOut.Image")));
            this.btnGDZoomOut.ImgWidth = 26;
            this.btnGDZoomOut.LeftSpace = 0;
            this.btnGDZoomOut.Location = new Point(495, 1);
            this.btnGDZoomOut.Margin = new Padding(1);
            this.btnGDZoomOut.Name = "btnGDZoomOut";
            this.btnGDZoomOut.Size = new Size(28, 26);
            this.btnGDZoomOut.TabIndex = 9;
            this.btnGDZoomOut.TextAlign = ContentAlignment.MiddleRight;
            this.btnGDZoomOut.TopSpace = 0;
            this.btnGDZoomOut.UseVisualStyleBackColor = true;
            this.btnGDZoomOut.Click += new System.EventHandler(this.btnGDZoomOut_Click);
            // 
            // SimpleGDIEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gdiEditor1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PanRight);
            this.Controls.Add(this.PanTopOption);
            this.Controls.Add(this.StatusBar);
            this.DoubleBuffered = true;
            this.Name = "SimpleGDIEditor";
            this.Size = new Size(1054, 694);
            this.Load += new System.EventHandler(this.SimpleGDIEditor_Load);
            this.KeyUp += new KeyEventHandler(this.SimpleGDIEditor_KeyUp);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.SimpleGDIEditor_PreviewKeyDown);
            this.ParentChanged += new System.EventHandler(this.SimpleGDIEditor_ParentChanged);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.PanRight.ResumeLayout(false);
            this.PanZoomOption.ResumeLayout(false);
            this.tableLayoutPanelEx6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZoomedRulCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomedZoom)).EndInit();
            this.TitleGDIMag.ResumeLayout(false);
            this.TitleGDIMag.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.TitleGDIPreview.ResumeLayout(false);
            this.TitleGDIPreview.PerformLayout();
            this.tableLayoutPanelEx2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.PanTopOption.ResumeLayout(false);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public GDIEditor gdiEditor1;
        private PanelEx panelEx2;
        private ButtonEx btnZoom11;
        private ButtonEx btnGDZoomIn;
        private ButtonEx btnGDZoomOut;
        private ComboBox cmbZoomPer;
        private TableLayoutPanelEx tableLayoutPanelEx1;
        private ButtonEx btnFullWindows;
        private PanelEx PanRight;
        private PanelD GDIMag;
        private PanelEx TitleGDIMag;
        private Panel panel1;
        private TextBoxEx ZoomedColor;
        private CheckBox Zoomedalpha;
        private PanelD GDIPreview;
        private PanelEx TitleGDIPreview;
        private CheckBox PreviewDrawOutSide;
        private PanelEx PanTopOption;
        private StatusStrip StatusBar;
        private ToolStripStatusLabel ts_ZoomXY;
        private ToolStripStatusLabel ts_ScrollPostion;
        private TableLayoutPanelEx tableLayoutPanelEx2;
        private CheckBox chkShowRuller;
        private Panel panel8;
        private Label label8;
        private Panel panel9;
        private TextBoxEx GridShowColor;
        private Label label4;
        private CheckBox chkGridShow;
        private PanelEx TitleTableItemOptions;
        private Panel PanZoomOption;
        private TableLayoutPanelEx tableLayoutPanelEx6;
        private LabelEx labelEx13;
        private LabelEx labelEx14;
        private TrackBar ZoomedRulCnt;
        private TrackBar ZoomedZoom;
        private Label label1;
        private Panel panel2;
        private TextBoxEx txtSnapHeight;
        private Label label2;
        private TextBoxEx txtSnapWidth;
        private ButtonEx btnStretch;
        private ButtonEx btnFixMode;
        private ButtonEx btnHeightMatch;
        private ButtonEx btnWidthMatch;
        public ToolStripStatusLabel StatusMessage;
        private PanelEx PanMoreOption;
        private Panel panel3;
        private Panel panel4;
        private TextBoxEx txtRullerPer;
        private ButtonEx btnApplySnap;
        private Label label3;
        private ButtonEx btnApplyRuller;
        private Label label5;
        private ButtonEx btnAreaZoom;
        private PanelEx panelEx1;
        private ButtonEx btnMeas_Line;
        private ButtonEx btnMeas_Area;
        private ButtonEx btnZoomMove;
        public ToolTip toolTip1;
        private PanelEx panelEx3;
        private ButtonEx btnSaveImage;
        private ButtonEx btnPrintPreview;
        private ButtonEx btnPrintSetup;
        private ButtonEx btnOptionView;
    }
}
