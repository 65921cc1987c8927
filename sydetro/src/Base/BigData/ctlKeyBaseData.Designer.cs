namespace sydetro.Base.BigData
{
    public partial class ctlKeyBaseData
    {
        #region 프로퍼티

        /// <summary>
        /// HeightFixed 값을 가져옵니다.
        /// </summary>
        public bool HeightFixed
        {
            get { return _HeightFixed; }
        }
        /// <summary>
        /// 계산 높이값을 가져옵니다. 계산 상태가 아닌경우 -1
        /// </summary>
        public int CalculateHeight
        {
            get { return _CalculateHeight; }
        }

        /// <summary>
        /// 실제 데이타를 가져옵니다.
        /// </summary>
        public Type.KeyBaseData data
        {
            get
            {
                return _data;
            }

        }

        /// <summary>
        /// 실제 데이타중 바뀐내역을 가져옵니다.
        /// </summary>
        public System.Collections.Generic.SortedList<string, Type.ChangedValue> Changed
        {
            get
            {
                return _Changed;

            }
        }

        /// <summary>
        /// 현재 컨트롤의 모드를 가져옵니다.
        /// </summary>
        public Type.ModeText Mode { get { return _Mode; } }

        /// <summary>
        /// 내부 툴팁 컨트롤을 가져옵니다.
        /// </summary>
        public System.Windows.Forms.ToolTip ToolTipControl { get { return toolTip1; } }
        #endregion

        #region 내부 변수

        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public Type.KeyBaseData _data = null;
        System.Collections.Generic.SortedList<string, Type.ChangedValue> _Changed = new System.Collections.Generic.SortedList<string, Type.ChangedValue>();
        Type.ModeText _Mode = Type.ModeText.ViewMode;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public ctlKeyBaseData()
        {
            //콘트롤의 모든 구성 요소의 깜빡임현상을 제거하기 위해 적용한다.
            this.DoubleBuffered = true;
            this.SetStyle(
            System.Windows.Forms.ControlStyles.DoubleBuffer |
            System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
            System.Windows.Forms.ControlStyles.UserPaint |
            System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer |
            System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            InitializeComponent();


        }

        /// <summary>
        /// 사용되는 모든 리소스를 정리합니다.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlKeyBaseData));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TableMain = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.TimeData_TimeRemote = new sydetro.Win.Tool.UI.TextBoxEx();
            this.TimeData_TimeCreate = new sydetro.Win.Tool.UI.TextBoxEx();
            this.UKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.DataGenerator = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descUKey = new System.Windows.Forms.Label();
            this.descDataGenerator = new System.Windows.Forms.Label();
            this.TimeData_TimeServer = new sydetro.Win.Tool.UI.TextBoxEx();
            this.TimeData_TimeReceive = new sydetro.Win.Tool.UI.TextBoxEx();
            this.TitleStartTime = new sydetro.Win.Tool.UI.PanelEx();
            this.Data = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descData = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.TableMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableMain
            // 
            this.TableMain.ColumnCount = 2;
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableMain.Controls.Add(this.UKey, 0, 1);
            this.TableMain.Controls.Add(this.DataGenerator, 0, 2);
            this.TableMain.Controls.Add(this.descUKey, 1, 1);
            this.TableMain.Controls.Add(this.TitleStartTime, 0, 4);
            this.TableMain.Controls.Add(this.descDataGenerator, 1, 2);
            this.TableMain.Controls.Add(this.Data, 0, 3);
            this.TableMain.Controls.Add(this.descData, 1, 3);
            this.TableMain.Controls.Add(this.TimeData_TimeReceive, 0, 8);
            this.TableMain.Controls.Add(this.TimeData_TimeServer, 0, 7);
            this.TableMain.Controls.Add(this.TimeData_TimeRemote, 0, 6);
            this.TableMain.Controls.Add(this.TimeData_TimeCreate, 0, 5);
            this.TableMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableMain.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TableMain.Location = new System.Drawing.Point(0, 74);
            this.TableMain.Name = "TableMain";
            this.TableMain.RowCount = 10;
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.TableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableMain.Size = new System.Drawing.Size(673, 306);
            this.TableMain.TabIndex = 20;
            // 
            // TimeData_TimeRemote
            // 
            this.TimeData_TimeRemote.AutoFocus = false;
            this.TimeData_TimeRemote.AutoSelectAll = true;
            this.TimeData_TimeRemote.AutoTextAlign = true;
            this.TimeData_TimeRemote.BackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeRemote.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeData_TimeRemote.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeData_TimeRemote.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeData_TimeRemote.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeData_TimeRemote.BorderSetType = Type.PanelBorderSetType.None;
            this.TimeData_TimeRemote.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeData_TimeRemote.CalendarChecked = false;
            this.TimeData_TimeRemote.CalendarShowCheck = false;
            this.TimeData_TimeRemote.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeData_TimeRemote.CheckNoData = "0";
            this.TimeData_TimeRemote.CheckNoDisplay = "아니오";
            this.TimeData_TimeRemote.CheckYesData = "1";
            this.TimeData_TimeRemote.CheckYesDisplay = "예";
            this.TimeData_TimeRemote.Colors = System.Drawing.SystemColors.Desktop;
            this.TimeData_TimeRemote.ComboBoxSelected = -1;
            this.TimeData_TimeRemote.DataBackColor = System.Drawing.Color.White;
            this.TimeData_TimeRemote.DataType = typeof(string);
            this.TimeData_TimeRemote.Default = "";
            this.TimeData_TimeRemote.DescText = "";
            this.TimeData_TimeRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeData_TimeRemote.DoubleBuffering = false;
            this.TimeData_TimeRemote.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.TimeData_TimeRemote.Error = false;
            this.TimeData_TimeRemote.FileFilter = "All File|*.*";
            this.TimeData_TimeRemote.FocusAble = false;
            this.TimeData_TimeRemote.FocusShowToolTip = true;
            this.TimeData_TimeRemote.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeData_TimeRemote.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeData_TimeRemote.ForeColor = System.Drawing.Color.Black;
            this.TimeData_TimeRemote.FormatString = "";
            this.TimeData_TimeRemote.HeaderBack = ((System.Drawing.Image)(resources.GetObject("TimeData_TimeRemote.HeaderBack")));
            this.TimeData_TimeRemote.HeaderBack_Disable = null;
            this.TimeData_TimeRemote.HeaderBack_Enter = null;
            this.TimeData_TimeRemote.HeaderBack_Error = null;
            this.TimeData_TimeRemote.HeaderBack_NotMust = null;
            this.TimeData_TimeRemote.HeaderBack_ReadOnly = null;
            this.TimeData_TimeRemote.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeData_TimeRemote.HeaderColor = System.Drawing.Color.Black;
            this.TimeData_TimeRemote.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeData_TimeRemote.HeaderFont = null;
            this.TimeData_TimeRemote.HeaderSpace = 5;
            this.TimeData_TimeRemote.HeaderText = "@시간(원격서버시간)";
            this.TimeData_TimeRemote.HeaderVisible = true;
            this.TimeData_TimeRemote.HeaderWidth = 150;
            this.TimeData_TimeRemote.isNumberKeyDownDisable = false;
            this.TimeData_TimeRemote.ListData = null;
            this.TimeData_TimeRemote.Location = new System.Drawing.Point(3, 195);
            this.TimeData_TimeRemote.Mask = "";
            this.TimeData_TimeRemote.MaxLength = 32767;
            this.TimeData_TimeRemote.MouseScroll = false;
            this.TimeData_TimeRemote.Multiline = false;
            this.TimeData_TimeRemote.MustInput = false;
            this.TimeData_TimeRemote.Name = "TimeData_TimeRemote";
            this.TimeData_TimeRemote.NumberArea = null;
            this.TimeData_TimeRemote.NumberMask = "";
            this.TimeData_TimeRemote.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeRemote.PrintLike = false;
            this.TimeData_TimeRemote.ReadOnly = Type.ReadOnlyMode.None;
            this.TimeData_TimeRemote.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeData_TimeRemote.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeData_TimeRemote.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeData_TimeRemote.SelectorFontNameShow = true;
            this.TimeData_TimeRemote.Size = new System.Drawing.Size(465, 32);
            this.TimeData_TimeRemote.TabIndex = 5;
            this.TimeData_TimeRemote.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeData_TimeRemote.TextBoxLeftAdj = 0;
            this.TimeData_TimeRemote.TextBoxTopAdj = 0;
            this.TimeData_TimeRemote.TextInputMode = Type.InputMode.DateTime_FULL;
            this.TimeData_TimeRemote.TextMargin = 5;
            this.TimeData_TimeRemote.Unit = "";
            this.TimeData_TimeRemote.UseCalendar = true;
            this.TimeData_TimeRemote.UseManualPadding = false;
            // 
            // TimeData_TimeCreate
            // 
            this.TimeData_TimeCreate.AutoFocus = false;
            this.TimeData_TimeCreate.AutoSelectAll = true;
            this.TimeData_TimeCreate.AutoTextAlign = true;
            this.TimeData_TimeCreate.BackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeCreate.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeData_TimeCreate.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeData_TimeCreate.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeData_TimeCreate.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeData_TimeCreate.BorderSetType = Type.PanelBorderSetType.None;
            this.TimeData_TimeCreate.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeData_TimeCreate.CalendarChecked = false;
            this.TimeData_TimeCreate.CalendarShowCheck = false;
            this.TimeData_TimeCreate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeData_TimeCreate.CheckNoData = "0";
            this.TimeData_TimeCreate.CheckNoDisplay = "아니오";
            this.TimeData_TimeCreate.CheckYesData = "1";
            this.TimeData_TimeCreate.CheckYesDisplay = "예";
            this.TimeData_TimeCreate.Colors = System.Drawing.SystemColors.Desktop;
            this.TimeData_TimeCreate.ComboBoxSelected = -1;
            this.TimeData_TimeCreate.DataBackColor = System.Drawing.Color.White;
            this.TimeData_TimeCreate.DataType = typeof(string);
            this.TimeData_TimeCreate.Default = "";
            this.TimeData_TimeCreate.DescText = "";
            this.TimeData_TimeCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeData_TimeCreate.DoubleBuffering = false;
            this.TimeData_TimeCreate.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.TimeData_TimeCreate.Error = false;
            this.TimeData_TimeCreate.FileFilter = "All File|*.*";
            this.TimeData_TimeCreate.FocusAble = false;
            this.TimeData_TimeCreate.FocusShowToolTip = true;
            this.TimeData_TimeCreate.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeData_TimeCreate.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeData_TimeCreate.ForeColor = System.Drawing.Color.Black;
            this.TimeData_TimeCreate.FormatString = "";
            this.TimeData_TimeCreate.HeaderBack = ((System.Drawing.Image)(resources.GetObject("TimeData_TimeCreate.HeaderBack")));
            this.TimeData_TimeCreate.HeaderBack_Disable = null;
            this.TimeData_TimeCreate.HeaderBack_Enter = null;
            this.TimeData_TimeCreate.HeaderBack_Error = null;
            this.TimeData_TimeCreate.HeaderBack_NotMust = null;
            this.TimeData_TimeCreate.HeaderBack_ReadOnly = null;
            this.TimeData_TimeCreate.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeData_TimeCreate.HeaderColor = System.Drawing.Color.Black;
            this.TimeData_TimeCreate.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeData_TimeCreate.HeaderFont = null;
            this.TimeData_TimeCreate.HeaderSpace = 5;
            this.TimeData_TimeCreate.HeaderText = "@시간(발생시간)";
            this.TimeData_TimeCreate.HeaderVisible = true;
            this.TimeData_TimeCreate.HeaderWidth = 150;
            this.TimeData_TimeCreate.isNumberKeyDownDisable = false;
            this.TimeData_TimeCreate.ListData = null;
            this.TimeData_TimeCreate.Location = new System.Drawing.Point(3, 157);
            this.TimeData_TimeCreate.Mask = "";
            this.TimeData_TimeCreate.MaxLength = 32767;
            this.TimeData_TimeCreate.MouseScroll = false;
            this.TimeData_TimeCreate.Multiline = false;
            this.TimeData_TimeCreate.MustInput = false;
            this.TimeData_TimeCreate.Name = "TimeData_TimeCreate";
            this.TimeData_TimeCreate.NumberArea = null;
            this.TimeData_TimeCreate.NumberMask = "";
            this.TimeData_TimeCreate.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeCreate.PrintLike = false;
            this.TimeData_TimeCreate.ReadOnly = Type.ReadOnlyMode.None;
            this.TimeData_TimeCreate.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeData_TimeCreate.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeData_TimeCreate.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeData_TimeCreate.SelectorFontNameShow = true;
            this.TimeData_TimeCreate.Size = new System.Drawing.Size(465, 32);
            this.TimeData_TimeCreate.TabIndex = 4;
            this.TimeData_TimeCreate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeData_TimeCreate.TextBoxLeftAdj = 0;
            this.TimeData_TimeCreate.TextBoxTopAdj = 0;
            this.TimeData_TimeCreate.TextInputMode = Type.InputMode.DateTime_FULL;
            this.TimeData_TimeCreate.TextMargin = 5;
            this.TimeData_TimeCreate.Unit = "";
            this.TimeData_TimeCreate.UseCalendar = true;
            this.TimeData_TimeCreate.UseManualPadding = false;
            // 
            // UKey
            // 
            this.UKey.AutoFocus = false;
            this.UKey.AutoSelectAll = true;
            this.UKey.AutoTextAlign = true;
            this.UKey.BackColor = System.Drawing.SystemColors.Control;
            this.UKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.UKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.UKey.BorderColorRight = System.Drawing.Color.Empty;
            this.UKey.BorderColorTop = System.Drawing.Color.Empty;
            this.UKey.BorderSetType = Type.PanelBorderSetType.None;
            this.UKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.UKey.CalendarChecked = false;
            this.UKey.CalendarShowCheck = false;
            this.UKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.UKey.CheckNoData = "0";
            this.UKey.CheckNoDisplay = "아니오";
            this.UKey.CheckYesData = "1";
            this.UKey.CheckYesDisplay = "예";
            this.UKey.Colors = System.Drawing.SystemColors.Desktop;
            this.UKey.ComboBoxSelected = -1;
            this.UKey.DataBackColor = System.Drawing.Color.White;
            this.UKey.DataType = typeof(string);
            this.UKey.Default = "";
            this.UKey.DescText = "";
            this.UKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UKey.DoubleBuffering = false;
            this.UKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.UKey.Error = false;
            this.UKey.FileFilter = "All File|*.*";
            this.UKey.FocusAble = false;
            this.UKey.FocusShowToolTip = true;
            this.UKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.UKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.UKey.ForeColor = System.Drawing.Color.Black;
            this.UKey.FormatString = "";
            this.UKey.HeaderBack = ((System.Drawing.Image)(resources.GetObject("UKey.HeaderBack")));
            this.UKey.HeaderBack_Disable = null;
            this.UKey.HeaderBack_Enter = null;
            this.UKey.HeaderBack_Error = null;
            this.UKey.HeaderBack_NotMust = null;
            this.UKey.HeaderBack_ReadOnly = null;
            this.UKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.UKey.HeaderColor = System.Drawing.Color.Black;
            this.UKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.UKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.UKey.HeaderColor_Error = System.Drawing.Color.White;
            this.UKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.UKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.UKey.HeaderFont = null;
            this.UKey.HeaderSpace = 5;
            this.UKey.HeaderText = "@UKEY";
            this.UKey.HeaderVisible = true;
            this.UKey.HeaderWidth = 150;
            this.UKey.isNumberKeyDownDisable = false;
            this.UKey.ListData = null;
            this.UKey.Location = new System.Drawing.Point(3, 5);
            this.UKey.Mask = "";
            this.UKey.MaxLength = 32767;
            this.UKey.MouseScroll = false;
            this.UKey.Multiline = false;
            this.UKey.MustInput = false;
            this.UKey.Name = "UKey";
            this.UKey.NumberArea = null;
            this.UKey.NumberMask = "";
            this.UKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.UKey.PrintLike = false;
            this.UKey.ReadOnly = Type.ReadOnlyMode.None;
            this.UKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.UKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.UKey.ReadOnlyColor = System.Drawing.Color.White;
            this.UKey.SelectorFontNameShow = true;
            this.UKey.Size = new System.Drawing.Size(465, 32);
            this.UKey.TabIndex = 1;
            this.UKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UKey.TextBoxLeftAdj = 0;
            this.UKey.TextBoxTopAdj = 0;
            this.UKey.TextInputMode = Type.InputMode.StringArray;
            this.UKey.TextMargin = 5;
            this.UKey.Unit = "";
            this.UKey.UseCalendar = true;
            this.UKey.UseManualPadding = false;
            // 
            // DataGenerator
            // 
            this.DataGenerator.AutoFocus = false;
            this.DataGenerator.AutoSelectAll = true;
            this.DataGenerator.AutoTextAlign = true;
            this.DataGenerator.BackColor = System.Drawing.SystemColors.Control;
            this.DataGenerator.BorderColorBottom = System.Drawing.Color.Empty;
            this.DataGenerator.BorderColorLeft = System.Drawing.Color.Empty;
            this.DataGenerator.BorderColorRight = System.Drawing.Color.Empty;
            this.DataGenerator.BorderColorTop = System.Drawing.Color.Empty;
            this.DataGenerator.BorderSetType = Type.PanelBorderSetType.None;
            this.DataGenerator.BorderSize = new System.Windows.Forms.Padding(0);
            this.DataGenerator.CalendarChecked = false;
            this.DataGenerator.CalendarShowCheck = false;
            this.DataGenerator.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DataGenerator.CheckNoData = "0";
            this.DataGenerator.CheckNoDisplay = "아니오";
            this.DataGenerator.CheckYesData = "1";
            this.DataGenerator.CheckYesDisplay = "예";
            this.DataGenerator.Colors = System.Drawing.SystemColors.Desktop;
            this.DataGenerator.ComboBoxSelected = -1;
            this.DataGenerator.DataBackColor = System.Drawing.Color.White;
            this.DataGenerator.DataType = typeof(string);
            this.DataGenerator.Default = "";
            this.DataGenerator.DescText = "";
            this.DataGenerator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGenerator.DoubleBuffering = false;
            this.DataGenerator.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.DataGenerator.Error = false;
            this.DataGenerator.FileFilter = "All File|*.*";
            this.DataGenerator.FocusAble = false;
            this.DataGenerator.FocusShowToolTip = true;
            this.DataGenerator.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DataGenerator.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DataGenerator.ForeColor = System.Drawing.Color.Black;
            this.DataGenerator.FormatString = "";
            this.DataGenerator.HeaderBack = ((System.Drawing.Image)(resources.GetObject("DataGenerator.HeaderBack")));
            this.DataGenerator.HeaderBack_Disable = null;
            this.DataGenerator.HeaderBack_Enter = null;
            this.DataGenerator.HeaderBack_Error = null;
            this.DataGenerator.HeaderBack_NotMust = null;
            this.DataGenerator.HeaderBack_ReadOnly = null;
            this.DataGenerator.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DataGenerator.HeaderColor = System.Drawing.Color.Black;
            this.DataGenerator.HeaderColor_Disable = System.Drawing.Color.White;
            this.DataGenerator.HeaderColor_Enter = System.Drawing.Color.White;
            this.DataGenerator.HeaderColor_Error = System.Drawing.Color.White;
            this.DataGenerator.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DataGenerator.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DataGenerator.HeaderFont = null;
            this.DataGenerator.HeaderSpace = 5;
            this.DataGenerator.HeaderText = "@발생 데이터 구조";
            this.DataGenerator.HeaderVisible = true;
            this.DataGenerator.HeaderWidth = 150;
            this.DataGenerator.isNumberKeyDownDisable = false;
            this.DataGenerator.ListData = null;
            this.DataGenerator.Location = new System.Drawing.Point(3, 43);
            this.DataGenerator.Mask = "";
            this.DataGenerator.MaxLength = 32767;
            this.DataGenerator.MouseScroll = false;
            this.DataGenerator.Multiline = false;
            this.DataGenerator.MustInput = false;
            this.DataGenerator.Name = "DataGenerator";
            this.DataGenerator.NumberArea = null;
            this.DataGenerator.NumberMask = "";
            this.DataGenerator.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DataGenerator.PrintLike = false;
            this.DataGenerator.ReadOnly = Type.ReadOnlyMode.None;
            this.DataGenerator.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DataGenerator.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DataGenerator.ReadOnlyColor = System.Drawing.Color.White;
            this.DataGenerator.SelectorFontNameShow = true;
            this.DataGenerator.Size = new System.Drawing.Size(465, 32);
            this.DataGenerator.TabIndex = 2;
            this.DataGenerator.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DataGenerator.TextBoxLeftAdj = 0;
            this.DataGenerator.TextBoxTopAdj = 0;
            this.DataGenerator.TextInputMode = Type.InputMode.NumberInputMode;
            this.DataGenerator.TextMargin = 5;
            this.DataGenerator.Unit = "";
            this.DataGenerator.UseCalendar = true;
            this.DataGenerator.UseManualPadding = false;
            // 
            // descUKey
            // 
            this.descUKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descUKey.Location = new System.Drawing.Point(474, 2);
            this.descUKey.Name = "descUKey";
            this.descUKey.Size = new System.Drawing.Size(196, 38);
            this.descUKey.TabIndex = 6;
            this.descUKey.Text = "@설명";
            this.descUKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descDataGenerator
            // 
            this.descDataGenerator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDataGenerator.Location = new System.Drawing.Point(474, 40);
            this.descDataGenerator.Name = "descDataGenerator";
            this.descDataGenerator.Size = new System.Drawing.Size(196, 38);
            this.descDataGenerator.TabIndex = 6;
            this.descDataGenerator.Text = "@설명";
            this.descDataGenerator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TimeData_TimeServer
            // 
            this.TimeData_TimeServer.AutoFocus = false;
            this.TimeData_TimeServer.AutoSelectAll = true;
            this.TimeData_TimeServer.AutoTextAlign = true;
            this.TimeData_TimeServer.BackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeServer.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeData_TimeServer.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeData_TimeServer.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeData_TimeServer.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeData_TimeServer.BorderSetType = Type.PanelBorderSetType.None;
            this.TimeData_TimeServer.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeData_TimeServer.CalendarChecked = false;
            this.TimeData_TimeServer.CalendarShowCheck = false;
            this.TimeData_TimeServer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeData_TimeServer.CheckNoData = "0";
            this.TimeData_TimeServer.CheckNoDisplay = "아니오";
            this.TimeData_TimeServer.CheckYesData = "1";
            this.TimeData_TimeServer.CheckYesDisplay = "예";
            this.TimeData_TimeServer.Colors = System.Drawing.SystemColors.Desktop;
            this.TimeData_TimeServer.ComboBoxSelected = -1;
            this.TimeData_TimeServer.DataBackColor = System.Drawing.Color.White;
            this.TimeData_TimeServer.DataType = typeof(string);
            this.TimeData_TimeServer.Default = "";
            this.TimeData_TimeServer.DescText = "";
            this.TimeData_TimeServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeData_TimeServer.DoubleBuffering = false;
            this.TimeData_TimeServer.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.TimeData_TimeServer.Error = false;
            this.TimeData_TimeServer.FileFilter = "All File|*.*";
            this.TimeData_TimeServer.FocusAble = false;
            this.TimeData_TimeServer.FocusShowToolTip = true;
            this.TimeData_TimeServer.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeData_TimeServer.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeData_TimeServer.ForeColor = System.Drawing.Color.Black;
            this.TimeData_TimeServer.FormatString = "";
            this.TimeData_TimeServer.HeaderBack = ((System.Drawing.Image)(resources.GetObject("TimeData_TimeServer.HeaderBack")));
            this.TimeData_TimeServer.HeaderBack_Disable = null;
            this.TimeData_TimeServer.HeaderBack_Enter = null;
            this.TimeData_TimeServer.HeaderBack_Error = null;
            this.TimeData_TimeServer.HeaderBack_NotMust = null;
            this.TimeData_TimeServer.HeaderBack_ReadOnly = null;
            this.TimeData_TimeServer.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeData_TimeServer.HeaderColor = System.Drawing.Color.Black;
            this.TimeData_TimeServer.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeData_TimeServer.HeaderFont = null;
            this.TimeData_TimeServer.HeaderSpace = 5;
            this.TimeData_TimeServer.HeaderText = "@시간(서버시간)";
            this.TimeData_TimeServer.HeaderVisible = true;
            this.TimeData_TimeServer.HeaderWidth = 150;
            this.TimeData_TimeServer.isNumberKeyDownDisable = false;
            this.TimeData_TimeServer.ListData = null;
            this.TimeData_TimeServer.Location = new System.Drawing.Point(3, 233);
            this.TimeData_TimeServer.Mask = "";
            this.TimeData_TimeServer.MaxLength = 32767;
            this.TimeData_TimeServer.MouseScroll = false;
            this.TimeData_TimeServer.Multiline = false;
            this.TimeData_TimeServer.MustInput = false;
            this.TimeData_TimeServer.Name = "TimeData_TimeServer";
            this.TimeData_TimeServer.NumberArea = null;
            this.TimeData_TimeServer.NumberMask = "";
            this.TimeData_TimeServer.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeServer.PrintLike = false;
            this.TimeData_TimeServer.ReadOnly = Type.ReadOnlyMode.None;
            this.TimeData_TimeServer.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeData_TimeServer.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeData_TimeServer.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeData_TimeServer.SelectorFontNameShow = true;
            this.TimeData_TimeServer.Size = new System.Drawing.Size(465, 32);
            this.TimeData_TimeServer.TabIndex = 7;
            this.TimeData_TimeServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeData_TimeServer.TextBoxLeftAdj = 0;
            this.TimeData_TimeServer.TextBoxTopAdj = 0;
            this.TimeData_TimeServer.TextInputMode = Type.InputMode.DateTime_FULL;
            this.TimeData_TimeServer.TextMargin = 5;
            this.TimeData_TimeServer.Unit = "";
            this.TimeData_TimeServer.UseCalendar = true;
            this.TimeData_TimeServer.UseManualPadding = false;
            // 
            // TimeData_TimeReceive
            // 
            this.TimeData_TimeReceive.AutoFocus = false;
            this.TimeData_TimeReceive.AutoSelectAll = true;
            this.TimeData_TimeReceive.AutoTextAlign = true;
            this.TimeData_TimeReceive.BackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeReceive.BorderColorBottom = System.Drawing.Color.Empty;
            this.TimeData_TimeReceive.BorderColorLeft = System.Drawing.Color.Empty;
            this.TimeData_TimeReceive.BorderColorRight = System.Drawing.Color.Empty;
            this.TimeData_TimeReceive.BorderColorTop = System.Drawing.Color.Empty;
            this.TimeData_TimeReceive.BorderSetType = Type.PanelBorderSetType.None;
            this.TimeData_TimeReceive.BorderSize = new System.Windows.Forms.Padding(0);
            this.TimeData_TimeReceive.CalendarChecked = false;
            this.TimeData_TimeReceive.CalendarShowCheck = false;
            this.TimeData_TimeReceive.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.TimeData_TimeReceive.CheckNoData = "0";
            this.TimeData_TimeReceive.CheckNoDisplay = "아니오";
            this.TimeData_TimeReceive.CheckYesData = "1";
            this.TimeData_TimeReceive.CheckYesDisplay = "예";
            this.TimeData_TimeReceive.Colors = System.Drawing.SystemColors.Desktop;
            this.TimeData_TimeReceive.ComboBoxSelected = -1;
            this.TimeData_TimeReceive.DataBackColor = System.Drawing.Color.White;
            this.TimeData_TimeReceive.DataType = typeof(string);
            this.TimeData_TimeReceive.Default = "";
            this.TimeData_TimeReceive.DescText = "";
            this.TimeData_TimeReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeData_TimeReceive.DoubleBuffering = false;
            this.TimeData_TimeReceive.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.TimeData_TimeReceive.Error = false;
            this.TimeData_TimeReceive.FileFilter = "All File|*.*";
            this.TimeData_TimeReceive.FocusAble = false;
            this.TimeData_TimeReceive.FocusShowToolTip = true;
            this.TimeData_TimeReceive.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.TimeData_TimeReceive.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.TimeData_TimeReceive.ForeColor = System.Drawing.Color.Black;
            this.TimeData_TimeReceive.FormatString = "";
            this.TimeData_TimeReceive.HeaderBack = ((System.Drawing.Image)(resources.GetObject("TimeData_TimeReceive.HeaderBack")));
            this.TimeData_TimeReceive.HeaderBack_Disable = null;
            this.TimeData_TimeReceive.HeaderBack_Enter = null;
            this.TimeData_TimeReceive.HeaderBack_Error = null;
            this.TimeData_TimeReceive.HeaderBack_NotMust = null;
            this.TimeData_TimeReceive.HeaderBack_ReadOnly = null;
            this.TimeData_TimeReceive.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.TimeData_TimeReceive.HeaderColor = System.Drawing.Color.Black;
            this.TimeData_TimeReceive.HeaderColor_Disable = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderColor_Enter = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderColor_Error = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderColor_NotMust = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.TimeData_TimeReceive.HeaderFont = null;
            this.TimeData_TimeReceive.HeaderSpace = 5;
            this.TimeData_TimeReceive.HeaderText = "@시간(수신시간)";
            this.TimeData_TimeReceive.HeaderVisible = true;
            this.TimeData_TimeReceive.HeaderWidth = 150;
            this.TimeData_TimeReceive.isNumberKeyDownDisable = false;
            this.TimeData_TimeReceive.ListData = null;
            this.TimeData_TimeReceive.Location = new System.Drawing.Point(3, 271);
            this.TimeData_TimeReceive.Mask = "";
            this.TimeData_TimeReceive.MaxLength = 32767;
            this.TimeData_TimeReceive.MouseScroll = false;
            this.TimeData_TimeReceive.Multiline = false;
            this.TimeData_TimeReceive.MustInput = false;
            this.TimeData_TimeReceive.Name = "TimeData_TimeReceive";
            this.TimeData_TimeReceive.NumberArea = null;
            this.TimeData_TimeReceive.NumberMask = "";
            this.TimeData_TimeReceive.PrintBackColor = System.Drawing.SystemColors.Control;
            this.TimeData_TimeReceive.PrintLike = false;
            this.TimeData_TimeReceive.ReadOnly = Type.ReadOnlyMode.None;
            this.TimeData_TimeReceive.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.TimeData_TimeReceive.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.TimeData_TimeReceive.ReadOnlyColor = System.Drawing.Color.White;
            this.TimeData_TimeReceive.SelectorFontNameShow = true;
            this.TimeData_TimeReceive.Size = new System.Drawing.Size(465, 32);
            this.TimeData_TimeReceive.TabIndex = 9;
            this.TimeData_TimeReceive.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TimeData_TimeReceive.TextBoxLeftAdj = 0;
            this.TimeData_TimeReceive.TextBoxTopAdj = 0;
            this.TimeData_TimeReceive.TextInputMode = Type.InputMode.DateTime_FULL;
            this.TimeData_TimeReceive.TextMargin = 5;
            this.TimeData_TimeReceive.Unit = "";
            this.TimeData_TimeReceive.UseCalendar = true;
            this.TimeData_TimeReceive.UseManualPadding = false;
            // 
            // TitleStartTime
            // 
            this.TitleStartTime.BorderColorBottom = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderColorLeft = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderColorRight = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderColorTop = System.Drawing.Color.Empty;
            this.TitleStartTime.BorderSetType = Type.PanelBorderSetType.None;
            this.TitleStartTime.BorderSize = new System.Windows.Forms.Padding(0);
            this.TitleStartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TitleStartTime.DoubleBuffering = true;
            this.TitleStartTime.Effect = Type.ImageEffect.None;
            this.TitleStartTime.FocusAble = false;
            this.TitleStartTime.Font = new System.Drawing.Font("나눔고딕", 9F, System.Drawing.FontStyle.Bold);
            this.TitleStartTime.HueRotateStep = 5;
            this.TitleStartTime.HueRotateTimer = 100;
            this.TitleStartTime.IgnoreSetFocus = false;
            this.TitleStartTime.ImageBack = ((System.Drawing.Image)(resources.GetObject("TitleStartTime.ImageBack")));
            this.TitleStartTime.ImageBottomPixel = 1;
            this.TitleStartTime.ImageFore = null;
            this.TitleStartTime.ImageLeftMargin = 0;
            this.TitleStartTime.ImageRightPixel = 1;
            this.TitleStartTime.ImageSizeFixed = false;
            this.TitleStartTime.ImageTopMargin = 0;
            this.TitleStartTime.Location = new System.Drawing.Point(3, 119);
            this.TitleStartTime.MouseScroll = false;
            this.TitleStartTime.Name = "TitleStartTime";
            this.TitleStartTime.PrintBackColor = System.Drawing.Color.White;
            this.TitleStartTime.PrintLike = false;
            this.TitleStartTime.RightUnderText = "";
            this.TitleStartTime.ScrollPosition = new System.Drawing.Point(0, 0);
            this.TitleStartTime.Size = new System.Drawing.Size(465, 32);
            this.TitleStartTime.TabIndex = 34;
            this.TitleStartTime.Text = "시간 정보";
            this.TitleStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TitleStartTime.UseAntialias = false;
            // 
            // Data
            // 
            this.Data.AutoFocus = false;
            this.Data.AutoSelectAll = true;
            this.Data.AutoTextAlign = true;
            this.Data.BackColor = System.Drawing.SystemColors.Control;
            this.Data.BorderColorBottom = System.Drawing.Color.Empty;
            this.Data.BorderColorLeft = System.Drawing.Color.Empty;
            this.Data.BorderColorRight = System.Drawing.Color.Empty;
            this.Data.BorderColorTop = System.Drawing.Color.Empty;
            this.Data.BorderSetType = Type.PanelBorderSetType.None;
            this.Data.BorderSize = new System.Windows.Forms.Padding(0);
            this.Data.CalendarChecked = false;
            this.Data.CalendarShowCheck = false;
            this.Data.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Data.CheckNoData = "0";
            this.Data.CheckNoDisplay = "아니오";
            this.Data.CheckYesData = "1";
            this.Data.CheckYesDisplay = "예";
            this.Data.Colors = System.Drawing.SystemColors.Desktop;
            this.Data.ComboBoxSelected = -1;
            this.Data.DataBackColor = System.Drawing.Color.White;
            this.Data.DataType = typeof(string);
            this.Data.Default = "";
            this.Data.DescText = "";
            this.Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Data.DoubleBuffering = false;
            this.Data.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Data.Error = false;
            this.Data.FileFilter = "All File|*.*";
            this.Data.FocusAble = false;
            this.Data.FocusShowToolTip = true;
            this.Data.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Data.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Data.ForeColor = System.Drawing.Color.Black;
            this.Data.FormatString = "";
            this.Data.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Data.HeaderBack")));
            this.Data.HeaderBack_Disable = null;
            this.Data.HeaderBack_Enter = null;
            this.Data.HeaderBack_Error = null;
            this.Data.HeaderBack_NotMust = null;
            this.Data.HeaderBack_ReadOnly = null;
            this.Data.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Data.HeaderColor = System.Drawing.Color.Black;
            this.Data.HeaderColor_Disable = System.Drawing.Color.White;
            this.Data.HeaderColor_Enter = System.Drawing.Color.White;
            this.Data.HeaderColor_Error = System.Drawing.Color.White;
            this.Data.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Data.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Data.HeaderFont = null;
            this.Data.HeaderSpace = 5;
            this.Data.HeaderText = "@실제데이터";
            this.Data.HeaderVisible = true;
            this.Data.HeaderWidth = 150;
            this.Data.isNumberKeyDownDisable = false;
            this.Data.ListData = null;
            this.Data.Location = new System.Drawing.Point(3, 81);
            this.Data.Mask = "";
            this.Data.MaxLength = 32767;
            this.Data.MouseScroll = false;
            this.Data.Multiline = false;
            this.Data.MustInput = false;
            this.Data.Name = "Data";
            this.Data.NumberArea = null;
            this.Data.NumberMask = "";
            this.Data.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Data.PrintLike = false;
            this.Data.ReadOnly = Type.ReadOnlyMode.None;
            this.Data.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Data.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Data.ReadOnlyColor = System.Drawing.Color.White;
            this.Data.SelectorFontNameShow = true;
            this.Data.Size = new System.Drawing.Size(465, 32);
            this.Data.TabIndex = 35;
            this.Data.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Data.TextBoxLeftAdj = 0;
            this.Data.TextBoxTopAdj = 0;
            this.Data.TextInputMode = Type.InputMode.HexInput;
            this.Data.TextMargin = 5;
            this.Data.Unit = "";
            this.Data.UseCalendar = true;
            this.Data.UseManualPadding = false;
            // 
            // descData
            // 
            this.descData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descData.Location = new System.Drawing.Point(474, 78);
            this.descData.Name = "descData";
            this.descData.Size = new System.Drawing.Size(196, 38);
            this.descData.TabIndex = 36;
            this.descData.Text = "@설명";
            this.descData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StructDescription
            // 
            this.StructDescription.BackColor = System.Drawing.Color.Ivory;
            this.StructDescription.BorderColorBottom = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorLeft = System.Drawing.Color.Silver;
            this.StructDescription.BorderColorRight = System.Drawing.Color.Gainsboro;
            this.StructDescription.BorderColorTop = System.Drawing.Color.Silver;
            this.StructDescription.BorderSetType = Type.PanelBorderSetType.None;
            this.StructDescription.BorderSize = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.StructDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructDescription.DoubleBuffering = true;
            this.StructDescription.Effect = Type.ImageEffect.None;
            this.StructDescription.FocusAble = false;
            this.StructDescription.Font = new System.Drawing.Font("나눔고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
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
            this.StructDescription.Location = new System.Drawing.Point(0, 37);
            this.StructDescription.MouseScroll = false;
            this.StructDescription.Name = "StructDescription";
            this.StructDescription.Padding = new System.Windows.Forms.Padding(1);
            this.StructDescription.PrintBackColor = System.Drawing.Color.White;
            this.StructDescription.PrintLike = false;
            this.StructDescription.RightUnderText = "";
            this.StructDescription.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructDescription.Size = new System.Drawing.Size(673, 37);
            this.StructDescription.TabIndex = 21;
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
            this.StructName.BorderSetType = Type.PanelBorderSetType.None;
            this.StructName.BorderSize = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.StructName.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructName.DoubleBuffering = true;
            this.StructName.Effect = Type.ImageEffect.None;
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
            this.StructName.Size = new System.Drawing.Size(673, 37);
            this.StructName.TabIndex = 19;
            this.StructName.Text = "@키데이터 구조체 (KeyBaseData)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlKeyBaseData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableMain);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlKeyBaseData";
            this.Size = new System.Drawing.Size(673, 500);
            this.TableMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private Win.Tool.UI.TableLayoutPanelEx TableMain;
        private Win.Tool.UI.TextBoxEx TimeData_TimeRemote;
        private Win.Tool.UI.TextBoxEx TimeData_TimeCreate;
        private Win.Tool.UI.TextBoxEx UKey;
        private Win.Tool.UI.TextBoxEx DataGenerator;
        private System.Windows.Forms.Label descUKey;
        private System.Windows.Forms.Label descDataGenerator;
        private Win.Tool.UI.TextBoxEx TimeData_TimeServer;
        private Win.Tool.UI.PanelEx StructDescription;
        private Win.Tool.UI.PanelEx StructName;
        private Win.Tool.UI.TextBoxEx TimeData_TimeReceive;
        private Win.Tool.UI.PanelEx TitleStartTime;
        private Win.Tool.UI.TextBoxEx Data;
        private System.Windows.Forms.Label descData;
    }
}
