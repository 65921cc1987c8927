namespace LibrarySolution
{
    public partial class FrmWizard : System.Windows.Forms.Form
    {
        void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LibrarySolution.FrmWizard));
			this.PanBottom = new System.Windows.Forms.Panel();
			this.btnClose = new sydetro.Win.Tool.UI.ButtonEx();
			this.btnNext = new sydetro.Win.Tool.UI.ButtonEx();
			this.btnPrev = new sydetro.Win.Tool.UI.ButtonEx();
			this.PanHeaderLine = new System.Windows.Forms.GroupBox();
			this.PanStepSerialNo = new System.Windows.Forms.Panel();
			this.picSError = new System.Windows.Forms.PictureBox();
			this.title_txtComName = new sydetro.Win.Tool.UI.LabelEx();
			this.title_txtSerial = new sydetro.Win.Tool.UI.LabelEx();
			this.txtSerial4 = new sydetro.Win.Tool.UI.TextBoxEx();
			this.txtSerial3 = new sydetro.Win.Tool.UI.TextBoxEx();
			this.txtSerial2 = new sydetro.Win.Tool.UI.TextBoxEx();
			this.txtComName = new sydetro.Win.Tool.UI.TextBoxEx();
			this.txtSerial1 = new sydetro.Win.Tool.UI.TextBoxEx();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ImgSerialNo = new System.Windows.Forms.PictureBox();
			this.lblSerialNo = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.picSOk = new System.Windows.Forms.PictureBox();
			this.PanStepDB = new System.Windows.Forms.Panel();
			this.ChkSQLExpress = new System.Windows.Forms.CheckBox();
			this.lblExpress = new System.Windows.Forms.Label();
			this.title_SQLExpress = new sydetro.Win.Tool.UI.LabelEx();
			this.title_txtDBServer_PW = new sydetro.Win.Tool.UI.LabelEx();
			this.title_txtDBServer_ADDR = new sydetro.Win.Tool.UI.LabelEx();
			this.txtDBServer_PW = new sydetro.Win.Tool.UI.TextBoxEx();
			this.title_txtDBServer_ID = new sydetro.Win.Tool.UI.LabelEx();
			this.txtDBServer_ADDR = new sydetro.Win.Tool.UI.TextBoxEx();
			this.txtDBServer_ID = new sydetro.Win.Tool.UI.TextBoxEx();
			this.panel3 = new System.Windows.Forms.Panel();
			this.ImgDB = new System.Windows.Forms.PictureBox();
			this.lblDB = new System.Windows.Forms.Label();
			this.lblDBStatus = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.PanStepPWD = new System.Windows.Forms.Panel();
			this.title_txtSvrPwd1 = new sydetro.Win.Tool.UI.LabelEx();
			this.title_txtSvrPwd2 = new sydetro.Win.Tool.UI.LabelEx();
			this.txtSvrPwd1 = new sydetro.Win.Tool.UI.TextBoxEx();
			this.txtSvrPwd2 = new sydetro.Win.Tool.UI.TextBoxEx();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ImgPWD = new System.Windows.Forms.PictureBox();
			this.lblPWD = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.Line0b = new System.Windows.Forms.GroupBox();
			this.PanStepSetupManager = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.title_UserCode = new sydetro.Win.Tool.UI.LabelEx();
			this.title_UserName = new sydetro.Win.Tool.UI.LabelEx();
			this.title_HP = new sydetro.Win.Tool.UI.LabelEx();
			this.title_UserID = new sydetro.Win.Tool.UI.LabelEx();
			this.UserCode = new sydetro.Win.Tool.UI.TextBoxEx();
			this.UserName = new sydetro.Win.Tool.UI.TextBoxEx();
			this.title_Email = new sydetro.Win.Tool.UI.LabelEx();
			this.title_Password = new sydetro.Win.Tool.UI.LabelEx();
			this.HP = new sydetro.Win.Tool.UI.TextBoxEx();
			this.Email = new sydetro.Win.Tool.UI.TextBoxEx();
			this.UserID = new sydetro.Win.Tool.UI.TextBoxEx();
			this.Password = new sydetro.Win.Tool.UI.TextBoxEx();
			this.panel5 = new System.Windows.Forms.Panel();
			this.ImgSetupManager = new System.Windows.Forms.PictureBox();
			this.lblSetupManager = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.grpStep = new System.Windows.Forms.GroupBox();
			this.stepControl1 = new sydetro.Win.Tool.UI.StepControl();
			this.PanStepLanguage = new System.Windows.Forms.Panel();
			this.PanLanguageList = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.ImgLanguage = new System.Windows.Forms.PictureBox();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.PanStepLocation = new System.Windows.Forms.Panel();
			this.lblOffLine = new System.Windows.Forms.Label();
			this.PanGPSOnly = new System.Windows.Forms.Panel();
			this.lblSize = new System.Windows.Forms.Label();
			this.StartZoomT = new System.Windows.Forms.TrackBar();
			this.MapType = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.btnAddress = new sydetro.Win.Tool.UI.ButtonEx();
			this.btnGoogleAPIKey = new sydetro.Win.Tool.UI.ButtonEx();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.title_MapType = new sydetro.Win.Tool.UI.LabelEx();
			this.title_Post = new sydetro.Win.Tool.UI.LabelEx();
			this.title_AppID = new sydetro.Win.Tool.UI.LabelEx();
			this.title_LatLon = new sydetro.Win.Tool.UI.LabelEx();
			this.title_Address1 = new sydetro.Win.Tool.UI.LabelEx();
			this.title_StartZoom = new sydetro.Win.Tool.UI.LabelEx();
			this.Post = new sydetro.Win.Tool.UI.TextBoxEx();
			this.StartLatLon = new sydetro.Win.Tool.UI.TextBoxEx();
			this.Address2 = new sydetro.Win.Tool.UI.TextBoxEx();
			this.Address1 = new sydetro.Win.Tool.UI.TextBoxEx();
			this.AppID = new sydetro.Win.Tool.UI.TextBoxEx();
			this.StartZoom = new sydetro.Win.Tool.UI.TextBoxEx();
			this.panel7 = new System.Windows.Forms.Panel();
			this.ImgLocation = new System.Windows.Forms.PictureBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.PanHeader = new System.Windows.Forms.Panel();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.lblFrmTitle = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.PanBottom.SuspendLayout();
			this.PanStepSerialNo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSError)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgSerialNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSOk)).BeginInit();
			this.PanStepDB.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgDB)).BeginInit();
			this.PanStepPWD.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgPWD)).BeginInit();
			this.PanStepSetupManager.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgSetupManager)).BeginInit();
			this.grpStep.SuspendLayout();
			this.PanStepLanguage.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgLanguage)).BeginInit();
			this.PanStepLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.StartZoomT)).BeginInit();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImgLocation)).BeginInit();
			this.PanHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// PanBottom
			// 
			resources.ApplyResources(this.PanBottom, "PanBottom");
			this.PanBottom.Controls.Add(this.btnClose);
			this.PanBottom.Controls.Add(this.btnNext);
			this.PanBottom.Controls.Add(this.btnPrev);
			this.PanBottom.Name = "PanBottom";
			this.toolTip1.SetToolTip(this.PanBottom, resources.GetString("PanBottom.ToolTip"));
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.toolTip1.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			this.btnNext.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.btnNext.Name = "btnNext";
			this.toolTip1.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnPrev
			// 
			resources.ApplyResources(this.btnPrev, "btnPrev");
			this.btnPrev.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.btnPrev.Name = "btnPrev";
			this.toolTip1.SetToolTip(this.btnPrev, resources.GetString("btnPrev.ToolTip"));
			this.btnPrev.UseVisualStyleBackColor = true;
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			// 
			// PanHeaderLine
			// 
			resources.ApplyResources(this.PanHeaderLine, "PanHeaderLine");
			this.PanHeaderLine.BackColor = System.Drawing.Color.Transparent;
			this.PanHeaderLine.Name = "PanHeaderLine";
			this.PanHeaderLine.TabStop = false;
			this.toolTip1.SetToolTip(this.PanHeaderLine, resources.GetString("PanHeaderLine.ToolTip"));
			// 
			// PanStepSerialNo
			// 
			resources.ApplyResources(this.PanStepSerialNo, "PanStepSerialNo");
			this.PanStepSerialNo.Controls.Add(this.picSError);
			this.PanStepSerialNo.Controls.Add(this.title_txtComName);
			this.PanStepSerialNo.Controls.Add(this.title_txtSerial);
			this.PanStepSerialNo.Controls.Add(this.txtSerial4);
			this.PanStepSerialNo.Controls.Add(this.txtSerial3);
			this.PanStepSerialNo.Controls.Add(this.txtSerial2);
			this.PanStepSerialNo.Controls.Add(this.txtComName);
			this.PanStepSerialNo.Controls.Add(this.txtSerial1);
			this.PanStepSerialNo.Controls.Add(this.panel1);
			this.PanStepSerialNo.Controls.Add(this.label4);
			this.PanStepSerialNo.Controls.Add(this.label3);
			this.PanStepSerialNo.Controls.Add(this.label2);
			this.PanStepSerialNo.Controls.Add(this.label1);
			this.PanStepSerialNo.Controls.Add(this.picSOk);
			this.PanStepSerialNo.Name = "PanStepSerialNo";
			this.toolTip1.SetToolTip(this.PanStepSerialNo, resources.GetString("PanStepSerialNo.ToolTip"));
			// 
			// picSError
			// 
			resources.ApplyResources(this.picSError, "picSError");
			this.picSError.Name = "picSError";
			this.picSError.TabStop = false;
			this.toolTip1.SetToolTip(this.picSError, resources.GetString("picSError.ToolTip"));
			// 
			// title_txtComName
			// 
			resources.ApplyResources(this.title_txtComName, "title_txtComName");
			this.title_txtComName.BackColor = System.Drawing.Color.Transparent;
			this.title_txtComName.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_txtComName.DoubleBuffering = true;
			this.title_txtComName.FocusAble = false;
			this.title_txtComName.ForeColor = System.Drawing.Color.White;
			this.title_txtComName.ImageBottomPixel = 1;
			this.title_txtComName.ImageRightPixel = 1;
			this.title_txtComName.Mode = sydetro.Type.LabelMode.Title;
			this.title_txtComName.MouseScroll = false;
			this.title_txtComName.Name = "title_txtComName";
			this.toolTip1.SetToolTip(this.title_txtComName, resources.GetString("title_txtComName.ToolTip"));
			// 
			// title_txtSerial
			// 
			resources.ApplyResources(this.title_txtSerial, "title_txtSerial");
			this.title_txtSerial.BackColor = System.Drawing.Color.Transparent;
			this.title_txtSerial.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_txtSerial.DoubleBuffering = true;
			this.title_txtSerial.FocusAble = false;
			this.title_txtSerial.ForeColor = System.Drawing.Color.White;
			this.title_txtSerial.ImageBottomPixel = 1;
			this.title_txtSerial.ImageRightPixel = 1;
			this.title_txtSerial.Mode = sydetro.Type.LabelMode.Title;
			this.title_txtSerial.MouseScroll = false;
			this.title_txtSerial.Name = "title_txtSerial";
			this.toolTip1.SetToolTip(this.title_txtSerial, resources.GetString("title_txtSerial.ToolTip"));
			// 
			// txtSerial4
			// 
			resources.ApplyResources(this.txtSerial4, "txtSerial4");
			this.txtSerial4.AutoFocus = true;
			this.txtSerial4.AutoNext = false;
			this.txtSerial4.AutoSelectAll = true;
			this.txtSerial4.AutoTextAlign = true;
			this.txtSerial4.BackColor = System.Drawing.Color.White;
			this.txtSerial4.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtSerial4.CalendarChecked = false;
			this.txtSerial4.CalendarShowCheck = false;
			this.txtSerial4.CheckNoData = "0";
			this.txtSerial4.CheckYesData = "1";
			this.txtSerial4.ComboBoxSelected = -1;
			this.txtSerial4.DataBackColor = System.Drawing.Color.White;
			this.txtSerial4.DataType = typeof(string);
			this.txtSerial4.Default = "";
			this.txtSerial4.DoubleBuffering = false;
			this.txtSerial4.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtSerial4.Error = false;
			this.txtSerial4.FileFilter = "All File|*.*";
			this.txtSerial4.FocusAble = false;
			this.txtSerial4.FormatString = "";
			this.txtSerial4.HeaderBack = null;
			this.txtSerial4.HeaderBack_Disable = null;
			this.txtSerial4.HeaderBack_Enter = null;
			this.txtSerial4.HeaderBack_Error = null;
			this.txtSerial4.HeaderBack_NotMust = null;
			this.txtSerial4.HeaderBack_ReadOnly = null;
			this.txtSerial4.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtSerial4.HeaderColor = System.Drawing.Color.White;
			this.txtSerial4.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtSerial4.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtSerial4.HeaderColor_Error = System.Drawing.Color.White;
			this.txtSerial4.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtSerial4.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtSerial4.HeaderFont = null;
			this.txtSerial4.HeaderSpace = 5;
			this.txtSerial4.HeaderVisible = true;
			this.txtSerial4.HeaderWidth = 80;
			this.txtSerial4.isNumberKeyDownDisable = false;
			this.txtSerial4.ListData = null;
			this.txtSerial4.Mask = "";
			this.txtSerial4.MaxLength = 4;
			this.txtSerial4.MouseScroll = false;
			this.txtSerial4.Multiline = false;
			this.txtSerial4.MustInput = false;
			this.txtSerial4.Name = "txtSerial4";
			this.txtSerial4.NumberArea = null;
			this.txtSerial4.NumberMask = "";
			this.txtSerial4.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtSerial4.PrintLike = false;
			this.txtSerial4.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtSerial4.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtSerial4.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtSerial4.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtSerial4.SelectorFontNameShow = true;
			this.txtSerial4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSerial4.TextBoxLeftAdj = 0;
			this.txtSerial4.TextBoxTopAdj = 0;
			this.txtSerial4.TextInputMode = sydetro.Type.InputMode.All;
			this.txtSerial4.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtSerial4, resources.GetString("txtSerial4.ToolTip"));
			this.txtSerial4.UseCalendar = true;
			this.txtSerial4.UseManualPadding = false;
			this.txtSerial4.TextChange += new System.EventHandler(this.txtSerial4_TextChange);
			this.txtSerial4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSerial4_KeyUp);
			this.txtSerial4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSerial4_KeyDown);
			// 
			// txtSerial3
			// 
			resources.ApplyResources(this.txtSerial3, "txtSerial3");
			this.txtSerial3.AutoFocus = true;
			this.txtSerial3.AutoNext = false;
			this.txtSerial3.AutoSelectAll = true;
			this.txtSerial3.AutoTextAlign = true;
			this.txtSerial3.BackColor = System.Drawing.Color.White;
			this.txtSerial3.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtSerial3.CalendarChecked = false;
			this.txtSerial3.CalendarShowCheck = false;
			this.txtSerial3.CheckNoData = "0";
			this.txtSerial3.CheckYesData = "1";
			this.txtSerial3.ComboBoxSelected = -1;
			this.txtSerial3.DataBackColor = System.Drawing.Color.White;
			this.txtSerial3.DataType = typeof(string);
			this.txtSerial3.Default = "";
			this.txtSerial3.DoubleBuffering = false;
			this.txtSerial3.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtSerial3.Error = false;
			this.txtSerial3.FileFilter = "All File|*.*";
			this.txtSerial3.FocusAble = false;
			this.txtSerial3.FormatString = "";
			this.txtSerial3.HeaderBack = null;
			this.txtSerial3.HeaderBack_Disable = null;
			this.txtSerial3.HeaderBack_Enter = null;
			this.txtSerial3.HeaderBack_Error = null;
			this.txtSerial3.HeaderBack_NotMust = null;
			this.txtSerial3.HeaderBack_ReadOnly = null;
			this.txtSerial3.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtSerial3.HeaderColor = System.Drawing.Color.White;
			this.txtSerial3.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtSerial3.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtSerial3.HeaderColor_Error = System.Drawing.Color.White;
			this.txtSerial3.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtSerial3.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtSerial3.HeaderFont = null;
			this.txtSerial3.HeaderSpace = 5;
			this.txtSerial3.HeaderVisible = true;
			this.txtSerial3.HeaderWidth = 80;
			this.txtSerial3.isNumberKeyDownDisable = false;
			this.txtSerial3.ListData = null;
			this.txtSerial3.Mask = "";
			this.txtSerial3.MaxLength = 4;
			this.txtSerial3.MouseScroll = false;
			this.txtSerial3.Multiline = false;
			this.txtSerial3.MustInput = false;
			this.txtSerial3.Name = "txtSerial3";
			this.txtSerial3.NumberArea = null;
			this.txtSerial3.NumberMask = "";
			this.txtSerial3.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtSerial3.PrintLike = false;
			this.txtSerial3.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtSerial3.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtSerial3.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtSerial3.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtSerial3.SelectorFontNameShow = true;
			this.txtSerial3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSerial3.TextBoxLeftAdj = 0;
			this.txtSerial3.TextBoxTopAdj = 0;
			this.txtSerial3.TextInputMode = sydetro.Type.InputMode.All;
			this.txtSerial3.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtSerial3, resources.GetString("txtSerial3.ToolTip"));
			this.txtSerial3.UseCalendar = true;
			this.txtSerial3.UseManualPadding = false;
			this.txtSerial3.TextChange += new System.EventHandler(this.txtSerial3_TextChange);
			this.txtSerial3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSerial3_KeyUp);
			this.txtSerial3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSerial3_KeyDown);
			// 
			// txtSerial2
			// 
			resources.ApplyResources(this.txtSerial2, "txtSerial2");
			this.txtSerial2.AutoFocus = true;
			this.txtSerial2.AutoNext = false;
			this.txtSerial2.AutoSelectAll = true;
			this.txtSerial2.AutoTextAlign = true;
			this.txtSerial2.BackColor = System.Drawing.Color.White;
			this.txtSerial2.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtSerial2.CalendarChecked = false;
			this.txtSerial2.CalendarShowCheck = false;
			this.txtSerial2.CheckNoData = "0";
			this.txtSerial2.CheckYesData = "1";
			this.txtSerial2.ComboBoxSelected = -1;
			this.txtSerial2.DataBackColor = System.Drawing.Color.White;
			this.txtSerial2.DataType = typeof(string);
			this.txtSerial2.Default = "";
			this.txtSerial2.DoubleBuffering = false;
			this.txtSerial2.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtSerial2.Error = false;
			this.txtSerial2.FileFilter = "All File|*.*";
			this.txtSerial2.FocusAble = false;
			this.txtSerial2.FormatString = "";
			this.txtSerial2.HeaderBack = null;
			this.txtSerial2.HeaderBack_Disable = null;
			this.txtSerial2.HeaderBack_Enter = null;
			this.txtSerial2.HeaderBack_Error = null;
			this.txtSerial2.HeaderBack_NotMust = null;
			this.txtSerial2.HeaderBack_ReadOnly = null;
			this.txtSerial2.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtSerial2.HeaderColor = System.Drawing.Color.White;
			this.txtSerial2.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtSerial2.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtSerial2.HeaderColor_Error = System.Drawing.Color.White;
			this.txtSerial2.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtSerial2.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtSerial2.HeaderFont = null;
			this.txtSerial2.HeaderSpace = 5;
			this.txtSerial2.HeaderVisible = true;
			this.txtSerial2.HeaderWidth = 80;
			this.txtSerial2.isNumberKeyDownDisable = false;
			this.txtSerial2.ListData = null;
			this.txtSerial2.Mask = "";
			this.txtSerial2.MaxLength = 4;
			this.txtSerial2.MouseScroll = false;
			this.txtSerial2.Multiline = false;
			this.txtSerial2.MustInput = false;
			this.txtSerial2.Name = "txtSerial2";
			this.txtSerial2.NumberArea = null;
			this.txtSerial2.NumberMask = "";
			this.txtSerial2.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtSerial2.PrintLike = false;
			this.txtSerial2.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtSerial2.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtSerial2.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtSerial2.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtSerial2.SelectorFontNameShow = true;
			this.txtSerial2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSerial2.TextBoxLeftAdj = 0;
			this.txtSerial2.TextBoxTopAdj = 0;
			this.txtSerial2.TextInputMode = sydetro.Type.InputMode.All;
			this.txtSerial2.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtSerial2, resources.GetString("txtSerial2.ToolTip"));
			this.txtSerial2.UseCalendar = true;
			this.txtSerial2.UseManualPadding = false;
			this.txtSerial2.TextChange += new System.EventHandler(this.txtSerial2_TextChange);
			this.txtSerial2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSerial2_KeyUp);
			this.txtSerial2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSerial2_KeyDown);
			// 
			// txtComName
			// 
			resources.ApplyResources(this.txtComName, "txtComName");
			this.txtComName.AutoFocus = true;
			this.txtComName.AutoNext = false;
			this.txtComName.AutoSelectAll = true;
			this.txtComName.AutoTextAlign = true;
			this.txtComName.BackColor = System.Drawing.Color.White;
			this.txtComName.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtComName.CalendarChecked = false;
			this.txtComName.CalendarShowCheck = false;
			this.txtComName.CheckNoData = "0";
			this.txtComName.CheckYesData = "1";
			this.txtComName.ComboBoxSelected = -1;
			this.txtComName.DataBackColor = System.Drawing.Color.White;
			this.txtComName.DataType = typeof(string);
			this.txtComName.Default = "";
			this.txtComName.DoubleBuffering = false;
			this.txtComName.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtComName.Error = false;
			this.txtComName.FileFilter = "All File|*.*";
			this.txtComName.FocusAble = false;
			this.txtComName.FormatString = "";
			this.txtComName.HeaderBack = null;
			this.txtComName.HeaderBack_Disable = null;
			this.txtComName.HeaderBack_Enter = null;
			this.txtComName.HeaderBack_Error = null;
			this.txtComName.HeaderBack_NotMust = null;
			this.txtComName.HeaderBack_ReadOnly = null;
			this.txtComName.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtComName.HeaderColor = System.Drawing.Color.White;
			this.txtComName.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtComName.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtComName.HeaderColor_Error = System.Drawing.Color.White;
			this.txtComName.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtComName.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtComName.HeaderFont = null;
			this.txtComName.HeaderSpace = 5;
			this.txtComName.HeaderVisible = true;
			this.txtComName.HeaderWidth = 80;
			this.txtComName.isNumberKeyDownDisable = false;
			this.txtComName.ListData = null;
			this.txtComName.Mask = "";
			this.txtComName.MaxLength = 32767;
			this.txtComName.MouseScroll = false;
			this.txtComName.Multiline = false;
			this.txtComName.MustInput = false;
			this.txtComName.Name = "txtComName";
			this.txtComName.NumberArea = null;
			this.txtComName.NumberMask = "";
			this.txtComName.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtComName.PrintLike = false;
			this.txtComName.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtComName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtComName.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtComName.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtComName.SelectorFontNameShow = true;
			this.txtComName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtComName.TextBoxLeftAdj = 0;
			this.txtComName.TextBoxTopAdj = 0;
			this.txtComName.TextInputMode = sydetro.Type.InputMode.All;
			this.txtComName.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtComName, resources.GetString("txtComName.ToolTip"));
			this.txtComName.UseCalendar = true;
			this.txtComName.UseManualPadding = false;
			// 
			// txtSerial1
			// 
			resources.ApplyResources(this.txtSerial1, "txtSerial1");
			this.txtSerial1.AutoFocus = true;
			this.txtSerial1.AutoNext = false;
			this.txtSerial1.AutoSelectAll = true;
			this.txtSerial1.AutoTextAlign = true;
			this.txtSerial1.BackColor = System.Drawing.Color.White;
			this.txtSerial1.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtSerial1.CalendarChecked = false;
			this.txtSerial1.CalendarShowCheck = false;
			this.txtSerial1.CheckNoData = "0";
			this.txtSerial1.CheckYesData = "1";
			this.txtSerial1.ComboBoxSelected = -1;
			this.txtSerial1.DataBackColor = System.Drawing.Color.White;
			this.txtSerial1.DataType = typeof(string);
			this.txtSerial1.Default = "";
			this.txtSerial1.DoubleBuffering = false;
			this.txtSerial1.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtSerial1.Error = false;
			this.txtSerial1.FileFilter = "All File|*.*";
			this.txtSerial1.FocusAble = false;
			this.txtSerial1.FormatString = "";
			this.txtSerial1.HeaderBack = null;
			this.txtSerial1.HeaderBack_Disable = null;
			this.txtSerial1.HeaderBack_Enter = null;
			this.txtSerial1.HeaderBack_Error = null;
			this.txtSerial1.HeaderBack_NotMust = null;
			this.txtSerial1.HeaderBack_ReadOnly = null;
			this.txtSerial1.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtSerial1.HeaderColor = System.Drawing.Color.White;
			this.txtSerial1.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtSerial1.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtSerial1.HeaderColor_Error = System.Drawing.Color.White;
			this.txtSerial1.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtSerial1.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtSerial1.HeaderFont = null;
			this.txtSerial1.HeaderSpace = 5;
			this.txtSerial1.HeaderVisible = true;
			this.txtSerial1.HeaderWidth = 80;
			this.txtSerial1.isNumberKeyDownDisable = false;
			this.txtSerial1.ListData = null;
			this.txtSerial1.Mask = "";
			this.txtSerial1.MaxLength = 4;
			this.txtSerial1.MouseScroll = false;
			this.txtSerial1.Multiline = false;
			this.txtSerial1.MustInput = false;
			this.txtSerial1.Name = "txtSerial1";
			this.txtSerial1.NumberArea = null;
			this.txtSerial1.NumberMask = "";
			this.txtSerial1.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtSerial1.PrintLike = false;
			this.txtSerial1.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtSerial1.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtSerial1.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtSerial1.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtSerial1.SelectorFontNameShow = true;
			this.txtSerial1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSerial1.TextBoxLeftAdj = 0;
			this.txtSerial1.TextBoxTopAdj = 0;
			this.txtSerial1.TextInputMode = sydetro.Type.InputMode.All;
			this.txtSerial1.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtSerial1, resources.GetString("txtSerial1.ToolTip"));
			this.txtSerial1.UseCalendar = true;
			this.txtSerial1.UseManualPadding = false;
			this.txtSerial1.TextChange += new System.EventHandler(this.txtSerial1_TextChange);
			this.txtSerial1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSerial1_KeyUp);
			this.txtSerial1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSerial1_KeyDown);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.ImgSerialNo);
			this.panel1.Controls.Add(this.lblSerialNo);
			this.panel1.Name = "panel1";
			this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
			// 
			// ImgSerialNo
			// 
			resources.ApplyResources(this.ImgSerialNo, "ImgSerialNo");
			this.ImgSerialNo.BackColor = System.Drawing.Color.Transparent;
			this.ImgSerialNo.Name = "ImgSerialNo";
			this.ImgSerialNo.TabStop = false;
			this.toolTip1.SetToolTip(this.ImgSerialNo, resources.GetString("ImgSerialNo.ToolTip"));
			// 
			// lblSerialNo
			// 
			resources.ApplyResources(this.lblSerialNo, "lblSerialNo");
			this.lblSerialNo.BackColor = System.Drawing.Color.Transparent;
			this.lblSerialNo.ForeColor = System.Drawing.Color.White;
			this.lblSerialNo.Name = "lblSerialNo";
			this.toolTip1.SetToolTip(this.lblSerialNo, resources.GetString("lblSerialNo.ToolTip"));
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Name = "label4";
			this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Name = "label3";
			this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Name = "label2";
			this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// picSOk
			// 
			resources.ApplyResources(this.picSOk, "picSOk");
			this.picSOk.Name = "picSOk";
			this.picSOk.TabStop = false;
			this.toolTip1.SetToolTip(this.picSOk, resources.GetString("picSOk.ToolTip"));
			// 
			// PanStepDB
			// 
			resources.ApplyResources(this.PanStepDB, "PanStepDB");
			this.PanStepDB.Controls.Add(this.ChkSQLExpress);
			this.PanStepDB.Controls.Add(this.lblExpress);
			this.PanStepDB.Controls.Add(this.title_SQLExpress);
			this.PanStepDB.Controls.Add(this.title_txtDBServer_PW);
			this.PanStepDB.Controls.Add(this.title_txtDBServer_ADDR);
			this.PanStepDB.Controls.Add(this.txtDBServer_PW);
			this.PanStepDB.Controls.Add(this.title_txtDBServer_ID);
			this.PanStepDB.Controls.Add(this.txtDBServer_ADDR);
			this.PanStepDB.Controls.Add(this.txtDBServer_ID);
			this.PanStepDB.Controls.Add(this.panel3);
			this.PanStepDB.Controls.Add(this.lblDBStatus);
			this.PanStepDB.Controls.Add(this.label16);
			this.PanStepDB.Name = "PanStepDB";
			this.toolTip1.SetToolTip(this.PanStepDB, resources.GetString("PanStepDB.ToolTip"));
			// 
			// ChkSQLExpress
			// 
			resources.ApplyResources(this.ChkSQLExpress, "ChkSQLExpress");
			this.ChkSQLExpress.Name = "ChkSQLExpress";
			this.toolTip1.SetToolTip(this.ChkSQLExpress, resources.GetString("ChkSQLExpress.ToolTip"));
			this.ChkSQLExpress.UseVisualStyleBackColor = true;
			this.ChkSQLExpress.CheckedChanged += new System.EventHandler(this.ChkSQLExpress_CheckedChanged);
			// 
			// lblExpress
			// 
			resources.ApplyResources(this.lblExpress, "lblExpress");
			this.lblExpress.Name = "lblExpress";
			this.toolTip1.SetToolTip(this.lblExpress, resources.GetString("lblExpress.ToolTip"));
			// 
			// title_SQLExpress
			// 
			resources.ApplyResources(this.title_SQLExpress, "title_SQLExpress");
			this.title_SQLExpress.BackColor = System.Drawing.Color.Transparent;
			this.title_SQLExpress.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_SQLExpress.DoubleBuffering = true;
			this.title_SQLExpress.FocusAble = false;
			this.title_SQLExpress.ForeColor = System.Drawing.Color.White;
			this.title_SQLExpress.ImageBottomPixel = 1;
			this.title_SQLExpress.ImageRightPixel = 1;
			this.title_SQLExpress.Mode = sydetro.Type.LabelMode.Title;
			this.title_SQLExpress.MouseScroll = false;
			this.title_SQLExpress.Name = "title_SQLExpress";
			this.toolTip1.SetToolTip(this.title_SQLExpress, resources.GetString("title_SQLExpress.ToolTip"));
			// 
			// title_txtDBServer_PW
			// 
			resources.ApplyResources(this.title_txtDBServer_PW, "title_txtDBServer_PW");
			this.title_txtDBServer_PW.BackColor = System.Drawing.Color.Transparent;
			this.title_txtDBServer_PW.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_txtDBServer_PW.DoubleBuffering = true;
			this.title_txtDBServer_PW.FocusAble = false;
			this.title_txtDBServer_PW.ForeColor = System.Drawing.Color.White;
			this.title_txtDBServer_PW.ImageBottomPixel = 1;
			this.title_txtDBServer_PW.ImageRightPixel = 1;
			this.title_txtDBServer_PW.Mode = sydetro.Type.LabelMode.Title;
			this.title_txtDBServer_PW.MouseScroll = false;
			this.title_txtDBServer_PW.Name = "title_txtDBServer_PW";
			this.toolTip1.SetToolTip(this.title_txtDBServer_PW, resources.GetString("title_txtDBServer_PW.ToolTip"));
			// 
			// title_txtDBServer_ADDR
			// 
			resources.ApplyResources(this.title_txtDBServer_ADDR, "title_txtDBServer_ADDR");
			this.title_txtDBServer_ADDR.BackColor = System.Drawing.Color.Transparent;
			this.title_txtDBServer_ADDR.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_txtDBServer_ADDR.DoubleBuffering = true;
			this.title_txtDBServer_ADDR.FocusAble = false;
			this.title_txtDBServer_ADDR.ForeColor = System.Drawing.Color.White;
			this.title_txtDBServer_ADDR.ImageBottomPixel = 1;
			this.title_txtDBServer_ADDR.ImageRightPixel = 1;
			this.title_txtDBServer_ADDR.Mode = sydetro.Type.LabelMode.Title;
			this.title_txtDBServer_ADDR.MouseScroll = false;
			this.title_txtDBServer_ADDR.Name = "title_txtDBServer_ADDR";
			this.toolTip1.SetToolTip(this.title_txtDBServer_ADDR, resources.GetString("title_txtDBServer_ADDR.ToolTip"));
			// 
			// txtDBServer_PW
			// 
			resources.ApplyResources(this.txtDBServer_PW, "txtDBServer_PW");
			this.txtDBServer_PW.AutoFocus = true;
			this.txtDBServer_PW.AutoNext = false;
			this.txtDBServer_PW.AutoSelectAll = true;
			this.txtDBServer_PW.AutoTextAlign = true;
			this.txtDBServer_PW.BackColor = System.Drawing.Color.White;
			this.txtDBServer_PW.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtDBServer_PW.CalendarChecked = false;
			this.txtDBServer_PW.CalendarShowCheck = false;
			this.txtDBServer_PW.CheckNoData = "0";
			this.txtDBServer_PW.CheckYesData = "1";
			this.txtDBServer_PW.ComboBoxSelected = -1;
			this.txtDBServer_PW.DataBackColor = System.Drawing.Color.White;
			this.txtDBServer_PW.DataType = typeof(string);
			this.txtDBServer_PW.Default = "";
			this.txtDBServer_PW.DoubleBuffering = false;
			this.txtDBServer_PW.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtDBServer_PW.Error = false;
			this.txtDBServer_PW.FileFilter = "All File|*.*";
			this.txtDBServer_PW.FocusAble = false;
			this.txtDBServer_PW.FormatString = "";
			this.txtDBServer_PW.HeaderBack = null;
			this.txtDBServer_PW.HeaderBack_Disable = null;
			this.txtDBServer_PW.HeaderBack_Enter = null;
			this.txtDBServer_PW.HeaderBack_Error = null;
			this.txtDBServer_PW.HeaderBack_NotMust = null;
			this.txtDBServer_PW.HeaderBack_ReadOnly = null;
			this.txtDBServer_PW.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtDBServer_PW.HeaderColor = System.Drawing.Color.White;
			this.txtDBServer_PW.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtDBServer_PW.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtDBServer_PW.HeaderColor_Error = System.Drawing.Color.White;
			this.txtDBServer_PW.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtDBServer_PW.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtDBServer_PW.HeaderFont = null;
			this.txtDBServer_PW.HeaderSpace = 5;
			this.txtDBServer_PW.HeaderVisible = true;
			this.txtDBServer_PW.HeaderWidth = 80;
			this.txtDBServer_PW.isNumberKeyDownDisable = false;
			this.txtDBServer_PW.ListData = null;
			this.txtDBServer_PW.Mask = "";
			this.txtDBServer_PW.MaxLength = 32767;
			this.txtDBServer_PW.MouseScroll = false;
			this.txtDBServer_PW.Multiline = false;
			this.txtDBServer_PW.MustInput = false;
			this.txtDBServer_PW.Name = "txtDBServer_PW";
			this.txtDBServer_PW.NumberArea = null;
			this.txtDBServer_PW.NumberMask = "";
			this.txtDBServer_PW.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtDBServer_PW.PrintLike = false;
			this.txtDBServer_PW.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtDBServer_PW.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtDBServer_PW.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtDBServer_PW.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtDBServer_PW.SelectorFontNameShow = true;
			this.txtDBServer_PW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDBServer_PW.TextBoxLeftAdj = 0;
			this.txtDBServer_PW.TextBoxTopAdj = 0;
			this.txtDBServer_PW.TextInputMode = sydetro.Type.InputMode.All;
			this.txtDBServer_PW.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtDBServer_PW, resources.GetString("txtDBServer_PW.ToolTip"));
			this.txtDBServer_PW.UseCalendar = true;
			this.txtDBServer_PW.UseManualPadding = false;
			this.txtDBServer_PW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDBServer_PW_KeyUp);
			// 
			// title_txtDBServer_ID
			// 
			resources.ApplyResources(this.title_txtDBServer_ID, "title_txtDBServer_ID");
			this.title_txtDBServer_ID.BackColor = System.Drawing.Color.Transparent;
			this.title_txtDBServer_ID.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_txtDBServer_ID.DoubleBuffering = true;
			this.title_txtDBServer_ID.FocusAble = false;
			this.title_txtDBServer_ID.ForeColor = System.Drawing.Color.White;
			this.title_txtDBServer_ID.ImageBottomPixel = 1;
			this.title_txtDBServer_ID.ImageRightPixel = 1;
			this.title_txtDBServer_ID.Mode = sydetro.Type.LabelMode.Title;
			this.title_txtDBServer_ID.MouseScroll = false;
			this.title_txtDBServer_ID.Name = "title_txtDBServer_ID";
			this.toolTip1.SetToolTip(this.title_txtDBServer_ID, resources.GetString("title_txtDBServer_ID.ToolTip"));
			// 
			// txtDBServer_ADDR
			// 
			resources.ApplyResources(this.txtDBServer_ADDR, "txtDBServer_ADDR");
			this.txtDBServer_ADDR.AutoFocus = true;
			this.txtDBServer_ADDR.AutoNext = false;
			this.txtDBServer_ADDR.AutoSelectAll = true;
			this.txtDBServer_ADDR.AutoTextAlign = true;
			this.txtDBServer_ADDR.BackColor = System.Drawing.Color.White;
			this.txtDBServer_ADDR.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtDBServer_ADDR.CalendarChecked = false;
			this.txtDBServer_ADDR.CalendarShowCheck = false;
			this.txtDBServer_ADDR.CheckNoData = "0";
			this.txtDBServer_ADDR.CheckYesData = "1";
			this.txtDBServer_ADDR.ComboBoxSelected = -1;
			this.txtDBServer_ADDR.DataBackColor = System.Drawing.Color.White;
			this.txtDBServer_ADDR.DataType = typeof(string);
			this.txtDBServer_ADDR.Default = "";
			this.txtDBServer_ADDR.DoubleBuffering = false;
			this.txtDBServer_ADDR.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtDBServer_ADDR.Error = false;
			this.txtDBServer_ADDR.FileFilter = "All File|*.*";
			this.txtDBServer_ADDR.FocusAble = false;
			this.txtDBServer_ADDR.FormatString = "";
			this.txtDBServer_ADDR.HeaderBack = null;
			this.txtDBServer_ADDR.HeaderBack_Disable = null;
			this.txtDBServer_ADDR.HeaderBack_Enter = null;
			this.txtDBServer_ADDR.HeaderBack_Error = null;
			this.txtDBServer_ADDR.HeaderBack_NotMust = null;
			this.txtDBServer_ADDR.HeaderBack_ReadOnly = null;
			this.txtDBServer_ADDR.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtDBServer_ADDR.HeaderColor = System.Drawing.Color.White;
			this.txtDBServer_ADDR.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtDBServer_ADDR.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtDBServer_ADDR.HeaderColor_Error = System.Drawing.Color.White;
			this.txtDBServer_ADDR.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtDBServer_ADDR.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtDBServer_ADDR.HeaderFont = null;
			this.txtDBServer_ADDR.HeaderSpace = 5;
			this.txtDBServer_ADDR.HeaderVisible = true;
			this.txtDBServer_ADDR.HeaderWidth = 80;
			this.txtDBServer_ADDR.isNumberKeyDownDisable = false;
			this.txtDBServer_ADDR.ListData = null;
			this.txtDBServer_ADDR.Mask = "";
			this.txtDBServer_ADDR.MaxLength = 32767;
			this.txtDBServer_ADDR.MouseScroll = false;
			this.txtDBServer_ADDR.Multiline = false;
			this.txtDBServer_ADDR.MustInput = false;
			this.txtDBServer_ADDR.Name = "txtDBServer_ADDR";
			this.txtDBServer_ADDR.NumberArea = null;
			this.txtDBServer_ADDR.NumberMask = "";
			this.txtDBServer_ADDR.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtDBServer_ADDR.PrintLike = false;
			this.txtDBServer_ADDR.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtDBServer_ADDR.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtDBServer_ADDR.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtDBServer_ADDR.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtDBServer_ADDR.SelectorFontNameShow = true;
			this.txtDBServer_ADDR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDBServer_ADDR.TextBoxLeftAdj = 0;
			this.txtDBServer_ADDR.TextBoxTopAdj = 0;
			this.txtDBServer_ADDR.TextInputMode = sydetro.Type.InputMode.All;
			this.txtDBServer_ADDR.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtDBServer_ADDR, resources.GetString("txtDBServer_ADDR.ToolTip"));
			this.txtDBServer_ADDR.UseCalendar = true;
			this.txtDBServer_ADDR.UseManualPadding = false;
			this.txtDBServer_ADDR.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDBServer_ADDR_KeyUp);
			// 
			// txtDBServer_ID
			// 
			resources.ApplyResources(this.txtDBServer_ID, "txtDBServer_ID");
			this.txtDBServer_ID.AutoFocus = true;
			this.txtDBServer_ID.AutoNext = false;
			this.txtDBServer_ID.AutoSelectAll = true;
			this.txtDBServer_ID.AutoTextAlign = true;
			this.txtDBServer_ID.BackColor = System.Drawing.Color.White;
			this.txtDBServer_ID.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtDBServer_ID.CalendarChecked = false;
			this.txtDBServer_ID.CalendarShowCheck = false;
			this.txtDBServer_ID.CheckNoData = "0";
			this.txtDBServer_ID.CheckYesData = "1";
			this.txtDBServer_ID.ComboBoxSelected = -1;
			this.txtDBServer_ID.DataBackColor = System.Drawing.Color.White;
			this.txtDBServer_ID.DataType = typeof(string);
			this.txtDBServer_ID.Default = "";
			this.txtDBServer_ID.DoubleBuffering = false;
			this.txtDBServer_ID.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtDBServer_ID.Error = false;
			this.txtDBServer_ID.FileFilter = "All File|*.*";
			this.txtDBServer_ID.FocusAble = false;
			this.txtDBServer_ID.FormatString = "";
			this.txtDBServer_ID.HeaderBack = null;
			this.txtDBServer_ID.HeaderBack_Disable = null;
			this.txtDBServer_ID.HeaderBack_Enter = null;
			this.txtDBServer_ID.HeaderBack_Error = null;
			this.txtDBServer_ID.HeaderBack_NotMust = null;
			this.txtDBServer_ID.HeaderBack_ReadOnly = null;
			this.txtDBServer_ID.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtDBServer_ID.HeaderColor = System.Drawing.Color.White;
			this.txtDBServer_ID.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtDBServer_ID.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtDBServer_ID.HeaderColor_Error = System.Drawing.Color.White;
			this.txtDBServer_ID.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtDBServer_ID.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtDBServer_ID.HeaderFont = null;
			this.txtDBServer_ID.HeaderSpace = 5;
			this.txtDBServer_ID.HeaderVisible = true;
			this.txtDBServer_ID.HeaderWidth = 80;
			this.txtDBServer_ID.isNumberKeyDownDisable = false;
			this.txtDBServer_ID.ListData = null;
			this.txtDBServer_ID.Mask = "";
			this.txtDBServer_ID.MaxLength = 32767;
			this.txtDBServer_ID.MouseScroll = false;
			this.txtDBServer_ID.Multiline = false;
			this.txtDBServer_ID.MustInput = false;
			this.txtDBServer_ID.Name = "txtDBServer_ID";
			this.txtDBServer_ID.NumberArea = null;
			this.txtDBServer_ID.NumberMask = "";
			this.txtDBServer_ID.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtDBServer_ID.PrintLike = false;
			this.txtDBServer_ID.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtDBServer_ID.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtDBServer_ID.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtDBServer_ID.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtDBServer_ID.SelectorFontNameShow = true;
			this.txtDBServer_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDBServer_ID.TextBoxLeftAdj = 0;
			this.txtDBServer_ID.TextBoxTopAdj = 0;
			this.txtDBServer_ID.TextInputMode = sydetro.Type.InputMode.All;
			this.txtDBServer_ID.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtDBServer_ID, resources.GetString("txtDBServer_ID.ToolTip"));
			this.txtDBServer_ID.UseCalendar = true;
			this.txtDBServer_ID.UseManualPadding = false;
			this.txtDBServer_ID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDBServer_ID_KeyUp);
			// 
			// panel3
			// 
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Controls.Add(this.ImgDB);
			this.panel3.Controls.Add(this.lblDB);
			this.panel3.Name = "panel3";
			this.toolTip1.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip"));
			// 
			// ImgDB
			// 
			resources.ApplyResources(this.ImgDB, "ImgDB");
			this.ImgDB.BackColor = System.Drawing.Color.Transparent;
			this.ImgDB.Name = "ImgDB";
			this.ImgDB.TabStop = false;
			this.toolTip1.SetToolTip(this.ImgDB, resources.GetString("ImgDB.ToolTip"));
			// 
			// lblDB
			// 
			resources.ApplyResources(this.lblDB, "lblDB");
			this.lblDB.BackColor = System.Drawing.Color.Transparent;
			this.lblDB.ForeColor = System.Drawing.Color.White;
			this.lblDB.Name = "lblDB";
			this.toolTip1.SetToolTip(this.lblDB, resources.GetString("lblDB.ToolTip"));
			// 
			// lblDBStatus
			// 
			resources.ApplyResources(this.lblDBStatus, "lblDBStatus");
			this.lblDBStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblDBStatus.ForeColor = System.Drawing.Color.Black;
			this.lblDBStatus.Name = "lblDBStatus";
			this.toolTip1.SetToolTip(this.lblDBStatus, resources.GetString("lblDBStatus.ToolTip"));
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.ForeColor = System.Drawing.Color.Black;
			this.label16.Name = "label16";
			this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
			// 
			// PanStepPWD
			// 
			resources.ApplyResources(this.PanStepPWD, "PanStepPWD");
			this.PanStepPWD.Controls.Add(this.title_txtSvrPwd1);
			this.PanStepPWD.Controls.Add(this.title_txtSvrPwd2);
			this.PanStepPWD.Controls.Add(this.txtSvrPwd1);
			this.PanStepPWD.Controls.Add(this.txtSvrPwd2);
			this.PanStepPWD.Controls.Add(this.panel4);
			this.PanStepPWD.Controls.Add(this.label19);
			this.PanStepPWD.Controls.Add(this.label22);
			this.PanStepPWD.Controls.Add(this.label20);
			this.PanStepPWD.Name = "PanStepPWD";
			this.toolTip1.SetToolTip(this.PanStepPWD, resources.GetString("PanStepPWD.ToolTip"));
			// 
			// title_txtSvrPwd1
			// 
			resources.ApplyResources(this.title_txtSvrPwd1, "title_txtSvrPwd1");
			this.title_txtSvrPwd1.BackColor = System.Drawing.Color.Transparent;
			this.title_txtSvrPwd1.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_txtSvrPwd1.DoubleBuffering = true;
			this.title_txtSvrPwd1.FocusAble = false;
			this.title_txtSvrPwd1.ForeColor = System.Drawing.Color.White;
			this.title_txtSvrPwd1.ImageBottomPixel = 1;
			this.title_txtSvrPwd1.ImageRightPixel = 1;
			this.title_txtSvrPwd1.Mode = sydetro.Type.LabelMode.Title;
			this.title_txtSvrPwd1.MouseScroll = false;
			this.title_txtSvrPwd1.Name = "title_txtSvrPwd1";
			this.toolTip1.SetToolTip(this.title_txtSvrPwd1, resources.GetString("title_txtSvrPwd1.ToolTip"));
			// 
			// title_txtSvrPwd2
			// 
			resources.ApplyResources(this.title_txtSvrPwd2, "title_txtSvrPwd2");
			this.title_txtSvrPwd2.BackColor = System.Drawing.Color.Transparent;
			this.title_txtSvrPwd2.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_txtSvrPwd2.DoubleBuffering = true;
			this.title_txtSvrPwd2.FocusAble = false;
			this.title_txtSvrPwd2.ForeColor = System.Drawing.Color.White;
			this.title_txtSvrPwd2.ImageBottomPixel = 1;
			this.title_txtSvrPwd2.ImageRightPixel = 1;
			this.title_txtSvrPwd2.Mode = sydetro.Type.LabelMode.Title;
			this.title_txtSvrPwd2.MouseScroll = false;
			this.title_txtSvrPwd2.Name = "title_txtSvrPwd2";
			this.toolTip1.SetToolTip(this.title_txtSvrPwd2, resources.GetString("title_txtSvrPwd2.ToolTip"));
			// 
			// txtSvrPwd1
			// 
			resources.ApplyResources(this.txtSvrPwd1, "txtSvrPwd1");
			this.txtSvrPwd1.AutoFocus = true;
			this.txtSvrPwd1.AutoNext = false;
			this.txtSvrPwd1.AutoSelectAll = true;
			this.txtSvrPwd1.AutoTextAlign = true;
			this.txtSvrPwd1.BackColor = System.Drawing.Color.White;
			this.txtSvrPwd1.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtSvrPwd1.CalendarChecked = false;
			this.txtSvrPwd1.CalendarShowCheck = false;
			this.txtSvrPwd1.CheckNoData = "0";
			this.txtSvrPwd1.CheckYesData = "1";
			this.txtSvrPwd1.ComboBoxSelected = -1;
			this.txtSvrPwd1.DataBackColor = System.Drawing.Color.White;
			this.txtSvrPwd1.DataType = typeof(string);
			this.txtSvrPwd1.Default = "";
			this.txtSvrPwd1.DoubleBuffering = false;
			this.txtSvrPwd1.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtSvrPwd1.Error = false;
			this.txtSvrPwd1.FileFilter = "All File|*.*";
			this.txtSvrPwd1.FocusAble = false;
			this.txtSvrPwd1.FormatString = "";
			this.txtSvrPwd1.HeaderBack = null;
			this.txtSvrPwd1.HeaderBack_Disable = null;
			this.txtSvrPwd1.HeaderBack_Enter = null;
			this.txtSvrPwd1.HeaderBack_Error = null;
			this.txtSvrPwd1.HeaderBack_NotMust = null;
			this.txtSvrPwd1.HeaderBack_ReadOnly = null;
			this.txtSvrPwd1.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtSvrPwd1.HeaderColor = System.Drawing.Color.White;
			this.txtSvrPwd1.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtSvrPwd1.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtSvrPwd1.HeaderColor_Error = System.Drawing.Color.White;
			this.txtSvrPwd1.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtSvrPwd1.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtSvrPwd1.HeaderFont = null;
			this.txtSvrPwd1.HeaderSpace = 5;
			this.txtSvrPwd1.HeaderVisible = true;
			this.txtSvrPwd1.HeaderWidth = 80;
			this.txtSvrPwd1.isNumberKeyDownDisable = false;
			this.txtSvrPwd1.ListData = null;
			this.txtSvrPwd1.Mask = "";
			this.txtSvrPwd1.MaxLength = 32767;
			this.txtSvrPwd1.MouseScroll = false;
			this.txtSvrPwd1.Multiline = false;
			this.txtSvrPwd1.MustInput = false;
			this.txtSvrPwd1.Name = "txtSvrPwd1";
			this.txtSvrPwd1.NumberArea = null;
			this.txtSvrPwd1.NumberMask = "";
			this.txtSvrPwd1.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtSvrPwd1.PrintLike = false;
			this.txtSvrPwd1.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtSvrPwd1.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtSvrPwd1.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtSvrPwd1.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtSvrPwd1.SelectorFontNameShow = true;
			this.txtSvrPwd1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSvrPwd1.TextBoxLeftAdj = 0;
			this.txtSvrPwd1.TextBoxTopAdj = 0;
			this.txtSvrPwd1.TextInputMode = sydetro.Type.InputMode.All;
			this.txtSvrPwd1.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtSvrPwd1, resources.GetString("txtSvrPwd1.ToolTip"));
			this.txtSvrPwd1.UseCalendar = true;
			this.txtSvrPwd1.UseManualPadding = false;
			this.txtSvrPwd1.TextChange += new System.EventHandler(this.txtSvrPwd1_TextChange);
			// 
			// txtSvrPwd2
			// 
			resources.ApplyResources(this.txtSvrPwd2, "txtSvrPwd2");
			this.txtSvrPwd2.AutoFocus = true;
			this.txtSvrPwd2.AutoNext = false;
			this.txtSvrPwd2.AutoSelectAll = true;
			this.txtSvrPwd2.AutoTextAlign = true;
			this.txtSvrPwd2.BackColor = System.Drawing.Color.White;
			this.txtSvrPwd2.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.txtSvrPwd2.CalendarChecked = false;
			this.txtSvrPwd2.CalendarShowCheck = false;
			this.txtSvrPwd2.CheckNoData = "0";
			this.txtSvrPwd2.CheckYesData = "1";
			this.txtSvrPwd2.ComboBoxSelected = -1;
			this.txtSvrPwd2.DataBackColor = System.Drawing.Color.White;
			this.txtSvrPwd2.DataType = typeof(string);
			this.txtSvrPwd2.Default = "";
			this.txtSvrPwd2.DoubleBuffering = false;
			this.txtSvrPwd2.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.txtSvrPwd2.Error = false;
			this.txtSvrPwd2.FileFilter = "All File|*.*";
			this.txtSvrPwd2.FocusAble = false;
			this.txtSvrPwd2.FormatString = "";
			this.txtSvrPwd2.HeaderBack = null;
			this.txtSvrPwd2.HeaderBack_Disable = null;
			this.txtSvrPwd2.HeaderBack_Enter = null;
			this.txtSvrPwd2.HeaderBack_Error = null;
			this.txtSvrPwd2.HeaderBack_NotMust = null;
			this.txtSvrPwd2.HeaderBack_ReadOnly = null;
			this.txtSvrPwd2.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.txtSvrPwd2.HeaderColor = System.Drawing.Color.White;
			this.txtSvrPwd2.HeaderColor_Disable = System.Drawing.Color.White;
			this.txtSvrPwd2.HeaderColor_Enter = System.Drawing.Color.White;
			this.txtSvrPwd2.HeaderColor_Error = System.Drawing.Color.White;
			this.txtSvrPwd2.HeaderColor_NotMust = System.Drawing.Color.White;
			this.txtSvrPwd2.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.txtSvrPwd2.HeaderFont = null;
			this.txtSvrPwd2.HeaderSpace = 5;
			this.txtSvrPwd2.HeaderVisible = true;
			this.txtSvrPwd2.HeaderWidth = 80;
			this.txtSvrPwd2.isNumberKeyDownDisable = false;
			this.txtSvrPwd2.ListData = null;
			this.txtSvrPwd2.Mask = "";
			this.txtSvrPwd2.MaxLength = 32767;
			this.txtSvrPwd2.MouseScroll = false;
			this.txtSvrPwd2.Multiline = false;
			this.txtSvrPwd2.MustInput = false;
			this.txtSvrPwd2.Name = "txtSvrPwd2";
			this.txtSvrPwd2.NumberArea = null;
			this.txtSvrPwd2.NumberMask = "";
			this.txtSvrPwd2.PrintBackColor = System.Drawing.SystemColors.Control;
			this.txtSvrPwd2.PrintLike = false;
			this.txtSvrPwd2.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.txtSvrPwd2.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.txtSvrPwd2.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.txtSvrPwd2.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.txtSvrPwd2.SelectorFontNameShow = true;
			this.txtSvrPwd2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSvrPwd2.TextBoxLeftAdj = 0;
			this.txtSvrPwd2.TextBoxTopAdj = 0;
			this.txtSvrPwd2.TextInputMode = sydetro.Type.InputMode.All;
			this.txtSvrPwd2.TextMargin = 5;
			this.toolTip1.SetToolTip(this.txtSvrPwd2, resources.GetString("txtSvrPwd2.ToolTip"));
			this.txtSvrPwd2.UseCalendar = true;
			this.txtSvrPwd2.UseManualPadding = false;
			this.txtSvrPwd2.TextChange += new System.EventHandler(this.txtSvrPwd2_TextChange);
			this.txtSvrPwd2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSvrPwd2_KeyUp);
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Controls.Add(this.ImgPWD);
			this.panel4.Controls.Add(this.lblPWD);
			this.panel4.Name = "panel4";
			this.toolTip1.SetToolTip(this.panel4, resources.GetString("panel4.ToolTip"));
			// 
			// ImgPWD
			// 
			resources.ApplyResources(this.ImgPWD, "ImgPWD");
			this.ImgPWD.BackColor = System.Drawing.Color.Transparent;
			this.ImgPWD.Name = "ImgPWD";
			this.ImgPWD.TabStop = false;
			this.toolTip1.SetToolTip(this.ImgPWD, resources.GetString("ImgPWD.ToolTip"));
			// 
			// lblPWD
			// 
			resources.ApplyResources(this.lblPWD, "lblPWD");
			this.lblPWD.BackColor = System.Drawing.Color.Transparent;
			this.lblPWD.ForeColor = System.Drawing.Color.White;
			this.lblPWD.Name = "lblPWD";
			this.toolTip1.SetToolTip(this.lblPWD, resources.GetString("lblPWD.ToolTip"));
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.ForeColor = System.Drawing.Color.Black;
			this.label19.Name = "label19";
			this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.ForeColor = System.Drawing.Color.DarkGray;
			this.label22.Name = "label22";
			this.toolTip1.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.ForeColor = System.Drawing.Color.Black;
			this.label20.Name = "label20";
			this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
			// 
			// Line0b
			// 
			resources.ApplyResources(this.Line0b, "Line0b");
			this.Line0b.BackColor = System.Drawing.Color.Transparent;
			this.Line0b.Name = "Line0b";
			this.Line0b.TabStop = false;
			this.toolTip1.SetToolTip(this.Line0b, resources.GetString("Line0b.ToolTip"));
			// 
			// PanStepSetupManager
			// 
			resources.ApplyResources(this.PanStepSetupManager, "PanStepSetupManager");
			this.PanStepSetupManager.Controls.Add(this.label13);
			this.PanStepSetupManager.Controls.Add(this.label5);
			this.PanStepSetupManager.Controls.Add(this.title_UserCode);
			this.PanStepSetupManager.Controls.Add(this.title_UserName);
			this.PanStepSetupManager.Controls.Add(this.title_HP);
			this.PanStepSetupManager.Controls.Add(this.title_UserID);
			this.PanStepSetupManager.Controls.Add(this.UserCode);
			this.PanStepSetupManager.Controls.Add(this.UserName);
			this.PanStepSetupManager.Controls.Add(this.title_Email);
			this.PanStepSetupManager.Controls.Add(this.title_Password);
			this.PanStepSetupManager.Controls.Add(this.HP);
			this.PanStepSetupManager.Controls.Add(this.Email);
			this.PanStepSetupManager.Controls.Add(this.UserID);
			this.PanStepSetupManager.Controls.Add(this.Password);
			this.PanStepSetupManager.Controls.Add(this.panel5);
			this.PanStepSetupManager.Controls.Add(this.label10);
			this.PanStepSetupManager.Controls.Add(this.label12);
			this.PanStepSetupManager.Name = "PanStepSetupManager";
			this.toolTip1.SetToolTip(this.PanStepSetupManager, resources.GetString("PanStepSetupManager.ToolTip"));
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// title_UserCode
			// 
			resources.ApplyResources(this.title_UserCode, "title_UserCode");
			this.title_UserCode.BackColor = System.Drawing.Color.Transparent;
			this.title_UserCode.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_UserCode.DoubleBuffering = true;
			this.title_UserCode.FocusAble = false;
			this.title_UserCode.ForeColor = System.Drawing.Color.White;
			this.title_UserCode.ImageBottomPixel = 1;
			this.title_UserCode.ImageRightPixel = 1;
			this.title_UserCode.Mode = sydetro.Type.LabelMode.Title;
			this.title_UserCode.MouseScroll = false;
			this.title_UserCode.Name = "title_UserCode";
			this.toolTip1.SetToolTip(this.title_UserCode, resources.GetString("title_UserCode.ToolTip"));
			// 
			// title_UserName
			// 
			resources.ApplyResources(this.title_UserName, "title_UserName");
			this.title_UserName.BackColor = System.Drawing.Color.Transparent;
			this.title_UserName.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_UserName.DoubleBuffering = true;
			this.title_UserName.FocusAble = false;
			this.title_UserName.ForeColor = System.Drawing.Color.White;
			this.title_UserName.ImageBottomPixel = 1;
			this.title_UserName.ImageRightPixel = 1;
			this.title_UserName.Mode = sydetro.Type.LabelMode.Title;
			this.title_UserName.MouseScroll = false;
			this.title_UserName.Name = "title_UserName";
			this.toolTip1.SetToolTip(this.title_UserName, resources.GetString("title_UserName.ToolTip"));
			// 
			// title_HP
			// 
			resources.ApplyResources(this.title_HP, "title_HP");
			this.title_HP.BackColor = System.Drawing.Color.Transparent;
			this.title_HP.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_HP.DoubleBuffering = true;
			this.title_HP.FocusAble = false;
			this.title_HP.ForeColor = System.Drawing.Color.White;
			this.title_HP.ImageBottomPixel = 1;
			this.title_HP.ImageRightPixel = 1;
			this.title_HP.Mode = sydetro.Type.LabelMode.Title;
			this.title_HP.MouseScroll = false;
			this.title_HP.Name = "title_HP";
			this.toolTip1.SetToolTip(this.title_HP, resources.GetString("title_HP.ToolTip"));
			// 
			// title_UserID
			// 
			resources.ApplyResources(this.title_UserID, "title_UserID");
			this.title_UserID.BackColor = System.Drawing.Color.Transparent;
			this.title_UserID.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_UserID.DoubleBuffering = true;
			this.title_UserID.FocusAble = false;
			this.title_UserID.ForeColor = System.Drawing.Color.White;
			this.title_UserID.ImageBottomPixel = 1;
			this.title_UserID.ImageRightPixel = 1;
			this.title_UserID.Mode = sydetro.Type.LabelMode.Title;
			this.title_UserID.MouseScroll = false;
			this.title_UserID.Name = "title_UserID";
			this.toolTip1.SetToolTip(this.title_UserID, resources.GetString("title_UserID.ToolTip"));
			// 
			// UserCode
			// 
			resources.ApplyResources(this.UserCode, "UserCode");
			this.UserCode.AutoFocus = true;
			this.UserCode.AutoNext = false;
			this.UserCode.AutoSelectAll = true;
			this.UserCode.AutoTextAlign = true;
			this.UserCode.BackColor = System.Drawing.Color.White;
			this.UserCode.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.UserCode.CalendarChecked = false;
			this.UserCode.CalendarShowCheck = false;
			this.UserCode.CheckNoData = "0";
			this.UserCode.CheckYesData = "1";
			this.UserCode.ComboBoxSelected = -1;
			this.UserCode.DataBackColor = System.Drawing.Color.White;
			this.UserCode.DataType = typeof(string);
			this.UserCode.Default = "";
			this.UserCode.DoubleBuffering = false;
			this.UserCode.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.UserCode.Error = false;
			this.UserCode.FileFilter = "All File|*.*";
			this.UserCode.FocusAble = false;
			this.UserCode.FormatString = "";
			this.UserCode.HeaderBack = null;
			this.UserCode.HeaderBack_Disable = null;
			this.UserCode.HeaderBack_Enter = null;
			this.UserCode.HeaderBack_Error = null;
			this.UserCode.HeaderBack_NotMust = null;
			this.UserCode.HeaderBack_ReadOnly = null;
			this.UserCode.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.UserCode.HeaderColor = System.Drawing.Color.White;
			this.UserCode.HeaderColor_Disable = System.Drawing.Color.White;
			this.UserCode.HeaderColor_Enter = System.Drawing.Color.White;
			this.UserCode.HeaderColor_Error = System.Drawing.Color.White;
			this.UserCode.HeaderColor_NotMust = System.Drawing.Color.White;
			this.UserCode.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.UserCode.HeaderFont = null;
			this.UserCode.HeaderSpace = 5;
			this.UserCode.HeaderVisible = true;
			this.UserCode.HeaderWidth = 80;
			this.UserCode.isNumberKeyDownDisable = false;
			this.UserCode.ListData = null;
			this.UserCode.Mask = "";
			this.UserCode.MaxLength = 32767;
			this.UserCode.MouseScroll = false;
			this.UserCode.Multiline = false;
			this.UserCode.MustInput = false;
			this.UserCode.Name = "UserCode";
			this.UserCode.NumberArea = null;
			this.UserCode.NumberMask = "";
			this.UserCode.PrintBackColor = System.Drawing.SystemColors.Control;
			this.UserCode.PrintLike = false;
			this.UserCode.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.UserCode.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.UserCode.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.UserCode.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.UserCode.SelectorFontNameShow = true;
			this.UserCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.UserCode.TextBoxLeftAdj = 0;
			this.UserCode.TextBoxTopAdj = 0;
			this.UserCode.TextInputMode = sydetro.Type.InputMode.All;
			this.UserCode.TextMargin = 5;
			this.toolTip1.SetToolTip(this.UserCode, resources.GetString("UserCode.ToolTip"));
			this.UserCode.UseCalendar = true;
			this.UserCode.UseManualPadding = false;
			this.UserCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UserCode_KeyUp);
			// 
			// UserName
			// 
			resources.ApplyResources(this.UserName, "UserName");
			this.UserName.AutoFocus = true;
			this.UserName.AutoNext = false;
			this.UserName.AutoSelectAll = true;
			this.UserName.AutoTextAlign = true;
			this.UserName.BackColor = System.Drawing.Color.White;
			this.UserName.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.UserName.CalendarChecked = false;
			this.UserName.CalendarShowCheck = false;
			this.UserName.CheckNoData = "0";
			this.UserName.CheckYesData = "1";
			this.UserName.ComboBoxSelected = -1;
			this.UserName.DataBackColor = System.Drawing.Color.White;
			this.UserName.DataType = typeof(string);
			this.UserName.Default = "";
			this.UserName.DoubleBuffering = false;
			this.UserName.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.UserName.Error = false;
			this.UserName.FileFilter = "All File|*.*";
			this.UserName.FocusAble = false;
			this.UserName.FormatString = "";
			this.UserName.HeaderBack = null;
			this.UserName.HeaderBack_Disable = null;
			this.UserName.HeaderBack_Enter = null;
			this.UserName.HeaderBack_Error = null;
			this.UserName.HeaderBack_NotMust = null;
			this.UserName.HeaderBack_ReadOnly = null;
			this.UserName.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.UserName.HeaderColor = System.Drawing.Color.White;
			this.UserName.HeaderColor_Disable = System.Drawing.Color.White;
			this.UserName.HeaderColor_Enter = System.Drawing.Color.White;
			this.UserName.HeaderColor_Error = System.Drawing.Color.White;
			this.UserName.HeaderColor_NotMust = System.Drawing.Color.White;
			this.UserName.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.UserName.HeaderFont = null;
			this.UserName.HeaderSpace = 5;
			this.UserName.HeaderVisible = true;
			this.UserName.HeaderWidth = 80;
			this.UserName.isNumberKeyDownDisable = false;
			this.UserName.ListData = null;
			this.UserName.Mask = "";
			this.UserName.MaxLength = 32767;
			this.UserName.MouseScroll = false;
			this.UserName.Multiline = false;
			this.UserName.MustInput = false;
			this.UserName.Name = "UserName";
			this.UserName.NumberArea = null;
			this.UserName.NumberMask = "";
			this.UserName.PrintBackColor = System.Drawing.SystemColors.Control;
			this.UserName.PrintLike = false;
			this.UserName.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.UserName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.UserName.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.UserName.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.UserName.SelectorFontNameShow = true;
			this.UserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.UserName.TextBoxLeftAdj = 0;
			this.UserName.TextBoxTopAdj = 0;
			this.UserName.TextInputMode = sydetro.Type.InputMode.All;
			this.UserName.TextMargin = 5;
			this.toolTip1.SetToolTip(this.UserName, resources.GetString("UserName.ToolTip"));
			this.UserName.UseCalendar = true;
			this.UserName.UseManualPadding = false;
			// 
			// title_Email
			// 
			resources.ApplyResources(this.title_Email, "title_Email");
			this.title_Email.BackColor = System.Drawing.Color.Transparent;
			this.title_Email.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_Email.DoubleBuffering = true;
			this.title_Email.FocusAble = false;
			this.title_Email.ForeColor = System.Drawing.Color.White;
			this.title_Email.ImageBottomPixel = 1;
			this.title_Email.ImageRightPixel = 1;
			this.title_Email.Mode = sydetro.Type.LabelMode.Title;
			this.title_Email.MouseScroll = false;
			this.title_Email.Name = "title_Email";
			this.toolTip1.SetToolTip(this.title_Email, resources.GetString("title_Email.ToolTip"));
			// 
			// title_Password
			// 
			resources.ApplyResources(this.title_Password, "title_Password");
			this.title_Password.BackColor = System.Drawing.Color.Transparent;
			this.title_Password.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_Password.DoubleBuffering = true;
			this.title_Password.FocusAble = false;
			this.title_Password.ForeColor = System.Drawing.Color.White;
			this.title_Password.ImageBottomPixel = 1;
			this.title_Password.ImageRightPixel = 1;
			this.title_Password.Mode = sydetro.Type.LabelMode.Title;
			this.title_Password.MouseScroll = false;
			this.title_Password.Name = "title_Password";
			this.toolTip1.SetToolTip(this.title_Password, resources.GetString("title_Password.ToolTip"));
			// 
			// HP
			// 
			resources.ApplyResources(this.HP, "HP");
			this.HP.AutoFocus = true;
			this.HP.AutoNext = false;
			this.HP.AutoSelectAll = true;
			this.HP.AutoTextAlign = true;
			this.HP.BackColor = System.Drawing.Color.White;
			this.HP.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.HP.CalendarChecked = false;
			this.HP.CalendarShowCheck = false;
			this.HP.CheckNoData = "0";
			this.HP.CheckYesData = "1";
			this.HP.ComboBoxSelected = -1;
			this.HP.DataBackColor = System.Drawing.Color.White;
			this.HP.DataType = typeof(string);
			this.HP.Default = "";
			this.HP.DoubleBuffering = false;
			this.HP.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.HP.Error = false;
			this.HP.FileFilter = "All File|*.*";
			this.HP.FocusAble = false;
			this.HP.FormatString = "";
			this.HP.HeaderBack = null;
			this.HP.HeaderBack_Disable = null;
			this.HP.HeaderBack_Enter = null;
			this.HP.HeaderBack_Error = null;
			this.HP.HeaderBack_NotMust = null;
			this.HP.HeaderBack_ReadOnly = null;
			this.HP.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.HP.HeaderColor = System.Drawing.Color.White;
			this.HP.HeaderColor_Disable = System.Drawing.Color.White;
			this.HP.HeaderColor_Enter = System.Drawing.Color.White;
			this.HP.HeaderColor_Error = System.Drawing.Color.White;
			this.HP.HeaderColor_NotMust = System.Drawing.Color.White;
			this.HP.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.HP.HeaderFont = null;
			this.HP.HeaderSpace = 5;
			this.HP.HeaderVisible = true;
			this.HP.HeaderWidth = 80;
			this.HP.isNumberKeyDownDisable = false;
			this.HP.ListData = null;
			this.HP.Mask = "";
			this.HP.MaxLength = 32767;
			this.HP.MouseScroll = false;
			this.HP.Multiline = false;
			this.HP.MustInput = false;
			this.HP.Name = "HP";
			this.HP.NumberArea = null;
			this.HP.NumberMask = "";
			this.HP.PrintBackColor = System.Drawing.SystemColors.Control;
			this.HP.PrintLike = false;
			this.HP.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.HP.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.HP.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.HP.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.HP.SelectorFontNameShow = true;
			this.HP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.HP.TextBoxLeftAdj = 0;
			this.HP.TextBoxTopAdj = 0;
			this.HP.TextInputMode = sydetro.Type.InputMode.All;
			this.HP.TextMargin = 5;
			this.toolTip1.SetToolTip(this.HP, resources.GetString("HP.ToolTip"));
			this.HP.UseCalendar = true;
			this.HP.UseManualPadding = false;
			// 
			// Email
			// 
			resources.ApplyResources(this.Email, "Email");
			this.Email.AutoFocus = true;
			this.Email.AutoNext = false;
			this.Email.AutoSelectAll = true;
			this.Email.AutoTextAlign = true;
			this.Email.BackColor = System.Drawing.Color.White;
			this.Email.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.Email.CalendarChecked = false;
			this.Email.CalendarShowCheck = false;
			this.Email.CheckNoData = "0";
			this.Email.CheckYesData = "1";
			this.Email.ComboBoxSelected = -1;
			this.Email.DataBackColor = System.Drawing.Color.White;
			this.Email.DataType = typeof(string);
			this.Email.Default = "";
			this.Email.DoubleBuffering = false;
			this.Email.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.Email.Error = false;
			this.Email.FileFilter = "All File|*.*";
			this.Email.FocusAble = false;
			this.Email.FormatString = "";
			this.Email.HeaderBack = null;
			this.Email.HeaderBack_Disable = null;
			this.Email.HeaderBack_Enter = null;
			this.Email.HeaderBack_Error = null;
			this.Email.HeaderBack_NotMust = null;
			this.Email.HeaderBack_ReadOnly = null;
			this.Email.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.Email.HeaderColor = System.Drawing.Color.White;
			this.Email.HeaderColor_Disable = System.Drawing.Color.White;
			this.Email.HeaderColor_Enter = System.Drawing.Color.White;
			this.Email.HeaderColor_Error = System.Drawing.Color.White;
			this.Email.HeaderColor_NotMust = System.Drawing.Color.White;
			this.Email.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.Email.HeaderFont = null;
			this.Email.HeaderSpace = 5;
			this.Email.HeaderVisible = true;
			this.Email.HeaderWidth = 80;
			this.Email.isNumberKeyDownDisable = false;
			this.Email.ListData = null;
			this.Email.Mask = "";
			this.Email.MaxLength = 32767;
			this.Email.MouseScroll = false;
			this.Email.Multiline = false;
			this.Email.MustInput = false;
			this.Email.Name = "Email";
			this.Email.NumberArea = null;
			this.Email.NumberMask = "";
			this.Email.PrintBackColor = System.Drawing.SystemColors.Control;
			this.Email.PrintLike = false;
			this.Email.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.Email.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.Email.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.Email.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.Email.SelectorFontNameShow = true;
			this.Email.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.Email.TextBoxLeftAdj = 0;
			this.Email.TextBoxTopAdj = 0;
			this.Email.TextInputMode = sydetro.Type.InputMode.All;
			this.Email.TextMargin = 5;
			this.toolTip1.SetToolTip(this.Email, resources.GetString("Email.ToolTip"));
			this.Email.UseCalendar = true;
			this.Email.UseManualPadding = false;
			// 
			// UserID
			// 
			resources.ApplyResources(this.UserID, "UserID");
			this.UserID.AutoFocus = true;
			this.UserID.AutoNext = false;
			this.UserID.AutoSelectAll = true;
			this.UserID.AutoTextAlign = true;
			this.UserID.BackColor = System.Drawing.Color.White;
			this.UserID.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.UserID.CalendarChecked = false;
			this.UserID.CalendarShowCheck = false;
			this.UserID.CheckNoData = "0";
			this.UserID.CheckYesData = "1";
			this.UserID.ComboBoxSelected = -1;
			this.UserID.DataBackColor = System.Drawing.Color.White;
			this.UserID.DataType = typeof(string);
			this.UserID.Default = "";
			this.UserID.DoubleBuffering = false;
			this.UserID.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.UserID.Error = false;
			this.UserID.FileFilter = "All File|*.*";
			this.UserID.FocusAble = false;
			this.UserID.FormatString = "";
			this.UserID.HeaderBack = null;
			this.UserID.HeaderBack_Disable = null;
			this.UserID.HeaderBack_Enter = null;
			this.UserID.HeaderBack_Error = null;
			this.UserID.HeaderBack_NotMust = null;
			this.UserID.HeaderBack_ReadOnly = null;
			this.UserID.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.UserID.HeaderColor = System.Drawing.Color.White;
			this.UserID.HeaderColor_Disable = System.Drawing.Color.White;
			this.UserID.HeaderColor_Enter = System.Drawing.Color.White;
			this.UserID.HeaderColor_Error = System.Drawing.Color.White;
			this.UserID.HeaderColor_NotMust = System.Drawing.Color.White;
			this.UserID.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.UserID.HeaderFont = null;
			this.UserID.HeaderSpace = 5;
			this.UserID.HeaderVisible = true;
			this.UserID.HeaderWidth = 80;
			this.UserID.isNumberKeyDownDisable = false;
			this.UserID.ListData = null;
			this.UserID.Mask = "";
			this.UserID.MaxLength = 32767;
			this.UserID.MouseScroll = false;
			this.UserID.Multiline = false;
			this.UserID.MustInput = false;
			this.UserID.Name = "UserID";
			this.UserID.NumberArea = null;
			this.UserID.NumberMask = "";
			this.UserID.PrintBackColor = System.Drawing.SystemColors.Control;
			this.UserID.PrintLike = false;
			this.UserID.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.UserID.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.UserID.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.UserID.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.UserID.SelectorFontNameShow = true;
			this.UserID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.UserID.TextBoxLeftAdj = 0;
			this.UserID.TextBoxTopAdj = 0;
			this.UserID.TextInputMode = sydetro.Type.InputMode.All;
			this.UserID.TextMargin = 5;
			this.toolTip1.SetToolTip(this.UserID, resources.GetString("UserID.ToolTip"));
			this.UserID.UseCalendar = true;
			this.UserID.UseManualPadding = false;
			// 
			// Password
			// 
			resources.ApplyResources(this.Password, "Password");
			this.Password.AutoFocus = true;
			this.Password.AutoNext = false;
			this.Password.AutoSelectAll = true;
			this.Password.AutoTextAlign = true;
			this.Password.BackColor = System.Drawing.Color.White;
			this.Password.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.Password.CalendarChecked = false;
			this.Password.CalendarShowCheck = false;
			this.Password.CheckNoData = "0";
			this.Password.CheckYesData = "1";
			this.Password.ComboBoxSelected = -1;
			this.Password.DataBackColor = System.Drawing.Color.White;
			this.Password.DataType = typeof(string);
			this.Password.Default = "";
			this.Password.DoubleBuffering = false;
			this.Password.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.Password.Error = false;
			this.Password.FileFilter = "All File|*.*";
			this.Password.FocusAble = false;
			this.Password.FormatString = "";
			this.Password.HeaderBack = null;
			this.Password.HeaderBack_Disable = null;
			this.Password.HeaderBack_Enter = null;
			this.Password.HeaderBack_Error = null;
			this.Password.HeaderBack_NotMust = null;
			this.Password.HeaderBack_ReadOnly = null;
			this.Password.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.Password.HeaderColor = System.Drawing.Color.White;
			this.Password.HeaderColor_Disable = System.Drawing.Color.White;
			this.Password.HeaderColor_Enter = System.Drawing.Color.White;
			this.Password.HeaderColor_Error = System.Drawing.Color.White;
			this.Password.HeaderColor_NotMust = System.Drawing.Color.White;
			this.Password.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.Password.HeaderFont = null;
			this.Password.HeaderSpace = 5;
			this.Password.HeaderVisible = true;
			this.Password.HeaderWidth = 80;
			this.Password.isNumberKeyDownDisable = false;
			this.Password.ListData = null;
			this.Password.Mask = "";
			this.Password.MaxLength = 32767;
			this.Password.MouseScroll = false;
			this.Password.Multiline = false;
			this.Password.MustInput = false;
			this.Password.Name = "Password";
			this.Password.NumberArea = null;
			this.Password.NumberMask = "";
			this.Password.PrintBackColor = System.Drawing.SystemColors.Control;
			this.Password.PrintLike = false;
			this.Password.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.Password.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.Password.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.Password.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.Password.SelectorFontNameShow = true;
			this.Password.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.Password.TextBoxLeftAdj = 0;
			this.Password.TextBoxTopAdj = 0;
			this.Password.TextInputMode = sydetro.Type.InputMode.All;
			this.Password.TextMargin = 5;
			this.toolTip1.SetToolTip(this.Password, resources.GetString("Password.ToolTip"));
			this.Password.UseCalendar = true;
			this.Password.UseManualPadding = false;
			// 
			// panel5
			// 
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Controls.Add(this.ImgSetupManager);
			this.panel5.Controls.Add(this.lblSetupManager);
			this.panel5.Name = "panel5";
			this.toolTip1.SetToolTip(this.panel5, resources.GetString("panel5.ToolTip"));
			// 
			// ImgSetupManager
			// 
			resources.ApplyResources(this.ImgSetupManager, "ImgSetupManager");
			this.ImgSetupManager.BackColor = System.Drawing.Color.Transparent;
			this.ImgSetupManager.Name = "ImgSetupManager";
			this.ImgSetupManager.TabStop = false;
			this.toolTip1.SetToolTip(this.ImgSetupManager, resources.GetString("ImgSetupManager.ToolTip"));
			// 
			// lblSetupManager
			// 
			resources.ApplyResources(this.lblSetupManager, "lblSetupManager");
			this.lblSetupManager.BackColor = System.Drawing.Color.Transparent;
			this.lblSetupManager.ForeColor = System.Drawing.Color.White;
			this.lblSetupManager.Name = "lblSetupManager";
			this.toolTip1.SetToolTip(this.lblSetupManager, resources.GetString("lblSetupManager.ToolTip"));
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Name = "label10";
			this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.Name = "label12";
			this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
			// 
			// grpStep
			// 
			resources.ApplyResources(this.grpStep, "grpStep");
			this.grpStep.Controls.Add(this.stepControl1);
			this.grpStep.Name = "grpStep";
			this.grpStep.TabStop = false;
			this.toolTip1.SetToolTip(this.grpStep, resources.GetString("grpStep.ToolTip"));
			// 
			// stepControl1
			// 
			resources.ApplyResources(this.stepControl1, "stepControl1");
			this.stepControl1.BackColor = System.Drawing.Color.Transparent;
			this.stepControl1.Name = "stepControl1";
			this.stepControl1.Step = 1;
			this.toolTip1.SetToolTip(this.stepControl1, resources.GetString("stepControl1.ToolTip"));
			// 
			// PanStepLanguage
			// 
			resources.ApplyResources(this.PanStepLanguage, "PanStepLanguage");
			this.PanStepLanguage.Controls.Add(this.PanLanguageList);
			this.PanStepLanguage.Controls.Add(this.panel6);
			this.PanStepLanguage.Controls.Add(this.label11);
			this.PanStepLanguage.Name = "PanStepLanguage";
			this.toolTip1.SetToolTip(this.PanStepLanguage, resources.GetString("PanStepLanguage.ToolTip"));
			// 
			// PanLanguageList
			// 
			resources.ApplyResources(this.PanLanguageList, "PanLanguageList");
			this.PanLanguageList.Name = "PanLanguageList";
			this.toolTip1.SetToolTip(this.PanLanguageList, resources.GetString("PanLanguageList.ToolTip"));
			// 
			// panel6
			// 
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Controls.Add(this.ImgLanguage);
			this.panel6.Controls.Add(this.lblLanguage);
			this.panel6.Name = "panel6";
			this.toolTip1.SetToolTip(this.panel6, resources.GetString("panel6.ToolTip"));
			// 
			// ImgLanguage
			// 
			resources.ApplyResources(this.ImgLanguage, "ImgLanguage");
			this.ImgLanguage.BackColor = System.Drawing.Color.Transparent;
			this.ImgLanguage.Name = "ImgLanguage";
			this.ImgLanguage.TabStop = false;
			this.toolTip1.SetToolTip(this.ImgLanguage, resources.GetString("ImgLanguage.ToolTip"));
			// 
			// lblLanguage
			// 
			resources.ApplyResources(this.lblLanguage, "lblLanguage");
			this.lblLanguage.BackColor = System.Drawing.Color.Transparent;
			this.lblLanguage.ForeColor = System.Drawing.Color.White;
			this.lblLanguage.Name = "lblLanguage";
			this.toolTip1.SetToolTip(this.lblLanguage, resources.GetString("lblLanguage.ToolTip"));
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Name = "label11";
			this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			// 
			// PanStepLocation
			// 
			resources.ApplyResources(this.PanStepLocation, "PanStepLocation");
			this.PanStepLocation.Controls.Add(this.lblOffLine);
			this.PanStepLocation.Controls.Add(this.PanGPSOnly);
			this.PanStepLocation.Controls.Add(this.lblSize);
			this.PanStepLocation.Controls.Add(this.StartZoomT);
			this.PanStepLocation.Controls.Add(this.MapType);
			this.PanStepLocation.Controls.Add(this.label15);
			this.PanStepLocation.Controls.Add(this.btnAddress);
			this.PanStepLocation.Controls.Add(this.btnGoogleAPIKey);
			this.PanStepLocation.Controls.Add(this.label6);
			this.PanStepLocation.Controls.Add(this.label7);
			this.PanStepLocation.Controls.Add(this.title_MapType);
			this.PanStepLocation.Controls.Add(this.title_Post);
			this.PanStepLocation.Controls.Add(this.title_AppID);
			this.PanStepLocation.Controls.Add(this.title_LatLon);
			this.PanStepLocation.Controls.Add(this.title_Address1);
			this.PanStepLocation.Controls.Add(this.title_StartZoom);
			this.PanStepLocation.Controls.Add(this.Post);
			this.PanStepLocation.Controls.Add(this.StartLatLon);
			this.PanStepLocation.Controls.Add(this.Address2);
			this.PanStepLocation.Controls.Add(this.Address1);
			this.PanStepLocation.Controls.Add(this.AppID);
			this.PanStepLocation.Controls.Add(this.StartZoom);
			this.PanStepLocation.Controls.Add(this.panel7);
			this.PanStepLocation.Controls.Add(this.label17);
			this.PanStepLocation.Controls.Add(this.label18);
			this.PanStepLocation.Name = "PanStepLocation";
			this.toolTip1.SetToolTip(this.PanStepLocation, resources.GetString("PanStepLocation.ToolTip"));
			// 
			// lblOffLine
			// 
			resources.ApplyResources(this.lblOffLine, "lblOffLine");
			this.lblOffLine.BackColor = System.Drawing.Color.Transparent;
			this.lblOffLine.ForeColor = System.Drawing.Color.Silver;
			this.lblOffLine.Name = "lblOffLine";
			this.toolTip1.SetToolTip(this.lblOffLine, resources.GetString("lblOffLine.ToolTip"));
			// 
			// PanGPSOnly
			// 
			resources.ApplyResources(this.PanGPSOnly, "PanGPSOnly");
			this.PanGPSOnly.Name = "PanGPSOnly";
			this.toolTip1.SetToolTip(this.PanGPSOnly, resources.GetString("PanGPSOnly.ToolTip"));
			// 
			// lblSize
			// 
			resources.ApplyResources(this.lblSize, "lblSize");
			this.lblSize.BackColor = System.Drawing.Color.Transparent;
			this.lblSize.ForeColor = System.Drawing.Color.LightGray;
			this.lblSize.Name = "lblSize";
			this.toolTip1.SetToolTip(this.lblSize, resources.GetString("lblSize.ToolTip"));
			// 
			// StartZoomT
			// 
			resources.ApplyResources(this.StartZoomT, "StartZoomT");
			this.StartZoomT.Maximum = 20;
			this.StartZoomT.Minimum = 1;
			this.StartZoomT.Name = "StartZoomT";
			this.toolTip1.SetToolTip(this.StartZoomT, resources.GetString("StartZoomT.ToolTip"));
			this.StartZoomT.Value = 1;
			this.StartZoomT.Scroll += new System.EventHandler(this.StartZoomT_Scroll);
			this.StartZoomT.ValueChanged += new System.EventHandler(this.StartZoomT_ValueChanged);
			// 
			// MapType
			// 
			resources.ApplyResources(this.MapType, "MapType");
			this.MapType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MapType.FormattingEnabled = true;
			this.MapType.Items.AddRange(new object[] {
									resources.GetString("MapType.Items"),
									resources.GetString("MapType.Items1"),
									resources.GetString("MapType.Items2"),
									resources.GetString("MapType.Items3")});
			this.MapType.Name = "MapType";
			this.toolTip1.SetToolTip(this.MapType, resources.GetString("MapType.ToolTip"));
			this.MapType.SelectedIndexChanged += new System.EventHandler(this.MapType_SelectedIndexChanged);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.BackColor = System.Drawing.Color.Gainsboro;
			this.label15.Name = "label15";
			this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
			// 
			// btnAddress
			// 
			resources.ApplyResources(this.btnAddress, "btnAddress");
			this.btnAddress.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.btnAddress.Name = "btnAddress";
			this.toolTip1.SetToolTip(this.btnAddress, resources.GetString("btnAddress.ToolTip"));
			this.btnAddress.UseVisualStyleBackColor = true;
			this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
			// 
			// btnGoogleAPIKey
			// 
			resources.ApplyResources(this.btnGoogleAPIKey, "btnGoogleAPIKey");
			this.btnGoogleAPIKey.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.btnGoogleAPIKey.Name = "btnGoogleAPIKey";
			this.toolTip1.SetToolTip(this.btnGoogleAPIKey, resources.GetString("btnGoogleAPIKey.ToolTip"));
			this.btnGoogleAPIKey.UseVisualStyleBackColor = true;
			this.btnGoogleAPIKey.Click += new System.EventHandler(this.btnGoogleAPIKey_Click);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			// 
			// title_MapType
			// 
			resources.ApplyResources(this.title_MapType, "title_MapType");
			this.title_MapType.BackColor = System.Drawing.Color.Transparent;
			this.title_MapType.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_MapType.DoubleBuffering = true;
			this.title_MapType.FocusAble = false;
			this.title_MapType.ForeColor = System.Drawing.Color.White;
			this.title_MapType.ImageBottomPixel = 1;
			this.title_MapType.ImageRightPixel = 1;
			this.title_MapType.Mode = sydetro.Type.LabelMode.Title;
			this.title_MapType.MouseScroll = false;
			this.title_MapType.Name = "title_MapType";
			this.toolTip1.SetToolTip(this.title_MapType, resources.GetString("title_MapType.ToolTip"));
			// 
			// title_Post
			// 
			resources.ApplyResources(this.title_Post, "title_Post");
			this.title_Post.BackColor = System.Drawing.Color.Transparent;
			this.title_Post.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_Post.DoubleBuffering = true;
			this.title_Post.FocusAble = false;
			this.title_Post.ForeColor = System.Drawing.Color.White;
			this.title_Post.ImageBottomPixel = 1;
			this.title_Post.ImageRightPixel = 1;
			this.title_Post.Mode = sydetro.Type.LabelMode.Title;
			this.title_Post.MouseScroll = false;
			this.title_Post.Name = "title_Post";
			this.toolTip1.SetToolTip(this.title_Post, resources.GetString("title_Post.ToolTip"));
			// 
			// title_AppID
			// 
			resources.ApplyResources(this.title_AppID, "title_AppID");
			this.title_AppID.BackColor = System.Drawing.Color.Transparent;
			this.title_AppID.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_AppID.DoubleBuffering = true;
			this.title_AppID.FocusAble = false;
			this.title_AppID.ForeColor = System.Drawing.Color.White;
			this.title_AppID.ImageBottomPixel = 1;
			this.title_AppID.ImageRightPixel = 1;
			this.title_AppID.Mode = sydetro.Type.LabelMode.Title;
			this.title_AppID.MouseScroll = false;
			this.title_AppID.Name = "title_AppID";
			this.toolTip1.SetToolTip(this.title_AppID, resources.GetString("title_AppID.ToolTip"));
			// 
			// title_LatLon
			// 
			resources.ApplyResources(this.title_LatLon, "title_LatLon");
			this.title_LatLon.BackColor = System.Drawing.Color.Transparent;
			this.title_LatLon.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_LatLon.DoubleBuffering = true;
			this.title_LatLon.FocusAble = false;
			this.title_LatLon.ForeColor = System.Drawing.Color.White;
			this.title_LatLon.ImageBottomPixel = 1;
			this.title_LatLon.ImageRightPixel = 1;
			this.title_LatLon.Mode = sydetro.Type.LabelMode.Title;
			this.title_LatLon.MouseScroll = false;
			this.title_LatLon.Name = "title_LatLon";
			this.toolTip1.SetToolTip(this.title_LatLon, resources.GetString("title_LatLon.ToolTip"));
			// 
			// title_Address1
			// 
			resources.ApplyResources(this.title_Address1, "title_Address1");
			this.title_Address1.BackColor = System.Drawing.Color.Transparent;
			this.title_Address1.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_Address1.DoubleBuffering = true;
			this.title_Address1.FocusAble = false;
			this.title_Address1.ForeColor = System.Drawing.Color.White;
			this.title_Address1.ImageBottomPixel = 1;
			this.title_Address1.ImageRightPixel = 1;
			this.title_Address1.Mode = sydetro.Type.LabelMode.Title;
			this.title_Address1.MouseScroll = false;
			this.title_Address1.Name = "title_Address1";
			this.toolTip1.SetToolTip(this.title_Address1, resources.GetString("title_Address1.ToolTip"));
			// 
			// title_StartZoom
			// 
			resources.ApplyResources(this.title_StartZoom, "title_StartZoom");
			this.title_StartZoom.BackColor = System.Drawing.Color.Transparent;
			this.title_StartZoom.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.title_StartZoom.DoubleBuffering = true;
			this.title_StartZoom.FocusAble = false;
			this.title_StartZoom.ForeColor = System.Drawing.Color.White;
			this.title_StartZoom.ImageBottomPixel = 1;
			this.title_StartZoom.ImageRightPixel = 1;
			this.title_StartZoom.Mode = sydetro.Type.LabelMode.Title;
			this.title_StartZoom.MouseScroll = false;
			this.title_StartZoom.Name = "title_StartZoom";
			this.toolTip1.SetToolTip(this.title_StartZoom, resources.GetString("title_StartZoom.ToolTip"));
			// 
			// Post
			// 
			resources.ApplyResources(this.Post, "Post");
			this.Post.AutoFocus = true;
			this.Post.AutoNext = false;
			this.Post.AutoSelectAll = true;
			this.Post.AutoTextAlign = true;
			this.Post.BackColor = System.Drawing.Color.White;
			this.Post.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.Post.CalendarChecked = false;
			this.Post.CalendarShowCheck = false;
			this.Post.CheckNoData = "0";
			this.Post.CheckYesData = "1";
			this.Post.ComboBoxSelected = -1;
			this.Post.DataBackColor = System.Drawing.Color.White;
			this.Post.DataType = typeof(string);
			this.Post.Default = "";
			this.Post.DoubleBuffering = false;
			this.Post.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.Post.Error = false;
			this.Post.FileFilter = "All File|*.*";
			this.Post.FocusAble = false;
			this.Post.FormatString = "";
			this.Post.HeaderBack = null;
			this.Post.HeaderBack_Disable = null;
			this.Post.HeaderBack_Enter = null;
			this.Post.HeaderBack_Error = null;
			this.Post.HeaderBack_NotMust = null;
			this.Post.HeaderBack_ReadOnly = null;
			this.Post.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.Post.HeaderColor = System.Drawing.Color.White;
			this.Post.HeaderColor_Disable = System.Drawing.Color.White;
			this.Post.HeaderColor_Enter = System.Drawing.Color.White;
			this.Post.HeaderColor_Error = System.Drawing.Color.White;
			this.Post.HeaderColor_NotMust = System.Drawing.Color.White;
			this.Post.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.Post.HeaderFont = null;
			this.Post.HeaderSpace = 5;
			this.Post.HeaderVisible = true;
			this.Post.HeaderWidth = 80;
			this.Post.isNumberKeyDownDisable = false;
			this.Post.ListData = null;
			this.Post.Mask = "";
			this.Post.MaxLength = 32767;
			this.Post.MouseScroll = false;
			this.Post.Multiline = false;
			this.Post.MustInput = false;
			this.Post.Name = "Post";
			this.Post.NumberArea = null;
			this.Post.NumberMask = "";
			this.Post.PrintBackColor = System.Drawing.SystemColors.Control;
			this.Post.PrintLike = false;
			this.Post.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.Post.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.Post.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.Post.ReadOnlyColor = System.Drawing.Color.WhiteSmoke;
			this.Post.SelectorFontNameShow = true;
			this.Post.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.Post.TextBoxLeftAdj = 0;
			this.Post.TextBoxTopAdj = 0;
			this.Post.TextInputMode = sydetro.Type.InputMode.All;
			this.Post.TextMargin = 5;
			this.toolTip1.SetToolTip(this.Post, resources.GetString("Post.ToolTip"));
			this.Post.UseCalendar = true;
			this.Post.UseManualPadding = false;
			this.Post.TextChange += new System.EventHandler(this.Post_TextChange);
			// 
			// StartLatLon
			// 
			resources.ApplyResources(this.StartLatLon, "StartLatLon");
			this.StartLatLon.AutoFocus = true;
			this.StartLatLon.AutoNext = false;
			this.StartLatLon.AutoSelectAll = true;
			this.StartLatLon.AutoTextAlign = true;
			this.StartLatLon.BackColor = System.Drawing.Color.White;
			this.StartLatLon.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.StartLatLon.CalendarChecked = false;
			this.StartLatLon.CalendarShowCheck = false;
			this.StartLatLon.CheckNoData = "0";
			this.StartLatLon.CheckYesData = "1";
			this.StartLatLon.ComboBoxSelected = -1;
			this.StartLatLon.DataBackColor = System.Drawing.Color.White;
			this.StartLatLon.DataType = typeof(string);
			this.StartLatLon.Default = "";
			this.StartLatLon.DoubleBuffering = false;
			this.StartLatLon.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.StartLatLon.Error = false;
			this.StartLatLon.FileFilter = "All File|*.*";
			this.StartLatLon.FocusAble = false;
			this.StartLatLon.FormatString = "";
			this.StartLatLon.HeaderBack = null;
			this.StartLatLon.HeaderBack_Disable = null;
			this.StartLatLon.HeaderBack_Enter = null;
			this.StartLatLon.HeaderBack_Error = null;
			this.StartLatLon.HeaderBack_NotMust = null;
			this.StartLatLon.HeaderBack_ReadOnly = null;
			this.StartLatLon.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.StartLatLon.HeaderColor = System.Drawing.Color.White;
			this.StartLatLon.HeaderColor_Disable = System.Drawing.Color.White;
			this.StartLatLon.HeaderColor_Enter = System.Drawing.Color.White;
			this.StartLatLon.HeaderColor_Error = System.Drawing.Color.White;
			this.StartLatLon.HeaderColor_NotMust = System.Drawing.Color.White;
			this.StartLatLon.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.StartLatLon.HeaderFont = null;
			this.StartLatLon.HeaderSpace = 5;
			this.StartLatLon.HeaderVisible = true;
			this.StartLatLon.HeaderWidth = 80;
			this.StartLatLon.isNumberKeyDownDisable = false;
			this.StartLatLon.ListData = null;
			this.StartLatLon.Mask = "";
			this.StartLatLon.MaxLength = 32767;
			this.StartLatLon.MouseScroll = false;
			this.StartLatLon.Multiline = false;
			this.StartLatLon.MustInput = false;
			this.StartLatLon.Name = "StartLatLon";
			this.StartLatLon.NumberArea = null;
			this.StartLatLon.NumberMask = "";
			this.StartLatLon.PrintBackColor = System.Drawing.SystemColors.Control;
			this.StartLatLon.PrintLike = false;
			this.StartLatLon.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.StartLatLon.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.StartLatLon.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.StartLatLon.ReadOnlyColor = System.Drawing.Color.WhiteSmoke;
			this.StartLatLon.SelectorFontNameShow = true;
			this.StartLatLon.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.StartLatLon.TextBoxLeftAdj = 0;
			this.StartLatLon.TextBoxTopAdj = 0;
			this.StartLatLon.TextInputMode = sydetro.Type.InputMode.All;
			this.StartLatLon.TextMargin = 5;
			this.toolTip1.SetToolTip(this.StartLatLon, resources.GetString("StartLatLon.ToolTip"));
			this.StartLatLon.UseCalendar = true;
			this.StartLatLon.UseManualPadding = false;
			// 
			// Address2
			// 
			resources.ApplyResources(this.Address2, "Address2");
			this.Address2.AutoFocus = true;
			this.Address2.AutoNext = false;
			this.Address2.AutoSelectAll = true;
			this.Address2.AutoTextAlign = true;
			this.Address2.BackColor = System.Drawing.Color.White;
			this.Address2.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.Address2.CalendarChecked = false;
			this.Address2.CalendarShowCheck = false;
			this.Address2.CheckNoData = "0";
			this.Address2.CheckYesData = "1";
			this.Address2.ComboBoxSelected = -1;
			this.Address2.DataBackColor = System.Drawing.Color.White;
			this.Address2.DataType = typeof(string);
			this.Address2.Default = "";
			this.Address2.DoubleBuffering = false;
			this.Address2.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.Address2.Error = false;
			this.Address2.FileFilter = "All File|*.*";
			this.Address2.FocusAble = false;
			this.Address2.FormatString = "";
			this.Address2.HeaderBack = null;
			this.Address2.HeaderBack_Disable = null;
			this.Address2.HeaderBack_Enter = null;
			this.Address2.HeaderBack_Error = null;
			this.Address2.HeaderBack_NotMust = null;
			this.Address2.HeaderBack_ReadOnly = null;
			this.Address2.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.Address2.HeaderColor = System.Drawing.Color.White;
			this.Address2.HeaderColor_Disable = System.Drawing.Color.White;
			this.Address2.HeaderColor_Enter = System.Drawing.Color.White;
			this.Address2.HeaderColor_Error = System.Drawing.Color.White;
			this.Address2.HeaderColor_NotMust = System.Drawing.Color.White;
			this.Address2.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.Address2.HeaderFont = null;
			this.Address2.HeaderSpace = 5;
			this.Address2.HeaderVisible = true;
			this.Address2.HeaderWidth = 80;
			this.Address2.isNumberKeyDownDisable = false;
			this.Address2.ListData = null;
			this.Address2.Mask = "";
			this.Address2.MaxLength = 32767;
			this.Address2.MouseScroll = false;
			this.Address2.Multiline = false;
			this.Address2.MustInput = false;
			this.Address2.Name = "Address2";
			this.Address2.NumberArea = null;
			this.Address2.NumberMask = "";
			this.Address2.PrintBackColor = System.Drawing.SystemColors.Control;
			this.Address2.PrintLike = false;
			this.Address2.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.Address2.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.Address2.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.Address2.ReadOnlyColor = System.Drawing.Color.WhiteSmoke;
			this.Address2.SelectorFontNameShow = true;
			this.Address2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.Address2.TextBoxLeftAdj = 0;
			this.Address2.TextBoxTopAdj = 0;
			this.Address2.TextInputMode = sydetro.Type.InputMode.All;
			this.Address2.TextMargin = 5;
			this.toolTip1.SetToolTip(this.Address2, resources.GetString("Address2.ToolTip"));
			this.Address2.UseCalendar = true;
			this.Address2.UseManualPadding = false;
			this.Address2.TextChange += new System.EventHandler(this.Address2_TextChange);
			// 
			// Address1
			// 
			resources.ApplyResources(this.Address1, "Address1");
			this.Address1.AutoFocus = true;
			this.Address1.AutoNext = false;
			this.Address1.AutoSelectAll = true;
			this.Address1.AutoTextAlign = true;
			this.Address1.BackColor = System.Drawing.Color.White;
			this.Address1.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.Address1.CalendarChecked = false;
			this.Address1.CalendarShowCheck = false;
			this.Address1.CheckNoData = "0";
			this.Address1.CheckYesData = "1";
			this.Address1.ComboBoxSelected = -1;
			this.Address1.DataBackColor = System.Drawing.Color.White;
			this.Address1.DataType = typeof(string);
			this.Address1.Default = "";
			this.Address1.DoubleBuffering = false;
			this.Address1.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.Address1.Error = false;
			this.Address1.FileFilter = "All File|*.*";
			this.Address1.FocusAble = false;
			this.Address1.FormatString = "";
			this.Address1.HeaderBack = null;
			this.Address1.HeaderBack_Disable = null;
			this.Address1.HeaderBack_Enter = null;
			this.Address1.HeaderBack_Error = null;
			this.Address1.HeaderBack_NotMust = null;
			this.Address1.HeaderBack_ReadOnly = null;
			this.Address1.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.Address1.HeaderColor = System.Drawing.Color.White;
			this.Address1.HeaderColor_Disable = System.Drawing.Color.White;
			this.Address1.HeaderColor_Enter = System.Drawing.Color.White;
			this.Address1.HeaderColor_Error = System.Drawing.Color.White;
			this.Address1.HeaderColor_NotMust = System.Drawing.Color.White;
			this.Address1.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.Address1.HeaderFont = null;
			this.Address1.HeaderSpace = 5;
			this.Address1.HeaderVisible = true;
			this.Address1.HeaderWidth = 80;
			this.Address1.isNumberKeyDownDisable = false;
			this.Address1.ListData = null;
			this.Address1.Mask = "";
			this.Address1.MaxLength = 32767;
			this.Address1.MouseScroll = false;
			this.Address1.Multiline = false;
			this.Address1.MustInput = false;
			this.Address1.Name = "Address1";
			this.Address1.NumberArea = null;
			this.Address1.NumberMask = "";
			this.Address1.PrintBackColor = System.Drawing.SystemColors.Control;
			this.Address1.PrintLike = false;
			this.Address1.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.Address1.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.Address1.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.Address1.ReadOnlyColor = System.Drawing.Color.WhiteSmoke;
			this.Address1.SelectorFontNameShow = true;
			this.Address1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.Address1.TextBoxLeftAdj = 0;
			this.Address1.TextBoxTopAdj = 0;
			this.Address1.TextInputMode = sydetro.Type.InputMode.All;
			this.Address1.TextMargin = 5;
			this.toolTip1.SetToolTip(this.Address1, resources.GetString("Address1.ToolTip"));
			this.Address1.UseCalendar = true;
			this.Address1.UseManualPadding = false;
			this.Address1.TextChange += new System.EventHandler(this.Address1_TextChange);
			// 
			// AppID
			// 
			resources.ApplyResources(this.AppID, "AppID");
			this.AppID.AutoFocus = true;
			this.AppID.AutoNext = false;
			this.AppID.AutoSelectAll = true;
			this.AppID.AutoTextAlign = true;
			this.AppID.BackColor = System.Drawing.Color.White;
			this.AppID.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.AppID.CalendarChecked = false;
			this.AppID.CalendarShowCheck = false;
			this.AppID.CheckNoData = "0";
			this.AppID.CheckYesData = "1";
			this.AppID.ComboBoxSelected = -1;
			this.AppID.DataBackColor = System.Drawing.Color.White;
			this.AppID.DataType = typeof(string);
			this.AppID.Default = "";
			this.AppID.DoubleBuffering = false;
			this.AppID.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.AppID.Error = false;
			this.AppID.FileFilter = "All File|*.*";
			this.AppID.FocusAble = false;
			this.AppID.FormatString = "";
			this.AppID.HeaderBack = null;
			this.AppID.HeaderBack_Disable = null;
			this.AppID.HeaderBack_Enter = null;
			this.AppID.HeaderBack_Error = null;
			this.AppID.HeaderBack_NotMust = null;
			this.AppID.HeaderBack_ReadOnly = null;
			this.AppID.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.AppID.HeaderColor = System.Drawing.Color.White;
			this.AppID.HeaderColor_Disable = System.Drawing.Color.White;
			this.AppID.HeaderColor_Enter = System.Drawing.Color.White;
			this.AppID.HeaderColor_Error = System.Drawing.Color.White;
			this.AppID.HeaderColor_NotMust = System.Drawing.Color.White;
			this.AppID.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.AppID.HeaderFont = null;
			this.AppID.HeaderSpace = 5;
			this.AppID.HeaderVisible = true;
			this.AppID.HeaderWidth = 80;
			this.AppID.isNumberKeyDownDisable = false;
			this.AppID.ListData = null;
			this.AppID.Mask = "";
			this.AppID.MaxLength = 32767;
			this.AppID.MouseScroll = false;
			this.AppID.Multiline = false;
			this.AppID.MustInput = false;
			this.AppID.Name = "AppID";
			this.AppID.NumberArea = null;
			this.AppID.NumberMask = "";
			this.AppID.PrintBackColor = System.Drawing.SystemColors.Control;
			this.AppID.PrintLike = false;
			this.AppID.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.AppID.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.AppID.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.AppID.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.AppID.SelectorFontNameShow = true;
			this.AppID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.AppID.TextBoxLeftAdj = 0;
			this.AppID.TextBoxTopAdj = 0;
			this.AppID.TextInputMode = sydetro.Type.InputMode.All;
			this.AppID.TextMargin = 5;
			this.toolTip1.SetToolTip(this.AppID, resources.GetString("AppID.ToolTip"));
			this.AppID.UseCalendar = true;
			this.AppID.UseManualPadding = false;
			this.AppID.TextChange += new System.EventHandler(this.AppID_TextChange);
			// 
			// StartZoom
			// 
			resources.ApplyResources(this.StartZoom, "StartZoom");
			this.StartZoom.AutoFocus = true;
			this.StartZoom.AutoNext = false;
			this.StartZoom.AutoSelectAll = true;
			this.StartZoom.AutoTextAlign = true;
			this.StartZoom.BackColor = System.Drawing.Color.White;
			this.StartZoom.BorderSetType = sydetro.Type.PanelBorderSetType.Manual;
			this.StartZoom.CalendarChecked = false;
			this.StartZoom.CalendarShowCheck = false;
			this.StartZoom.CheckNoData = "0";
			this.StartZoom.CheckYesData = "1";
			this.StartZoom.ComboBoxSelected = -1;
			this.StartZoom.DataBackColor = System.Drawing.Color.White;
			this.StartZoom.DataType = typeof(string);
			this.StartZoom.Default = "";
			this.StartZoom.DoubleBuffering = false;
			this.StartZoom.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
			this.StartZoom.Error = false;
			this.StartZoom.FileFilter = "All File|*.*";
			this.StartZoom.FocusAble = false;
			this.StartZoom.FormatString = "";
			this.StartZoom.HeaderBack = null;
			this.StartZoom.HeaderBack_Disable = null;
			this.StartZoom.HeaderBack_Enter = null;
			this.StartZoom.HeaderBack_Error = null;
			this.StartZoom.HeaderBack_NotMust = null;
			this.StartZoom.HeaderBack_ReadOnly = null;
			this.StartZoom.HeaderBorderColor = System.Drawing.Color.Gainsboro;
			this.StartZoom.HeaderColor = System.Drawing.Color.White;
			this.StartZoom.HeaderColor_Disable = System.Drawing.Color.White;
			this.StartZoom.HeaderColor_Enter = System.Drawing.Color.White;
			this.StartZoom.HeaderColor_Error = System.Drawing.Color.White;
			this.StartZoom.HeaderColor_NotMust = System.Drawing.Color.White;
			this.StartZoom.HeaderColor_ReadOnly = System.Drawing.Color.White;
			this.StartZoom.HeaderFont = null;
			this.StartZoom.HeaderSpace = 5;
			this.StartZoom.HeaderVisible = true;
			this.StartZoom.HeaderWidth = 80;
			this.StartZoom.isNumberKeyDownDisable = false;
			this.StartZoom.ListData = null;
			this.StartZoom.Mask = "";
			this.StartZoom.MaxLength = 32767;
			this.StartZoom.MouseScroll = false;
			this.StartZoom.Multiline = false;
			this.StartZoom.MustInput = false;
			this.StartZoom.Name = "StartZoom";
			this.StartZoom.NumberArea = null;
			this.StartZoom.NumberMask = "";
			this.StartZoom.PrintBackColor = System.Drawing.SystemColors.Control;
			this.StartZoom.PrintLike = false;
			this.StartZoom.ReadOnly = sydetro.Type.ReadOnlyMode.ReadWrite;
			this.StartZoom.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
			this.StartZoom.ReadOnlyBorderColor = System.Drawing.Color.Silver;
			this.StartZoom.ReadOnlyColor = System.Drawing.SystemColors.Control;
			this.StartZoom.SelectorFontNameShow = true;
			this.StartZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.StartZoom.TextBoxLeftAdj = 0;
			this.StartZoom.TextBoxTopAdj = 0;
			this.StartZoom.TextInputMode = sydetro.Type.InputMode.All;
			this.StartZoom.TextMargin = 5;
			this.toolTip1.SetToolTip(this.StartZoom, resources.GetString("StartZoom.ToolTip"));
			this.StartZoom.UseCalendar = true;
			this.StartZoom.UseManualPadding = false;
			this.StartZoom.TextChange += new System.EventHandler(this.StartZoom_TextChange);
			// 
			// panel7
			// 
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Controls.Add(this.ImgLocation);
			this.panel7.Controls.Add(this.lblLocation);
			this.panel7.Name = "panel7";
			this.toolTip1.SetToolTip(this.panel7, resources.GetString("panel7.ToolTip"));
			// 
			// ImgLocation
			// 
			resources.ApplyResources(this.ImgLocation, "ImgLocation");
			this.ImgLocation.BackColor = System.Drawing.Color.Transparent;
			this.ImgLocation.Name = "ImgLocation";
			this.ImgLocation.TabStop = false;
			this.toolTip1.SetToolTip(this.ImgLocation, resources.GetString("ImgLocation.ToolTip"));
			// 
			// lblLocation
			// 
			resources.ApplyResources(this.lblLocation, "lblLocation");
			this.lblLocation.BackColor = System.Drawing.Color.Transparent;
			this.lblLocation.ForeColor = System.Drawing.Color.White;
			this.lblLocation.Name = "lblLocation";
			this.toolTip1.SetToolTip(this.lblLocation, resources.GetString("lblLocation.ToolTip"));
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.ForeColor = System.Drawing.Color.Black;
			this.label17.Name = "label17";
			this.toolTip1.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.ForeColor = System.Drawing.Color.Black;
			this.label18.Name = "label18";
			this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
			// 
			// PanHeader
			// 
			resources.ApplyResources(this.PanHeader, "PanHeader");
			this.PanHeader.Controls.Add(this.pictureBox4);
			this.PanHeader.Controls.Add(this.lblFrmTitle);
			this.PanHeader.Name = "PanHeader";
			this.toolTip1.SetToolTip(this.PanHeader, resources.GetString("PanHeader.ToolTip"));
			// 
			// pictureBox4
			// 
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
			// 
			// lblFrmTitle
			// 
			resources.ApplyResources(this.lblFrmTitle, "lblFrmTitle");
			this.lblFrmTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblFrmTitle.ForeColor = System.Drawing.Color.White;
			this.lblFrmTitle.Name = "lblFrmTitle";
			this.toolTip1.SetToolTip(this.lblFrmTitle, resources.GetString("lblFrmTitle.ToolTip"));
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
			// 
			// FrmWizard
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.PanHeader);
			this.Controls.Add(this.PanHeaderLine);
			this.Controls.Add(this.grpStep);
			this.Controls.Add(this.PanBottom);
			this.Controls.Add(this.PanStepLanguage);
			this.Controls.Add(this.PanStepDB);
			this.Controls.Add(this.PanStepLocation);
			this.Controls.Add(this.PanStepSetupManager);
			this.Controls.Add(this.PanStepSerialNo);
			this.Controls.Add(this.PanStepPWD);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "FrmWizard";
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWizard_FormClosing);
			this.Load += new System.EventHandler(this.FrmWizard_Load);
			this.Shown += new System.EventHandler(this.FrmWizard_Shown);
			this.PanBottom.ResumeLayout(false);
			this.PanStepSerialNo.ResumeLayout(false);
			this.PanStepSerialNo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSError)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ImgSerialNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSOk)).EndInit();
			this.PanStepDB.ResumeLayout(false);
			this.PanStepDB.PerformLayout();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ImgDB)).EndInit();
			this.PanStepPWD.ResumeLayout(false);
			this.PanStepPWD.PerformLayout();
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ImgPWD)).EndInit();
			this.PanStepSetupManager.ResumeLayout(false);
			this.PanStepSetupManager.PerformLayout();
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ImgSetupManager)).EndInit();
			this.grpStep.ResumeLayout(false);
			this.PanStepLanguage.ResumeLayout(false);
			this.PanStepLanguage.PerformLayout();
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ImgLanguage)).EndInit();
			this.PanStepLocation.ResumeLayout(false);
			this.PanStepLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.StartZoomT)).EndInit();
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ImgLocation)).EndInit();
			this.PanHeader.ResumeLayout(false);
			this.PanHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
