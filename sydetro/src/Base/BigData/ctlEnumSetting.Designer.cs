using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Base.BigData
{
    /// <summary>
    /// ctlEnumSetting 의 요약 설명입니다.
    /// </summary>
    public class ctlEnumSetting : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// ctlEnumSetting 생성자
        /// </summary>
        public ctlEnumSetting()
        {
            // 이 호출은 컨트롤 디자이너에 필요합니다.
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
            InitializeComponent();
        }

        /// <summary>
        /// 컨트롤 Load 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlRealDataSetting_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 컨트롤에 모드를 바꿉니다
        /// </summary>
        /// <param name="mode"></param>
		public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        /// <summary>
        /// 리로드 된 자료를 보여줍니다
        /// </summary>
        public void ReLoadData()
        {
            if (this.data != null)
                LoadData(this.data, this.Mode, false);

        }

        /// <summary>
        /// 자료를 보여줍니다
        /// </summary>
        /// <param name="m_data">보여줄 자료</param>
        /// <param name="m_Mode">보여줄 모드</param>
        /// <param name="isinit">init 모드="모니터링 목록" 컨트롤 초기화 할때 사용됨</param>
        public void LoadData(EnumSetting m_data, ModeText m_Mode, bool isinit)
        {
            m_data.ClearChanged();
            this._data = m_data;

            EnumKey.Text = data.EnumKey;
            EnumTitle.Text = data.EnumTitle;
            EnumValue.Text = data.EnumValue.ToString();
            this._Mode = m_Mode;
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);
        }

        /// <summary>
        /// 변경된 데이터를 SortedList<string, ChangedValue> 형태로 반환합니다
        /// </summary>
        /// <param name="ApplyData">저장버튼을 누르면 데이터를 이미 data.{변수} = {변경된값} 같이 저장이 끝난 상태입니다
        /// false ==> 저장하지 않을때 (값 얻어오기만 할때)
        /// true ==> 저장할때 (값을 얻어옴과 동시에 data 저장)
        /// </param>
        /// <returns></returns>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();

            if (EnumKey.Text != "" &&
                this.data.EnumKey != this.EnumKey.Text)
            {
                Changed.Add("EnumKey", new ChangedValue("EnumKey", this.data.EnumKey, this.EnumKey.Text));
                if (ApplyData) this.data.EnumKey = this.EnumKey.Text;
            }

            if (EnumTitle.Text != "" &&
                this.data.EnumTitle != this.EnumTitle.Text)
            {
                Changed.Add("EnumTitle", new ChangedValue("EnumTitle", this.data.EnumTitle, this.EnumTitle.Text));
                if (ApplyData) this.data.EnumTitle = this.EnumTitle.Text;
            }
            if (this.data.EnumValue != this.EnumValue.Text.ToInteger() )
            {
                Changed.Add("EnumValue", new ChangedValue("EnumValue", this.data.EnumValue, this.EnumValue.Text));
                if (ApplyData) this.data.EnumValue = this.EnumValue.Text.ToInteger();
            }

            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return this.Changed;
        }

        /// <summary>
        /// 강제 높이 지정여부
        /// </summary>
		public bool HeightFixed { get { return _HeightFixed; } }
		public bool _HeightFixed = false;

        /// <summary>
        /// 강제 지정된 높이
        /// </summary>
		public int CalculateHeight { get { return _CalculateHeight; } }
		public int _CalculateHeight = -1;

        /// <summary>
        /// 자료를 반환합니다
        /// </summary>
		public EnumSetting data { get { return _data; } }
        public EnumSetting _data = null;

        /// <summary>
        /// 변경된 자료가 SortedList형태로 자료를 반환합니다 SaveData 로 가져옴
        /// </summary>
		public SortedList<string, ChangedValue> Changed { get { return _Changed; } }
		private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();

        /// <summary>
        /// 현재 모드
        /// </summary>
		public ModeText Mode { get { return _Mode; } }
		private ModeText _Mode = ModeText.ViewMode;


        /// <summary>
        /// 자료 툴팁 컨트롤
        /// </summary>
		public ToolTip ToolTipControl { get { return this.toolTip1; } }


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
        /// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을
        /// 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.EnumValue = new sydetro.Win.Tool.UI.TextBoxEx();
            this.EnumKey = new sydetro.Win.Tool.UI.TextBoxEx();
            this.EnumTitle = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descEnumKey = new System.Windows.Forms.Label();
            this.descEnumTitle = new System.Windows.Forms.Label();
            this.descEnumValue = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelEx1.Controls.Add(this.EnumValue, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.EnumKey, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.EnumTitle, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descEnumKey, 1, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descEnumTitle, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descEnumValue, 1, 3);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 5;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(673, 115);
            this.tableLayoutPanelEx1.TabIndex = 11;
            // 
            // EnumValue
            // 
            this.EnumValue.AutoFocus = false;
            this.EnumValue.AutoSelectAll = true;
            this.EnumValue.AutoTextAlign = true;
            this.EnumValue.BackColor = System.Drawing.SystemColors.Control;
            this.EnumValue.BorderColorBottom = System.Drawing.Color.Empty;
            this.EnumValue.BorderColorLeft = System.Drawing.Color.Empty;
            this.EnumValue.BorderColorRight = System.Drawing.Color.Empty;
            this.EnumValue.BorderColorTop = System.Drawing.Color.Empty;
            this.EnumValue.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.EnumValue.BorderSize = new System.Windows.Forms.Padding(0);
            this.EnumValue.CalendarChecked = false;
            this.EnumValue.CalendarShowCheck = false;
            this.EnumValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.EnumValue.CheckNoData = "0";
            this.EnumValue.CheckNoDisplay = "아니오";
            this.EnumValue.CheckYesData = "1";
            this.EnumValue.CheckYesDisplay = "예";
            this.EnumValue.Colors = System.Drawing.SystemColors.Desktop;
            this.EnumValue.ComboBoxSelected = -1;
            this.EnumValue.DataBackColor = System.Drawing.Color.White;
            this.EnumValue.DataType = typeof(string);
            this.EnumValue.Default = "";
            this.EnumValue.DescText = "";
            this.EnumValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EnumValue.DoubleBuffering = false;
            this.EnumValue.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.EnumValue.Error = false;
            this.EnumValue.FileFilter = "All File|*.*";
            this.EnumValue.FocusAble = false;
            this.EnumValue.FocusShowToolTip = true;
            this.EnumValue.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.EnumValue.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.EnumValue.ForeColor = System.Drawing.Color.Black;
            this.EnumValue.FormatString = "";
            this.EnumValue.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.EnumValue.HeaderBack_Disable = null;
            this.EnumValue.HeaderBack_Enter = null;
            this.EnumValue.HeaderBack_Error = null;
            this.EnumValue.HeaderBack_NotMust = null;
            this.EnumValue.HeaderBack_ReadOnly = null;
            this.EnumValue.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.EnumValue.HeaderColor = System.Drawing.Color.Black;
            this.EnumValue.HeaderColor_Disable = System.Drawing.Color.White;
            this.EnumValue.HeaderColor_Enter = System.Drawing.Color.White;
            this.EnumValue.HeaderColor_Error = System.Drawing.Color.White;
            this.EnumValue.HeaderColor_NotMust = System.Drawing.Color.White;
            this.EnumValue.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.EnumValue.HeaderFont = null;
            this.EnumValue.HeaderSpace = 5;
            this.EnumValue.HeaderText = "@값";
            this.EnumValue.HeaderVisible = true;
            this.EnumValue.HeaderWidth = 80;
            this.EnumValue.isNumberKeyDownDisable = false;
            this.EnumValue.ListData = null;
            this.EnumValue.Location = new System.Drawing.Point(3, 81);
            this.EnumValue.Mask = "";
            this.EnumValue.MaxLength = 32767;
            this.EnumValue.MouseScroll = false;
            this.EnumValue.Multiline = false;
            this.EnumValue.MustInput = false;
            this.EnumValue.Name = "EnumValue";
            this.EnumValue.NumberArea = null;
            this.EnumValue.NumberMask = "";
            this.EnumValue.PrintBackColor = System.Drawing.SystemColors.Control;
            this.EnumValue.PrintLike = false;
            this.EnumValue.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.EnumValue.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.EnumValue.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.EnumValue.ReadOnlyColor = System.Drawing.Color.White;
            this.EnumValue.SelectorFontNameShow = true;
            this.EnumValue.Size = new System.Drawing.Size(465, 32);
            this.EnumValue.TabIndex = 9;
            this.EnumValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EnumValue.TextBoxLeftAdj = 0;
            this.EnumValue.TextBoxTopAdj = 0;
            this.EnumValue.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.EnumValue.TextMargin = 5;
            this.EnumValue.Unit = "";
            this.EnumValue.UseCalendar = true;
            this.EnumValue.UseManualPadding = false;
            // 
            // EnumKey
            // 
            this.EnumKey.AutoFocus = false;
            this.EnumKey.AutoSelectAll = true;
            this.EnumKey.AutoTextAlign = true;
            this.EnumKey.BackColor = System.Drawing.SystemColors.Control;
            this.EnumKey.BorderColorBottom = System.Drawing.Color.Empty;
            this.EnumKey.BorderColorLeft = System.Drawing.Color.Empty;
            this.EnumKey.BorderColorRight = System.Drawing.Color.Empty;
            this.EnumKey.BorderColorTop = System.Drawing.Color.Empty;
            this.EnumKey.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.EnumKey.BorderSize = new System.Windows.Forms.Padding(0);
            this.EnumKey.CalendarChecked = false;
            this.EnumKey.CalendarShowCheck = false;
            this.EnumKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.EnumKey.CheckNoData = "0";
            this.EnumKey.CheckNoDisplay = "아니오";
            this.EnumKey.CheckYesData = "1";
            this.EnumKey.CheckYesDisplay = "예";
            this.EnumKey.Colors = System.Drawing.SystemColors.Desktop;
            this.EnumKey.ComboBoxSelected = -1;
            this.EnumKey.DataBackColor = System.Drawing.Color.White;
            this.EnumKey.DataType = typeof(string);
            this.EnumKey.Default = "";
            this.EnumKey.DescText = "";
            this.EnumKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EnumKey.DoubleBuffering = false;
            this.EnumKey.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.EnumKey.Error = false;
            this.EnumKey.FileFilter = "All File|*.*";
            this.EnumKey.FocusAble = false;
            this.EnumKey.FocusShowToolTip = true;
            this.EnumKey.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.EnumKey.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.EnumKey.ForeColor = System.Drawing.Color.Black;
            this.EnumKey.FormatString = "";
            this.EnumKey.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.EnumKey.HeaderBack_Disable = null;
            this.EnumKey.HeaderBack_Enter = null;
            this.EnumKey.HeaderBack_Error = null;
            this.EnumKey.HeaderBack_NotMust = null;
            this.EnumKey.HeaderBack_ReadOnly = null;
            this.EnumKey.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.EnumKey.HeaderColor = System.Drawing.Color.Black;
            this.EnumKey.HeaderColor_Disable = System.Drawing.Color.White;
            this.EnumKey.HeaderColor_Enter = System.Drawing.Color.White;
            this.EnumKey.HeaderColor_Error = System.Drawing.Color.White;
            this.EnumKey.HeaderColor_NotMust = System.Drawing.Color.White;
            this.EnumKey.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.EnumKey.HeaderFont = null;
            this.EnumKey.HeaderSpace = 5;
            this.EnumKey.HeaderText = "@영문키";
            this.EnumKey.HeaderVisible = true;
            this.EnumKey.HeaderWidth = 80;
            this.EnumKey.isNumberKeyDownDisable = false;
            this.EnumKey.ListData = null;
            this.EnumKey.Location = new System.Drawing.Point(3, 5);
            this.EnumKey.Mask = "";
            this.EnumKey.MaxLength = 32767;
            this.EnumKey.MouseScroll = false;
            this.EnumKey.Multiline = false;
            this.EnumKey.MustInput = false;
            this.EnumKey.Name = "EnumKey";
            this.EnumKey.NumberArea = null;
            this.EnumKey.NumberMask = "";
            this.EnumKey.PrintBackColor = System.Drawing.SystemColors.Control;
            this.EnumKey.PrintLike = false;
            this.EnumKey.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.EnumKey.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.EnumKey.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.EnumKey.ReadOnlyColor = System.Drawing.Color.White;
            this.EnumKey.SelectorFontNameShow = true;
            this.EnumKey.Size = new System.Drawing.Size(465, 32);
            this.EnumKey.TabIndex = 1;
            this.EnumKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.EnumKey.TextBoxLeftAdj = 0;
            this.EnumKey.TextBoxTopAdj = 0;
            this.EnumKey.TextInputMode = sydetro.Type.InputMode.Normal;
            this.EnumKey.TextMargin = 5;
            this.EnumKey.Unit = "";
            this.EnumKey.UseCalendar = true;
            this.EnumKey.UseManualPadding = false;
            // 
            // EnumTitle
            // 
            this.EnumTitle.AutoFocus = false;
            this.EnumTitle.AutoSelectAll = true;
            this.EnumTitle.AutoTextAlign = true;
            this.EnumTitle.BackColor = System.Drawing.SystemColors.Control;
            this.EnumTitle.BorderColorBottom = System.Drawing.Color.Empty;
            this.EnumTitle.BorderColorLeft = System.Drawing.Color.Empty;
            this.EnumTitle.BorderColorRight = System.Drawing.Color.Empty;
            this.EnumTitle.BorderColorTop = System.Drawing.Color.Empty;
            this.EnumTitle.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.EnumTitle.BorderSize = new System.Windows.Forms.Padding(0);
            this.EnumTitle.CalendarChecked = false;
            this.EnumTitle.CalendarShowCheck = false;
            this.EnumTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.EnumTitle.CheckNoData = "0";
            this.EnumTitle.CheckNoDisplay = "아니오";
            this.EnumTitle.CheckYesData = "1";
            this.EnumTitle.CheckYesDisplay = "예";
            this.EnumTitle.Colors = System.Drawing.SystemColors.Desktop;
            this.EnumTitle.ComboBoxSelected = -1;
            this.EnumTitle.DataBackColor = System.Drawing.Color.White;
            this.EnumTitle.DataType = typeof(string);
            this.EnumTitle.Default = "";
            this.EnumTitle.DescText = "";
            this.EnumTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EnumTitle.DoubleBuffering = false;
            this.EnumTitle.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.EnumTitle.Error = false;
            this.EnumTitle.FileFilter = "All File|*.*";
            this.EnumTitle.FocusAble = false;
            this.EnumTitle.FocusShowToolTip = true;
            this.EnumTitle.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.EnumTitle.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.EnumTitle.ForeColor = System.Drawing.Color.Black;
            this.EnumTitle.FormatString = "";
            this.EnumTitle.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.EnumTitle.HeaderBack_Disable = null;
            this.EnumTitle.HeaderBack_Enter = null;
            this.EnumTitle.HeaderBack_Error = null;
            this.EnumTitle.HeaderBack_NotMust = null;
            this.EnumTitle.HeaderBack_ReadOnly = null;
            this.EnumTitle.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.EnumTitle.HeaderColor = System.Drawing.Color.Black;
            this.EnumTitle.HeaderColor_Disable = System.Drawing.Color.White;
            this.EnumTitle.HeaderColor_Enter = System.Drawing.Color.White;
            this.EnumTitle.HeaderColor_Error = System.Drawing.Color.White;
            this.EnumTitle.HeaderColor_NotMust = System.Drawing.Color.White;
            this.EnumTitle.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.EnumTitle.HeaderFont = null;
            this.EnumTitle.HeaderSpace = 5;
            this.EnumTitle.HeaderText = "@표시명";
            this.EnumTitle.HeaderVisible = true;
            this.EnumTitle.HeaderWidth = 80;
            this.EnumTitle.isNumberKeyDownDisable = false;
            this.EnumTitle.ListData = null;
            this.EnumTitle.Location = new System.Drawing.Point(3, 43);
            this.EnumTitle.Mask = "";
            this.EnumTitle.MaxLength = 32767;
            this.EnumTitle.MouseScroll = false;
            this.EnumTitle.Multiline = false;
            this.EnumTitle.MustInput = false;
            this.EnumTitle.Name = "EnumTitle";
            this.EnumTitle.NumberArea = null;
            this.EnumTitle.NumberMask = "";
            this.EnumTitle.PrintBackColor = System.Drawing.SystemColors.Control;
            this.EnumTitle.PrintLike = false;
            this.EnumTitle.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.EnumTitle.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.EnumTitle.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.EnumTitle.ReadOnlyColor = System.Drawing.Color.White;
            this.EnumTitle.SelectorFontNameShow = true;
            this.EnumTitle.Size = new System.Drawing.Size(465, 32);
            this.EnumTitle.TabIndex = 2;
            this.EnumTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.EnumTitle.TextBoxLeftAdj = 0;
            this.EnumTitle.TextBoxTopAdj = 0;
            this.EnumTitle.TextInputMode = sydetro.Type.InputMode.Normal;
            this.EnumTitle.TextMargin = 5;
            this.EnumTitle.Unit = "";
            this.EnumTitle.UseCalendar = true;
            this.EnumTitle.UseManualPadding = false;
            // 
            // descEnumKey
            // 
            this.descEnumKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descEnumKey.Location = new System.Drawing.Point(474, 2);
            this.descEnumKey.Name = "descEnumKey";
            this.descEnumKey.Size = new System.Drawing.Size(196, 38);
            this.descEnumKey.TabIndex = 10;
            this.descEnumKey.Text = "@설명";
            this.descEnumKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descEnumTitle
            // 
            this.descEnumTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descEnumTitle.Location = new System.Drawing.Point(474, 40);
            this.descEnumTitle.Name = "descEnumTitle";
            this.descEnumTitle.Size = new System.Drawing.Size(196, 38);
            this.descEnumTitle.TabIndex = 11;
            this.descEnumTitle.Text = "@설명";
            this.descEnumTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descEnumValue
            // 
            this.descEnumValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descEnumValue.Location = new System.Drawing.Point(474, 78);
            this.descEnumValue.Name = "descEnumValue";
            this.descEnumValue.Size = new System.Drawing.Size(196, 38);
            this.descEnumValue.TabIndex = 12;
            this.descEnumValue.Text = "@설명";
            this.descEnumValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.StructDescription.Size = new System.Drawing.Size(673, 34);
            this.StructDescription.TabIndex = 13;
            this.StructDescription.Text = "@구조체 설명";
            this.StructDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
            // 
            // StructName
            // 
            this.StructName.BorderColorBottom = System.Drawing.Color.Empty;
            this.StructName.BorderColorLeft = System.Drawing.Color.Empty;
            this.StructName.BorderColorRight = System.Drawing.Color.Empty;
            this.StructName.BorderColorTop = System.Drawing.Color.Empty;
            this.StructName.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.StructName.BorderSize = new System.Windows.Forms.Padding(0);
            this.StructName.Dock = System.Windows.Forms.DockStyle.Top;
            this.StructName.DoubleBuffering = true;
            this.StructName.Effect = sydetro.Type.ImageEffect.None;
            this.StructName.FocusAble = false;
            this.StructName.Font = new System.Drawing.Font("나눔고딕", 11F, System.Drawing.FontStyle.Bold);
            this.StructName.HueRotateStep = 5;
            this.StructName.HueRotateTimer = 100;
            this.StructName.IgnoreSetFocus = false;
            this.StructName.ImageBack = global::sydetro.Properties.Resources.itembg_long10;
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
            this.StructName.TabIndex = 10;
            this.StructName.Text = "@목록형 데이터 정보 (EnumSetting)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlEnumSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlEnumSetting";
            this.Size = new System.Drawing.Size(673, 280);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

		private Win.Tool.UI.TextBoxEx EnumKey;
		private Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
		private Win.Tool.UI.PanelEx StructName;
		private Win.Tool.UI.TextBoxEx EnumTitle;
		private Win.Tool.UI.TextBoxEx EnumValue;
		private Win.Tool.UI.PanelEx StructDescription;
		private Label descEnumKey;
		private Label descEnumTitle;
		private Label descEnumValue;
		private ToolTip toolTip1;

    }
}
