namespace sydetro.Base.BigData
{
    partial class ctlLogSystemSetting
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlLogSystemSetting));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TableMain = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.PanOneTable = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx2 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteOneTable = new System.Windows.Forms.PictureBox();
            this.btnAddOneTable = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelEx3 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnOneTable = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SaveLocalDisk = new sydetro.Win.Tool.UI.TextBoxEx();
            this.RootKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.SeprateLogType = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descRootKey = new System.Windows.Forms.Label();
            this.descSeprateLogType = new System.Windows.Forms.Label();
            this.descSaveLocalDisk = new System.Windows.Forms.Label();
            this.descStoreID = new System.Windows.Forms.Label();
            this.StoreID = new sydetro.Win.Tool.UI.TextBoxEx();
            this.PanGroupTable = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx9 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnDeleteGroupTable = new System.Windows.Forms.PictureBox();
            this.btnAddGroupTable = new System.Windows.Forms.PictureBox();
            this.TableBtnGroupTable = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.btnGroupTable = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.descGroupTable = new System.Windows.Forms.Label();
            this.descOneTable = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.TableMain.SuspendLayout();
            this.PanOneTable.SuspendLayout();
            this.tableLayoutPanelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteOneTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddOneTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOneTable)).BeginInit();
            this.PanGroupTable.SuspendLayout();
            this.tableLayoutPanelEx9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteGroupTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddGroupTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupTable)).BeginInit();
            this.SuspendLayout();
            // 
            // TableMain
            // 
            this.TableMain.ColumnCount = 2;
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableMain.Controls.Add(this.PanOneTable, 0, 6);
            this.TableMain.Controls.Add(this.SaveLocalDisk, 0, 3);
            this.TableMain.Controls.Add(this.RootKey, 0, 1);
            this.TableMain.Controls.Add(this.SeprateLogType, 0, 2);
            this.TableMain.Controls.Add(this.descRootKey, 1, 1);
            this.TableMain.Controls.Add(this.descSeprateLogType, 1, 2);
            this.TableMain.Controls.Add(this.descSaveLocalDisk, 1, 3);
            this.TableMain.Controls.Add(this.descStoreID, 1, 4);
            this.TableMain.Controls.Add(this.StoreID, 0, 4);
            this.TableMain.Controls.Add(this.PanGroupTable, 0, 5);
            this.TableMain.Controls.Add(this.descGroupTable, 1, 5);
            this.TableMain.Controls.Add(this.descOneTable, 1, 6);
            this.TableMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableMain.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableMain.Location = new System.Drawing.Point(0, 68);
            this.TableMain.Name = "TableMain";
            this.TableMain.RowCount = 8;
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableMain.Size = new System.Drawing.Size(700, 238);
            this.TableMain.TabIndex = 17;
            // 
            // PanOneTable
            // 
            this.PanOneTable.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanOneTable.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanOneTable.BorderColorRight = System.Drawing.Color.Empty;
            this.PanOneTable.BorderColorTop = System.Drawing.Color.Empty;
            this.PanOneTable.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanOneTable.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanOneTable.Controls.Add(this.tableLayoutPanelEx2);
            this.PanOneTable.Controls.Add(this.tableLayoutPanelEx3);
            this.PanOneTable.Controls.Add(this.btnOneTable);
            this.PanOneTable.Controls.Add(this.label3);
            this.PanOneTable.DoubleBuffering = true;
            this.PanOneTable.Effect = sydetro.Type.ImageEffect.None;
            this.PanOneTable.FocusAble = false;
            this.PanOneTable.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanOneTable.HueRotateStep = 5;
            this.PanOneTable.HueRotateTimer = 100;
            this.PanOneTable.IgnoreSetFocus = false;
            this.PanOneTable.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanOneTable.ImageBack")));
            this.PanOneTable.ImageBottomPixel = 1;
            this.PanOneTable.ImageFore = null;
            this.PanOneTable.ImageLeftMargin = 0;
            this.PanOneTable.ImageRightPixel = 1;
            this.PanOneTable.ImageSizeFixed = false;
            this.PanOneTable.ImageTopMargin = 0;
            this.PanOneTable.Location = new System.Drawing.Point(3, 195);
            this.PanOneTable.MouseScroll = false;
            this.PanOneTable.Name = "PanOneTable";
            this.PanOneTable.Padding = new System.Windows.Forms.Padding(1);
            this.PanOneTable.PrintBackColor = System.Drawing.Color.White;
            this.PanOneTable.PrintLike = false;
            this.PanOneTable.RightUnderText = "";
            this.PanOneTable.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanOneTable.Size = new System.Drawing.Size(484, 32);
            this.PanOneTable.TabIndex = 44;
            this.PanOneTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanOneTable.UseAntialias = false;
            // 
            // tableLayoutPanelEx2
            // 
            this.tableLayoutPanelEx2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx2.ColumnCount = 2;
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx2.Controls.Add(this.btnDeleteOneTable, 1, 0);
            this.tableLayoutPanelEx2.Controls.Add(this.btnAddOneTable, 0, 0);
            this.tableLayoutPanelEx2.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx2.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx2.Location = new System.Drawing.Point(421, 1);
            this.tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
            this.tableLayoutPanelEx2.RowCount = 1;
            this.tableLayoutPanelEx2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx2.Size = new System.Drawing.Size(62, 30);
            this.tableLayoutPanelEx2.TabIndex = 5;
            // 
            // btnDeleteOneTable
            // 
            this.btnDeleteOneTable.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteOneTable.BackgroundImage = global::sydetro.Properties.Resources.minus;
            this.btnDeleteOneTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteOneTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteOneTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteOneTable.Enabled = false;
            this.btnDeleteOneTable.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteOneTable.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteOneTable.Name = "btnDeleteOneTable";
            this.btnDeleteOneTable.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteOneTable.TabIndex = 6;
            this.btnDeleteOneTable.TabStop = false;
            this.btnDeleteOneTable.Visible = false;
            // 
            // btnAddOneTable
            // 
            this.btnAddOneTable.BackColor = System.Drawing.Color.Transparent;
            this.btnAddOneTable.BackgroundImage = global::sydetro.Properties.Resources.plus;
            this.btnAddOneTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddOneTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddOneTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddOneTable.Location = new System.Drawing.Point(3, 3);
            this.btnAddOneTable.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddOneTable.Name = "btnAddOneTable";
            this.btnAddOneTable.Size = new System.Drawing.Size(28, 24);
            this.btnAddOneTable.TabIndex = 5;
            this.btnAddOneTable.TabStop = false;
            this.btnAddOneTable.Visible = false;
            // 
            // tableLayoutPanelEx3
            // 
            this.tableLayoutPanelEx3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx3.ColumnCount = 19;
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelEx3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanelEx3.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanelEx3.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx3.Location = new System.Drawing.Point(165, 1);
            this.tableLayoutPanelEx3.Name = "tableLayoutPanelEx3";
            this.tableLayoutPanelEx3.RowCount = 1;
            this.tableLayoutPanelEx3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx3.Size = new System.Drawing.Size(433, 30);
            this.tableLayoutPanelEx3.TabIndex = 3;
            // 
            // btnOneTable
            // 
            this.btnOneTable.BackColor = System.Drawing.Color.Transparent;
            this.btnOneTable.BackgroundImage = global::sydetro.Properties.Resources.icon_setting;
            this.btnOneTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOneTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOneTable.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOneTable.Location = new System.Drawing.Point(130, 1);
            this.btnOneTable.Name = "btnOneTable";
            this.btnOneTable.Padding = new System.Windows.Forms.Padding(5);
            this.btnOneTable.Size = new System.Drawing.Size(35, 30);
            this.btnOneTable.TabIndex = 0;
            this.btnOneTable.TabStop = false;
            this.btnOneTable.Click += new System.EventHandler(this.btnOneTable_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(1, 1);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(129, 30);
            this.label3.TabIndex = 4;
            this.label3.Text = "One 테이블 설정";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SaveLocalDisk
            // 
            this.SaveLocalDisk.AutoFocus = false;
            this.SaveLocalDisk.AutoSelectAll = true;
            this.SaveLocalDisk.AutoTextAlign = true;
            this.SaveLocalDisk.BackColor = System.Drawing.SystemColors.Control;
            this.SaveLocalDisk.BorderColorBottom = System.Drawing.Color.Empty;
            this.SaveLocalDisk.BorderColorLeft = System.Drawing.Color.Empty;
            this.SaveLocalDisk.BorderColorRight = System.Drawing.Color.Empty;
            this.SaveLocalDisk.BorderColorTop = System.Drawing.Color.Empty;
            this.SaveLocalDisk.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.SaveLocalDisk.BorderSize = new System.Windows.Forms.Padding(0);
            this.SaveLocalDisk.CalendarChecked = false;
            this.SaveLocalDisk.CalendarShowCheck = false;
            this.SaveLocalDisk.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.SaveLocalDisk.CheckNoData = "0";
            this.SaveLocalDisk.CheckNoDisplay = "아니오";
            this.SaveLocalDisk.CheckYesData = "1";
            this.SaveLocalDisk.CheckYesDisplay = "예";
            this.SaveLocalDisk.Colors = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.SaveLocalDisk.ComboBoxSelected = -1;
            this.SaveLocalDisk.DataBackColor = System.Drawing.Color.White;
            this.SaveLocalDisk.DataType = typeof(string);
            this.SaveLocalDisk.Default = "";
            this.SaveLocalDisk.DescText = "";
            this.SaveLocalDisk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveLocalDisk.DoubleBuffering = false;
            this.SaveLocalDisk.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.SaveLocalDisk.Error = false;
            this.SaveLocalDisk.FileFilter = "All File|*.*";
            this.SaveLocalDisk.FocusAble = false;
            this.SaveLocalDisk.FocusShowToolTip = true;
            this.SaveLocalDisk.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.SaveLocalDisk.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.SaveLocalDisk.ForeColor = System.Drawing.Color.Black;
            this.SaveLocalDisk.FormatString = "";
            this.SaveLocalDisk.HeaderBack = ((System.Drawing.Image)(resources.GetObject("SaveLocalDisk.HeaderBack")));
            this.SaveLocalDisk.HeaderBack_Disable = null;
            this.SaveLocalDisk.HeaderBack_Enter = null;
            this.SaveLocalDisk.HeaderBack_Error = null;
            this.SaveLocalDisk.HeaderBack_NotMust = null;
            this.SaveLocalDisk.HeaderBack_ReadOnly = null;
            this.SaveLocalDisk.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.SaveLocalDisk.HeaderColor = System.Drawing.Color.Black;
            this.SaveLocalDisk.HeaderColor_Disable = System.Drawing.Color.White;
            this.SaveLocalDisk.HeaderColor_Enter = System.Drawing.Color.White;
            this.SaveLocalDisk.HeaderColor_Error = System.Drawing.Color.White;
            this.SaveLocalDisk.HeaderColor_NotMust = System.Drawing.Color.White;
            this.SaveLocalDisk.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.SaveLocalDisk.HeaderFont = null;
            this.SaveLocalDisk.HeaderSpace = 5;
            this.SaveLocalDisk.HeaderText = "@로그 파일 저장 여부";
            this.SaveLocalDisk.HeaderVisible = true;
            this.SaveLocalDisk.HeaderWidth = 200;
            this.SaveLocalDisk.isNumberKeyDownDisable = false;
            this.SaveLocalDisk.ListData = null;
            this.SaveLocalDisk.Location = new System.Drawing.Point(3, 81);
            this.SaveLocalDisk.Mask = "";
            this.SaveLocalDisk.MaxLength = 32767;
            this.SaveLocalDisk.MouseScroll = false;
            this.SaveLocalDisk.Multiline = false;
            this.SaveLocalDisk.MustInput = false;
            this.SaveLocalDisk.Name = "SaveLocalDisk";
            this.SaveLocalDisk.NumberArea = null;
            this.SaveLocalDisk.NumberMask = "";
            this.SaveLocalDisk.PrintBackColor = System.Drawing.SystemColors.Control;
            this.SaveLocalDisk.PrintLike = false;
            this.SaveLocalDisk.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.SaveLocalDisk.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.SaveLocalDisk.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.SaveLocalDisk.ReadOnlyColor = System.Drawing.Color.White;
            this.SaveLocalDisk.SelectorFontNameShow = true;
            this.SaveLocalDisk.Size = new System.Drawing.Size(484, 32);
            this.SaveLocalDisk.TabIndex = 3;
            this.SaveLocalDisk.Text = "0";
            this.SaveLocalDisk.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.SaveLocalDisk.TextBoxLeftAdj = 0;
            this.SaveLocalDisk.TextBoxTopAdj = 0;
            this.SaveLocalDisk.TextInputMode = sydetro.Type.InputMode.CheckBox;
            this.SaveLocalDisk.TextMargin = 5;
            this.SaveLocalDisk.Unit = "";
            this.SaveLocalDisk.UseCalendar = true;
            this.SaveLocalDisk.UseManualPadding = false;
            // 
            // RootKey
            // 
            this.RootKey.AutoFocus = false;
            this.RootKey.AutoSelectAll = true;
            this.RootKey.AutoTextAlign = true;
            this.RootKey.BackColor = System.Drawing.SystemColors.Control;
            this.RootKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.RootKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.RootKey.BorderColorRight = System.Drawing.Color.Empty;
            this.RootKey.BorderColorTop = System.Drawing.Color.Empty;
            this.RootKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.RootKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.RootKey.CalendarChecked = false;
            this.RootKey.CalendarShowCheck = false;
            this.RootKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.RootKey.CheckNoData = "0";
            this.RootKey.CheckNoDisplay = "아니오";
            this.RootKey.CheckYesData = "1";
            this.RootKey.CheckYesDisplay = "예";
            this.RootKey.Colors = System.Drawing.SystemColors.Desktop;
            this.RootKey.ComboBoxSelected = -1;
            this.RootKey.DataBackColor = System.Drawing.Color.White;
            this.RootKey.DataType = typeof(string);
            this.RootKey.Default = "";
            this.RootKey.DescText = "";
            this.RootKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RootKey.DoubleBuffering = false;
            this.RootKey.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.RootKey.Error = false;
            this.RootKey.FileFilter = "All File|*.*";
            this.RootKey.FocusAble = false;
            this.RootKey.FocusShowToolTip = true;
            this.RootKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.RootKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.RootKey.ForeColor = System.Drawing.Color.Black;
            this.RootKey.FormatString = "";
            this.RootKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("RootKey.HeaderBack")));
            this.RootKey.HeaderBack_Disable = null;
            this.RootKey.HeaderBack_Enter = null;
            this.RootKey.HeaderBack_Error = null;
            this.RootKey.HeaderBack_NotMust = null;
            this.RootKey.HeaderBack_ReadOnly = null;
            this.RootKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.RootKey.HeaderColor = System.Drawing.Color.Black;
            this.RootKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.RootKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.RootKey.HeaderColor_Error = System.Drawing.Color.White;
            this.RootKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.RootKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.RootKey.HeaderFont = null;
            this.RootKey.HeaderSpace = 5;
            this.RootKey.HeaderText = "@루트의 키";
            this.RootKey.HeaderVisible = true;
            this.RootKey.HeaderWidth = 120;
            this.RootKey.isNumberKeyDownDisable = false;
            this.RootKey.ListData = null;
            this.RootKey.Location = new System.Drawing.Point(3, 5);
            this.RootKey.Mask = "";
            this.RootKey.MaxLength = 32767;
            this.RootKey.MouseScroll = false;
            this.RootKey.Multiline = false;
            this.RootKey.MustInput = false;
            this.RootKey.Name = "RootKey";
            this.RootKey.NumberArea = null;
            this.RootKey.NumberMask = "";
            this.RootKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.RootKey.PrintLike = false;
            this.RootKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.RootKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.RootKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.RootKey.ReadOnlyColor = System.Drawing.Color.White;
            this.RootKey.SelectorFontNameShow = true;
            this.RootKey.Size = new System.Drawing.Size(484, 32);
            this.RootKey.TabIndex = 1;
            this.RootKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.RootKey.TextBoxLeftAdj = 0;
            this.RootKey.TextBoxTopAdj = 0;
            this.RootKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.RootKey.TextMargin = 5;
            this.RootKey.Unit = "";
            this.RootKey.UseCalendar = true;
            this.RootKey.UseManualPadding = false;
            // 
            // SeprateLogType
            // 
            this.SeprateLogType.AutoFocus = false;
            this.SeprateLogType.AutoSelectAll = true;
            this.SeprateLogType.AutoTextAlign = true;
            this.SeprateLogType.BackColor = System.Drawing.SystemColors.Control;
            this.SeprateLogType.BorderColorBottom = System.Drawing.Color.Empty;
            this.SeprateLogType.BorderColorLeft = System.Drawing.Color.Empty;
            this.SeprateLogType.BorderColorRight = System.Drawing.Color.Empty;
            this.SeprateLogType.BorderColorTop = System.Drawing.Color.Empty;
            this.SeprateLogType.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.SeprateLogType.BorderSize = new System.Windows.Forms.Padding(0);
            this.SeprateLogType.CalendarChecked = false;
            this.SeprateLogType.CalendarShowCheck = false;
            this.SeprateLogType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.SeprateLogType.CheckNoData = "0";
            this.SeprateLogType.CheckNoDisplay = "아니오";
            this.SeprateLogType.CheckYesData = "1";
            this.SeprateLogType.CheckYesDisplay = "예";
            this.SeprateLogType.Colors = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.SeprateLogType.ComboBoxSelected = -1;
            this.SeprateLogType.DataBackColor = System.Drawing.Color.White;
            this.SeprateLogType.DataType = typeof(string);
            this.SeprateLogType.Default = "";
            this.SeprateLogType.DescText = "";
            this.SeprateLogType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SeprateLogType.DoubleBuffering = false;
            this.SeprateLogType.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.SeprateLogType.Error = false;
            this.SeprateLogType.FileFilter = "All File|*.*";
            this.SeprateLogType.FocusAble = false;
            this.SeprateLogType.FocusShowToolTip = true;
            this.SeprateLogType.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.SeprateLogType.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.SeprateLogType.ForeColor = System.Drawing.Color.Black;
            this.SeprateLogType.FormatString = "";
            this.SeprateLogType.HeaderBack = ((System.Drawing.Image)(resources.GetObject("SeprateLogType.HeaderBack")));
            this.SeprateLogType.HeaderBack_Disable = null;
            this.SeprateLogType.HeaderBack_Enter = null;
            this.SeprateLogType.HeaderBack_Error = null;
            this.SeprateLogType.HeaderBack_NotMust = null;
            this.SeprateLogType.HeaderBack_ReadOnly = null;
            this.SeprateLogType.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.SeprateLogType.HeaderColor = System.Drawing.Color.Black;
            this.SeprateLogType.HeaderColor_Disable = System.Drawing.Color.White;
            this.SeprateLogType.HeaderColor_Enter = System.Drawing.Color.White;
            this.SeprateLogType.HeaderColor_Error = System.Drawing.Color.White;
            this.SeprateLogType.HeaderColor_NotMust = System.Drawing.Color.White;
            this.SeprateLogType.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.SeprateLogType.HeaderFont = null;
            this.SeprateLogType.HeaderSpace = 5;
            this.SeprateLogType.HeaderText = "@로그를 구분 별로 분리하여 관리";
            this.SeprateLogType.HeaderVisible = true;
            this.SeprateLogType.HeaderWidth = 200;
            this.SeprateLogType.isNumberKeyDownDisable = false;
            this.SeprateLogType.ListData = null;
            this.SeprateLogType.Location = new System.Drawing.Point(3, 43);
            this.SeprateLogType.Mask = "";
            this.SeprateLogType.MaxLength = 32767;
            this.SeprateLogType.MouseScroll = false;
            this.SeprateLogType.Multiline = false;
            this.SeprateLogType.MustInput = false;
            this.SeprateLogType.Name = "SeprateLogType";
            this.SeprateLogType.NumberArea = null;
            this.SeprateLogType.NumberMask = "";
            this.SeprateLogType.PrintBackColor = System.Drawing.SystemColors.Control;
            this.SeprateLogType.PrintLike = false;
            this.SeprateLogType.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.SeprateLogType.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.SeprateLogType.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.SeprateLogType.ReadOnlyColor = System.Drawing.Color.White;
            this.SeprateLogType.SelectorFontNameShow = true;
            this.SeprateLogType.Size = new System.Drawing.Size(484, 32);
            this.SeprateLogType.TabIndex = 2;
            this.SeprateLogType.Text = "0";
            this.SeprateLogType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.SeprateLogType.TextBoxLeftAdj = 0;
            this.SeprateLogType.TextBoxTopAdj = 0;
            this.SeprateLogType.TextInputMode = sydetro.Type.InputMode.CheckBox;
            this.SeprateLogType.TextMargin = 5;
            this.SeprateLogType.Unit = "";
            this.SeprateLogType.UseCalendar = true;
            this.SeprateLogType.UseManualPadding = false;
            // 
            // descRootKey
            // 
            this.descRootKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descRootKey.Location = new System.Drawing.Point(493, 2);
            this.descRootKey.Name = "descRootKey";
            this.descRootKey.Size = new System.Drawing.Size(204, 38);
            this.descRootKey.TabIndex = 6;
            this.descRootKey.Text = "@설명";
            this.descRootKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descSeprateLogType
            // 
            this.descSeprateLogType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descSeprateLogType.Location = new System.Drawing.Point(493, 40);
            this.descSeprateLogType.Name = "descSeprateLogType";
            this.descSeprateLogType.Size = new System.Drawing.Size(204, 38);
            this.descSeprateLogType.TabIndex = 6;
            this.descSeprateLogType.Text = "@설명";
            this.descSeprateLogType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descSaveLocalDisk
            // 
            this.descSaveLocalDisk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descSaveLocalDisk.Location = new System.Drawing.Point(493, 78);
            this.descSaveLocalDisk.Name = "descSaveLocalDisk";
            this.descSaveLocalDisk.Size = new System.Drawing.Size(204, 38);
            this.descSaveLocalDisk.TabIndex = 6;
            this.descSaveLocalDisk.Text = "@설명";
            this.descSaveLocalDisk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descStoreID
            // 
            this.descStoreID.Location = new System.Drawing.Point(493, 116);
            this.descStoreID.Name = "descStoreID";
            this.descStoreID.Size = new System.Drawing.Size(204, 38);
            this.descStoreID.TabIndex = 6;
            this.descStoreID.Text = "@설명";
            this.descStoreID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StoreID
            // 
            this.StoreID.AutoFocus = false;
            this.StoreID.AutoSelectAll = true;
            this.StoreID.AutoTextAlign = true;
            this.StoreID.BackColor = System.Drawing.SystemColors.Control;
            this.StoreID.BorderColorBottom = System.Drawing.Color.Empty;
            this.StoreID.BorderColorLeft = System.Drawing.Color.Empty;
            this.StoreID.BorderColorRight = System.Drawing.Color.Empty;
            this.StoreID.BorderColorTop = System.Drawing.Color.Empty;
            this.StoreID.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StoreID.BorderSize = new System.Windows.Forms.Padding(0);
            this.StoreID.CalendarChecked = false;
            this.StoreID.CalendarShowCheck = false;
            this.StoreID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.StoreID.CheckNoData = "0";
            this.StoreID.CheckNoDisplay = "아니오";
            this.StoreID.CheckYesData = "1";
            this.StoreID.CheckYesDisplay = "예";
            this.StoreID.Colors = System.Drawing.SystemColors.Desktop;
            this.StoreID.ComboBoxSelected = -1;
            this.StoreID.DataBackColor = System.Drawing.Color.White;
            this.StoreID.DataType = typeof(string);
            this.StoreID.Default = "";
            this.StoreID.DescText = "";
            this.StoreID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StoreID.DoubleBuffering = false;
            this.StoreID.EnterColor = System.Drawing.Color.FromArgb(252, 252, 246);
            this.StoreID.Error = false;
            this.StoreID.FileFilter = "All File|*.*";
            this.StoreID.FocusAble = false;
            this.StoreID.FocusShowToolTip = true;
            this.StoreID.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.StoreID.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.StoreID.ForeColor = System.Drawing.Color.Black;
            this.StoreID.FormatString = "";
            this.StoreID.HeaderBack = ((System.Drawing.Image)(resources.GetObject("StoreID.HeaderBack")));
            this.StoreID.HeaderBack_Disable = null;
            this.StoreID.HeaderBack_Enter = null;
            this.StoreID.HeaderBack_Error = null;
            this.StoreID.HeaderBack_NotMust = null;
            this.StoreID.HeaderBack_ReadOnly = null;
            this.StoreID.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.StoreID.HeaderColor = System.Drawing.Color.Black;
            this.StoreID.HeaderColor_Disable = System.Drawing.Color.White;
            this.StoreID.HeaderColor_Enter = System.Drawing.Color.White;
            this.StoreID.HeaderColor_Error = System.Drawing.Color.White;
            this.StoreID.HeaderColor_NotMust = System.Drawing.Color.White;
            this.StoreID.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.StoreID.HeaderFont = null;
            this.StoreID.HeaderSpace = 5;
            this.StoreID.HeaderText = "@StoreID";
            this.StoreID.HeaderVisible = true;
            this.StoreID.HeaderWidth = 120;
            this.StoreID.isNumberKeyDownDisable = false;
            this.StoreID.ListData = null;
            this.StoreID.Location = new System.Drawing.Point(3, 119);
            this.StoreID.Mask = "";
            this.StoreID.MaxLength = 32767;
            this.StoreID.MouseScroll = false;
            this.StoreID.Multiline = false;
            this.StoreID.MustInput = false;
            this.StoreID.Name = "StoreID";
            this.StoreID.NumberArea = null;
            this.StoreID.NumberMask = "";
            this.StoreID.PrintBackColor = System.Drawing.SystemColors.Control;
            this.StoreID.PrintLike = false;
            this.StoreID.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.StoreID.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.StoreID.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.StoreID.ReadOnlyColor = System.Drawing.Color.White;
            this.StoreID.SelectorFontNameShow = true;
            this.StoreID.Size = new System.Drawing.Size(484, 32);
            this.StoreID.TabIndex = 4;
            this.StoreID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.StoreID.TextBoxLeftAdj = 0;
            this.StoreID.TextBoxTopAdj = 0;
            this.StoreID.TextInputMode = sydetro.Type.InputMode.Normal;
            this.StoreID.TextMargin = 5;
            this.StoreID.Unit = "";
            this.StoreID.UseCalendar = true;
            this.StoreID.UseManualPadding = false;
            // 
            // PanGroupTable
            // 
            this.PanGroupTable.BorderColorBottom = System.Drawing.Color.Empty;
            this.PanGroupTable.BorderColorLeft = System.Drawing.Color.Empty;
            this.PanGroupTable.BorderColorRight = System.Drawing.Color.Empty;
            this.PanGroupTable.BorderColorTop = System.Drawing.Color.Empty;
            this.PanGroupTable.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.PanGroupTable.BorderSize = new System.Windows.Forms.Padding(0);
            this.PanGroupTable.Controls.Add(this.tableLayoutPanelEx9);
            this.PanGroupTable.Controls.Add(this.TableBtnGroupTable);
            this.PanGroupTable.Controls.Add(this.btnGroupTable);
            this.PanGroupTable.Controls.Add(this.label5);
            this.PanGroupTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanGroupTable.DoubleBuffering = true;
            this.PanGroupTable.Effect = sydetro.Type.ImageEffect.None;
            this.PanGroupTable.FocusAble = false;
            this.PanGroupTable.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.PanGroupTable.HueRotateStep = 5;
            this.PanGroupTable.HueRotateTimer = 100;
            this.PanGroupTable.IgnoreSetFocus = false;
            this.PanGroupTable.ImageBack = ((System.Drawing.Image)(resources.GetObject("PanGroupTable.ImageBack")));
            this.PanGroupTable.ImageBottomPixel = 1;
            this.PanGroupTable.ImageFore = null;
            this.PanGroupTable.ImageLeftMargin = 0;
            this.PanGroupTable.ImageRightPixel = 1;
            this.PanGroupTable.ImageSizeFixed = false;
            this.PanGroupTable.ImageTopMargin = 0;
            this.PanGroupTable.Location = new System.Drawing.Point(3, 157);
            this.PanGroupTable.MouseScroll = false;
            this.PanGroupTable.Name = "PanGroupTable";
            this.PanGroupTable.Padding = new System.Windows.Forms.Padding(1);
            this.PanGroupTable.PrintBackColor = System.Drawing.Color.White;
            this.PanGroupTable.PrintLike = false;
            this.PanGroupTable.RightUnderText = "";
            this.PanGroupTable.ScrollPosition = new System.Drawing.Point(0, 0);
            this.PanGroupTable.Size = new System.Drawing.Size(484, 32);
            this.PanGroupTable.TabIndex = 44;
            this.PanGroupTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanGroupTable.UseAntialias = false;
            // 
            // tableLayoutPanelEx9
            // 
            this.tableLayoutPanelEx9.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelEx9.ColumnCount = 2;
            this.tableLayoutPanelEx9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanelEx9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelEx9.Controls.Add(this.btnDeleteGroupTable, 1, 0);
            this.tableLayoutPanelEx9.Controls.Add(this.btnAddGroupTable, 0, 0);
            this.tableLayoutPanelEx9.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanelEx9.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx9.Location = new System.Drawing.Point(421, 1);
            this.tableLayoutPanelEx9.Name = "tableLayoutPanelEx9";
            this.tableLayoutPanelEx9.RowCount = 1;
            this.tableLayoutPanelEx9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEx9.Size = new System.Drawing.Size(62, 30);
            this.tableLayoutPanelEx9.TabIndex = 5;
            // 
            // btnDeleteGroupTable
            // 
            this.btnDeleteGroupTable.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteGroupTable.BackgroundImage = global::sydetro.Properties.Resources.minus;
            this.btnDeleteGroupTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteGroupTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteGroupTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteGroupTable.Enabled = false;
            this.btnDeleteGroupTable.Location = new System.Drawing.Point(34, 3);
            this.btnDeleteGroupTable.Margin = new System.Windows.Forms.Padding(3, 3, 7, 3);
            this.btnDeleteGroupTable.Name = "btnDeleteGroupTable";
            this.btnDeleteGroupTable.Size = new System.Drawing.Size(25, 24);
            this.btnDeleteGroupTable.TabIndex = 6;
            this.btnDeleteGroupTable.TabStop = false;
            this.btnDeleteGroupTable.Visible = false;
            // 
            // btnAddGroupTable
            // 
            this.btnAddGroupTable.BackColor = System.Drawing.Color.Transparent;
            this.btnAddGroupTable.BackgroundImage = global::sydetro.Properties.Resources.plus;
            this.btnAddGroupTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddGroupTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddGroupTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddGroupTable.Location = new System.Drawing.Point(3, 3);
            this.btnAddGroupTable.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAddGroupTable.Name = "btnAddGroupTable";
            this.btnAddGroupTable.Size = new System.Drawing.Size(28, 24);
            this.btnAddGroupTable.TabIndex = 5;
            this.btnAddGroupTable.TabStop = false;
            this.btnAddGroupTable.Visible = false;
            // 
            // TableBtnGroupTable
            // 
            this.TableBtnGroupTable.BackColor = System.Drawing.Color.Transparent;
            this.TableBtnGroupTable.ColumnCount = 19;
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.TableBtnGroupTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.TableBtnGroupTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBtnGroupTable.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableBtnGroupTable.Location = new System.Drawing.Point(165, 1);
            this.TableBtnGroupTable.Name = "TableBtnGroupTable";
            this.TableBtnGroupTable.RowCount = 1;
            this.TableBtnGroupTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBtnGroupTable.Size = new System.Drawing.Size(318, 30);
            this.TableBtnGroupTable.TabIndex = 3;
            // 
            // btnGroupTable
            // 
            this.btnGroupTable.BackColor = System.Drawing.Color.Transparent;
            this.btnGroupTable.BackgroundImage = global::sydetro.Properties.Resources.icon_setting;
            this.btnGroupTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnGroupTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGroupTable.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGroupTable.Location = new System.Drawing.Point(130, 1);
            this.btnGroupTable.Name = "btnGroupTable";
            this.btnGroupTable.Padding = new System.Windows.Forms.Padding(5);
            this.btnGroupTable.Size = new System.Drawing.Size(35, 30);
            this.btnGroupTable.TabIndex = 0;
            this.btnGroupTable.TabStop = false;
            this.btnGroupTable.Click += new System.EventHandler(this.btnGroupTable_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.Location = new System.Drawing.Point(1, 1);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label5.Size = new System.Drawing.Size(129, 30);
            this.label5.TabIndex = 4;
            this.label5.Text = "그룹 테이블 설정";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // descGroupTable
            // 
            this.descGroupTable.AutoSize = true;
            this.descGroupTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descGroupTable.Location = new System.Drawing.Point(493, 154);
            this.descGroupTable.Name = "descGroupTable";
            this.descGroupTable.Size = new System.Drawing.Size(204, 38);
            this.descGroupTable.TabIndex = 50;
            this.descGroupTable.Text = "@설명";
            // 
            // descOneTable
            // 
            this.descOneTable.AutoSize = true;
            this.descOneTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descOneTable.Location = new System.Drawing.Point(493, 192);
            this.descOneTable.Name = "descOneTable";
            this.descOneTable.Size = new System.Drawing.Size(204, 38);
            this.descOneTable.TabIndex = 51;
            this.descOneTable.Text = "@설명";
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
            this.StructDescription.Size = new System.Drawing.Size(700, 34);
            this.StructDescription.TabIndex = 18;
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
            this.StructName.Size = new System.Drawing.Size(700, 34);
            this.StructName.TabIndex = 16;
            this.StructName.Text = "@로그시스템설정 (LogSystemSetting)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlLogSystemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableMain);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlLogSystemSetting";
            this.Size = new System.Drawing.Size(700, 396);
            this.TableMain.ResumeLayout(false);
            this.TableMain.PerformLayout();
            this.PanOneTable.ResumeLayout(false);
            this.tableLayoutPanelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteOneTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddOneTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOneTable)).EndInit();
            this.PanGroupTable.ResumeLayout(false);
            this.tableLayoutPanelEx9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteGroupTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddGroupTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableMain;
        private sydetro.Win.Tool.UI.TextBoxEx StoreID;
        private sydetro.Win.Tool.UI.TextBoxEx SaveLocalDisk;
        private sydetro.Win.Tool.UI.TextBoxEx RootKey;
        private sydetro.Win.Tool.UI.TextBoxEx SeprateLogType;
        private System.Windows.Forms.Label descRootKey;
        private System.Windows.Forms.Label descSeprateLogType;
        private System.Windows.Forms.Label descSaveLocalDisk;
        private System.Windows.Forms.Label descStoreID;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.PanelEx StructName;
        private sydetro.Win.Tool.UI.PanelEx PanOneTable;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx2;
        private System.Windows.Forms.PictureBox btnDeleteOneTable;
        private System.Windows.Forms.PictureBox btnAddOneTable;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx3;
        private System.Windows.Forms.PictureBox btnOneTable;
        private System.Windows.Forms.Label label3;
        private sydetro.Win.Tool.UI.PanelEx PanGroupTable;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx9;
        private System.Windows.Forms.PictureBox btnDeleteGroupTable;
        private System.Windows.Forms.PictureBox btnAddGroupTable;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableBtnGroupTable;
        private System.Windows.Forms.PictureBox btnGroupTable;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label descGroupTable;
        private System.Windows.Forms.Label descOneTable;
    }
}
