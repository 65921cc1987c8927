namespace sydetro.Base.BigData {
    partial class ctlSaveDataSetting {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSaveDataSetting));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TableMain = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.MSSQL_PW = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MSSQL_UID = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MSSQL_ServerDB = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Display = new sydetro.Win.Tool.UI.TextBoxEx();
            this.MSSQL_ServerAddr = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descDisplay = new System.Windows.Forms.Label();
            this.descMSSQL_ServerAddr = new System.Windows.Forms.Label();
            this.descMSSQL_ServerDB = new System.Windows.Forms.Label();
            this.descMSSQL_UID = new System.Windows.Forms.Label();
            this.descMSSQL_PW = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.UseSave = new System.Windows.Forms.CheckBox();
            this.TableMain.SuspendLayout();
            this.StructName.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableMain
            // 
            this.TableMain.ColumnCount = 2;
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableMain.Controls.Add(this.MSSQL_PW, 0, 5);
            this.TableMain.Controls.Add(this.MSSQL_UID, 0, 4);
            this.TableMain.Controls.Add(this.MSSQL_ServerDB, 0, 3);
            this.TableMain.Controls.Add(this.Display, 0, 1);
            this.TableMain.Controls.Add(this.MSSQL_ServerAddr, 0, 2);
            this.TableMain.Controls.Add(this.descDisplay, 1, 1);
            this.TableMain.Controls.Add(this.descMSSQL_ServerAddr, 1, 2);
            this.TableMain.Controls.Add(this.descMSSQL_ServerDB, 1, 3);
            this.TableMain.Controls.Add(this.descMSSQL_UID, 1, 4);
            this.TableMain.Controls.Add(this.descMSSQL_PW, 1, 5);
            this.TableMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableMain.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableMain.Location = new System.Drawing.Point(0, 68);
            this.TableMain.Name = "TableMain";
            this.TableMain.RowCount = 7;
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableMain.Size = new System.Drawing.Size(772, 194);
            this.TableMain.TabIndex = 11;
            // 
            // MSSQL_PW
            // 
            this.MSSQL_PW.AutoFocus = false;
            this.MSSQL_PW.AutoSelectAll = true;
            this.MSSQL_PW.AutoTextAlign = true;
            this.MSSQL_PW.BackColor = System.Drawing.SystemColors.Control;
            this.MSSQL_PW.BorderColorBottom = System.Drawing.Color.Empty;
            this.MSSQL_PW.BorderColorLeft = System.Drawing.Color.Empty;
            this.MSSQL_PW.BorderColorRight = System.Drawing.Color.Empty;
            this.MSSQL_PW.BorderColorTop = System.Drawing.Color.Empty;
            this.MSSQL_PW.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MSSQL_PW.BorderSize = new System.Windows.Forms.Padding(0);
            this.MSSQL_PW.CalendarChecked = false;
            this.MSSQL_PW.CalendarShowCheck = false;
            this.MSSQL_PW.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MSSQL_PW.CheckNoData = "0";
            this.MSSQL_PW.CheckNoDisplay = "아니오";
            this.MSSQL_PW.CheckYesData = "1";
            this.MSSQL_PW.CheckYesDisplay = "예";
            this.MSSQL_PW.Colors = System.Drawing.SystemColors.Desktop;
            this.MSSQL_PW.ComboBoxSelected = -1;
            this.MSSQL_PW.DataBackColor = System.Drawing.Color.White;
            this.MSSQL_PW.DataType = typeof(string);
            this.MSSQL_PW.Default = "";
            this.MSSQL_PW.DescText = "";
            this.MSSQL_PW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MSSQL_PW.DoubleBuffering = false;
            this.MSSQL_PW.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.MSSQL_PW.Error = false;
            this.MSSQL_PW.FileFilter = "All File|*.*";
            this.MSSQL_PW.FocusAble = false;
            this.MSSQL_PW.FocusShowToolTip = true;
            this.MSSQL_PW.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MSSQL_PW.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MSSQL_PW.ForeColor = System.Drawing.Color.Black;
            this.MSSQL_PW.FormatString = "";
            this.MSSQL_PW.HeaderBack = ((System.Drawing.Image)(resources.GetObject("MSSQL_PW.HeaderBack")));
            this.MSSQL_PW.HeaderBack_Disable = null;
            this.MSSQL_PW.HeaderBack_Enter = null;
            this.MSSQL_PW.HeaderBack_Error = null;
            this.MSSQL_PW.HeaderBack_NotMust = null;
            this.MSSQL_PW.HeaderBack_ReadOnly = null;
            this.MSSQL_PW.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MSSQL_PW.HeaderColor = System.Drawing.Color.Black;
            this.MSSQL_PW.HeaderColor_Disable = System.Drawing.Color.White;
            this.MSSQL_PW.HeaderColor_Enter = System.Drawing.Color.White;
            this.MSSQL_PW.HeaderColor_Error = System.Drawing.Color.White;
            this.MSSQL_PW.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MSSQL_PW.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MSSQL_PW.HeaderFont = null;
            this.MSSQL_PW.HeaderSpace = 5;
            this.MSSQL_PW.HeaderText = "@암호";
            this.MSSQL_PW.HeaderVisible = true;
            this.MSSQL_PW.HeaderWidth = 120;
            this.MSSQL_PW.isNumberKeyDownDisable = false;
            this.MSSQL_PW.ListData = null;
            this.MSSQL_PW.Location = new System.Drawing.Point(3, 157);
            this.MSSQL_PW.Mask = "";
            this.MSSQL_PW.MaxLength = 32767;
            this.MSSQL_PW.MouseScroll = false;
            this.MSSQL_PW.Multiline = false;
            this.MSSQL_PW.MustInput = false;
            this.MSSQL_PW.Name = "MSSQL_PW";
            this.MSSQL_PW.NumberArea = null;
            this.MSSQL_PW.NumberMask = "";
            this.MSSQL_PW.PasswordChar = '*';
            this.MSSQL_PW.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MSSQL_PW.PrintLike = false;
            this.MSSQL_PW.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MSSQL_PW.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MSSQL_PW.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MSSQL_PW.ReadOnlyColor = System.Drawing.Color.White;
            this.MSSQL_PW.SelectorFontNameShow = true;
            this.MSSQL_PW.Size = new System.Drawing.Size(534, 32);
            this.MSSQL_PW.TabIndex = 5;
            this.MSSQL_PW.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MSSQL_PW.TextBoxLeftAdj = 0;
            this.MSSQL_PW.TextBoxTopAdj = 0;
            this.MSSQL_PW.TextInputMode = sydetro.Type.InputMode.Normal;
            this.MSSQL_PW.TextMargin = 5;
            this.MSSQL_PW.Unit = "";
            this.MSSQL_PW.UseCalendar = true;
            this.MSSQL_PW.UseManualPadding = false;
            // 
            // MSSQL_UID
            // 
            this.MSSQL_UID.AutoFocus = false;
            this.MSSQL_UID.AutoSelectAll = true;
            this.MSSQL_UID.AutoTextAlign = true;
            this.MSSQL_UID.BackColor = System.Drawing.SystemColors.Control;
            this.MSSQL_UID.BorderColorBottom = System.Drawing.Color.Empty;
            this.MSSQL_UID.BorderColorLeft = System.Drawing.Color.Empty;
            this.MSSQL_UID.BorderColorRight = System.Drawing.Color.Empty;
            this.MSSQL_UID.BorderColorTop = System.Drawing.Color.Empty;
            this.MSSQL_UID.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MSSQL_UID.BorderSize = new System.Windows.Forms.Padding(0);
            this.MSSQL_UID.CalendarChecked = false;
            this.MSSQL_UID.CalendarShowCheck = false;
            this.MSSQL_UID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MSSQL_UID.CheckNoData = "0";
            this.MSSQL_UID.CheckNoDisplay = "아니오";
            this.MSSQL_UID.CheckYesData = "1";
            this.MSSQL_UID.CheckYesDisplay = "예";
            this.MSSQL_UID.Colors = System.Drawing.SystemColors.Desktop;
            this.MSSQL_UID.ComboBoxSelected = -1;
            this.MSSQL_UID.DataBackColor = System.Drawing.Color.White;
            this.MSSQL_UID.DataType = typeof(string);
            this.MSSQL_UID.Default = "";
            this.MSSQL_UID.DescText = "";
            this.MSSQL_UID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MSSQL_UID.DoubleBuffering = false;
            this.MSSQL_UID.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.MSSQL_UID.Error = false;
            this.MSSQL_UID.FileFilter = "All File|*.*";
            this.MSSQL_UID.FocusAble = false;
            this.MSSQL_UID.FocusShowToolTip = true;
            this.MSSQL_UID.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MSSQL_UID.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MSSQL_UID.ForeColor = System.Drawing.Color.Black;
            this.MSSQL_UID.FormatString = "";
            this.MSSQL_UID.HeaderBack = ((System.Drawing.Image)(resources.GetObject("MSSQL_UID.HeaderBack")));
            this.MSSQL_UID.HeaderBack_Disable = null;
            this.MSSQL_UID.HeaderBack_Enter = null;
            this.MSSQL_UID.HeaderBack_Error = null;
            this.MSSQL_UID.HeaderBack_NotMust = null;
            this.MSSQL_UID.HeaderBack_ReadOnly = null;
            this.MSSQL_UID.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MSSQL_UID.HeaderColor = System.Drawing.Color.Black;
            this.MSSQL_UID.HeaderColor_Disable = System.Drawing.Color.White;
            this.MSSQL_UID.HeaderColor_Enter = System.Drawing.Color.White;
            this.MSSQL_UID.HeaderColor_Error = System.Drawing.Color.White;
            this.MSSQL_UID.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MSSQL_UID.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MSSQL_UID.HeaderFont = null;
            this.MSSQL_UID.HeaderSpace = 5;
            this.MSSQL_UID.HeaderText = "@SQL 계정";
            this.MSSQL_UID.HeaderVisible = true;
            this.MSSQL_UID.HeaderWidth = 120;
            this.MSSQL_UID.isNumberKeyDownDisable = false;
            this.MSSQL_UID.ListData = null;
            this.MSSQL_UID.Location = new System.Drawing.Point(3, 119);
            this.MSSQL_UID.Mask = "";
            this.MSSQL_UID.MaxLength = 32767;
            this.MSSQL_UID.MouseScroll = false;
            this.MSSQL_UID.Multiline = false;
            this.MSSQL_UID.MustInput = false;
            this.MSSQL_UID.Name = "MSSQL_UID";
            this.MSSQL_UID.NumberArea = null;
            this.MSSQL_UID.NumberMask = "";
            this.MSSQL_UID.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MSSQL_UID.PrintLike = false;
            this.MSSQL_UID.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MSSQL_UID.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MSSQL_UID.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MSSQL_UID.ReadOnlyColor = System.Drawing.Color.White;
            this.MSSQL_UID.SelectorFontNameShow = true;
            this.MSSQL_UID.Size = new System.Drawing.Size(534, 32);
            this.MSSQL_UID.TabIndex = 4;
            this.MSSQL_UID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MSSQL_UID.TextBoxLeftAdj = 0;
            this.MSSQL_UID.TextBoxTopAdj = 0;
            this.MSSQL_UID.TextInputMode = sydetro.Type.InputMode.Normal;
            this.MSSQL_UID.TextMargin = 5;
            this.MSSQL_UID.Unit = "";
            this.MSSQL_UID.UseCalendar = true;
            this.MSSQL_UID.UseManualPadding = false;
            // 
            // MSSQL_ServerDB
            // 
            this.MSSQL_ServerDB.AutoFocus = false;
            this.MSSQL_ServerDB.AutoSelectAll = true;
            this.MSSQL_ServerDB.AutoTextAlign = true;
            this.MSSQL_ServerDB.BackColor = System.Drawing.SystemColors.Control;
            this.MSSQL_ServerDB.BorderColorBottom = System.Drawing.Color.Empty;
            this.MSSQL_ServerDB.BorderColorLeft = System.Drawing.Color.Empty;
            this.MSSQL_ServerDB.BorderColorRight = System.Drawing.Color.Empty;
            this.MSSQL_ServerDB.BorderColorTop = System.Drawing.Color.Empty;
            this.MSSQL_ServerDB.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MSSQL_ServerDB.BorderSize = new System.Windows.Forms.Padding(0);
            this.MSSQL_ServerDB.CalendarChecked = false;
            this.MSSQL_ServerDB.CalendarShowCheck = false;
            this.MSSQL_ServerDB.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MSSQL_ServerDB.CheckNoData = "0";
            this.MSSQL_ServerDB.CheckNoDisplay = "아니오";
            this.MSSQL_ServerDB.CheckYesData = "1";
            this.MSSQL_ServerDB.CheckYesDisplay = "예";
            this.MSSQL_ServerDB.Colors = System.Drawing.SystemColors.Desktop;
            this.MSSQL_ServerDB.ComboBoxSelected = -1;
            this.MSSQL_ServerDB.DataBackColor = System.Drawing.Color.White;
            this.MSSQL_ServerDB.DataType = typeof(string);
            this.MSSQL_ServerDB.Default = "";
            this.MSSQL_ServerDB.DescText = "";
            this.MSSQL_ServerDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MSSQL_ServerDB.DoubleBuffering = false;
            this.MSSQL_ServerDB.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.MSSQL_ServerDB.Error = false;
            this.MSSQL_ServerDB.FileFilter = "All File|*.*";
            this.MSSQL_ServerDB.FocusAble = false;
            this.MSSQL_ServerDB.FocusShowToolTip = true;
            this.MSSQL_ServerDB.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MSSQL_ServerDB.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MSSQL_ServerDB.ForeColor = System.Drawing.Color.Black;
            this.MSSQL_ServerDB.FormatString = "";
            this.MSSQL_ServerDB.HeaderBack = ((System.Drawing.Image)(resources.GetObject("MSSQL_ServerDB.HeaderBack")));
            this.MSSQL_ServerDB.HeaderBack_Disable = null;
            this.MSSQL_ServerDB.HeaderBack_Enter = null;
            this.MSSQL_ServerDB.HeaderBack_Error = null;
            this.MSSQL_ServerDB.HeaderBack_NotMust = null;
            this.MSSQL_ServerDB.HeaderBack_ReadOnly = null;
            this.MSSQL_ServerDB.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MSSQL_ServerDB.HeaderColor = System.Drawing.Color.Black;
            this.MSSQL_ServerDB.HeaderColor_Disable = System.Drawing.Color.White;
            this.MSSQL_ServerDB.HeaderColor_Enter = System.Drawing.Color.White;
            this.MSSQL_ServerDB.HeaderColor_Error = System.Drawing.Color.White;
            this.MSSQL_ServerDB.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MSSQL_ServerDB.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MSSQL_ServerDB.HeaderFont = null;
            this.MSSQL_ServerDB.HeaderSpace = 5;
            this.MSSQL_ServerDB.HeaderText = "@DB 명";
            this.MSSQL_ServerDB.HeaderVisible = true;
            this.MSSQL_ServerDB.HeaderWidth = 120;
            this.MSSQL_ServerDB.isNumberKeyDownDisable = false;
            this.MSSQL_ServerDB.ListData = null;
            this.MSSQL_ServerDB.Location = new System.Drawing.Point(3, 81);
            this.MSSQL_ServerDB.Mask = "";
            this.MSSQL_ServerDB.MaxLength = 32767;
            this.MSSQL_ServerDB.MouseScroll = false;
            this.MSSQL_ServerDB.Multiline = false;
            this.MSSQL_ServerDB.MustInput = false;
            this.MSSQL_ServerDB.Name = "MSSQL_ServerDB";
            this.MSSQL_ServerDB.NumberArea = null;
            this.MSSQL_ServerDB.NumberMask = "";
            this.MSSQL_ServerDB.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MSSQL_ServerDB.PrintLike = false;
            this.MSSQL_ServerDB.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MSSQL_ServerDB.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MSSQL_ServerDB.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MSSQL_ServerDB.ReadOnlyColor = System.Drawing.Color.White;
            this.MSSQL_ServerDB.SelectorFontNameShow = true;
            this.MSSQL_ServerDB.Size = new System.Drawing.Size(534, 32);
            this.MSSQL_ServerDB.TabIndex = 3;
            this.MSSQL_ServerDB.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MSSQL_ServerDB.TextBoxLeftAdj = 0;
            this.MSSQL_ServerDB.TextBoxTopAdj = 0;
            this.MSSQL_ServerDB.TextInputMode = sydetro.Type.InputMode.Normal;
            this.MSSQL_ServerDB.TextMargin = 5;
            this.MSSQL_ServerDB.Unit = "";
            this.MSSQL_ServerDB.UseCalendar = true;
            this.MSSQL_ServerDB.UseManualPadding = false;
            // 
            // Display
            // 
            this.Display.AutoFocus = false;
            this.Display.AutoSelectAll = true;
            this.Display.AutoTextAlign = true;
            this.Display.BackColor = System.Drawing.SystemColors.Control;
            this.Display.BorderColorBottom = System.Drawing.Color.Empty;
            this.Display.BorderColorLeft = System.Drawing.Color.Empty;
            this.Display.BorderColorRight = System.Drawing.Color.Empty;
            this.Display.BorderColorTop = System.Drawing.Color.Empty;
            this.Display.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Display.BorderSize = new System.Windows.Forms.Padding(0);
            this.Display.CalendarChecked = false;
            this.Display.CalendarShowCheck = false;
            this.Display.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Display.CheckNoData = "0";
            this.Display.CheckNoDisplay = "아니오";
            this.Display.CheckYesData = "1";
            this.Display.CheckYesDisplay = "예";
            this.Display.Colors = System.Drawing.SystemColors.Desktop;
            this.Display.ComboBoxSelected = -1;
            this.Display.DataBackColor = System.Drawing.Color.White;
            this.Display.DataType = typeof(string);
            this.Display.Default = "";
            this.Display.DescText = "";
            this.Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Display.DoubleBuffering = false;
            this.Display.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Display.Error = false;
            this.Display.FileFilter = "All File|*.*";
            this.Display.FocusAble = false;
            this.Display.FocusShowToolTip = true;
            this.Display.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Display.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Display.ForeColor = System.Drawing.Color.Black;
            this.Display.FormatString = "";
            this.Display.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Display.HeaderBack")));
            this.Display.HeaderBack_Disable = null;
            this.Display.HeaderBack_Enter = null;
            this.Display.HeaderBack_Error = null;
            this.Display.HeaderBack_NotMust = null;
            this.Display.HeaderBack_ReadOnly = null;
            this.Display.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Display.HeaderColor = System.Drawing.Color.Black;
            this.Display.HeaderColor_Disable = System.Drawing.Color.White;
            this.Display.HeaderColor_Enter = System.Drawing.Color.White;
            this.Display.HeaderColor_Error = System.Drawing.Color.White;
            this.Display.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Display.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Display.HeaderFont = null;
            this.Display.HeaderSpace = 5;
            this.Display.HeaderText = "@표시명";
            this.Display.HeaderVisible = true;
            this.Display.HeaderWidth = 120;
            this.Display.isNumberKeyDownDisable = false;
            this.Display.ListData = null;
            this.Display.Location = new System.Drawing.Point(3, 5);
            this.Display.Mask = "";
            this.Display.MaxLength = 32767;
            this.Display.MouseScroll = false;
            this.Display.Multiline = false;
            this.Display.MustInput = false;
            this.Display.Name = "Display";
            this.Display.NumberArea = null;
            this.Display.NumberMask = "";
            this.Display.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Display.PrintLike = false;
            this.Display.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Display.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Display.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Display.ReadOnlyColor = System.Drawing.Color.White;
            this.Display.SelectorFontNameShow = true;
            this.Display.Size = new System.Drawing.Size(534, 32);
            this.Display.TabIndex = 1;
            this.Display.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Display.TextBoxLeftAdj = 0;
            this.Display.TextBoxTopAdj = 0;
            this.Display.TextInputMode = sydetro.Type.InputMode.Normal;
            this.Display.TextMargin = 5;
            this.Display.Unit = "";
            this.Display.UseCalendar = true;
            this.Display.UseManualPadding = false;
            // 
            // MSSQL_ServerAddr
            // 
            this.MSSQL_ServerAddr.AutoFocus = false;
            this.MSSQL_ServerAddr.AutoSelectAll = true;
            this.MSSQL_ServerAddr.AutoTextAlign = true;
            this.MSSQL_ServerAddr.BackColor = System.Drawing.SystemColors.Control;
            this.MSSQL_ServerAddr.BorderColorBottom = System.Drawing.Color.Empty;
            this.MSSQL_ServerAddr.BorderColorLeft = System.Drawing.Color.Empty;
            this.MSSQL_ServerAddr.BorderColorRight = System.Drawing.Color.Empty;
            this.MSSQL_ServerAddr.BorderColorTop = System.Drawing.Color.Empty;
            this.MSSQL_ServerAddr.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.MSSQL_ServerAddr.BorderSize = new System.Windows.Forms.Padding(0);
            this.MSSQL_ServerAddr.CalendarChecked = false;
            this.MSSQL_ServerAddr.CalendarShowCheck = false;
            this.MSSQL_ServerAddr.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.MSSQL_ServerAddr.CheckNoData = "0";
            this.MSSQL_ServerAddr.CheckNoDisplay = "아니오";
            this.MSSQL_ServerAddr.CheckYesData = "1";
            this.MSSQL_ServerAddr.CheckYesDisplay = "예";
            this.MSSQL_ServerAddr.Colors = System.Drawing.SystemColors.Desktop;
            this.MSSQL_ServerAddr.ComboBoxSelected = -1;
            this.MSSQL_ServerAddr.DataBackColor = System.Drawing.Color.White;
            this.MSSQL_ServerAddr.DataType = typeof(string);
            this.MSSQL_ServerAddr.Default = "";
            this.MSSQL_ServerAddr.DescText = "";
            this.MSSQL_ServerAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MSSQL_ServerAddr.DoubleBuffering = false;
            this.MSSQL_ServerAddr.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.MSSQL_ServerAddr.Error = false;
            this.MSSQL_ServerAddr.FileFilter = "All File|*.*";
            this.MSSQL_ServerAddr.FocusAble = false;
            this.MSSQL_ServerAddr.FocusShowToolTip = true;
            this.MSSQL_ServerAddr.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.MSSQL_ServerAddr.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.MSSQL_ServerAddr.ForeColor = System.Drawing.Color.Black;
            this.MSSQL_ServerAddr.FormatString = "";
            this.MSSQL_ServerAddr.HeaderBack = ((System.Drawing.Image)(resources.GetObject("MSSQL_ServerAddr.HeaderBack")));
            this.MSSQL_ServerAddr.HeaderBack_Disable = null;
            this.MSSQL_ServerAddr.HeaderBack_Enter = null;
            this.MSSQL_ServerAddr.HeaderBack_Error = null;
            this.MSSQL_ServerAddr.HeaderBack_NotMust = null;
            this.MSSQL_ServerAddr.HeaderBack_ReadOnly = null;
            this.MSSQL_ServerAddr.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.MSSQL_ServerAddr.HeaderColor = System.Drawing.Color.Black;
            this.MSSQL_ServerAddr.HeaderColor_Disable = System.Drawing.Color.White;
            this.MSSQL_ServerAddr.HeaderColor_Enter = System.Drawing.Color.White;
            this.MSSQL_ServerAddr.HeaderColor_Error = System.Drawing.Color.White;
            this.MSSQL_ServerAddr.HeaderColor_NotMust = System.Drawing.Color.White;
            this.MSSQL_ServerAddr.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.MSSQL_ServerAddr.HeaderFont = null;
            this.MSSQL_ServerAddr.HeaderSpace = 5;
            this.MSSQL_ServerAddr.HeaderText = "@DB 서버주소";
            this.MSSQL_ServerAddr.HeaderVisible = true;
            this.MSSQL_ServerAddr.HeaderWidth = 120;
            this.MSSQL_ServerAddr.isNumberKeyDownDisable = false;
            this.MSSQL_ServerAddr.ListData = null;
            this.MSSQL_ServerAddr.Location = new System.Drawing.Point(3, 43);
            this.MSSQL_ServerAddr.Mask = "";
            this.MSSQL_ServerAddr.MaxLength = 32767;
            this.MSSQL_ServerAddr.MouseScroll = false;
            this.MSSQL_ServerAddr.Multiline = false;
            this.MSSQL_ServerAddr.MustInput = false;
            this.MSSQL_ServerAddr.Name = "MSSQL_ServerAddr";
            this.MSSQL_ServerAddr.NumberArea = null;
            this.MSSQL_ServerAddr.NumberMask = "";
            this.MSSQL_ServerAddr.PrintBackColor = System.Drawing.SystemColors.Control;
            this.MSSQL_ServerAddr.PrintLike = false;
            this.MSSQL_ServerAddr.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.MSSQL_ServerAddr.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.MSSQL_ServerAddr.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.MSSQL_ServerAddr.ReadOnlyColor = System.Drawing.Color.White;
            this.MSSQL_ServerAddr.SelectorFontNameShow = true;
            this.MSSQL_ServerAddr.Size = new System.Drawing.Size(534, 32);
            this.MSSQL_ServerAddr.TabIndex = 2;
            this.MSSQL_ServerAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.MSSQL_ServerAddr.TextBoxLeftAdj = 0;
            this.MSSQL_ServerAddr.TextBoxTopAdj = 0;
            this.MSSQL_ServerAddr.TextInputMode = sydetro.Type.InputMode.Normal;
            this.MSSQL_ServerAddr.TextMargin = 5;
            this.MSSQL_ServerAddr.Unit = "";
            this.MSSQL_ServerAddr.UseCalendar = true;
            this.MSSQL_ServerAddr.UseManualPadding = false;
            // 
            // descDisplay
            // 
            this.descDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDisplay.Location = new System.Drawing.Point(543, 2);
            this.descDisplay.Name = "descDisplay";
            this.descDisplay.Size = new System.Drawing.Size(226, 38);
            this.descDisplay.TabIndex = 6;
            this.descDisplay.Text = "@설명";
            this.descDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descMSSQL_ServerAddr
            // 
            this.descMSSQL_ServerAddr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descMSSQL_ServerAddr.Location = new System.Drawing.Point(543, 40);
            this.descMSSQL_ServerAddr.Name = "descMSSQL_ServerAddr";
            this.descMSSQL_ServerAddr.Size = new System.Drawing.Size(226, 38);
            this.descMSSQL_ServerAddr.TabIndex = 6;
            this.descMSSQL_ServerAddr.Text = "@설명";
            this.descMSSQL_ServerAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descMSSQL_ServerDB
            // 
            this.descMSSQL_ServerDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descMSSQL_ServerDB.Location = new System.Drawing.Point(543, 78);
            this.descMSSQL_ServerDB.Name = "descMSSQL_ServerDB";
            this.descMSSQL_ServerDB.Size = new System.Drawing.Size(226, 38);
            this.descMSSQL_ServerDB.TabIndex = 6;
            this.descMSSQL_ServerDB.Text = "@설명";
            this.descMSSQL_ServerDB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descMSSQL_UID
            // 
            this.descMSSQL_UID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descMSSQL_UID.Location = new System.Drawing.Point(543, 116);
            this.descMSSQL_UID.Name = "descMSSQL_UID";
            this.descMSSQL_UID.Size = new System.Drawing.Size(226, 38);
            this.descMSSQL_UID.TabIndex = 6;
            this.descMSSQL_UID.Text = "@설명";
            this.descMSSQL_UID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descMSSQL_PW
            // 
            this.descMSSQL_PW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descMSSQL_PW.Location = new System.Drawing.Point(543, 154);
            this.descMSSQL_PW.Name = "descMSSQL_PW";
            this.descMSSQL_PW.Size = new System.Drawing.Size(226, 38);
            this.descMSSQL_PW.TabIndex = 6;
            this.descMSSQL_PW.Text = "@설명";
            this.descMSSQL_PW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StructDescription
            // 
            this.StructDescription.BackColor = System.Drawing.Color.Ivory;
            this.StructDescription.BorderColorBottom = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorLeft = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorRight = System.Drawing.Color.Gainsboro;
            this.StructDescription.BorderColorTop = System.Drawing.Color.Silver;
            this.StructDescription.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructDescription.BorderSize = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.StructDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructDescription.DoubleBuffering = true;
            this.StructDescription.Effect = sydetro.Type.ImageEffect.None;
            this.StructDescription.FocusAble = false;
            this.StructDescription.Font = new System.Drawing.Font("나눔고딕", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.StructDescription.HueRotateStep = 5;
            this.StructDescription.HueRotateTimer = 100;
            this.StructDescription.IgnoreSetFocus = false;
            this.StructDescription.ImageBack = null;
            this.StructDescription.ImageBottomPixel = 1;
            this.StructDescription.ImageFore = null;
            this.StructDescription.ImageLeftMargin = 0;
            this.StructDescription.ImageRightPixel = 1;
            this.StructDescription.ImageSizeFixed = false;
            this.StructDescription.ImageTopMargin = 0;
            this.StructDescription.Location = new System.Drawing.Point(0, 34);
            this.StructDescription.MouseScroll = false;
            this.StructDescription.Name = "StructDescription";
            this.StructDescription.Padding = new System.Windows.Forms.Padding(1);
            this.StructDescription.PrintBackColor = System.Drawing.Color.White;
            this.StructDescription.PrintLike = false;
            this.StructDescription.RightUnderText = "";
            this.StructDescription.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructDescription.Size = new System.Drawing.Size(772, 34);
            this.StructDescription.TabIndex = 12;
            this.StructDescription.Text = "@구조체 설명";
            this.StructDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
            // 
            // StructName
            // 
            this.StructName.BorderColorBottom = System.Drawing.Color.Gainsboro;
            this.StructName.BorderColorLeft = System.Drawing.Color.Empty;
            this.StructName.BorderColorRight = System.Drawing.Color.Empty;
            this.StructName.BorderColorTop = System.Drawing.Color.Empty;
            this.StructName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructName.BorderSize = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.StructName.Controls.Add(this.UseSave);
            this.StructName.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructName.DoubleBuffering = true;
            this.StructName.Effect = sydetro.Type.ImageEffect.None;
            this.StructName.FocusAble = false;
            this.StructName.Font = new System.Drawing.Font("나눔고딕", 11F, System.Drawing.FontStyle.Bold);
            this.StructName.HueRotateStep = 5;
            this.StructName.HueRotateTimer = 100;
            this.StructName.IgnoreSetFocus = false;
            this.StructName.ImageBack = ((System.Drawing.Image)(resources.GetObject("StructName.ImageBack")));
            this.StructName.ImageBottomPixel = 1;
            this.StructName.ImageFore = null;
            this.StructName.ImageLeftMargin = 0;
            this.StructName.ImageRightPixel = 1;
            this.StructName.ImageSizeFixed = false;
            this.StructName.ImageTopMargin = 0;
            this.StructName.Location = new System.Drawing.Point(0, 0);
            this.StructName.MouseScroll = false;
            this.StructName.Name = "StructName";
            this.StructName.Padding = new System.Windows.Forms.Padding(1);
            this.StructName.PrintBackColor = System.Drawing.Color.White;
            this.StructName.PrintLike = false;
            this.StructName.RightUnderText = "";
            this.StructName.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructName.Size = new System.Drawing.Size(772, 34);
            this.StructName.TabIndex = 10;
            this.StructName.Text = "@데이터 저장 세트 (SaveDataSetting)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // UseSave
            // 
            this.UseSave.AutoSize = true;
            this.UseSave.BackColor = System.Drawing.Color.Transparent;
            this.UseSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.UseSave.Font = new System.Drawing.Font("나눔고딕", 10F, System.Drawing.FontStyle.Bold);
            this.UseSave.Location = new System.Drawing.Point(680, 1);
            this.UseSave.Name = "UseSave";
            this.UseSave.Size = new System.Drawing.Size(91, 32);
            this.UseSave.TabIndex = 13;
            this.UseSave.Text = "@저장여부";
            this.UseSave.UseVisualStyleBackColor = false;
            this.UseSave.CheckedChanged += new System.EventHandler(this.UseSave_CheckedChanged);
            // 
            // ctlSaveDataSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableMain);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlSaveDataSetting";
            this.Size = new System.Drawing.Size(772, 345);
            this.Load += new System.EventHandler(this.ctlSaveDataSetting_Load);
            this.TableMain.ResumeLayout(false);
            this.StructName.ResumeLayout(false);
            this.StructName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Win.Tool.UI.TextBoxEx Display;
        private Win.Tool.UI.TableLayoutPanelEx TableMain;
        private Win.Tool.UI.PanelEx StructName;
        private Win.Tool.UI.TextBoxEx MSSQL_ServerAddr;
        private Win.Tool.UI.PanelEx StructDescription;
        private System.Windows.Forms.CheckBox UseSave;
        private Win.Tool.UI.TextBoxEx MSSQL_PW;
        private Win.Tool.UI.TextBoxEx MSSQL_UID;
        private Win.Tool.UI.TextBoxEx MSSQL_ServerDB;
        private System.Windows.Forms.Label descDisplay;
        private System.Windows.Forms.Label descMSSQL_ServerAddr;
        private System.Windows.Forms.Label descMSSQL_ServerDB;
        private System.Windows.Forms.Label descMSSQL_UID;
        private System.Windows.Forms.Label descMSSQL_PW;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
