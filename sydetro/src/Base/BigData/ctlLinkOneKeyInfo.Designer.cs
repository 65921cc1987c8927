namespace sydetro.Base.BigData
{
    using sydetro.Win.Tool;
    using sydetro.Win.Tool.UI;
    using System.Collections.Generic;
    using System.Drawing;
    using Win = System.Windows.Forms;

    using sydetro.Type;
    using sydetro.Base;


    public class ctlLinkOneKeyInfo : System.Windows.Forms.UserControl
    {
        public System.Windows.Forms.ToolTip ToolTipControl { get { return toolTip1; } }

        /// <summary>
        /// 이 있으면, Height 설정 함 안함
        /// </summary>
        public bool _HeightFixed = false;
        public bool HeightFixed {
            get { return _HeightFixed; }
        }

        public int _CalculateHeight = -1;
        public int CalculateHeight
        {
            get { return _CalculateHeight; }
        }

        public LinkOneKeyInfo _data = null;
        public LinkOneKeyInfo data { get { return _data; } }
        /// <summary>
        /// 변경된 거. SaveData() 실행시만 채워짐;
        /// </summary>
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        public SortedList<string, ChangedValue> Changed { get { return _Changed; } }

        /// <summary>
        /// Default Mode 오류 잡아내려고..
        /// </summary>
        private ModeText _Mode = ModeText.ViewMode;
        public ModeText Mode { get { return _Mode; } }


        public ctlLinkOneKeyInfo()
        {
            this.DoubleBuffered = true;

            this.SetStyle(Win.ControlStyles.DoubleBuffer, true);
            this.SetStyle(Win.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(Win.ControlStyles.UserPaint, true);
            this.SetStyle(Win.ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(Win.ControlStyles.ResizeRedraw, true);

            this.UpdateStyles();

            InitializeComponent();
        }

        /// <summary>
        /// 컨트롤의 상태가 변경됨 (Sample VIew, Sample Edit, Notmal 등 )
        /// </summary>
        /// <param name="mode"></param>
        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }


        /// <summary>
        /// 강제로 데이터를 다시 읽음
        /// </summary>
        public void ReLoadData()
        {
            if(data != null) LoadData(data, Mode, false);
        }

        /// <summary>
        /// LinkOneKeyInfo 데이터를 읽어옴
        /// </summary>
        /// <param name="m_data"></param>
        public void LoadData(LinkOneKeyInfo m_data, ModeText m_Mode, bool isinit)
        {
            // ### 변경되지 않는 것으로 초기화 한다.
            m_data.ClearChanged();

            // ### 데이터를 뿌린다.
            _data = m_data;

            // ### Mode를 결정한다.
            _Mode = m_Mode;

            // ### Mode를 실제 컨트롤에 적용시킨다.
            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            BDCtlControl.DataLoadComplete(this);
        }


        /// <summary>
        /// 할당된 객체(data)에 데이터를 저장함.
        /// </summary>
        /// <returns></returns>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // ### 변경된 것을 담기 위함
            Changed.Clear();

            // ### 만약 빈 값이면, 원래 값을 유지한다... SAFE
            if (UKey.Text != "" && data.UKey != UKey.Text)
            {
                Changed.Add("UKey", new ChangedValue("UKey", data.UKey, UKey.Text));
                if (ApplyData == true) data.UKey = UKey.Text;
            }

            // ### 값이 다를 때만 반영한다. (SAFE 불가... 정반대임.)
            if (data.Version != Version.Text.ToInteger())
            {
                Changed.Add("Version", new ChangedValue("Version", data.Version, Version.Text));
                if (ApplyData == true) data.Version = Version.Text.ToInteger();
            }

            // ### 만약 빈 값이면, 원래 값을 유지한다... SAFE
            if (ColumnName.Text != "" && data.ColumnName != ColumnName.Text)
            {
                Changed.Add("ColumnName", new ChangedValue("ColumnName", data.ColumnName, ColumnName.Text));
                if (ApplyData == true) data.ColumnName = ColumnName.Text;
            }

            // ### 값이 다를 때만 반영한다. (SAFE 불가... 정반대임.)
            bool HiveDBType_bool = HiveDBType.Text.ToBool();
            if (data.HiveDBType != HiveDBType_bool)
            {
                Changed.Add("HiveDBType", new ChangedValue("HiveDBType", data.HiveDBType, HiveDBType_bool));
                if (ApplyData == true) data.HiveDBType = HiveDBType_bool;
            }

            // ### 값이 다를 때만 반영한다. (SAFE 불가... 정반대임.)
            bool UseDBIndex_bool = UseDBIndex.Text.ToBool();
            if (data.UseDBIndex != UseDBIndex_bool)
            {
                Changed.Add("UseDBIndex", new ChangedValue("UseDBIndex", data.UseDBIndex, UseDBIndex_bool));
                if (ApplyData == true) data.UseDBIndex = UseDBIndex_bool;
            }

            // ### 값이 다를 때만 반영한다. (SAFE 불가... 정반대임.)
            if (data.EstimateByteSize != EstimateByteSize.Text.ToInteger())
            {
                Changed.Add("EstimateByteSize", new ChangedValue("EstimateByteSize", data.EstimateByteSize, EstimateByteSize.Text));
                if (ApplyData == true) data.EstimateByteSize = EstimateByteSize.Text.ToInteger();
            }

            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

            return Changed;
        }



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlLinkOneKeyInfo));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.TableMain = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.UseDBIndex = new sydetro.Win.Tool.UI.TextBoxEx();
            this.HiveDBType = new sydetro.Win.Tool.UI.TextBoxEx();
            this.ColumnName = new sydetro.Win.Tool.UI.TextBoxEx();
            this.UKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Version = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descUKey = new System.Windows.Forms.Label();
            this.descVersion = new System.Windows.Forms.Label();
            this.descColumnName = new System.Windows.Forms.Label();
            this.descHiveDBType = new System.Windows.Forms.Label();
            this.descUseDBIndex = new System.Windows.Forms.Label();
            this.EstimateByteSize = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descEstimateByteSize = new System.Windows.Forms.Label();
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
            this.TableMain.Controls.Add(this.UseDBIndex, 0, 5);
            this.TableMain.Controls.Add(this.HiveDBType, 0, 4);
            this.TableMain.Controls.Add(this.ColumnName, 0, 3);
            this.TableMain.Controls.Add(this.UKey, 0, 1);
            this.TableMain.Controls.Add(this.Version, 0, 2);
            this.TableMain.Controls.Add(this.descUKey, 1, 1);
            this.TableMain.Controls.Add(this.descVersion, 1, 2);
            this.TableMain.Controls.Add(this.descColumnName, 1, 3);
            this.TableMain.Controls.Add(this.descHiveDBType, 1, 4);
            this.TableMain.Controls.Add(this.descUseDBIndex, 1, 5);
            this.TableMain.Controls.Add(this.EstimateByteSize, 0, 6);
            this.TableMain.Controls.Add(this.descEstimateByteSize, 1, 6);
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
            this.TableMain.Size = new System.Drawing.Size(673, 236);
            this.TableMain.TabIndex = 14;
            // 
            // UseDBIndex
            // 
            this.UseDBIndex.AutoFocus = false;
            this.UseDBIndex.AutoSelectAll = true;
            this.UseDBIndex.AutoTextAlign = true;
            this.UseDBIndex.BackColor = System.Drawing.SystemColors.Control;
            this.UseDBIndex.BorderColorBottom = System.Drawing.Color.Empty;
            this.UseDBIndex.BorderColorLeft = System.Drawing.Color.Empty;
            this.UseDBIndex.BorderColorRight = System.Drawing.Color.Empty;
            this.UseDBIndex.BorderColorTop = System.Drawing.Color.Empty;
            this.UseDBIndex.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.UseDBIndex.BorderSize = new System.Windows.Forms.Padding(0);
            this.UseDBIndex.CalendarChecked = false;
            this.UseDBIndex.CalendarShowCheck = false;
            this.UseDBIndex.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.UseDBIndex.CheckNoData = "0";
            this.UseDBIndex.CheckNoDisplay = "아니오";
            this.UseDBIndex.CheckYesData = "1";
            this.UseDBIndex.CheckYesDisplay = "예";
            this.UseDBIndex.Colors = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.UseDBIndex.ComboBoxSelected = -1;
            this.UseDBIndex.DataBackColor = System.Drawing.Color.White;
            this.UseDBIndex.DataType = typeof(string);
            this.UseDBIndex.Default = "";
            this.UseDBIndex.DescText = "";
            this.UseDBIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UseDBIndex.DoubleBuffering = false;
            this.UseDBIndex.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.UseDBIndex.Error = false;
            this.UseDBIndex.FileFilter = "All File|*.*";
            this.UseDBIndex.FocusAble = false;
            this.UseDBIndex.FocusShowToolTip = true;
            this.UseDBIndex.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.UseDBIndex.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.UseDBIndex.ForeColor = System.Drawing.Color.Black;
            this.UseDBIndex.FormatString = "";
            this.UseDBIndex.HeaderBack = ((System.Drawing.Image)(resources.GetObject("UseDBIndex.HeaderBack")));
            this.UseDBIndex.HeaderBack_Disable = null;
            this.UseDBIndex.HeaderBack_Enter = null;
            this.UseDBIndex.HeaderBack_Error = null;
            this.UseDBIndex.HeaderBack_NotMust = null;
            this.UseDBIndex.HeaderBack_ReadOnly = null;
            this.UseDBIndex.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.UseDBIndex.HeaderColor = System.Drawing.Color.Black;
            this.UseDBIndex.HeaderColor_Disable = System.Drawing.Color.White;
            this.UseDBIndex.HeaderColor_Enter = System.Drawing.Color.White;
            this.UseDBIndex.HeaderColor_Error = System.Drawing.Color.White;
            this.UseDBIndex.HeaderColor_NotMust = System.Drawing.Color.White;
            this.UseDBIndex.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.UseDBIndex.HeaderFont = null;
            this.UseDBIndex.HeaderSpace = 5;
            this.UseDBIndex.HeaderText = "@DB 인덱스 포함";
            this.UseDBIndex.HeaderVisible = true;
            this.UseDBIndex.HeaderWidth = 120;
            this.UseDBIndex.isNumberKeyDownDisable = false;
            this.UseDBIndex.ListData = null;
            this.UseDBIndex.Location = new System.Drawing.Point(3, 157);
            this.UseDBIndex.Mask = "";
            this.UseDBIndex.MaxLength = 32767;
            this.UseDBIndex.MouseScroll = false;
            this.UseDBIndex.Multiline = false;
            this.UseDBIndex.MustInput = false;
            this.UseDBIndex.Name = "UseDBIndex";
            this.UseDBIndex.NumberArea = null;
            this.UseDBIndex.NumberMask = "";
            this.UseDBIndex.PasswordChar = '*';
            this.UseDBIndex.PrintBackColor = System.Drawing.SystemColors.Control;
            this.UseDBIndex.PrintLike = false;
            this.UseDBIndex.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.UseDBIndex.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.UseDBIndex.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.UseDBIndex.ReadOnlyColor = System.Drawing.Color.White;
            this.UseDBIndex.SelectorFontNameShow = true;
            this.UseDBIndex.Size = new System.Drawing.Size(465, 32);
            this.UseDBIndex.TabIndex = 5;
            this.UseDBIndex.Text = "0";
            this.UseDBIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UseDBIndex.TextBoxLeftAdj = 0;
            this.UseDBIndex.TextBoxTopAdj = 0;
            this.UseDBIndex.TextInputMode = sydetro.Type.InputMode.CheckBox;
            this.UseDBIndex.TextMargin = 5;
            this.UseDBIndex.Unit = "";
            this.UseDBIndex.UseCalendar = true;
            this.UseDBIndex.UseManualPadding = false;
            // 
            // HiveDBType
            // 
            this.HiveDBType.AutoFocus = false;
            this.HiveDBType.AutoSelectAll = true;
            this.HiveDBType.AutoTextAlign = true;
            this.HiveDBType.BackColor = System.Drawing.SystemColors.Control;
            this.HiveDBType.BorderColorBottom = System.Drawing.Color.Empty;
            this.HiveDBType.BorderColorLeft = System.Drawing.Color.Empty;
            this.HiveDBType.BorderColorRight = System.Drawing.Color.Empty;
            this.HiveDBType.BorderColorTop = System.Drawing.Color.Empty;
            this.HiveDBType.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.HiveDBType.BorderSize = new System.Windows.Forms.Padding(0);
            this.HiveDBType.CalendarChecked = false;
            this.HiveDBType.CalendarShowCheck = false;
            this.HiveDBType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.HiveDBType.CheckNoData = "0";
            this.HiveDBType.CheckNoDisplay = "아니오";
            this.HiveDBType.CheckYesData = "1";
            this.HiveDBType.CheckYesDisplay = "예";
            this.HiveDBType.Colors = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.HiveDBType.ComboBoxSelected = -1;
            this.HiveDBType.DataBackColor = System.Drawing.Color.White;
            this.HiveDBType.DataType = typeof(string);
            this.HiveDBType.Default = "";
            this.HiveDBType.DescText = "";
            this.HiveDBType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HiveDBType.DoubleBuffering = false;
            this.HiveDBType.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.HiveDBType.Error = false;
            this.HiveDBType.FileFilter = "All File|*.*";
            this.HiveDBType.FocusAble = false;
            this.HiveDBType.FocusShowToolTip = true;
            this.HiveDBType.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.HiveDBType.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.HiveDBType.ForeColor = System.Drawing.Color.Black;
            this.HiveDBType.FormatString = "";
            this.HiveDBType.HeaderBack = ((System.Drawing.Image)(resources.GetObject("HiveDBType.HeaderBack")));
            this.HiveDBType.HeaderBack_Disable = null;
            this.HiveDBType.HeaderBack_Enter = null;
            this.HiveDBType.HeaderBack_Error = null;
            this.HiveDBType.HeaderBack_NotMust = null;
            this.HiveDBType.HeaderBack_ReadOnly = null;
            this.HiveDBType.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.HiveDBType.HeaderColor = System.Drawing.Color.Black;
            this.HiveDBType.HeaderColor_Disable = System.Drawing.Color.White;
            this.HiveDBType.HeaderColor_Enter = System.Drawing.Color.White;
            this.HiveDBType.HeaderColor_Error = System.Drawing.Color.White;
            this.HiveDBType.HeaderColor_NotMust = System.Drawing.Color.White;
            this.HiveDBType.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.HiveDBType.HeaderFont = null;
            this.HiveDBType.HeaderSpace = 5;
            this.HiveDBType.HeaderText = "@HiveDb 형식 맞춤";
            this.HiveDBType.HeaderVisible = true;
            this.HiveDBType.HeaderWidth = 120;
            this.HiveDBType.isNumberKeyDownDisable = false;
            this.HiveDBType.ListData = null;
            this.HiveDBType.Location = new System.Drawing.Point(3, 119);
            this.HiveDBType.Mask = "";
            this.HiveDBType.MaxLength = 32767;
            this.HiveDBType.MouseScroll = false;
            this.HiveDBType.Multiline = false;
            this.HiveDBType.MustInput = false;
            this.HiveDBType.Name = "HiveDBType";
            this.HiveDBType.NumberArea = null;
            this.HiveDBType.NumberMask = "";
            this.HiveDBType.PrintBackColor = System.Drawing.SystemColors.Control;
            this.HiveDBType.PrintLike = false;
            this.HiveDBType.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.HiveDBType.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.HiveDBType.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.HiveDBType.ReadOnlyColor = System.Drawing.Color.White;
            this.HiveDBType.SelectorFontNameShow = true;
            this.HiveDBType.Size = new System.Drawing.Size(465, 32);
            this.HiveDBType.TabIndex = 4;
            this.HiveDBType.Text = "0";
            this.HiveDBType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.HiveDBType.TextBoxLeftAdj = 0;
            this.HiveDBType.TextBoxTopAdj = 0;
            this.HiveDBType.TextInputMode = sydetro.Type.InputMode.CheckBox;
            this.HiveDBType.TextMargin = 5;
            this.HiveDBType.Unit = "";
            this.HiveDBType.UseCalendar = true;
            this.HiveDBType.UseManualPadding = false;
            // 
            // ColumnName
            // 
            this.ColumnName.AutoFocus = false;
            this.ColumnName.AutoSelectAll = true;
            this.ColumnName.AutoTextAlign = true;
            this.ColumnName.BackColor = System.Drawing.SystemColors.Control;
            this.ColumnName.BorderColorBottom = System.Drawing.Color.Empty;
            this.ColumnName.BorderColorLeft = System.Drawing.Color.Empty;
            this.ColumnName.BorderColorRight = System.Drawing.Color.Empty;
            this.ColumnName.BorderColorTop = System.Drawing.Color.Empty;
            this.ColumnName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.ColumnName.BorderSize = new System.Windows.Forms.Padding(0);
            this.ColumnName.CalendarChecked = false;
            this.ColumnName.CalendarShowCheck = false;
            this.ColumnName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ColumnName.CheckNoData = "0";
            this.ColumnName.CheckNoDisplay = "아니오";
            this.ColumnName.CheckYesData = "1";
            this.ColumnName.CheckYesDisplay = "예";
            this.ColumnName.Colors = System.Drawing.SystemColors.Desktop;
            this.ColumnName.ComboBoxSelected = -1;
            this.ColumnName.DataBackColor = System.Drawing.Color.White;
            this.ColumnName.DataType = typeof(string);
            this.ColumnName.Default = "";
            this.ColumnName.DescText = "";
            this.ColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ColumnName.DoubleBuffering = false;
            this.ColumnName.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.ColumnName.Error = false;
            this.ColumnName.FileFilter = "All File|*.*";
            this.ColumnName.FocusAble = false;
            this.ColumnName.FocusShowToolTip = true;
            this.ColumnName.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.ColumnName.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.ColumnName.ForeColor = System.Drawing.Color.Black;
            this.ColumnName.FormatString = "";
            this.ColumnName.HeaderBack = ((System.Drawing.Image)(resources.GetObject("ColumnName.HeaderBack")));
            this.ColumnName.HeaderBack_Disable = null;
            this.ColumnName.HeaderBack_Enter = null;
            this.ColumnName.HeaderBack_Error = null;
            this.ColumnName.HeaderBack_NotMust = null;
            this.ColumnName.HeaderBack_ReadOnly = null;
            this.ColumnName.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.ColumnName.HeaderColor = System.Drawing.Color.Black;
            this.ColumnName.HeaderColor_Disable = System.Drawing.Color.White;
            this.ColumnName.HeaderColor_Enter = System.Drawing.Color.White;
            this.ColumnName.HeaderColor_Error = System.Drawing.Color.White;
            this.ColumnName.HeaderColor_NotMust = System.Drawing.Color.White;
            this.ColumnName.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.ColumnName.HeaderFont = null;
            this.ColumnName.HeaderSpace = 5;
            this.ColumnName.HeaderText = "@컬럼 명(DB)";
            this.ColumnName.HeaderVisible = true;
            this.ColumnName.HeaderWidth = 120;
            this.ColumnName.isNumberKeyDownDisable = false;
            this.ColumnName.ListData = null;
            this.ColumnName.Location = new System.Drawing.Point(3, 81);
            this.ColumnName.Mask = "";
            this.ColumnName.MaxLength = 32767;
            this.ColumnName.MouseScroll = false;
            this.ColumnName.Multiline = false;
            this.ColumnName.MustInput = false;
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.NumberArea = null;
            this.ColumnName.NumberMask = "";
            this.ColumnName.PrintBackColor = System.Drawing.SystemColors.Control;
            this.ColumnName.PrintLike = false;
            this.ColumnName.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.ColumnName.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.ColumnName.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.ColumnName.ReadOnlyColor = System.Drawing.Color.White;
            this.ColumnName.SelectorFontNameShow = true;
            this.ColumnName.Size = new System.Drawing.Size(465, 32);
            this.ColumnName.TabIndex = 3;
            this.ColumnName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ColumnName.TextBoxLeftAdj = 0;
            this.ColumnName.TextBoxTopAdj = 0;
            this.ColumnName.TextInputMode = sydetro.Type.InputMode.Normal;
            this.ColumnName.TextMargin = 5;
            this.ColumnName.Unit = "";
            this.ColumnName.UseCalendar = true;
            this.ColumnName.UseManualPadding = false;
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
            this.UKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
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
            this.UKey.HeaderText = "@UKey";
            this.UKey.HeaderVisible = true;
            this.UKey.HeaderWidth = 120;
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
            this.UKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.UKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.UKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.UKey.ReadOnlyColor = System.Drawing.Color.White;
            this.UKey.SelectorFontNameShow = true;
            this.UKey.Size = new System.Drawing.Size(465, 32);
            this.UKey.TabIndex = 1;
            this.UKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UKey.TextBoxLeftAdj = 0;
            this.UKey.TextBoxTopAdj = 0;
            this.UKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.UKey.TextMargin = 5;
            this.UKey.Unit = "";
            this.UKey.UseCalendar = true;
            this.UKey.UseManualPadding = false;
            // 
            // Version
            // 
            this.Version.AutoFocus = false;
            this.Version.AutoSelectAll = true;
            this.Version.AutoTextAlign = true;
            this.Version.BackColor = System.Drawing.SystemColors.Control;
            this.Version.BorderColorBottom = System.Drawing.Color.Empty;
            this.Version.BorderColorLeft = System.Drawing.Color.Empty;
            this.Version.BorderColorRight = System.Drawing.Color.Empty;
            this.Version.BorderColorTop = System.Drawing.Color.Empty;
            this.Version.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Version.BorderSize = new System.Windows.Forms.Padding(0);
            this.Version.CalendarChecked = false;
            this.Version.CalendarShowCheck = false;
            this.Version.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Version.CheckNoData = "0";
            this.Version.CheckNoDisplay = "아니오";
            this.Version.CheckYesData = "1";
            this.Version.CheckYesDisplay = "예";
            this.Version.Colors = System.Drawing.SystemColors.Desktop;
            this.Version.ComboBoxSelected = -1;
            this.Version.DataBackColor = System.Drawing.Color.White;
            this.Version.DataType = typeof(string);
            this.Version.Default = "";
            this.Version.DescText = "";
            this.Version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Version.DoubleBuffering = false;
            this.Version.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Version.Error = false;
            this.Version.FileFilter = "All File|*.*";
            this.Version.FocusAble = false;
            this.Version.FocusShowToolTip = true;
            this.Version.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Version.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Version.ForeColor = System.Drawing.Color.Black;
            this.Version.FormatString = "";
            this.Version.HeaderBack = ((System.Drawing.Image)(resources.GetObject("Version.HeaderBack")));
            this.Version.HeaderBack_Disable = null;
            this.Version.HeaderBack_Enter = null;
            this.Version.HeaderBack_Error = null;
            this.Version.HeaderBack_NotMust = null;
            this.Version.HeaderBack_ReadOnly = null;
            this.Version.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Version.HeaderColor = System.Drawing.Color.Black;
            this.Version.HeaderColor_Disable = System.Drawing.Color.White;
            this.Version.HeaderColor_Enter = System.Drawing.Color.White;
            this.Version.HeaderColor_Error = System.Drawing.Color.White;
            this.Version.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Version.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Version.HeaderFont = null;
            this.Version.HeaderSpace = 5;
            this.Version.HeaderText = "@버전 정보";
            this.Version.HeaderVisible = true;
            this.Version.HeaderWidth = 120;
            this.Version.isNumberKeyDownDisable = false;
            this.Version.ListData = null;
            this.Version.Location = new System.Drawing.Point(3, 43);
            this.Version.Mask = "";
            this.Version.MaxLength = 32767;
            this.Version.MouseScroll = false;
            this.Version.Multiline = false;
            this.Version.MustInput = false;
            this.Version.Name = "Version";
            this.Version.NumberArea = null;
            this.Version.NumberMask = "";
            this.Version.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Version.PrintLike = false;
            this.Version.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Version.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Version.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Version.ReadOnlyColor = System.Drawing.Color.White;
            this.Version.SelectorFontNameShow = true;
            this.Version.Size = new System.Drawing.Size(465, 32);
            this.Version.TabIndex = 2;
            this.Version.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Version.TextBoxLeftAdj = 0;
            this.Version.TextBoxTopAdj = 0;
            this.Version.TextInputMode = sydetro.Type.InputMode.Normal;
            this.Version.TextMargin = 5;
            this.Version.Unit = "";
            this.Version.UseCalendar = true;
            this.Version.UseManualPadding = false;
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
            // descVersion
            // 
            this.descVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descVersion.Location = new System.Drawing.Point(474, 40);
            this.descVersion.Name = "descVersion";
            this.descVersion.Size = new System.Drawing.Size(196, 38);
            this.descVersion.TabIndex = 6;
            this.descVersion.Text = "@설명";
            this.descVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descColumnName
            // 
            this.descColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descColumnName.Location = new System.Drawing.Point(474, 78);
            this.descColumnName.Name = "descColumnName";
            this.descColumnName.Size = new System.Drawing.Size(196, 38);
            this.descColumnName.TabIndex = 6;
            this.descColumnName.Text = "@설명";
            this.descColumnName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descHiveDBType
            // 
            this.descHiveDBType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descHiveDBType.Location = new System.Drawing.Point(474, 116);
            this.descHiveDBType.Name = "descHiveDBType";
            this.descHiveDBType.Size = new System.Drawing.Size(196, 38);
            this.descHiveDBType.TabIndex = 6;
            this.descHiveDBType.Text = "@설명";
            this.descHiveDBType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descUseDBIndex
            // 
            this.descUseDBIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descUseDBIndex.Location = new System.Drawing.Point(474, 154);
            this.descUseDBIndex.Name = "descUseDBIndex";
            this.descUseDBIndex.Size = new System.Drawing.Size(196, 38);
            this.descUseDBIndex.TabIndex = 6;
            this.descUseDBIndex.Text = "@설명";
            this.descUseDBIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EstimateByteSize
            // 
            this.EstimateByteSize.AutoFocus = false;
            this.EstimateByteSize.AutoSelectAll = true;
            this.EstimateByteSize.AutoTextAlign = true;
            this.EstimateByteSize.BackColor = System.Drawing.SystemColors.Control;
            this.EstimateByteSize.BorderColorBottom = System.Drawing.Color.Empty;
            this.EstimateByteSize.BorderColorLeft = System.Drawing.Color.Empty;
            this.EstimateByteSize.BorderColorRight = System.Drawing.Color.Empty;
            this.EstimateByteSize.BorderColorTop = System.Drawing.Color.Empty;
            this.EstimateByteSize.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.EstimateByteSize.BorderSize = new System.Windows.Forms.Padding(0);
            this.EstimateByteSize.CalendarChecked = false;
            this.EstimateByteSize.CalendarShowCheck = false;
            this.EstimateByteSize.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.EstimateByteSize.CheckNoData = "0";
            this.EstimateByteSize.CheckNoDisplay = "아니오";
            this.EstimateByteSize.CheckYesData = "1";
            this.EstimateByteSize.CheckYesDisplay = "예";
            this.EstimateByteSize.Colors = System.Drawing.SystemColors.Desktop;
            this.EstimateByteSize.ComboBoxSelected = -1;
            this.EstimateByteSize.DataBackColor = System.Drawing.Color.White;
            this.EstimateByteSize.DataType = typeof(string);
            this.EstimateByteSize.Default = "";
            this.EstimateByteSize.DescText = "";
            this.EstimateByteSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EstimateByteSize.DoubleBuffering = false;
            this.EstimateByteSize.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.EstimateByteSize.Error = false;
            this.EstimateByteSize.FileFilter = "All File|*.*";
            this.EstimateByteSize.FocusAble = false;
            this.EstimateByteSize.FocusShowToolTip = true;
            this.EstimateByteSize.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.EstimateByteSize.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.EstimateByteSize.ForeColor = System.Drawing.Color.Black;
            this.EstimateByteSize.FormatString = "";
            this.EstimateByteSize.HeaderBack = ((System.Drawing.Image)(resources.GetObject("EstimateByteSize.HeaderBack")));
            this.EstimateByteSize.HeaderBack_Disable = null;
            this.EstimateByteSize.HeaderBack_Enter = null;
            this.EstimateByteSize.HeaderBack_Error = null;
            this.EstimateByteSize.HeaderBack_NotMust = null;
            this.EstimateByteSize.HeaderBack_ReadOnly = null;
            this.EstimateByteSize.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.EstimateByteSize.HeaderColor = System.Drawing.Color.Black;
            this.EstimateByteSize.HeaderColor_Disable = System.Drawing.Color.White;
            this.EstimateByteSize.HeaderColor_Enter = System.Drawing.Color.White;
            this.EstimateByteSize.HeaderColor_Error = System.Drawing.Color.White;
            this.EstimateByteSize.HeaderColor_NotMust = System.Drawing.Color.White;
            this.EstimateByteSize.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.EstimateByteSize.HeaderFont = null;
            this.EstimateByteSize.HeaderSpace = 5;
            this.EstimateByteSize.HeaderText = "@예상최대크기";
            this.EstimateByteSize.HeaderVisible = true;
            this.EstimateByteSize.HeaderWidth = 120;
            this.EstimateByteSize.isNumberKeyDownDisable = false;
            this.EstimateByteSize.ListData = null;
            this.EstimateByteSize.Location = new System.Drawing.Point(3, 195);
            this.EstimateByteSize.Mask = "";
            this.EstimateByteSize.MaxLength = 32767;
            this.EstimateByteSize.MouseScroll = false;
            this.EstimateByteSize.Multiline = false;
            this.EstimateByteSize.MustInput = false;
            this.EstimateByteSize.Name = "EstimateByteSize";
            this.EstimateByteSize.NumberArea = null;
            this.EstimateByteSize.NumberMask = "";
            this.EstimateByteSize.PrintBackColor = System.Drawing.SystemColors.Control;
            this.EstimateByteSize.PrintLike = false;
            this.EstimateByteSize.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.EstimateByteSize.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.EstimateByteSize.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.EstimateByteSize.ReadOnlyColor = System.Drawing.Color.White;
            this.EstimateByteSize.SelectorFontNameShow = true;
            this.EstimateByteSize.Size = new System.Drawing.Size(465, 32);
            this.EstimateByteSize.TabIndex = 7;
            this.EstimateByteSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.EstimateByteSize.TextBoxLeftAdj = 0;
            this.EstimateByteSize.TextBoxTopAdj = 0;
            this.EstimateByteSize.TextInputMode = sydetro.Type.InputMode.Normal;
            this.EstimateByteSize.TextMargin = 5;
            this.EstimateByteSize.Unit = "";
            this.EstimateByteSize.UseCalendar = true;
            this.EstimateByteSize.UseManualPadding = false;
            // 
            // descEstimateByteSize
            // 
            this.descEstimateByteSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descEstimateByteSize.Location = new System.Drawing.Point(474, 192);
            this.descEstimateByteSize.Name = "descEstimateByteSize";
            this.descEstimateByteSize.Size = new System.Drawing.Size(196, 38);
            this.descEstimateByteSize.TabIndex = 8;
            this.descEstimateByteSize.Text = "@설명";
            this.descEstimateByteSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.StructDescription.Size = new System.Drawing.Size(673, 34);
            this.StructDescription.TabIndex = 15;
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
            this.StructName.Size = new System.Drawing.Size(673, 34);
            this.StructName.TabIndex = 13;
            this.StructName.Text = "@OneKey 연동 정보 (LinkOneKeyInfo)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlLinkOneKeyInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableMain);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlLinkOneKeyInfo";
            this.Size = new System.Drawing.Size(673, 392);
            this.TableMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx TableMain;
        private sydetro.Win.Tool.UI.TextBoxEx UseDBIndex;
        private sydetro.Win.Tool.UI.TextBoxEx HiveDBType;
        private sydetro.Win.Tool.UI.TextBoxEx ColumnName;
        private sydetro.Win.Tool.UI.TextBoxEx UKey;
        private sydetro.Win.Tool.UI.TextBoxEx Version;
        private System.Windows.Forms.Label descUKey;
        private System.Windows.Forms.Label descVersion;
        private System.Windows.Forms.Label descColumnName;
        private System.Windows.Forms.Label descHiveDBType;
        private System.Windows.Forms.Label descUseDBIndex;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.PanelEx StructName;
        private sydetro.Win.Tool.UI.TextBoxEx EstimateByteSize;
        private System.Windows.Forms.Label descEstimateByteSize;
    }


}
