namespace sydetro.Base.BigData
{
    partial class FrmBDStatus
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBDStatus));
            this.picMain = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PanMessage = new sydetro.Win.Tool.UI.PanelEx();
            this.richTextBoxEx1 = new sydetro.Win.Tool.UI.RichTextBoxEx();
            this.panelEx1 = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx2 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.chkClearLine = new System.Windows.Forms.CheckBox();
            this.btnDeleteMessage = new sydetro.Win.Tool.UI.ButtonEx();
            this.txtClearLineCount = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.chkShowDebug = new System.Windows.Forms.CheckBox();
            this.chkNoMessage = new System.Windows.Forms.CheckBox();
            this.PanTop = new sydetro.Win.Tool.UI.PanelEx();
            this.TopTable = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.panelEx5 = new sydetro.Win.Tool.UI.PanelEx();
            this.TableDBSetting = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.PanDBList = new sydetro.Win.Tool.UI.PanelEx();
            this.TableBtnDBSetting = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btmDBSetting = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TableSendSetting = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.PanSendList = new sydetro.Win.Tool.UI.PanelEx();
            this.TableBtnSendSetting = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnSendSetting = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PanTrasfers = new sydetro.Win.Tool.UI.PanelEx();
            this.TableTrasfers = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.TitleTrasfers = new sydetro.Win.Tool.UI.PanelEx();
            this.tableCoomStatusBtns = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnResetComm = new sydetro.Win.Tool.UI.ButtonEx();
            this.PanConInfo = new sydetro.Win.Tool.UI.PanelEx();
            this.TableConInfo = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.TitleConInfo = new sydetro.Win.Tool.UI.PanelEx();
            this.tableSyncStatusBtns = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.PanSystemInfo = new sydetro.Win.Tool.UI.PanelEx();
            this.TablePGMInfo = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.TitlePGMInfo = new sydetro.Win.Tool.UI.PanelEx();
            this.TableSystemInfo = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.TitleSystemInfo = new sydetro.Win.Tool.UI.PanelEx();
            this.PanOper = new sydetro.Win.Tool.UI.PanelEx();
            this.lblStatus = new System.Windows.Forms.Label();
            this.PanSTLocalSR = new sydetro.Win.Tool.UI.PanelEx();
            this.chkSTLocalSR = new System.Windows.Forms.CheckBox();
            this.panelEx4 = new sydetro.Win.Tool.UI.PanelEx();
            this.btnRunDBPooler = new sydetro.Win.Tool.UI.ButtonEx();
            this.panelEx2 = new sydetro.Win.Tool.UI.PanelEx();
            this.chkSaveMode = new System.Windows.Forms.ComboBox();
            this.panelEx3 = new sydetro.Win.Tool.UI.PanelEx();
            this.chkSaveDB = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelEx3 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnRefresh = new sydetro.Win.Tool.UI.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            this.PanMessage.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.tableLayoutPanelEx2.SuspendLayout();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.PanTop.SuspendLayout();
            this.TopTable.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.PanDBList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btmDBSetting)).BeginInit();
            this.PanSendList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSendSetting)).BeginInit();
            this.PanTrasfers.SuspendLayout();
            this.TitleTrasfers.SuspendLayout();
            this.PanConInfo.SuspendLayout();
            this.TitleConInfo.SuspendLayout();
            this.PanSystemInfo.SuspendLayout();
            this.PanOper.SuspendLayout();
            this.PanSTLocalSR.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.tableLayoutPanelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // picMain
            // 
            this.picMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picMain.BackgroundImage")));
            this.picMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMain.Location = new System.Drawing.Point(486, 435);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(268, 211);
            this.picMain.TabIndex = 35;
            this.picMain.TabStop = false;
            this.picMain.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PanMessage
            // 
            this.PanMessage.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanMessage.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanMessage.BorderColorRight = System.Drawing.Color.Empty;
            this.PanMessage.BorderColorTop = System.Drawing.Color.Empty;
            this.PanMessage.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanMessage.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanMessage.Controls.Add(this.richTextBoxEx1);
            this.PanMessage.Controls.Add(this.panelEx1);
            this.PanMessage.DoubleBuffering = true;
            this.PanMessage.Effect = sydetro.Type.ImageEffect.None;
            this.PanMessage.FocusAble = false;
            this.PanMessage.HueRotateStep = 5;
            this.PanMessage.HueRotateTimer = 100;
            this.PanMessage.IgnoreSetFocus = false;
            this.PanMessage.ImageBack = null;
            this.PanMessage.ImageBottomPixel = 1;
            this.PanMessage.ImageFore = null;
            this.PanMessage.ImageLeftMargin = 0;
            this.PanMessage.ImageRightPixel = 1;
            this.PanMessage.ImageSizeFixed = false;
            this.PanMessage.ImageTopMargin = 0;
            this.PanMessage.Location = new System.Drawing.Point(0, 377);
            this.PanMessage.MouseScroll = false;
            this.PanMessage.Name = "PanMessage";
            this.PanMessage.PrintBackColor = System.Drawing.Color.White;
            this.PanMessage.PrintLike = false;
            this.PanMessage.RightUnderText = "";
            this.PanMessage.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanMessage.Size = new System.Drawing.Size(1241, 308);
            this.PanMessage.TabIndex = 1;
            this.PanMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanMessage.UseAntialias = false;
            // 
            // richTextBoxEx1
            // 
            this.richTextBoxEx1.AutoWordSelection = true;
            this.richTextBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxEx1.Font = new System.Drawing.Font("굴림", 9F);
            this.richTextBoxEx1.HiglightColor = System.Drawing.Color.White;
            this.richTextBoxEx1.LeftMargin = 0;
            this.richTextBoxEx1.LineHeight = 0;
            this.richTextBoxEx1.Location = new System.Drawing.Point(0, 39);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.Size = new System.Drawing.Size(1241, 269);
            this.richTextBoxEx1.TabIndex = 2;
            this.richTextBoxEx1.Text = "";
            this.richTextBoxEx1.TextColor = System.Drawing.Color.Black;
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
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.DoubleBuffering = true;
            this.panelEx1.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx1.FocusAble = false;
            this.panelEx1.HueRotateStep = 5;
            this.panelEx1.HueRotateTimer = 100;
            this.panelEx1.IgnoreSetFocus = false;
            this.panelEx1.ImageBack = ((System.Drawing.Image)(resources.GetObject("panelEx1.ImageBack")));
            this.panelEx1.ImageBottomPixel = 1;
            this.panelEx1.ImageFore = null;
            this.panelEx1.ImageLeftMargin = 0;
            this.panelEx1.ImageRightPixel = 1;
            this.panelEx1.ImageSizeFixed = false;
            this.panelEx1.ImageTopMargin = 0;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.MouseScroll = false;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.PrintBackColor = System.Drawing.Color.White;
            this.panelEx1.PrintLike = false;
            this.panelEx1.RightUnderText = "";
            this.panelEx1.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx1.Size = new System.Drawing.Size(1241, 39);
            this.panelEx1.TabIndex = 1;
            this.panelEx1.Text = "BD 진행 메세지";
            this.panelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panelEx1.UseAntialias = false;
            // 
            // tableLayoutPanelEx2
            // 
            this.tableLayoutPanelEx2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx2.ColumnCount = 3;
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelEx2.Controls.Add(this.chkClearLine, 0, 0);
            this.tableLayoutPanelEx2.Controls.Add(this.btnDeleteMessage, 2, 0);
            this.tableLayoutPanelEx2.Controls.Add(this.txtClearLineCount, 1, 0);
            this.tableLayoutPanelEx2.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx2.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx2.Location = new System.Drawing.Point(978, 0);
            this.tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
            this.tableLayoutPanelEx2.RowCount = 1;
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx2.Size = new System.Drawing.Size(263, 39);
            this.tableLayoutPanelEx2.TabIndex = 1;
            // 
            // chkClearLine
            // 
            this.chkClearLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkClearLine.Location = new System.Drawing.Point(3, 3);
            this.chkClearLine.Name = "chkClearLine";
            this.chkClearLine.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkClearLine.Size = new System.Drawing.Size(80, 33);
            this.chkClearLine.TabIndex = 34;
            this.chkClearLine.Text = "자동정리";
            this.chkClearLine.UseVisualStyleBackColor = true;
            this.chkClearLine.CheckedChanged += new System.EventHandler(this.chkClearLine_CheckedChanged);
            // 
            // btnDeleteMessage
            // 
            this.btnDeleteMessage.BackGroundDisableImage = null;
            this.btnDeleteMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteMessage.BackgroundImage")));
            this.btnDeleteMessage.BackGroundImage = null;
            this.btnDeleteMessage.BackGroundOverImage = null;
            this.btnDeleteMessage.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnDeleteMessage.BorderColorLeft = System.Drawing.Color.Gainsboro;
            this.btnDeleteMessage.BorderColorRight = System.Drawing.Color.Empty;
            this.btnDeleteMessage.BorderColorTop = System.Drawing.Color.Empty;
            this.btnDeleteMessage.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnDeleteMessage.BorderSize = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnDeleteMessage.ButtonDisableImage = null;
            this.btnDeleteMessage.ButtonImage = null;
            this.btnDeleteMessage.ButtonOverImage = null;
            this.btnDeleteMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteMessage.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnDeleteMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteMessage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDeleteMessage.ImgWidth = 14;
            this.btnDeleteMessage.LeftSpace = 0;
            this.btnDeleteMessage.Location = new System.Drawing.Point(173, 0);
            this.btnDeleteMessage.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.btnDeleteMessage.Name = "btnDeleteMessage";
            this.btnDeleteMessage.Size = new System.Drawing.Size(89, 38);
            this.btnDeleteMessage.TabIndex = 33;
            this.btnDeleteMessage.Text = "메세지\r\n삭제";
            this.btnDeleteMessage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDeleteMessage.TopSpace = 0;
            this.btnDeleteMessage.UseVisualStyleBackColor = true;
            this.btnDeleteMessage.Click += new System.EventHandler(this.btnDeleteMessage_Click);
            // 
            // txtClearLineCount
            // 
            this.txtClearLineCount.Font = new System.Drawing.Font("나눔고딕", 12F);
            this.txtClearLineCount.Location = new System.Drawing.Point(89, 6);
            this.txtClearLineCount.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.txtClearLineCount.Name = "txtClearLineCount";
            this.txtClearLineCount.Size = new System.Drawing.Size(80, 26);
            this.txtClearLineCount.TabIndex = 35;
            this.txtClearLineCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtClearLineCount.TextChanged += new System.EventHandler(this.txtClearLineCount_TextChanged);
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.tableLayoutPanelEx1.Controls.Add(this.chkShowDebug, 0, 0);
            this.tableLayoutPanelEx1.Controls.Add(this.chkNoMessage, 0, 0);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 1;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(211, 39);
            this.tableLayoutPanelEx1.TabIndex = 0;
            // 
            // chkShowDebug
            // 
            this.chkShowDebug.AutoSize = true;
            this.chkShowDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkShowDebug.Location = new System.Drawing.Point(116, 3);
            this.chkShowDebug.Name = "chkShowDebug";
            this.chkShowDebug.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkShowDebug.Size = new System.Drawing.Size(92, 33);
            this.chkShowDebug.TabIndex = 1;
            this.chkShowDebug.Text = "디버깅표시";
            this.chkShowDebug.UseVisualStyleBackColor = true;
            this.chkShowDebug.CheckedChanged += new System.EventHandler(this.chkShowDebug_CheckedChanged);
            // 
            // chkNoMessage
            // 
            this.chkNoMessage.AutoSize = true;
            this.chkNoMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkNoMessage.Location = new System.Drawing.Point(3, 3);
            this.chkNoMessage.Name = "chkNoMessage";
            this.chkNoMessage.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkNoMessage.Size = new System.Drawing.Size(107, 33);
            this.chkNoMessage.TabIndex = 0;
            this.chkNoMessage.Text = "표시해제";
            this.chkNoMessage.UseVisualStyleBackColor = true;
            this.chkNoMessage.CheckedChanged += new System.EventHandler(this.chkNoMessage_CheckedChanged);
            // 
            // PanTop
            // 
            this.PanTop.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanTop.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanTop.BorderColorRight = System.Drawing.Color.Empty;
            this.PanTop.BorderColorTop = System.Drawing.Color.Empty;
            this.PanTop.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanTop.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanTop.Controls.Add(this.TopTable);
            this.PanTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanTop.DoubleBuffering = true;
            this.PanTop.Effect = sydetro.Type.ImageEffect.None;
            this.PanTop.FocusAble = false;
            this.PanTop.HueRotateStep = 5;
            this.PanTop.HueRotateTimer = 100;
            this.PanTop.IgnoreSetFocus = false;
            this.PanTop.ImageBack = null;
            this.PanTop.ImageBottomPixel = 1;
            this.PanTop.ImageFore = null;
            this.PanTop.ImageLeftMargin = 0;
            this.PanTop.ImageRightPixel = 1;
            this.PanTop.ImageSizeFixed = false;
            this.PanTop.ImageTopMargin = 0;
            this.PanTop.Location = new System.Drawing.Point(0, 38);
            this.PanTop.MouseScroll = false;
            this.PanTop.Name = "PanTop";
            this.PanTop.PrintBackColor = System.Drawing.Color.White;
            this.PanTop.PrintLike = false;
            this.PanTop.RightUnderText = "";
            this.PanTop.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanTop.Size = new System.Drawing.Size(1241, 252);
            this.PanTop.TabIndex = 0;
            this.PanTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanTop.UseAntialias = false;
            // 
            // TopTable
            // 
            this.TopTable.ColumnCount = 4;
            this.TopTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TopTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TopTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TopTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TopTable.Controls.Add(this.panelEx5, 3, 0);
            this.TopTable.Controls.Add(this.PanTrasfers, 2, 0);
            this.TopTable.Controls.Add(this.PanConInfo, 1, 0);
            this.TopTable.Controls.Add(this.PanSystemInfo, 0, 0);
            this.TopTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopTable.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TopTable.Location = new System.Drawing.Point(0, 0);
            this.TopTable.Name = "TopTable";
            this.TopTable.RowCount = 1;
            this.TopTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TopTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 252F));
            this.TopTable.Size = new System.Drawing.Size(1241, 252);
            this.TopTable.TabIndex = 1;
            // 
            // panelEx5
            // 
            this.panelEx5.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelEx5.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelEx5.BorderColorRight = System.Drawing.Color.Empty;
            this.panelEx5.BorderColorTop = System.Drawing.Color.Empty;
            this.panelEx5.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx5.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelEx5.Controls.Add(this.TableDBSetting);
            this.panelEx5.Controls.Add(this.PanDBList);
            this.panelEx5.Controls.Add(this.TableSendSetting);
            this.panelEx5.Controls.Add(this.PanSendList);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.DoubleBuffering = true;
            this.panelEx5.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx5.FocusAble = false;
            this.panelEx5.HueRotateStep = 5;
            this.panelEx5.HueRotateTimer = 100;
            this.panelEx5.IgnoreSetFocus = false;
            this.panelEx5.ImageBack = null;
            this.panelEx5.ImageBottomPixel = 1;
            this.panelEx5.ImageFore = null;
            this.panelEx5.ImageLeftMargin = 0;
            this.panelEx5.ImageRightPixel = 1;
            this.panelEx5.ImageSizeFixed = false;
            this.panelEx5.ImageTopMargin = 0;
            this.panelEx5.Location = new System.Drawing.Point(933, 3);
            this.panelEx5.MouseScroll = false;
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.PrintBackColor = System.Drawing.Color.White;
            this.panelEx5.PrintLike = false;
            this.panelEx5.RightUnderText = "";
            this.panelEx5.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx5.Size = new System.Drawing.Size(305, 246);
            this.panelEx5.TabIndex = 38;
            this.panelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelEx5.UseAntialias = false;
            // 
            // TableDBSetting
            // 
            this.TableDBSetting.ColumnCount = 4;
            this.TableDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableDBSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableDBSetting.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableDBSetting.Location = new System.Drawing.Point(0, 171);
            this.TableDBSetting.Name = "TableDBSetting";
            this.TableDBSetting.RowCount = 5;
            this.TableDBSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableDBSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableDBSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableDBSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableDBSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableDBSetting.Size = new System.Drawing.Size(305, 75);
            this.TableDBSetting.TabIndex = 1;
            this.TableDBSetting.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableDBSetting_CellPaint);
            // 
            // PanDBList
            // 
            this.PanDBList.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanDBList.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanDBList.BorderColorRight = System.Drawing.Color.Empty;
            this.PanDBList.BorderColorTop = System.Drawing.Color.Empty;
            this.PanDBList.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanDBList.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanDBList.Controls.Add(this.TableBtnDBSetting);
            this.PanDBList.Controls.Add(this.btmDBSetting);
            this.PanDBList.Controls.Add(this.label2);
            this.PanDBList.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanDBList.DoubleBuffering = true;
            this.PanDBList.Effect = sydetro.Type.ImageEffect.None;
            this.PanDBList.FocusAble = false;
            this.PanDBList.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanDBList.HueRotateStep = 5;
            this.PanDBList.HueRotateTimer = 100;
            this.PanDBList.IgnoreSetFocus = false;
            this.PanDBList.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanDBList.ImageBack")));
            this.PanDBList.ImageBottomPixel = 1;
            this.PanDBList.ImageFore = null;
            this.PanDBList.ImageLeftMargin = 0;
            this.PanDBList.ImageRightPixel = 1;
            this.PanDBList.ImageSizeFixed = false;
            this.PanDBList.ImageTopMargin = 0;
            this.PanDBList.Location = new System.Drawing.Point(0, 139);
            this.PanDBList.MouseScroll = false;
            this.PanDBList.Name = "PanDBList";
            this.PanDBList.Padding = new System.Windows.Forms.Padding(1);
            this.PanDBList.PrintBackColor = System.Drawing.Color.White;
            this.PanDBList.PrintLike = false;
            this.PanDBList.RightUnderText = "";
            this.PanDBList.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanDBList.Size = new System.Drawing.Size(305, 32);
            this.PanDBList.TabIndex = 0;
            this.PanDBList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanDBList.UseAntialias = false;
            // 
            // TableBtnDBSetting
            // 
            this.TableBtnDBSetting.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnDBSetting.ColumnCount = 8;
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnDBSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.TableBtnDBSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.TableBtnDBSetting.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnDBSetting.Location = new System.Drawing.Point(114, 1);
            this.TableBtnDBSetting.Name = "TableBtnDBSetting";
            this.TableBtnDBSetting.RowCount = 1;
            this.TableBtnDBSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnDBSetting.Size = new System.Drawing.Size(177, 30);
            this.TableBtnDBSetting.TabIndex = 3;
            this.TableBtnDBSetting.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableBtnDBSetting_CellPaint);
            this.TableBtnDBSetting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TableBtnDBSetting_MouseClick);
            this.TableBtnDBSetting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TableBtnDBSetting_MouseMove);
            // 
            // btmDBSetting
            // 
            this.btmDBSetting.BackColor = System.Drawing.Color.Transparent;
            this.btmDBSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btmDBSetting.BackgroundImage")));
            this.btmDBSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btmDBSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btmDBSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.btmDBSetting.Location = new System.Drawing.Point(79, 1);
            this.btmDBSetting.Name = "btmDBSetting";
            this.btmDBSetting.Size = new System.Drawing.Size(35, 30);
            this.btmDBSetting.TabIndex = 0;
            this.btmDBSetting.TabStop = false;
            this.btmDBSetting.Click += new System.EventHandler(this.btmDBSetting_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(78, 30);
            this.label2.TabIndex = 4;
            this.label2.Text = "DB 저장 정보";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TableSendSetting
            // 
            this.TableSendSetting.ColumnCount = 4;
            this.TableSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableSendSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableSendSetting.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableSendSetting.Location = new System.Drawing.Point(0, 32);
            this.TableSendSetting.Name = "TableSendSetting";
            this.TableSendSetting.RowCount = 5;
            this.TableSendSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSendSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSendSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSendSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSendSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSendSetting.Size = new System.Drawing.Size(305, 107);
            this.TableSendSetting.TabIndex = 1;
            this.TableSendSetting.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableSendSetting_CellPaint);
            // 
            // PanSendList
            // 
            this.PanSendList.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanSendList.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanSendList.BorderColorRight = System.Drawing.Color.Empty;
            this.PanSendList.BorderColorTop = System.Drawing.Color.Empty;
            this.PanSendList.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanSendList.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanSendList.Controls.Add(this.TableBtnSendSetting);
            this.PanSendList.Controls.Add(this.btnSendSetting);
            this.PanSendList.Controls.Add(this.label1);
            this.PanSendList.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanSendList.DoubleBuffering = true;
            this.PanSendList.Effect = sydetro.Type.ImageEffect.None;
            this.PanSendList.FocusAble = false;
            this.PanSendList.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanSendList.HueRotateStep = 5;
            this.PanSendList.HueRotateTimer = 100;
            this.PanSendList.IgnoreSetFocus = false;
            this.PanSendList.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanSendList.ImageBack")));
            this.PanSendList.ImageBottomPixel = 1;
            this.PanSendList.ImageFore = null;
            this.PanSendList.ImageLeftMargin = 0;
            this.PanSendList.ImageRightPixel = 1;
            this.PanSendList.ImageSizeFixed = false;
            this.PanSendList.ImageTopMargin = 0;
            this.PanSendList.Location = new System.Drawing.Point(0, 0);
            this.PanSendList.MouseScroll = false;
            this.PanSendList.Name = "PanSendList";
            this.PanSendList.Padding = new System.Windows.Forms.Padding(1);
            this.PanSendList.PrintBackColor = System.Drawing.Color.White;
            this.PanSendList.PrintLike = false;
            this.PanSendList.RightUnderText = "";
            this.PanSendList.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanSendList.Size = new System.Drawing.Size(305, 32);
            this.PanSendList.TabIndex = 0;
            this.PanSendList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanSendList.UseAntialias = false;
            // 
            // TableBtnSendSetting
            // 
            this.TableBtnSendSetting.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnSendSetting.ColumnCount = 8;
            this.TableBtnSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnSendSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.TableBtnSendSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.TableBtnSendSetting.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnSendSetting.Location = new System.Drawing.Point(120, 1);
            this.TableBtnSendSetting.Name = "TableBtnSendSetting";
            this.TableBtnSendSetting.RowCount = 1;
            this.TableBtnSendSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnSendSetting.Size = new System.Drawing.Size(177, 30);
            this.TableBtnSendSetting.TabIndex = 2;
            this.TableBtnSendSetting.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableBtnSendSetting_CellPaint);
            this.TableBtnSendSetting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TableBtnSendSetting_MouseClick);
            this.TableBtnSendSetting.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TableBtnSendSetting_MouseMove);
            // 
            // btnSendSetting
            // 
            this.btnSendSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnSendSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSendSetting.BackgroundImage")));
            this.btnSendSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSendSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSendSetting.Location = new System.Drawing.Point(85, 1);
            this.btnSendSetting.Name = "btnSendSetting";
            this.btnSendSetting.Size = new System.Drawing.Size(35, 30);
            this.btnSendSetting.TabIndex = 1;
            this.btnSendSetting.TabStop = false;
            this.btnSendSetting.Click += new System.EventHandler(this.btnSendSetting_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(84, 30);
            this.label1.TabIndex = 3;
            this.label1.Text = "전송 설정 정보";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanTrasfers
            // 
            this.PanTrasfers.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanTrasfers.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanTrasfers.BorderColorRight = System.Drawing.Color.Empty;
            this.PanTrasfers.BorderColorTop = System.Drawing.Color.Empty;
            this.PanTrasfers.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanTrasfers.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanTrasfers.Controls.Add(this.TableTrasfers);
            this.PanTrasfers.Controls.Add(this.TitleTrasfers);
            this.PanTrasfers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanTrasfers.DoubleBuffering = true;
            this.PanTrasfers.Effect = sydetro.Type.ImageEffect.None;
            this.PanTrasfers.FocusAble = false;
            this.PanTrasfers.HueRotateStep = 5;
            this.PanTrasfers.HueRotateTimer = 100;
            this.PanTrasfers.IgnoreSetFocus = false;
            this.PanTrasfers.ImageBack = null;
            this.PanTrasfers.ImageBottomPixel = 1;
            this.PanTrasfers.ImageFore = null;
            this.PanTrasfers.ImageLeftMargin = 0;
            this.PanTrasfers.ImageRightPixel = 1;
            this.PanTrasfers.ImageSizeFixed = false;
            this.PanTrasfers.ImageTopMargin = 0;
            this.PanTrasfers.Location = new System.Drawing.Point(623, 3);
            this.PanTrasfers.MouseScroll = false;
            this.PanTrasfers.Name = "PanTrasfers";
            this.PanTrasfers.PrintBackColor = System.Drawing.Color.White;
            this.PanTrasfers.PrintLike = false;
            this.PanTrasfers.RightUnderText = "";
            this.PanTrasfers.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanTrasfers.Size = new System.Drawing.Size(304, 246);
            this.PanTrasfers.TabIndex = 3;
            this.PanTrasfers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanTrasfers.UseAntialias = false;
            // 
            // TableTrasfers
            // 
            this.TableTrasfers.ColumnCount = 4;
            this.TableTrasfers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableTrasfers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableTrasfers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableTrasfers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableTrasfers.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableTrasfers.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableTrasfers.Location = new System.Drawing.Point(0, 32);
            this.TableTrasfers.Name = "TableTrasfers";
            this.TableTrasfers.RowCount = 6;
            this.TableTrasfers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableTrasfers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableTrasfers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableTrasfers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableTrasfers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableTrasfers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableTrasfers.Size = new System.Drawing.Size(304, 214);
            this.TableTrasfers.TabIndex = 1;
            this.TableTrasfers.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableTrasfers_CellPaint);
            // 
            // TitleTrasfers
            // 
            this.TitleTrasfers.BorderColorBottom = System.Drawing.Color.Empty;
            this.TitleTrasfers.BorderColorLeft = System.Drawing.Color.Empty;
            this.TitleTrasfers.BorderColorRight = System.Drawing.Color.Empty;
            this.TitleTrasfers.BorderColorTop = System.Drawing.Color.Empty;
            this.TitleTrasfers.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TitleTrasfers.BorderSize = new System.Windows.Forms.Padding(0);
            this.TitleTrasfers.Controls.Add(this.tableCoomStatusBtns);
            this.TitleTrasfers.Controls.Add(this.btnResetComm);
            this.TitleTrasfers.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleTrasfers.DoubleBuffering = true;
            this.TitleTrasfers.Effect = sydetro.Type.ImageEffect.None;
            this.TitleTrasfers.FocusAble = false;
            this.TitleTrasfers.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.TitleTrasfers.HueRotateStep = 5;
            this.TitleTrasfers.HueRotateTimer = 100;
            this.TitleTrasfers.IgnoreSetFocus = false;
            this.TitleTrasfers.ImageBack = ((System.Drawing.Image)(resources.GetObject("TitleTrasfers.ImageBack")));
            this.TitleTrasfers.ImageBottomPixel = 1;
            this.TitleTrasfers.ImageFore = null;
            this.TitleTrasfers.ImageLeftMargin = 0;
            this.TitleTrasfers.ImageRightPixel = 1;
            this.TitleTrasfers.ImageSizeFixed = false;
            this.TitleTrasfers.ImageTopMargin = 0;
            this.TitleTrasfers.Location = new System.Drawing.Point(0, 0);
            this.TitleTrasfers.MouseScroll = false;
            this.TitleTrasfers.Name = "TitleTrasfers";
            this.TitleTrasfers.Padding = new System.Windows.Forms.Padding(2);
            this.TitleTrasfers.PrintBackColor = System.Drawing.Color.White;
            this.TitleTrasfers.PrintLike = false;
            this.TitleTrasfers.RightUnderText = "";
            this.TitleTrasfers.ScrollPosition = new System.Drawing.Point(0, 0);
            this.TitleTrasfers.Size = new System.Drawing.Size(304, 32);
            this.TitleTrasfers.TabIndex = 0;
            this.TitleTrasfers.Text = "데이터 송수신 상태";
            this.TitleTrasfers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TitleTrasfers.UseAntialias = false;
            // 
            // tableCoomStatusBtns
            // 
            this.tableCoomStatusBtns.BackColor = System.Drawing.Color.Transparent;
            this.tableCoomStatusBtns.ColumnCount = 8;
            this.tableCoomStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableCoomStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableCoomStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableCoomStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableCoomStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableCoomStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableCoomStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableCoomStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableCoomStatusBtns.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableCoomStatusBtns.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableCoomStatusBtns.Location = new System.Drawing.Point(2, 2);
            this.tableCoomStatusBtns.Name = "tableCoomStatusBtns";
            this.tableCoomStatusBtns.RowCount = 1;
            this.tableCoomStatusBtns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCoomStatusBtns.Size = new System.Drawing.Size(177, 28);
            this.tableCoomStatusBtns.TabIndex = 35;
            this.tableCoomStatusBtns.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableCoomStatusBtns_CellPaint);
            this.tableCoomStatusBtns.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tableCoomStatusBtns_MouseClick);
            this.tableCoomStatusBtns.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableCoomStatusBtns_MouseMove);
            // 
            // btnResetComm
            // 
            this.btnResetComm.BackGroundDisableImage = null;
            this.btnResetComm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResetComm.BackgroundImage")));
            this.btnResetComm.BackGroundImage = null;
            this.btnResetComm.BackGroundOverImage = null;
            this.btnResetComm.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnResetComm.BorderColorLeft = System.Drawing.Color.Gainsboro;
            this.btnResetComm.BorderColorRight = System.Drawing.Color.Empty;
            this.btnResetComm.BorderColorTop = System.Drawing.Color.Empty;
            this.btnResetComm.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnResetComm.BorderSize = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnResetComm.ButtonDisableImage = null;
            this.btnResetComm.ButtonImage = null;
            this.btnResetComm.ButtonOverImage = null;
            this.btnResetComm.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnResetComm.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnResetComm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetComm.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnResetComm.ImgWidth = 14;
            this.btnResetComm.LeftSpace = 0;
            this.btnResetComm.Location = new System.Drawing.Point(247, 2);
            this.btnResetComm.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.btnResetComm.Name = "btnResetComm";
            this.btnResetComm.Size = new System.Drawing.Size(55, 28);
            this.btnResetComm.TabIndex = 34;
            this.btnResetComm.Text = "Clear";
            this.btnResetComm.TopSpace = 0;
            this.btnResetComm.UseVisualStyleBackColor = true;
            this.btnResetComm.Click += new System.EventHandler(this.btnResetComm_Click);
            // 
            // PanConInfo
            // 
            this.PanConInfo.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanConInfo.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanConInfo.BorderColorRight = System.Drawing.Color.Empty;
            this.PanConInfo.BorderColorTop = System.Drawing.Color.Empty;
            this.PanConInfo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanConInfo.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanConInfo.Controls.Add(this.TableConInfo);
            this.PanConInfo.Controls.Add(this.TitleConInfo);
            this.PanConInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanConInfo.DoubleBuffering = true;
            this.PanConInfo.Effect = sydetro.Type.ImageEffect.None;
            this.PanConInfo.FocusAble = false;
            this.PanConInfo.HueRotateStep = 5;
            this.PanConInfo.HueRotateTimer = 100;
            this.PanConInfo.IgnoreSetFocus = false;
            this.PanConInfo.ImageBack = null;
            this.PanConInfo.ImageBottomPixel = 1;
            this.PanConInfo.ImageFore = null;
            this.PanConInfo.ImageLeftMargin = 0;
            this.PanConInfo.ImageRightPixel = 1;
            this.PanConInfo.ImageSizeFixed = false;
            this.PanConInfo.ImageTopMargin = 0;
            this.PanConInfo.Location = new System.Drawing.Point(313, 3);
            this.PanConInfo.MouseScroll = false;
            this.PanConInfo.Name = "PanConInfo";
            this.PanConInfo.PrintBackColor = System.Drawing.Color.White;
            this.PanConInfo.PrintLike = false;
            this.PanConInfo.RightUnderText = "";
            this.PanConInfo.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanConInfo.Size = new System.Drawing.Size(304, 246);
            this.PanConInfo.TabIndex = 2;
            this.PanConInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanConInfo.UseAntialias = false;
            // 
            // TableConInfo
            // 
            this.TableConInfo.ColumnCount = 4;
            this.TableConInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableConInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableConInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableConInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableConInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableConInfo.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableConInfo.Location = new System.Drawing.Point(0, 32);
            this.TableConInfo.Name = "TableConInfo";
            this.TableConInfo.RowCount = 7;
            this.TableConInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableConInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableConInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableConInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableConInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableConInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableConInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableConInfo.Size = new System.Drawing.Size(304, 214);
            this.TableConInfo.TabIndex = 1;
            this.TableConInfo.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableConInfo_CellPaint);
            // 
            // TitleConInfo
            // 
            this.TitleConInfo.BorderColorBottom = System.Drawing.Color.Empty;
            this.TitleConInfo.BorderColorLeft = System.Drawing.Color.Empty;
            this.TitleConInfo.BorderColorRight = System.Drawing.Color.Empty;
            this.TitleConInfo.BorderColorTop = System.Drawing.Color.Empty;
            this.TitleConInfo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TitleConInfo.BorderSize = new System.Windows.Forms.Padding(0);
            this.TitleConInfo.Controls.Add(this.tableSyncStatusBtns);
            this.TitleConInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleConInfo.DoubleBuffering = true;
            this.TitleConInfo.Effect = sydetro.Type.ImageEffect.None;
            this.TitleConInfo.FocusAble = false;
            this.TitleConInfo.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.TitleConInfo.HueRotateStep = 5;
            this.TitleConInfo.HueRotateTimer = 100;
            this.TitleConInfo.IgnoreSetFocus = false;
            this.TitleConInfo.ImageBack = ((System.Drawing.Image)(resources.GetObject("TitleConInfo.ImageBack")));
            this.TitleConInfo.ImageBottomPixel = 1;
            this.TitleConInfo.ImageFore = null;
            this.TitleConInfo.ImageLeftMargin = 0;
            this.TitleConInfo.ImageRightPixel = 1;
            this.TitleConInfo.ImageSizeFixed = false;
            this.TitleConInfo.ImageTopMargin = 0;
            this.TitleConInfo.Location = new System.Drawing.Point(0, 0);
            this.TitleConInfo.MouseScroll = false;
            this.TitleConInfo.Name = "TitleConInfo";
            this.TitleConInfo.PrintBackColor = System.Drawing.Color.White;
            this.TitleConInfo.PrintLike = false;
            this.TitleConInfo.RightUnderText = "";
            this.TitleConInfo.ScrollPosition = new System.Drawing.Point(0, 0);
            this.TitleConInfo.Size = new System.Drawing.Size(304, 32);
            this.TitleConInfo.TabIndex = 0;
            this.TitleConInfo.Text = "연동 정보 (동기화)";
            this.TitleConInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TitleConInfo.UseAntialias = false;
            // 
            // tableSyncStatusBtns
            // 
            this.tableSyncStatusBtns.BackColor = System.Drawing.Color.Transparent;
            this.tableSyncStatusBtns.ColumnCount = 8;
            this.tableSyncStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableSyncStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableSyncStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableSyncStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableSyncStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableSyncStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableSyncStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableSyncStatusBtns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableSyncStatusBtns.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableSyncStatusBtns.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableSyncStatusBtns.Location = new System.Drawing.Point(0, 0);
            this.tableSyncStatusBtns.Name = "tableSyncStatusBtns";
            this.tableSyncStatusBtns.RowCount = 1;
            this.tableSyncStatusBtns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSyncStatusBtns.Size = new System.Drawing.Size(177, 32);
            this.tableSyncStatusBtns.TabIndex = 36;
            this.tableSyncStatusBtns.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableSyncStatusBtns_CellPaint);
            this.tableSyncStatusBtns.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tableSyncStatusBtns_MouseClick);
            this.tableSyncStatusBtns.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableSyncStatusBtns_MouseMove);
            // 
            // PanSystemInfo
            // 
            this.PanSystemInfo.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanSystemInfo.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanSystemInfo.BorderColorRight = System.Drawing.Color.Empty;
            this.PanSystemInfo.BorderColorTop = System.Drawing.Color.Empty;
            this.PanSystemInfo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanSystemInfo.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanSystemInfo.Controls.Add(this.TablePGMInfo);
            this.PanSystemInfo.Controls.Add(this.TitlePGMInfo);
            this.PanSystemInfo.Controls.Add(this.TableSystemInfo);
            this.PanSystemInfo.Controls.Add(this.TitleSystemInfo);
            this.PanSystemInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanSystemInfo.DoubleBuffering = true;
            this.PanSystemInfo.Effect = sydetro.Type.ImageEffect.None;
            this.PanSystemInfo.FocusAble = false;
            this.PanSystemInfo.HueRotateStep = 5;
            this.PanSystemInfo.HueRotateTimer = 100;
            this.PanSystemInfo.IgnoreSetFocus = false;
            this.PanSystemInfo.ImageBack = null;
            this.PanSystemInfo.ImageBottomPixel = 1;
            this.PanSystemInfo.ImageFore = null;
            this.PanSystemInfo.ImageLeftMargin = 0;
            this.PanSystemInfo.ImageRightPixel = 1;
            this.PanSystemInfo.ImageSizeFixed = false;
            this.PanSystemInfo.ImageTopMargin = 0;
            this.PanSystemInfo.Location = new System.Drawing.Point(3, 3);
            this.PanSystemInfo.MouseScroll = false;
            this.PanSystemInfo.Name = "PanSystemInfo";
            this.PanSystemInfo.PrintBackColor = System.Drawing.Color.White;
            this.PanSystemInfo.PrintLike = false;
            this.PanSystemInfo.RightUnderText = "";
            this.PanSystemInfo.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanSystemInfo.Size = new System.Drawing.Size(304, 246);
            this.PanSystemInfo.TabIndex = 1;
            this.PanSystemInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanSystemInfo.UseAntialias = false;
            // 
            // TablePGMInfo
            // 
            this.TablePGMInfo.ColumnCount = 4;
            this.TablePGMInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TablePGMInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TablePGMInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TablePGMInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TablePGMInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TablePGMInfo.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TablePGMInfo.Location = new System.Drawing.Point(0, 138);
            this.TablePGMInfo.Name = "TablePGMInfo";
            this.TablePGMInfo.RowCount = 5;
            this.TablePGMInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TablePGMInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TablePGMInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TablePGMInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TablePGMInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TablePGMInfo.Size = new System.Drawing.Size(304, 108);
            this.TablePGMInfo.TabIndex = 1;
            this.TablePGMInfo.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TablePGMInfo_CellPaint);
            // 
            // TitlePGMInfo
            // 
            this.TitlePGMInfo.BorderColorBottom = System.Drawing.Color.Empty;
            this.TitlePGMInfo.BorderColorLeft = System.Drawing.Color.Empty;
            this.TitlePGMInfo.BorderColorRight = System.Drawing.Color.Empty;
            this.TitlePGMInfo.BorderColorTop = System.Drawing.Color.Empty;
            this.TitlePGMInfo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TitlePGMInfo.BorderSize = new System.Windows.Forms.Padding(0);
            this.TitlePGMInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitlePGMInfo.DoubleBuffering = true;
            this.TitlePGMInfo.Effect = sydetro.Type.ImageEffect.None;
            this.TitlePGMInfo.FocusAble = false;
            this.TitlePGMInfo.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.TitlePGMInfo.HueRotateStep = 5;
            this.TitlePGMInfo.HueRotateTimer = 100;
            this.TitlePGMInfo.IgnoreSetFocus = false;
            this.TitlePGMInfo.ImageBack = ((System.Drawing.Image)(resources.GetObject("TitlePGMInfo.ImageBack")));
            this.TitlePGMInfo.ImageBottomPixel = 1;
            this.TitlePGMInfo.ImageFore = null;
            this.TitlePGMInfo.ImageLeftMargin = 0;
            this.TitlePGMInfo.ImageRightPixel = 1;
            this.TitlePGMInfo.ImageSizeFixed = false;
            this.TitlePGMInfo.ImageTopMargin = 0;
            this.TitlePGMInfo.Location = new System.Drawing.Point(0, 106);
            this.TitlePGMInfo.MouseScroll = false;
            this.TitlePGMInfo.Name = "TitlePGMInfo";
            this.TitlePGMInfo.PrintBackColor = System.Drawing.Color.White;
            this.TitlePGMInfo.PrintLike = false;
            this.TitlePGMInfo.RightUnderText = "";
            this.TitlePGMInfo.ScrollPosition = new System.Drawing.Point(0, 0);
            this.TitlePGMInfo.Size = new System.Drawing.Size(304, 32);
            this.TitlePGMInfo.TabIndex = 0;
            this.TitlePGMInfo.Text = "프로그램 정보";
            this.TitlePGMInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TitlePGMInfo.UseAntialias = false;
            // 
            // TableSystemInfo
            // 
            this.TableSystemInfo.ColumnCount = 4;
            this.TableSystemInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableSystemInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableSystemInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableSystemInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableSystemInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableSystemInfo.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableSystemInfo.Location = new System.Drawing.Point(0, 32);
            this.TableSystemInfo.Name = "TableSystemInfo";
            this.TableSystemInfo.RowCount = 5;
            this.TableSystemInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSystemInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSystemInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSystemInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSystemInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TableSystemInfo.Size = new System.Drawing.Size(304, 74);
            this.TableSystemInfo.TabIndex = 1;
            this.TableSystemInfo.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TableSystemInfo_CellPaint);
            // 
            // TitleSystemInfo
            // 
            this.TitleSystemInfo.BorderColorBottom = System.Drawing.Color.Empty;
            this.TitleSystemInfo.BorderColorLeft = System.Drawing.Color.Empty;
            this.TitleSystemInfo.BorderColorRight = System.Drawing.Color.Empty;
            this.TitleSystemInfo.BorderColorTop = System.Drawing.Color.Empty;
            this.TitleSystemInfo.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.TitleSystemInfo.BorderSize = new System.Windows.Forms.Padding(0);
            this.TitleSystemInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleSystemInfo.DoubleBuffering = true;
            this.TitleSystemInfo.Effect = sydetro.Type.ImageEffect.None;
            this.TitleSystemInfo.FocusAble = false;
            this.TitleSystemInfo.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.TitleSystemInfo.HueRotateStep = 5;
            this.TitleSystemInfo.HueRotateTimer = 100;
            this.TitleSystemInfo.IgnoreSetFocus = false;
            this.TitleSystemInfo.ImageBack = ((System.Drawing.Image)(resources.GetObject("TitleSystemInfo.ImageBack")));
            this.TitleSystemInfo.ImageBottomPixel = 1;
            this.TitleSystemInfo.ImageFore = null;
            this.TitleSystemInfo.ImageLeftMargin = 0;
            this.TitleSystemInfo.ImageRightPixel = 1;
            this.TitleSystemInfo.ImageSizeFixed = false;
            this.TitleSystemInfo.ImageTopMargin = 0;
            this.TitleSystemInfo.Location = new System.Drawing.Point(0, 0);
            this.TitleSystemInfo.MouseScroll = false;
            this.TitleSystemInfo.Name = "TitleSystemInfo";
            this.TitleSystemInfo.PrintBackColor = System.Drawing.Color.White;
            this.TitleSystemInfo.PrintLike = false;
            this.TitleSystemInfo.RightUnderText = "";
            this.TitleSystemInfo.ScrollPosition = new System.Drawing.Point(0, 0);
            this.TitleSystemInfo.Size = new System.Drawing.Size(304, 32);
            this.TitleSystemInfo.TabIndex = 0;
            this.TitleSystemInfo.Text = "BD 정보";
            this.TitleSystemInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TitleSystemInfo.UseAntialias = false;
            // 
            // PanOper
            // 
            this.PanOper.BackColor = System.Drawing.Color.White;
            this.PanOper.BorderColorBottom = System.Drawing.Color.Silver;
            this.PanOper.BorderColorLeft = System.Drawing.Color.White;
            this.PanOper.BorderColorRight = System.Drawing.Color.Silver;
            this.PanOper.BorderColorTop = System.Drawing.Color.White;
            this.PanOper.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanOper.BorderSize = new System.Windows.Forms.Padding(1);
            this.PanOper.Controls.Add(this.PanSTLocalSR);
            this.PanOper.Controls.Add(this.panelEx4);
            this.PanOper.Controls.Add(this.panelEx2);
            this.PanOper.Controls.Add(this.panelEx3);
            this.PanOper.Controls.Add(this.tableLayoutPanelEx3);
            this.PanOper.Controls.Add(this.lblStatus);
            this.PanOper.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanOper.DoubleBuffering = true;
            this.PanOper.Effect = sydetro.Type.ImageEffect.None;
            this.PanOper.FocusAble = false;
            this.PanOper.HueRotateStep = 5;
            this.PanOper.HueRotateTimer = 100;
            this.PanOper.IgnoreSetFocus = false;
            this.PanOper.ImageBack = null;
            this.PanOper.ImageBottomPixel = 1;
            this.PanOper.ImageFore = null;
            this.PanOper.ImageLeftMargin = 0;
            this.PanOper.ImageRightPixel = 1;
            this.PanOper.ImageSizeFixed = false;
            this.PanOper.ImageTopMargin = 0;
            this.PanOper.Location = new System.Drawing.Point(0, 0);
            this.PanOper.MouseScroll = false;
            this.PanOper.Name = "PanOper";
            this.PanOper.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.PanOper.PrintBackColor = System.Drawing.Color.White;
            this.PanOper.PrintLike = false;
            this.PanOper.RightUnderText = "";
            this.PanOper.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanOper.Size = new System.Drawing.Size(1241, 38);
            this.PanOper.TabIndex = 37;
            this.PanOper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PanOper.UseAntialias = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblStatus.Font = new System.Drawing.Font("나눔고딕", 14F, System.Drawing.FontStyle.Bold);
            this.lblStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblStatus.Location = new System.Drawing.Point(870, 2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(370, 34);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "Unknown BigData Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PanSTLocalSR
            // 
            this.PanSTLocalSR.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanSTLocalSR.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanSTLocalSR.BorderColorRight = System.Drawing.Color.Empty;
            this.PanSTLocalSR.BorderColorTop = System.Drawing.Color.Empty;
            this.PanSTLocalSR.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanSTLocalSR.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanSTLocalSR.Controls.Add(this.chkSTLocalSR);
            this.PanSTLocalSR.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanSTLocalSR.DoubleBuffering = true;
            this.PanSTLocalSR.Effect = sydetro.Type.ImageEffect.None;
            this.PanSTLocalSR.FocusAble = false;
            this.PanSTLocalSR.HueRotateStep = 5;
            this.PanSTLocalSR.HueRotateTimer = 100;
            this.PanSTLocalSR.IgnoreSetFocus = false;
            this.PanSTLocalSR.ImageBack = null;
            this.PanSTLocalSR.ImageBottomPixel = 1;
            this.PanSTLocalSR.ImageFore = null;
            this.PanSTLocalSR.ImageLeftMargin = 0;
            this.PanSTLocalSR.ImageRightPixel = 1;
            this.PanSTLocalSR.ImageSizeFixed = false;
            this.PanSTLocalSR.ImageTopMargin = 0;
            this.PanSTLocalSR.Location = new System.Drawing.Point(424, 2);
            this.PanSTLocalSR.MouseScroll = false;
            this.PanSTLocalSR.Name = "PanSTLocalSR";
            this.PanSTLocalSR.PrintBackColor = System.Drawing.Color.White;
            this.PanSTLocalSR.PrintLike = false;
            this.PanSTLocalSR.RightUnderText = "";
            this.PanSTLocalSR.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanSTLocalSR.Size = new System.Drawing.Size(136, 34);
            this.PanSTLocalSR.TabIndex = 3;
            this.PanSTLocalSR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanSTLocalSR.UseAntialias = false;
            // 
            // chkSTLocalSR
            // 
            this.chkSTLocalSR.AutoSize = true;
            this.chkSTLocalSR.Location = new System.Drawing.Point(4, 8);
            this.chkSTLocalSR.Name = "chkSTLocalSR";
            this.chkSTLocalSR.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkSTLocalSR.Size = new System.Drawing.Size(130, 18);
            this.chkSTLocalSR.TabIndex = 36;
            this.chkSTLocalSR.Text = "로컬서버 전송형(SR)";
            this.chkSTLocalSR.UseVisualStyleBackColor = true;
            this.chkSTLocalSR.CheckedChanged += new System.EventHandler(this.chkSTLocalSR_CheckedChanged);
            // 
            // panelEx4
            // 
            this.panelEx4.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelEx4.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelEx4.BorderColorRight = System.Drawing.Color.Empty;
            this.panelEx4.BorderColorTop = System.Drawing.Color.Empty;
            this.panelEx4.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx4.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelEx4.Controls.Add(this.btnRunDBPooler);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.DoubleBuffering = true;
            this.panelEx4.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx4.FocusAble = false;
            this.panelEx4.HueRotateStep = 5;
            this.panelEx4.HueRotateTimer = 100;
            this.panelEx4.IgnoreSetFocus = false;
            this.panelEx4.ImageBack = null;
            this.panelEx4.ImageBottomPixel = 1;
            this.panelEx4.ImageFore = null;
            this.panelEx4.ImageLeftMargin = 0;
            this.panelEx4.ImageRightPixel = 1;
            this.panelEx4.ImageSizeFixed = false;
            this.panelEx4.ImageTopMargin = 0;
            this.panelEx4.Location = new System.Drawing.Point(315, 2);
            this.panelEx4.MouseScroll = false;
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.PrintBackColor = System.Drawing.Color.White;
            this.panelEx4.PrintLike = false;
            this.panelEx4.RightUnderText = "";
            this.panelEx4.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx4.Size = new System.Drawing.Size(109, 34);
            this.panelEx4.TabIndex = 2;
            this.panelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelEx4.UseAntialias = false;
            // 
            // btnRunDBPooler
            // 
            this.btnRunDBPooler.BackGroundDisableImage = null;
            this.btnRunDBPooler.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRunDBPooler.BackgroundImage")));
            this.btnRunDBPooler.BackGroundImage = null;
            this.btnRunDBPooler.BackGroundOverImage = null;
            this.btnRunDBPooler.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnRunDBPooler.BorderColorLeft = System.Drawing.Color.Gainsboro;
            this.btnRunDBPooler.BorderColorRight = System.Drawing.Color.Empty;
            this.btnRunDBPooler.BorderColorTop = System.Drawing.Color.Empty;
            this.btnRunDBPooler.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnRunDBPooler.BorderSize = new System.Windows.Forms.Padding(0);
            this.btnRunDBPooler.ButtonDisableImage = null;
            this.btnRunDBPooler.ButtonImage = null;
            this.btnRunDBPooler.ButtonOverImage = null;
            this.btnRunDBPooler.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnRunDBPooler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunDBPooler.ImgWidth = 14;
            this.btnRunDBPooler.LeftSpace = 0;
            this.btnRunDBPooler.Location = new System.Drawing.Point(4, 4);
            this.btnRunDBPooler.Margin = new System.Windows.Forms.Padding(4);
            this.btnRunDBPooler.Name = "btnRunDBPooler";
            this.btnRunDBPooler.Size = new System.Drawing.Size(100, 27);
            this.btnRunDBPooler.TabIndex = 34;
            this.btnRunDBPooler.Text = "DB 처리기 구동";
            this.btnRunDBPooler.TopSpace = 0;
            this.btnRunDBPooler.UseVisualStyleBackColor = true;
            this.btnRunDBPooler.Click += new System.EventHandler(this.btnRunDBPooler_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelEx2.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelEx2.BorderColorRight = System.Drawing.Color.Empty;
            this.panelEx2.BorderColorTop = System.Drawing.Color.Empty;
            this.panelEx2.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx2.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelEx2.Controls.Add(this.chkSaveMode);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx2.DoubleBuffering = true;
            this.panelEx2.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx2.FocusAble = false;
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
            this.panelEx2.Location = new System.Drawing.Point(158, 2);
            this.panelEx2.MouseScroll = false;
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.PrintBackColor = System.Drawing.Color.White;
            this.panelEx2.PrintLike = false;
            this.panelEx2.RightUnderText = "";
            this.panelEx2.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx2.Size = new System.Drawing.Size(157, 34);
            this.panelEx2.TabIndex = 0;
            this.panelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelEx2.UseAntialias = false;
            // 
            // chkSaveMode
            // 
            this.chkSaveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chkSaveMode.Font = new System.Drawing.Font("나눔고딕", 12F);
            this.chkSaveMode.FormattingEnabled = true;
            this.chkSaveMode.Location = new System.Drawing.Point(6, 3);
            this.chkSaveMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.chkSaveMode.Name = "chkSaveMode";
            this.chkSaveMode.Size = new System.Drawing.Size(144, 27);
            this.chkSaveMode.TabIndex = 35;
            this.chkSaveMode.SelectedIndexChanged += new System.EventHandler(this.chkSaveMode_SelectedIndexChanged);
            // 
            // panelEx3
            // 
            this.panelEx3.BorderColorBottom = System.Drawing.Color.Empty;
            this.panelEx3.BorderColorLeft = System.Drawing.Color.Empty;
            this.panelEx3.BorderColorRight = System.Drawing.Color.Empty;
            this.panelEx3.BorderColorTop = System.Drawing.Color.Empty;
            this.panelEx3.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.panelEx3.BorderSize = new System.Windows.Forms.Padding(0);
            this.panelEx3.Controls.Add(this.chkSaveDB);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx3.DoubleBuffering = true;
            this.panelEx3.Effect = sydetro.Type.ImageEffect.None;
            this.panelEx3.FocusAble = false;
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
            this.panelEx3.Location = new System.Drawing.Point(82, 2);
            this.panelEx3.MouseScroll = false;
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.PrintBackColor = System.Drawing.Color.White;
            this.panelEx3.PrintLike = false;
            this.panelEx3.RightUnderText = "";
            this.panelEx3.ScrollPosition = new System.Drawing.Point(0, 0);
            this.panelEx3.Size = new System.Drawing.Size(76, 34);
            this.panelEx3.TabIndex = 1;
            this.panelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelEx3.UseAntialias = false;
            // 
            // chkSaveDB
            // 
            this.chkSaveDB.AutoSize = true;
            this.chkSaveDB.Location = new System.Drawing.Point(4, 8);
            this.chkSaveDB.Name = "chkSaveDB";
            this.chkSaveDB.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkSaveDB.Size = new System.Drawing.Size(69, 18);
            this.chkSaveDB.TabIndex = 1;
            this.chkSaveDB.Text = "DB 저장";
            this.chkSaveDB.UseVisualStyleBackColor = true;
            this.chkSaveDB.CheckedChanged += new System.EventHandler(this.chkSaveDB_CheckedChanged);
            // 
            // tableLayoutPanelEx3
            // 
            this.tableLayoutPanelEx3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx3.ColumnCount = 2;
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelEx3.Controls.Add(this.btnRefresh, 1, 0);
            this.tableLayoutPanelEx3.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanelEx3.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx3.Location = new System.Drawing.Point(1, 2);
            this.tableLayoutPanelEx3.Name = "tableLayoutPanelEx3";
            this.tableLayoutPanelEx3.RowCount = 1;
            this.tableLayoutPanelEx3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx3.Size = new System.Drawing.Size(81, 34);
            this.tableLayoutPanelEx3.TabIndex = 4;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackGroundDisableImage = null;
            this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
            this.btnRefresh.BackGroundImage = null;
            this.btnRefresh.BackGroundOverImage = null;
            this.btnRefresh.BorderColorBottom = System.Drawing.Color.Empty;
            this.btnRefresh.BorderColorLeft = System.Drawing.Color.Gainsboro;
            this.btnRefresh.BorderColorRight = System.Drawing.Color.Empty;
            this.btnRefresh.BorderColorTop = System.Drawing.Color.Empty;
            this.btnRefresh.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.btnRefresh.BorderSize = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnRefresh.ButtonDisableImage = null;
            this.btnRefresh.ButtonImage = null;
            this.btnRefresh.ButtonOverImage = null;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ImgWidth = 14;
            this.btnRefresh.LeftSpace = 0;
            this.btnRefresh.Location = new System.Drawing.Point(1, 0);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(79, 33);
            this.btnRefresh.TabIndex = 34;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TopSpace = 0;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FrmBDStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1241, 996);
            this.Controls.Add(this.PanMessage);
            this.Controls.Add(this.PanTop);
            this.Controls.Add(this.PanOper);
            this.Controls.Add(this.picMain);
            this.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBDStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BD 상태 조회";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBDStatus_FormClosing);
            this.Load += new System.EventHandler(this.FrmBDStatus_Load);
            this.Shown += new System.EventHandler(this.FrmBDStatus_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            this.PanMessage.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx2.ResumeLayout(false);
            this.tableLayoutPanelEx2.PerformLayout();
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.PanTop.ResumeLayout(false);
            this.TopTable.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.PanDBList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btmDBSetting)).EndInit();
            this.PanSendList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSendSetting)).EndInit();
            this.PanTrasfers.ResumeLayout(false);
            this.TitleTrasfers.ResumeLayout(false);
            this.PanConInfo.ResumeLayout(false);
            this.TitleConInfo.ResumeLayout(false);
            this.PanSystemInfo.ResumeLayout(false);
            this.PanOper.ResumeLayout(false);
            this.PanSTLocalSR.ResumeLayout(false);
            this.PanSTLocalSR.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.tableLayoutPanelEx3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private sydetro.Win.Tool.UI.PanelEx PanTop;
        private sydetro.Win.Tool.UI.PanelEx PanMessage;
        private sydetro.Win.Tool.UI.RichTextBoxEx richTextBoxEx1;
        private sydetro.Win.Tool.UI.PanelEx panelEx1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx2;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private System.Windows.Forms.CheckBox chkNoMessage;
        private sydetro.Win.Tool.UI.ButtonEx btnRefresh;
        private sydetro.Win.Tool.UI.ButtonEx btnDeleteMessage;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TopTable;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TablePGMInfo;
        private sydetro.Win.Tool.UI.PanelEx TitlePGMInfo;
        private sydetro.Win.Tool.UI.PanelEx PanSystemInfo;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableSystemInfo;
        private sydetro.Win.Tool.UI.PanelEx TitleSystemInfo;
        private sydetro.Win.Tool.UI.PanelEx PanConInfo;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableConInfo;
        private sydetro.Win.Tool.UI.PanelEx TitleConInfo;
        public System.Windows.Forms.PictureBox picMain;
        private sydetro.Win.Tool.UI.PanelEx PanTrasfers;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableTrasfers;
        private sydetro.Win.Tool.UI.PanelEx TitleTrasfers;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.PanelEx PanOper;
        private sydetro.Win.Tool.UI.ButtonEx btnRunDBPooler;
        private System.Windows.Forms.CheckBox chkSaveDB;
        private System.Windows.Forms.ComboBox chkSaveMode;
        private System.Windows.Forms.CheckBox chkSTLocalSR;
        private sydetro.Win.Tool.UI.ButtonEx btnResetComm;
        private sydetro.Win.Tool.UI.PanelEx PanSTLocalSR;
        private sydetro.Win.Tool.UI.PanelEx panelEx4;
        private sydetro.Win.Tool.UI.PanelEx panelEx2;
        private sydetro.Win.Tool.UI.PanelEx panelEx3;
        private sydetro.Win.Tool.UI.PanelEx panelEx5;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableDBSetting;
        private sydetro.Win.Tool.UI.PanelEx PanDBList;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableSendSetting;
        private sydetro.Win.Tool.UI.PanelEx PanSendList;
        private System.Windows.Forms.PictureBox btmDBSetting;
        private System.Windows.Forms.PictureBox btnSendSetting;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnDBSetting;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnSendSetting;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableCoomStatusBtns;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableSyncStatusBtns;
        private System.Windows.Forms.CheckBox chkClearLine;
        private System.Windows.Forms.TextBox txtClearLineCount;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx3;
        private System.Windows.Forms.CheckBox chkShowDebug;
        private System.Windows.Forms.Label lblStatus;
    }
}
