namespace sydetro.Base.BigData
{
  partial class ctlBDBottom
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBDBottom));
      this.PanBottom = new sydetro.Win.Tool.UI.PanelEx();
      this.panelEx1 = new sydetro.Win.Tool.UI.PanelEx();
      this.tableLayoutPanelEx2 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
      this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
      this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
      this.btnModePrint = new sydetro.Win.Tool.UI.ButtonEx();
      this.btnApplyNow = new sydetro.Win.Tool.UI.ButtonEx();
      this.btnCheckChange = new sydetro.Win.Tool.UI.ButtonEx();
      this.btnModeView = new sydetro.Win.Tool.UI.ButtonEx();
      this.btnModeEdit = new sydetro.Win.Tool.UI.ButtonEx();
      this.btnReset = new sydetro.Win.Tool.UI.ButtonEx();
      this.btnOK = new sydetro.Win.Tool.UI.ButtonEx();
      this.PanBottom.SuspendLayout();
      this.panelEx1.SuspendLayout();
      this.tableLayoutPanelEx2.SuspendLayout();
      this.tableLayoutPanelEx1.SuspendLayout();
      this.SuspendLayout();
      // 
      // PanBottom
      // 
      this.PanBottom.BorderColorBottom = System.Drawing.Color.White;
      this.PanBottom.BorderColorLeft = System.Drawing.Color.Silver;
      this.PanBottom.BorderColorRight = System.Drawing.Color.White;
      this.PanBottom.BorderColorTop = System.Drawing.Color.Silver;
      this.PanBottom.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.PanBottom.BorderSize = new System.Windows.Forms.Padding(1);
      this.PanBottom.Controls.Add(this.panelEx1);
      this.PanBottom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PanBottom.DoubleBuffering = true;
      this.PanBottom.Effect = sydetro.Type.ImageEffect.None;
      this.PanBottom.FocusAble = false;
      this.PanBottom.HueRotateStep = 5;
      this.PanBottom.HueRotateTimer = 100;
      this.PanBottom.IgnoreSetFocus = false;
      this.PanBottom.ImageBack = null;
      this.PanBottom.ImageBottomPixel = 1;
      this.PanBottom.ImageFore = null;
      this.PanBottom.ImageLeftMargin = 0;
      this.PanBottom.ImageRightPixel = 1;
      this.PanBottom.ImageSizeFixed = false;
      this.PanBottom.ImageTopMargin = 0;
      this.PanBottom.Location = new System.Drawing.Point(0, 5);
      this.PanBottom.MouseScroll = false;
      this.PanBottom.Name = "PanBottom";
      this.PanBottom.Padding = new System.Windows.Forms.Padding(1);
      this.PanBottom.PrintBackColor = System.Drawing.Color.White;
      this.PanBottom.PrintLike = false;
      this.PanBottom.RightUnderText = "";
      this.PanBottom.ScrollPosition = new System.Drawing.Point(0, 0);
      this.PanBottom.Size = new System.Drawing.Size(772, 69);
      this.PanBottom.TabIndex = 0;
      this.PanBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.PanBottom.UseAntialias = false;
      // 
      // panelEx1
      // 
      this.panelEx1.BorderColorBottom = System.Drawing.Color.Empty;
      this.panelEx1.BorderColorLeft = System.Drawing.Color.Empty;
      this.panelEx1.BorderColorRight = System.Drawing.Color.Empty;
      this.panelEx1.BorderColorTop = System.Drawing.Color.Empty;
      this.panelEx1.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.panelEx1.BorderSize = new System.Windows.Forms.Padding(0);
      this.panelEx1.Controls.Add(this.tableLayoutPanelEx2);
      this.panelEx1.Controls.Add(this.tableLayoutPanelEx1);
      this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelEx1.DoubleBuffering = true;
      this.panelEx1.Effect = sydetro.Type.ImageEffect.None;
      this.panelEx1.FocusAble = false;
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
      this.panelEx1.Location = new System.Drawing.Point(1, 1);
      this.panelEx1.MouseScroll = false;
      this.panelEx1.Name = "panelEx1";
      this.panelEx1.PrintBackColor = System.Drawing.Color.White;
      this.panelEx1.PrintLike = false;
      this.panelEx1.RightUnderText = "";
      this.panelEx1.ScrollPosition = new System.Drawing.Point(0, 0);
      this.panelEx1.Size = new System.Drawing.Size(770, 67);
      this.panelEx1.TabIndex = 1;
      this.panelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.panelEx1.UseAntialias = false;
      // 
      // tableLayoutPanelEx2
      // 
      this.tableLayoutPanelEx2.ColumnCount = 1;
      this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelEx2.Controls.Add(this.btnClose, 0, 0);
      this.tableLayoutPanelEx2.Dock = System.Windows.Forms.DockStyle.Right;
      this.tableLayoutPanelEx2.Font = new System.Drawing.Font("나눔고딕", 9F);
      this.tableLayoutPanelEx2.Location = new System.Drawing.Point(692, 0);
      this.tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
      this.tableLayoutPanelEx2.RowCount = 1;
      this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelEx2.Size = new System.Drawing.Size(78, 67);
      this.tableLayoutPanelEx2.TabIndex = 1;
      // 
      // btnClose
      // 
      this.btnClose.BackGroundDisableImage = null;
      this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
      this.btnClose.BackGroundImage = null;
      this.btnClose.BackGroundOverImage = null;
      this.btnClose.BorderColorBottom = System.Drawing.Color.Empty;
      this.btnClose.BorderColorLeft = System.Drawing.Color.Empty;
      this.btnClose.BorderColorRight = System.Drawing.Color.Empty;
      this.btnClose.BorderColorTop = System.Drawing.Color.Empty;
      this.btnClose.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.btnClose.BorderSize = new System.Windows.Forms.Padding(0);
      this.btnClose.ButtonDisableImage = null;
      this.btnClose.ButtonImage = global::sydetro.Properties.Resources.btn_frmdown;
      this.btnClose.ButtonOverImage = null;
      this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
      this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnClose.ImgWidth = 32;
      this.btnClose.LeftSpace = 0;
      this.btnClose.Location = new System.Drawing.Point(3, 3);
      this.btnClose.Name = "btnClose";
      this.btnClose.Padding = new System.Windows.Forms.Padding(1);
      this.btnClose.Size = new System.Drawing.Size(74, 61);
      this.btnClose.TabIndex = 75;
      this.btnClose.Text = "닫기";
      this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.btnClose.TopSpace = 0;
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // tableLayoutPanelEx1
      // 
      this.tableLayoutPanelEx1.ColumnCount = 14;
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
      this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanelEx1.Controls.Add(this.btnModePrint, 8, 0);
      this.tableLayoutPanelEx1.Controls.Add(this.btnApplyNow, 12, 0);
      this.tableLayoutPanelEx1.Controls.Add(this.btnCheckChange, 10, 0);
      this.tableLayoutPanelEx1.Controls.Add(this.btnModeView, 6, 0);
      this.tableLayoutPanelEx1.Controls.Add(this.btnModeEdit, 4, 0);
      this.tableLayoutPanelEx1.Controls.Add(this.btnReset, 2, 0);
      this.tableLayoutPanelEx1.Controls.Add(this.btnOK, 0, 0);
      this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Left;
      this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
      this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
      this.tableLayoutPanelEx1.RowCount = 1;
      this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelEx1.Size = new System.Drawing.Size(569, 67);
      this.tableLayoutPanelEx1.TabIndex = 0;
      // 
      // btnModePrint
      // 
      this.btnModePrint.BackGroundDisableImage = null;
      this.btnModePrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnModePrint.BackgroundImage")));
      this.btnModePrint.BackGroundImage = null;
      this.btnModePrint.BackGroundOverImage = null;
      this.btnModePrint.BorderColorBottom = System.Drawing.Color.Empty;
      this.btnModePrint.BorderColorLeft = System.Drawing.Color.Empty;
      this.btnModePrint.BorderColorRight = System.Drawing.Color.Empty;
      this.btnModePrint.BorderColorTop = System.Drawing.Color.Empty;
      this.btnModePrint.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.btnModePrint.BorderSize = new System.Windows.Forms.Padding(0);
      this.btnModePrint.ButtonDisableImage = null;
      this.btnModePrint.ButtonImage = global::sydetro.Properties.Resources.btn_menu;
      this.btnModePrint.ButtonOverImage = null;
      this.btnModePrint.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnModePrint.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnModePrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnModePrint.Image = ((System.Drawing.Image)(resources.GetObject("btnModePrint.Image")));
      this.btnModePrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnModePrint.ImgWidth = 22;
      this.btnModePrint.LeftSpace = 0;
      this.btnModePrint.Location = new System.Drawing.Point(324, 11);
      this.btnModePrint.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
      this.btnModePrint.Name = "btnModePrint";
      this.btnModePrint.Padding = new System.Windows.Forms.Padding(1);
      this.btnModePrint.Size = new System.Drawing.Size(1, 53);
      this.btnModePrint.TabIndex = 80;
      this.btnModePrint.Text = "인쇄모드";
      this.btnModePrint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.btnModePrint.TopSpace = 0;
      this.btnModePrint.UseVisualStyleBackColor = true;
      this.btnModePrint.Visible = false;
      this.btnModePrint.Click += new System.EventHandler(this.btnModePrint_Click);
      // 
      // btnApplyNow
      // 
      this.btnApplyNow.BackGroundDisableImage = null;
      this.btnApplyNow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnApplyNow.BackgroundImage")));
      this.btnApplyNow.BackGroundImage = null;
      this.btnApplyNow.BackGroundOverImage = null;
      this.btnApplyNow.BorderColorBottom = System.Drawing.Color.Empty;
      this.btnApplyNow.BorderColorLeft = System.Drawing.Color.Empty;
      this.btnApplyNow.BorderColorRight = System.Drawing.Color.Empty;
      this.btnApplyNow.BorderColorTop = System.Drawing.Color.Empty;
      this.btnApplyNow.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.btnApplyNow.BorderSize = new System.Windows.Forms.Padding(0);
      this.btnApplyNow.ButtonDisableImage = null;
      this.btnApplyNow.ButtonImage = global::sydetro.Properties.Resources.btn_ok;
      this.btnApplyNow.ButtonOverImage = null;
      this.btnApplyNow.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnApplyNow.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnApplyNow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnApplyNow.Image = ((System.Drawing.Image)(resources.GetObject("btnApplyNow.Image")));
      this.btnApplyNow.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnApplyNow.ImgWidth = 22;
      this.btnApplyNow.LeftSpace = 0;
      this.btnApplyNow.Location = new System.Drawing.Point(413, 11);
      this.btnApplyNow.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
      this.btnApplyNow.Name = "btnApplyNow";
      this.btnApplyNow.Padding = new System.Windows.Forms.Padding(1);
      this.btnApplyNow.Size = new System.Drawing.Size(65, 53);
      this.btnApplyNow.TabIndex = 81;
      this.btnApplyNow.Text = "바로적용";
      this.btnApplyNow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.btnApplyNow.TopSpace = 0;
      this.btnApplyNow.UseVisualStyleBackColor = true;
      this.btnApplyNow.Click += new System.EventHandler(this.btnApplyNow_Click);
      // 
      // btnCheckChange
      // 
      this.btnCheckChange.BackGroundDisableImage = null;
      this.btnCheckChange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCheckChange.BackgroundImage")));
      this.btnCheckChange.BackGroundImage = null;
      this.btnCheckChange.BackGroundOverImage = null;
      this.btnCheckChange.BorderColorBottom = System.Drawing.Color.Empty;
      this.btnCheckChange.BorderColorLeft = System.Drawing.Color.Empty;
      this.btnCheckChange.BorderColorRight = System.Drawing.Color.Empty;
      this.btnCheckChange.BorderColorTop = System.Drawing.Color.Empty;
      this.btnCheckChange.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.btnCheckChange.BorderSize = new System.Windows.Forms.Padding(0);
      this.btnCheckChange.ButtonDisableImage = null;
      this.btnCheckChange.ButtonImage = global::sydetro.Properties.Resources.btn_chart;
      this.btnCheckChange.ButtonOverImage = null;
      this.btnCheckChange.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnCheckChange.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnCheckChange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnCheckChange.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckChange.Image")));
      this.btnCheckChange.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnCheckChange.ImgWidth = 22;
      this.btnCheckChange.LeftSpace = 0;
      this.btnCheckChange.Location = new System.Drawing.Point(336, 11);
      this.btnCheckChange.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
      this.btnCheckChange.Name = "btnCheckChange";
      this.btnCheckChange.Padding = new System.Windows.Forms.Padding(1);
      this.btnCheckChange.Size = new System.Drawing.Size(65, 53);
      this.btnCheckChange.TabIndex = 80;
      this.btnCheckChange.Text = "변경검사";
      this.btnCheckChange.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.btnCheckChange.TopSpace = 0;
      this.btnCheckChange.UseVisualStyleBackColor = true;
      this.btnCheckChange.Click += new System.EventHandler(this.btnCheckChange_Click);
      // 
      // btnModeView
      // 
      this.btnModeView.BackGroundDisableImage = null;
      this.btnModeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnModeView.BackgroundImage")));
      this.btnModeView.BackGroundImage = null;
      this.btnModeView.BackGroundOverImage = null;
      this.btnModeView.BorderColorBottom = System.Drawing.Color.Empty;
      this.btnModeView.BorderColorLeft = System.Drawing.Color.Empty;
      this.btnModeView.BorderColorRight = System.Drawing.Color.Empty;
      this.btnModeView.BorderColorTop = System.Drawing.Color.Empty;
      this.btnModeView.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.btnModeView.BorderSize = new System.Windows.Forms.Padding(0);
      this.btnModeView.ButtonDisableImage = null;
      this.btnModeView.ButtonImage = global::sydetro.Properties.Resources.btn_menu;
      this.btnModeView.ButtonOverImage = null;
      this.btnModeView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnModeView.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnModeView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnModeView.Image = ((System.Drawing.Image)(resources.GetObject("btnModeView.Image")));
      this.btnModeView.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnModeView.ImgWidth = 22;
      this.btnModeView.LeftSpace = 0;
      this.btnModeView.Location = new System.Drawing.Point(247, 11);
      this.btnModeView.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
      this.btnModeView.Name = "btnModeView";
      this.btnModeView.Padding = new System.Windows.Forms.Padding(1);
      this.btnModeView.Size = new System.Drawing.Size(65, 53);
      this.btnModeView.TabIndex = 79;
      this.btnModeView.Text = "조회모드";
      this.btnModeView.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.btnModeView.TopSpace = 0;
      this.btnModeView.UseVisualStyleBackColor = true;
      this.btnModeView.Click += new System.EventHandler(this.btnModeView_Click);
      // 
      // btnModeEdit
      // 
      this.btnModeEdit.BackGroundDisableImage = null;
      this.btnModeEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnModeEdit.BackgroundImage")));
      this.btnModeEdit.BackGroundImage = null;
      this.btnModeEdit.BackGroundOverImage = null;
      this.btnModeEdit.BorderColorBottom = System.Drawing.Color.Empty;
      this.btnModeEdit.BorderColorLeft = System.Drawing.Color.Empty;
      this.btnModeEdit.BorderColorRight = System.Drawing.Color.Empty;
      this.btnModeEdit.BorderColorTop = System.Drawing.Color.Empty;
      this.btnModeEdit.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.btnModeEdit.BorderSize = new System.Windows.Forms.Padding(0);
      this.btnModeEdit.ButtonDisableImage = null;
      this.btnModeEdit.ButtonImage = global::sydetro.Properties.Resources.btn_menu;
      this.btnModeEdit.ButtonOverImage = null;
      this.btnModeEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnModeEdit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnModeEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnModeEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnModeEdit.Image")));
      this.btnModeEdit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnModeEdit.ImgWidth = 22;
      this.btnModeEdit.LeftSpace = 0;
      this.btnModeEdit.Location = new System.Drawing.Point(170, 11);
      this.btnModeEdit.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
      this.btnModeEdit.Name = "btnModeEdit";
      this.btnModeEdit.Padding = new System.Windows.Forms.Padding(1);
      this.btnModeEdit.Size = new System.Drawing.Size(65, 53);
      this.btnModeEdit.TabIndex = 78;
      this.btnModeEdit.Text = "편집모드";
      this.btnModeEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.btnModeEdit.TopSpace = 0;
      this.btnModeEdit.UseVisualStyleBackColor = true;
      this.btnModeEdit.Click += new System.EventHandler(this.btnModeEdit_Click);
      // 
      // btnReset
      // 
      this.btnReset.BackGroundDisableImage = null;
      this.btnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReset.BackgroundImage")));
      this.btnReset.BackGroundImage = null;
      this.btnReset.BackGroundOverImage = null;
      this.btnReset.BorderColorBottom = System.Drawing.Color.Empty;
      this.btnReset.BorderColorLeft = System.Drawing.Color.Empty;
      this.btnReset.BorderColorRight = System.Drawing.Color.Empty;
      this.btnReset.BorderColorTop = System.Drawing.Color.Empty;
      this.btnReset.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.btnReset.BorderSize = new System.Windows.Forms.Padding(0);
      this.btnReset.ButtonDisableImage = null;
      this.btnReset.ButtonImage = global::sydetro.Properties.Resources.btn_refresh;
      this.btnReset.ButtonOverImage = null;
      this.btnReset.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnReset.Image = ((System.Drawing.Image)(resources.GetObject("btnReset.Image")));
      this.btnReset.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnReset.ImgWidth = 22;
      this.btnReset.LeftSpace = 0;
      this.btnReset.Location = new System.Drawing.Point(93, 11);
      this.btnReset.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
      this.btnReset.Name = "btnReset";
      this.btnReset.Padding = new System.Windows.Forms.Padding(1);
      this.btnReset.Size = new System.Drawing.Size(65, 53);
      this.btnReset.TabIndex = 77;
      this.btnReset.Text = "초기화";
      this.btnReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.btnReset.TopSpace = 0;
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // btnOK
      // 
      this.btnOK.BackGroundDisableImage = null;
      this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
      this.btnOK.BackGroundImage = null;
      this.btnOK.BackGroundOverImage = null;
      this.btnOK.BorderColorBottom = System.Drawing.Color.Empty;
      this.btnOK.BorderColorLeft = System.Drawing.Color.Empty;
      this.btnOK.BorderColorRight = System.Drawing.Color.Empty;
      this.btnOK.BorderColorTop = System.Drawing.Color.Empty;
      this.btnOK.BorderSetType = sydetro.Type.PanelBorderSetType.None;
      this.btnOK.BorderSize = new System.Windows.Forms.Padding(0);
      this.btnOK.ButtonDisableImage = null;
      this.btnOK.ButtonImage = global::sydetro.Properties.Resources.btn_ok;
      this.btnOK.ButtonOverImage = null;
      this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnOK.ImgWidth = 32;
      this.btnOK.LeftSpace = 0;
      this.btnOK.Location = new System.Drawing.Point(3, 3);
      this.btnOK.Name = "btnOK";
      this.btnOK.Padding = new System.Windows.Forms.Padding(1);
      this.btnOK.Size = new System.Drawing.Size(74, 61);
      this.btnOK.TabIndex = 76;
      this.btnOK.Text = "확인";
      this.btnOK.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.btnOK.TopSpace = 0;
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // ctlBDBottom
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.PanBottom);
      this.Font = new System.Drawing.Font("나눔고딕", 9F);
      this.Name = "ctlBDBottom";
      this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
      this.Size = new System.Drawing.Size(772, 74);
      this.Load += new System.EventHandler(this.ctlBDBottom_Load);
      this.PanBottom.ResumeLayout(false);
      this.panelEx1.ResumeLayout(false);
      this.tableLayoutPanelEx2.ResumeLayout(false);
      this.tableLayoutPanelEx1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    public System.Windows.Forms.Form frm = null;
    public System.Windows.Forms.Control Target = null;

    private sydetro.Win.Tool.UI.PanelEx PanBottom;
    private sydetro.Win.Tool.UI.PanelEx panelEx1;
    private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx2;
    private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
    private sydetro.Win.Tool.UI.ButtonEx btnClose;
    private sydetro.Win.Tool.UI.ButtonEx btnOK;
    private sydetro.Win.Tool.UI.ButtonEx btnModeView;
    private sydetro.Win.Tool.UI.ButtonEx btnModeEdit;
    private sydetro.Win.Tool.UI.ButtonEx btnReset;
    private sydetro.Win.Tool.UI.ButtonEx btnCheckChange;
    private sydetro.Win.Tool.UI.ButtonEx btnApplyNow;
    private Win.Tool.UI.ButtonEx btnModePrint;
  }
}
