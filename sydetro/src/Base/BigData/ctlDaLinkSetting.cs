/*
 * A WinForms control that shows one DaLinkSetting object and collects edits to it. LoadData binds
 * the object and a mode, pushes the mode through BDCtlControl, and fills the Direction field.
 * SaveData compares each field with the bound object and records every difference under its
 * property name. It can also write those differences back. The bound object, the mode and the
 * change list are shared between these calls, so LoadData must run before SaveData. The UseDaLink
 * checkbox turns the other top-level panels on or off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;
using sydetro.Type;


namespace sydetro.Base.BigData
{
    public class ctlDaLinkSetting : UserControl
    {
        #region Public Function

        public bool _HeightFixed = false;
        public bool HeightFixed { get { return _HeightFixed; } }
        /// <summary>
        /// Exposed read-only; nothing in this control moves these from false and -1.
        /// </summary>
        public int _CalculateHeight = -1; 
        public int CalculateHeight { get { return _CalculateHeight; } }

        public DaLinkSetting _data = null;
        public DaLinkSetting data { get { return _data; } }
        /// <summary>
        /// One list instance is reused: SaveData clears and refills it, so a list returned earlier
        /// changes on the next save.
        /// </summary>
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        public SortedList<string, ChangedValue> Changed
        {
            get
            {
                return _Changed;
            }
        }

        ModeText _Mode = ModeText.ViewMode;
        public ModeText Mode { get { return _Mode; } }        
        #endregion

        #region ToolTip Event
        public ToolTip ToolTipControl
        {
            get
            {
                return this.toolTip1;
            }
        }

        #endregion


        #region Constructor

        public ctlDaLinkSetting()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            InitializeComponent();

            // The Direction field works as a combo over ReadWriteType codes; LoadData and SaveData
            // exchange its value as the enum's integer text.
            Direction.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(ReadWriteType));
        }

        private void ctlDaLinkSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }
        #endregion



        #region Data Function

        /// <summary>
        /// 모드 상태를 변경(조회/입력/수정)
        /// </summary>
        /// <param name="mode"></param>
        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);

        }

        public void ReLoadData()
        {
            // Re-binds the same object with the current mode and isinit false, which also clears
            // that object's change marks; with nothing bound it does nothing.
            if (data != null)  LoadData(data, this.Mode, false);

        }

        /// <summary>
        /// DaLink 설정 데이타를 Local로 읽어 들여서 UI에 표시
        /// </summary>
        /// <param name="m_data"></param>
        /// <param name="m_Mode"></param>
        /// <param name="isinit"></param>
        public void LoadData(DaLinkSetting m_data, ModeText m_Mode, bool isinit)
        {
            // The object's change marks are cleared before binding, so a null argument throws here
            // before any state is touched.
            m_data.ClearChanged();

            this._data = m_data;
            this._Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode,isinit);

            BDCtlControl.DataLoadComplete(this);

            // Direction is filled last, with the integer form of the enum as text.
            Direction.Text = data.Direction.ToInteger().ToString();
        }

        /// <summary>
        /// UI에 표시된 DaLink 설정 데이타를 Local에 저장
        /// </summary>
        /// <param name="ApplyData"></param>
        /// <returns></returns>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            this.Changed.Clear();


            // An empty box never counts as a change: with a stored DataLinkID of "A" and an empty
            // box, no entry is added and the stored value stays.
            if (this.DataLinkID.Text != "" && this.data.DataLinkID != this.DataLinkID.Text)
            {
                this.Changed.Add("DataLinkID", new ChangedValue("DataLinkID", this.data.DataLinkID, this.DataLinkID.Text));
                if (ApplyData) this.data.DataLinkID = this.DataLinkID.Text;
            }
            // The checkbox has no empty state, so it is compared on every save.
            bool useDalinking = UseDaLink.Checked;
            if (this.data.UseDaLink != useDalinking)
            {
                this.Changed.Add("UseDaLink", new ChangedValue("UseDaLink", this.data.UseDaLink, useDalinking));
                if (ApplyData) this.data.UseDaLink = useDalinking;
            }
            if (this.DalinkServerIP.Text != "" && this.data.DalinkServerIP != this.DalinkServerIP.Text)
            {
                this.Changed.Add("DalinkServerIP", new ChangedValue("DalinkServerIP", this.data.DalinkServerIP, this.DalinkServerIP.Text));
                if (ApplyData) this.data.DalinkServerIP = this.DalinkServerIP.Text;
            }
            if (this.DalinkServerPort.Text != "" && this.data.DalinkServerPort != this.DalinkServerPort.Text)
            {
                this.Changed.Add("DalinkServerPort", new ChangedValue("DalinkServerPort", this.data.DalinkServerPort, this.DalinkServerPort.Text));
                if (ApplyData) this.data.DalinkServerPort = this.DalinkServerPort.Text;
            }
            ReadWriteType direction = ReadWriteType.Read;
            // A null text falls back to ReadWriteType.Read; any other text is converted to an
            // integer and cast, so the result depends on ToInteger.
            if(Direction.Text != null)
            {
                direction = (ReadWriteType)Direction.Text.ToInteger();
            }
            if (this.data.Direction != direction)
            {
                this.Changed.Add("Direction", new ChangedValue("Direction", this.data.Direction, direction));
                if (ApplyData) this.data.Direction = direction;
            }




            // With ApplyData false the bound object is left unchanged and the list is only a
            // preview of what would be written.
            BDCtlControl.SaveDataComplete(this, this.Changed, ApplyData);
            return this.Changed;

        }



        #endregion

       

        private void UseDaLink_CheckedChanged(object sender, EventArgs e)
        {
            // Only top-level children are visited; disabling a panel also disables the fields
            // inside it.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                Control ctl = this.Controls[i];
                // StructName holds the checkbox itself, so it is skipped; otherwise unchecking
                // would disable the checkbox and it could not be checked again.
                if(ctl != this.StructName)
                {
                    ctl.Enabled = UseDaLink.Checked;
                }
            }
        }

        #region Component Designer generated code

        private IContainer components = null;

        private ToolTip toolTip1;
        private PanelEx StructName;
        private PanelEx StructDescription;
        private Label descDataLinkID;
        private TextBoxEx Direction;
        private TableLayoutPanelEx tableLayoutPanelEx1;
        private TextBoxEx DalinkServerPort;
        private Label descDalinkServerIP;
        private Label descDalinkServerPort;
        private Label descDirection;
        private TextBoxEx DalinkServerIP;
        private TextBoxEx DataLinkID;
        private TextBoxEx PerSec;
        private CheckBox UseDaLink;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top-docked children stack as StructName, then StructDescription, then the table,
        /// matching their Location values of 0, 37 and 71.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.tableLayoutPanelEx1 = new TableLayoutPanelEx();
            this.DalinkServerPort = new TextBoxEx();
            this.descDataLinkID = new Label();
            this.descDalinkServerIP = new Label();
            this.descDalinkServerPort = new Label();
            this.descDirection = new Label();
            this.Direction = new TextBoxEx();
            this.DalinkServerIP = new TextBoxEx();
            this.DataLinkID = new TextBoxEx();
            this.StructDescription = new PanelEx();
            this.StructName = new PanelEx();
            this.PerSec = new TextBoxEx();
            this.UseDaLink = new CheckBox();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.StructName.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanelEx1.Controls.Add(this.DalinkServerPort, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descDataLinkID, 1, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descDalinkServerIP, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descDalinkServerPort, 1, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descDirection, 1, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.Direction, 0, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.DalinkServerIP, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.DataLinkID, 0, 1);
            this.tableLayoutPanelEx1.Dock = DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new Point(0, 71);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 6;
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.Size = new Size(582, 160);
            this.tableLayoutPanelEx1.TabIndex = 32;
            // 
            // DalinkServerPort
            // 
            this.DalinkServerPort.AutoFocus = false;
            this.DalinkServerPort.AutoSelectAll = true;
            this.DalinkServerPort.AutoTextAlign = true;
            this.DalinkServerPort.BackColor = SystemColors.Control;
            this.DalinkServerPort.BorderColorBottom = Color.Empty;
            this.DalinkServerPort.BorderColorLeft = Color.Empty;
            this.DalinkServerPort.BorderColorRight = Color.Empty;
            this.DalinkServerPort.BorderColorTop = Color.Empty;
            this.DalinkServerPort.BorderSetType = PanelBorderSetType.None;
            this.DalinkServerPort.BorderSize = new Padding(0);
            this.DalinkServerPort.CalendarChecked = false;
            this.DalinkServerPort.CalendarShowCheck = false;
            this.DalinkServerPort.CharacterCasing = CharacterCasing.Normal;
            this.DalinkServerPort.CheckNoData = "0";
            this.DalinkServerPort.CheckNoDisplay = "아니오";
            this.DalinkServerPort.CheckYesData = "1";
            this.DalinkServerPort.CheckYesDisplay = "예";
            this.DalinkServerPort.Colors = SystemColors.Desktop;
            this.DalinkServerPort.ComboBoxSelected = -1;
            this.DalinkServerPort.DataBackColor = Color.White;
            this.DalinkServerPort.DataType = typeof(string);
            this.DalinkServerPort.Default = "";
            this.DalinkServerPort.DescText = "";
            this.DalinkServerPort.Dock = DockStyle.Fill;
            this.DalinkServerPort.DoubleBuffering = false;
            this.DalinkServerPort.EnterColor = Color.FromArgb(252, 252, 246);
            this.DalinkServerPort.Error = false;
            this.DalinkServerPort.FileFilter = "All File|*.*";
            this.DalinkServerPort.FocusAble = false;
            this.DalinkServerPort.FocusShowToolTip = true;
            this.DalinkServerPort.Font = new Font("나눔고딕", 9F);
            this.DalinkServerPort.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.DalinkServerPort.ForeColor = Color.Black;
            this.DalinkServerPort.FormatString = "";
            this.DalinkServerPort.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.DalinkServerPort.HeaderBack_Disable = null;
            this.DalinkServerPort.HeaderBack_Enter = null;
            this.DalinkServerPort.HeaderBack_Error = null;
            this.DalinkServerPort.HeaderBack_NotMust = null;
            this.DalinkServerPort.HeaderBack_ReadOnly = null;
            this.DalinkServerPort.HeaderBorderColor = Color.Gainsboro;
            this.DalinkServerPort.HeaderColor = Color.Black;
            this.DalinkServerPort.HeaderColor_Disable = Color.White;
            this.DalinkServerPort.HeaderColor_Enter = Color.White;
            this.DalinkServerPort.HeaderColor_Error = Color.White;
            this.DalinkServerPort.HeaderColor_NotMust = Color.White;
            this.DalinkServerPort.HeaderColor_ReadOnly = Color.White;
            this.DalinkServerPort.HeaderFont = null;
            this.DalinkServerPort.HeaderSpace = 5;
            this.DalinkServerPort.HeaderText = "@DaLinking ServerIP";
            this.DalinkServerPort.HeaderVisible = true;
            this.DalinkServerPort.HeaderWidth = 150;
            this.DalinkServerPort.isNumberKeyDownDisable = false;
            this.DalinkServerPort.ListData = null;
            this.DalinkServerPort.Location = new Point(3, 81);
            this.DalinkServerPort.Mask = "";
            this.DalinkServerPort.MaxLength = 32767;
            this.DalinkServerPort.MouseScroll = false;
            this.DalinkServerPort.Multiline = false;
            this.DalinkServerPort.MustInput = false;
            this.DalinkServerPort.Name = "DalinkServerPort";
            this.DalinkServerPort.NumberArea = null;
            this.DalinkServerPort.NumberMask = "";
            this.DalinkServerPort.PrintBackColor = SystemColors.Control;
            this.DalinkServerPort.PrintLike = false;
            this.DalinkServerPort.ReadOnly = ReadOnlyMode.None;
            this.DalinkServerPort.ReadOnlyBorder = BorderStyle.None;
            this.DalinkServerPort.ReadOnlyBorderColor = Color.Silver;
            this.DalinkServerPort.ReadOnlyColor = Color.White;
            this.DalinkServerPort.SelectorFontNameShow = true;
            this.DalinkServerPort.Size = new Size(401, 32);
            this.DalinkServerPort.TabIndex = 26;
            this.DalinkServerPort.TextAlign = HorizontalAlignment.Left;
            this.DalinkServerPort.TextBoxLeftAdj = 0;
            this.DalinkServerPort.TextBoxTopAdj = 0;
            this.DalinkServerPort.TextInputMode = InputMode.Normal;
            this.DalinkServerPort.TextMargin = 5;
            this.DalinkServerPort.Unit = "";
            this.DalinkServerPort.UseCalendar = true;
            this.DalinkServerPort.UseManualPadding = false;
            // 
            // descDataLinkID
            // 
            this.descDataLinkID.AutoSize = true;
            this.descDataLinkID.Dock = DockStyle.Fill;
            this.descDataLinkID.Location = new Point(410, 2);
            this.descDataLinkID.Name = "descDataLinkID";
            this.descDataLinkID.Size = new Size(169, 38);
            this.descDataLinkID.TabIndex = 21;
            this.descDataLinkID.Text = "@설명";
            this.descDataLinkID.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // descDalinkServerIP
            // 
            this.descDalinkServerIP.AutoSize = true;
            this.descDalinkServerIP.Dock = DockStyle.Fill;
            this.descDalinkServerIP.Location = new Point(410, 40);
            this.descDalinkServerIP.Name = "descDalinkServerIP";
            this.descDalinkServerIP.Size = new Size(169, 38);
            this.descDalinkServerIP.TabIndex = 22;
            this.descDalinkServerIP.Text = "@설명";
            this.descDalinkServerIP.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // descDalinkServerPort
            // 
            this.descDalinkServerPort.AutoSize = true;
            this.descDalinkServerPort.Dock = DockStyle.Fill;
            this.descDalinkServerPort.Location = new Point(410, 78);
            this.descDalinkServerPort.Name = "descDalinkServerPort";
            this.descDalinkServerPort.Size = new Size(169, 38);
            this.descDalinkServerPort.TabIndex = 23;
            this.descDalinkServerPort.Text = "@설명";
            this.descDalinkServerPort.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // descDirection
            // 
            this.descDirection.AutoSize = true;
            this.descDirection.Dock = DockStyle.Fill;
            this.descDirection.Location = new Point(410, 116);
            this.descDirection.Name = "descDirection";
            this.descDirection.Size = new Size(169, 38);
            this.descDirection.TabIndex = 24;
            this.descDirection.Text = "@설명";
            this.descDirection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Direction
            // 
            this.Direction.AutoFocus = false;
            this.Direction.AutoSelectAll = true;
            this.Direction.AutoTextAlign = true;
            this.Direction.BackColor = SystemColors.Control;
            this.Direction.BorderColorBottom = Color.Empty;
            this.Direction.BorderColorLeft = Color.Empty;
            this.Direction.BorderColorRight = Color.Empty;
            this.Direction.BorderColorTop = Color.Empty;
            this.Direction.BorderSetType = PanelBorderSetType.None;
            this.Direction.BorderSize = new Padding(0);
            this.Direction.CalendarChecked = false;
            this.Direction.CalendarShowCheck = false;
            this.Direction.CharacterCasing = CharacterCasing.Normal;
            this.Direction.CheckNoData = "0";
            this.Direction.CheckNoDisplay = "아니오";
            this.Direction.CheckYesData = "1";
            this.Direction.CheckYesDisplay = "예";
            this.Direction.Colors = SystemColors.Desktop;
            this.Direction.ComboBoxSelected = -1;
            this.Direction.DataBackColor = Color.White;
            this.Direction.DataType = typeof(string);
            this.Direction.Default = "";
            this.Direction.DescText = "";
            this.Direction.Dock = DockStyle.Fill;
            this.Direction.DoubleBuffering = false;
            this.Direction.EnterColor = Color.FromArgb(252, 252, 246);
            this.Direction.Error = false;
            this.Direction.FileFilter = "All File|*.*";
            this.Direction.FocusAble = false;
            this.Direction.FocusShowToolTip = true;
            this.Direction.Font = new Font("나눔고딕", 9F);
            this.Direction.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.Direction.ForeColor = Color.Black;
            this.Direction.FormatString = "";
            this.Direction.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.Direction.HeaderBack_Disable = null;
            this.Direction.HeaderBack_Enter = null;
            this.Direction.HeaderBack_Error = null;
            this.Direction.HeaderBack_NotMust = null;
            this.Direction.HeaderBack_ReadOnly = null;
            this.Direction.HeaderBorderColor = Color.Gainsboro;
            this.Direction.HeaderColor = Color.Black;
            this.Direction.HeaderColor_Disable = Color.White;
            this.Direction.HeaderColor_Enter = Color.White;
            this.Direction.HeaderColor_Error = Color.White;
            this.Direction.HeaderColor_NotMust = Color.White;
            this.Direction.HeaderColor_ReadOnly = Color.White;
            this.Direction.HeaderFont = null;
            this.Direction.HeaderSpace = 5;
            this.Direction.HeaderText = "@압축기 사용 여부";
            this.Direction.HeaderVisible = true;
            this.Direction.HeaderWidth = 150;
            this.Direction.isNumberKeyDownDisable = false;
            this.Direction.ListData = null;
            this.Direction.Location = new Point(3, 119);
            this.Direction.Mask = "";
            this.Direction.MaxLength = 32767;
            this.Direction.MouseScroll = false;
            this.Direction.Multiline = false;
            this.Direction.MustInput = false;
            this.Direction.Name = "Direction";
            this.Direction.NumberArea = null;
            this.Direction.NumberMask = "";
            this.Direction.PrintBackColor = SystemColors.Control;
            this.Direction.PrintLike = false;
            this.Direction.ReadOnly = ReadOnlyMode.None;
            this.Direction.ReadOnlyBorder = BorderStyle.None;
            this.Direction.ReadOnlyBorderColor = Color.Silver;
            this.Direction.ReadOnlyColor = Color.White;
            this.Direction.SelectorFontNameShow = true;
            this.Direction.Size = new Size(401, 32);
            this.Direction.TabIndex = 9;
            this.Direction.TextAlign = HorizontalAlignment.Left;
            this.Direction.TextBoxLeftAdj = 0;
            this.Direction.TextBoxTopAdj = 0;
            this.Direction.TextInputMode = InputMode.ComboSelect;
            this.Direction.TextMargin = 5;
            this.Direction.Unit = "";
            this.Direction.UseCalendar = true;
            this.Direction.UseManualPadding = false;
            // 
            // DalinkServerIP
            // 
            this.DalinkServerIP.AutoFocus = false;
            this.DalinkServerIP.AutoSelectAll = true;
            this.DalinkServerIP.AutoTextAlign = true;
            this.DalinkServerIP.BackColor = SystemColors.Control;
            this.DalinkServerIP.BorderColorBottom = Color.Empty;
            this.DalinkServerIP.BorderColorLeft = Color.Empty;
            this.DalinkServerIP.BorderColorRight = Color.Empty;
            this.DalinkServerIP.BorderColorTop = Color.Empty;
            this.DalinkServerIP.BorderSetType = PanelBorderSetType.None;
            this.DalinkServerIP.BorderSize = new Padding(0);
            this.DalinkServerIP.CalendarChecked = false;
            this.DalinkServerIP.CalendarShowCheck = false;
            this.DalinkServerIP.CharacterCasing = CharacterCasing.Normal;
            this.DalinkServerIP.CheckNoData = "0";
            this.DalinkServerIP.CheckNoDisplay = "아니오";
            this.DalinkServerIP.CheckYesData = "1";
            this.DalinkServerIP.CheckYesDisplay = "예";
            this.DalinkServerIP.Colors = SystemColors.Desktop;
            this.DalinkServerIP.ComboBoxSelected = -1;
            this.DalinkServerIP.DataBackColor = Color.White;
            this.DalinkServerIP.DataType = typeof(string);
            this.DalinkServerIP.Default = "";
            this.DalinkServerIP.DescText = "";
            this.DalinkServerIP.Dock = DockStyle.Fill;
            this.DalinkServerIP.DoubleBuffering = false;
            this.DalinkServerIP.EnterColor = Color.FromArgb(252, 252, 246);
            this.DalinkServerIP.Error = false;
            this.DalinkServerIP.FileFilter = "All File|*.*";
            this.DalinkServerIP.FocusAble = false;
            this.DalinkServerIP.FocusShowToolTip = true;
            this.DalinkServerIP.Font = new Font("나눔고딕", 9F);
            this.DalinkServerIP.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.DalinkServerIP.ForeColor = Color.Black;
            this.DalinkServerIP.FormatString = "";
            this.DalinkServerIP.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.DalinkServerIP.HeaderBack_Disable = null;
            this.DalinkServerIP.HeaderBack_Enter = null;
            this.DalinkServerIP.HeaderBack_Error = null;
            this.DalinkServerIP.HeaderBack_NotMust = null;
            this.DalinkServerIP.HeaderBack_ReadOnly = null;
            this.DalinkServerIP.HeaderBorderColor = Color.Gainsboro;
            this.DalinkServerIP.HeaderColor = Color.Black;
            this.DalinkServerIP.HeaderColor_Disable = Color.White;
            this.DalinkServerIP.HeaderColor_Enter = Color.White;
            this.DalinkServerIP.HeaderColor_Error = Color.White;
            this.DalinkServerIP.HeaderColor_NotMust = Color.White;
            this.DalinkServerIP.HeaderColor_ReadOnly = Color.White;
            this.DalinkServerIP.HeaderFont = null;
            this.DalinkServerIP.HeaderSpace = 5;
            this.DalinkServerIP.HeaderText = "@DaLinking ServerIP";
            this.DalinkServerIP.HeaderVisible = true;
            this.DalinkServerIP.HeaderWidth = 150;
            this.DalinkServerIP.isNumberKeyDownDisable = false;
            this.DalinkServerIP.ListData = null;
            this.DalinkServerIP.Location = new Point(3, 43);
            this.DalinkServerIP.Mask = "";
            this.DalinkServerIP.MaxLength = 32767;
            this.DalinkServerIP.MouseScroll = false;
            this.DalinkServerIP.Multiline = false;
            this.DalinkServerIP.MustInput = false;
            this.DalinkServerIP.Name = "DalinkServerIP";
            this.DalinkServerIP.NumberArea = null;
            this.DalinkServerIP.NumberMask = "";
            this.DalinkServerIP.PrintBackColor = SystemColors.Control;
            this.DalinkServerIP.PrintLike = false;
            this.DalinkServerIP.ReadOnly = ReadOnlyMode.None;
            this.DalinkServerIP.ReadOnlyBorder = BorderStyle.None;
            this.DalinkServerIP.ReadOnlyBorderColor = Color.Silver;
            this.DalinkServerIP.ReadOnlyColor = Color.White;
            this.DalinkServerIP.SelectorFontNameShow = true;
            this.DalinkServerIP.Size = new Size(401, 32);
            this.DalinkServerIP.TabIndex = 25;
            this.DalinkServerIP.TextAlign = HorizontalAlignment.Left;
            this.DalinkServerIP.TextBoxLeftAdj = 0;
            this.DalinkServerIP.TextBoxTopAdj = 0;
            this.DalinkServerIP.TextInputMode = InputMode.Normal;
            this.DalinkServerIP.TextMargin = 5;
            this.DalinkServerIP.Unit = "";
            this.DalinkServerIP.UseCalendar = true;
            this.DalinkServerIP.UseManualPadding = false;
            // 
            // DataLinkID
            // 
            this.DataLinkID.AutoFocus = false;
            this.DataLinkID.AutoSelectAll = true;
            this.DataLinkID.AutoTextAlign = true;
            this.DataLinkID.BackColor = SystemColors.Control;
            this.DataLinkID.BorderColorBottom = Color.Empty;
            this.DataLinkID.BorderColorLeft = Color.Empty;
            this.DataLinkID.BorderColorRight = Color.Empty;
            this.DataLinkID.BorderColorTop = Color.Empty;
            this.DataLinkID.BorderSetType = PanelBorderSetType.None;
            this.DataLinkID.BorderSize = new Padding(0);
            this.DataLinkID.CalendarChecked = false;
            this.DataLinkID.CalendarShowCheck = false;
            this.DataLinkID.CharacterCasing = CharacterCasing.Normal;
            this.DataLinkID.CheckNoData = "0";
            this.DataLinkID.CheckNoDisplay = "아니오";
            this.DataLinkID.CheckYesData = "1";
            this.DataLinkID.CheckYesDisplay = "예";
            this.DataLinkID.Colors = SystemColors.Desktop;
            this.DataLinkID.ComboBoxSelected = -1;
            this.DataLinkID.DataBackColor = Color.White;
            this.DataLinkID.DataType = typeof(string);
            this.DataLinkID.Default = "";
            this.DataLinkID.DescText = "";
            this.DataLinkID.Dock = DockStyle.Fill;
            this.DataLinkID.DoubleBuffering = false;
            this.DataLinkID.EnterColor = Color.FromArgb(252, 252, 246);
            this.DataLinkID.Error = false;
            this.DataLinkID.FileFilter = "All File|*.*";
            this.DataLinkID.FocusAble = false;
            this.DataLinkID.FocusShowToolTip = true;
            this.DataLinkID.Font = new Font("나눔고딕", 9F);
            this.DataLinkID.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.DataLinkID.ForeColor = Color.Black;
            this.DataLinkID.FormatString = "";
            this.DataLinkID.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.DataLinkID.HeaderBack_Disable = null;
            this.DataLinkID.HeaderBack_Enter = null;
            this.DataLinkID.HeaderBack_Error = null;
            this.DataLinkID.HeaderBack_NotMust = null;
            this.DataLinkID.HeaderBack_ReadOnly = null;
            this.DataLinkID.HeaderBorderColor = Color.Gainsboro;
            this.DataLinkID.HeaderColor = Color.Black;
            this.DataLinkID.HeaderColor_Disable = Color.White;
            this.DataLinkID.HeaderColor_Enter = Color.White;
            this.DataLinkID.HeaderColor_Error = Color.White;
            this.DataLinkID.HeaderColor_NotMust = Color.White;
            this.DataLinkID.HeaderColor_ReadOnly = Color.White;
            this.DataLinkID.HeaderFont = null;
            this.DataLinkID.HeaderSpace = 5;
            this.DataLinkID.HeaderText = "@DaLinking ServerIP";
            this.DataLinkID.HeaderVisible = true;
            this.DataLinkID.HeaderWidth = 150;
            this.DataLinkID.isNumberKeyDownDisable = false;
            this.DataLinkID.ListData = null;
            this.DataLinkID.Location = new Point(3, 5);
            this.DataLinkID.Mask = "";
            this.DataLinkID.MaxLength = 32767;
            this.DataLinkID.MouseScroll = false;
            this.DataLinkID.Multiline = false;
            this.DataLinkID.MustInput = false;
            this.DataLinkID.Name = "DataLinkID";
            this.DataLinkID.NumberArea = null;
            this.DataLinkID.NumberMask = "";
            this.DataLinkID.PrintBackColor = SystemColors.Control;
            this.DataLinkID.PrintLike = false;
            this.DataLinkID.ReadOnly = ReadOnlyMode.None;
            this.DataLinkID.ReadOnlyBorder = BorderStyle.None;
            this.DataLinkID.ReadOnlyBorderColor = Color.Silver;
            this.DataLinkID.ReadOnlyColor = Color.White;
            this.DataLinkID.SelectorFontNameShow = true;
            this.DataLinkID.Size = new Size(401, 32);
            this.DataLinkID.TabIndex = 26;
            this.DataLinkID.TextAlign = HorizontalAlignment.Left;
            this.DataLinkID.TextBoxLeftAdj = 0;
            this.DataLinkID.TextBoxTopAdj = 0;
            this.DataLinkID.TextInputMode = InputMode.Normal;
            this.DataLinkID.TextMargin = 5;
            this.DataLinkID.Unit = "";
            this.DataLinkID.UseCalendar = true;
            this.DataLinkID.UseManualPadding = false;
            // 
            // StructDescription
            // 
            this.StructDescription.BackColor = Color.Ivory;
            this.StructDescription.BorderColorBottom = Color.Silver;
            this.StructDescription.BorderColorLeft = Color.Silver;
            this.StructDescription.BorderColorRight = Color.Gainsboro;
            this.StructDescription.BorderColorTop = Color.Silver;
            this.StructDescription.BorderSetType = PanelBorderSetType.None;
            this.StructDescription.BorderSize = new Padding(1, 0, 1, 1);
            this.StructDescription.Dock = DockStyle.Top;
            this.StructDescription.DoubleBuffering = true;
            this.StructDescription.Effect = ImageEffect.None;
            this.StructDescription.FocusAble = false;
            this.StructDescription.Font = new Font("나눔고딕", 8.249999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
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
            this.StructDescription.Location = new Point(0, 37);
            this.StructDescription.MouseScroll = false;
            this.StructDescription.Name = "StructDescription";
            this.StructDescription.Padding = new Padding(1);
            this.StructDescription.PrintBackColor = Color.White;
            this.StructDescription.PrintLike = false;
            this.StructDescription.RightUnderText = "";
            this.StructDescription.ScrollPosition = new Point(0, 0);
            this.StructDescription.Size = new Size(582, 34);
            this.StructDescription.TabIndex = 31;
            this.StructDescription.TextAlign = ContentAlignment.MiddleCenter;
            this.StructDescription.UseAntialias = false;
            // 
            // StructName
            // 
            this.StructName.BorderColorBottom = Color.Empty;
            this.StructName.BorderColorLeft = Color.Empty;
            this.StructName.BorderColorRight = Color.Empty;
            this.StructName.BorderColorTop = Color.Empty;
            this.StructName.BorderSetType = PanelBorderSetType.None;
            this.StructName.BorderSize = new Padding(0);
            this.StructName.Controls.Add(this.UseDaLink);
            this.StructName.Dock = DockStyle.Top;
            this.StructName.DoubleBuffering = true;
            this.StructName.Effect = ImageEffect.None;
            this.StructName.FocusAble = false;
            this.StructName.Font = new Font("나눔고딕", 11F, FontStyle.Bold);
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
            this.StructName.Location = new Point(0, 0);
            this.StructName.MouseScroll = false;
            this.StructName.Name = "StructName";
            this.StructName.Padding = new Padding(1);
            this.StructName.PrintBackColor = Color.White;
            this.StructName.PrintLike = false;
            this.StructName.RightUnderText = "";
            this.StructName.ScrollPosition = new Point(0, 0);
            this.StructName.Size = new Size(582, 37);
            this.StructName.TabIndex = 30;
            this.StructName.Text = "@DaLink 설정 (DaLinkSetting)";
            this.StructName.TextAlign = ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // PerSec
            // 
            this.PerSec.AutoFocus = false;
            this.PerSec.AutoSelectAll = true;
            this.PerSec.AutoTextAlign = true;
            this.PerSec.BackColor = SystemColors.Control;
            this.PerSec.BorderColorBottom = Color.Empty;
            this.PerSec.BorderColorLeft = Color.Empty;
            this.PerSec.BorderColorRight = Color.Empty;
            this.PerSec.BorderColorTop = Color.Empty;
            this.PerSec.BorderSetType = PanelBorderSetType.None;
            this.PerSec.BorderSize = new Padding(0);
            this.PerSec.CalendarChecked = false;
            this.PerSec.CalendarShowCheck = false;
            this.PerSec.CharacterCasing = CharacterCasing.Normal;
            this.PerSec.CheckNoData = "0";
            this.PerSec.CheckNoDisplay = "아니오";
            this.PerSec.CheckYesData = "1";
            this.PerSec.CheckYesDisplay = "예";
            this.PerSec.Colors = SystemColors.Desktop;
            this.PerSec.ComboBoxSelected = -1;
            this.PerSec.DataBackColor = Color.White;
            this.PerSec.DataType = typeof(string);
            this.PerSec.Default = "";
            this.PerSec.DescText = "";
            this.PerSec.Dock = DockStyle.Fill;
            this.PerSec.DoubleBuffering = false;
            this.PerSec.EnterColor = Color.FromArgb(252, 252, 246);
            this.PerSec.Error = false;
            this.PerSec.FileFilter = "All File|*.*";
            this.PerSec.FocusAble = false;
            this.PerSec.FocusShowToolTip = true;
            this.PerSec.Font = new Font("나눔고딕", 9F);
            this.PerSec.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.PerSec.ForeColor = Color.Black;
            this.PerSec.FormatString = "";
            this.PerSec.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            this.PerSec.HeaderBack_Disable = null;
            this.PerSec.HeaderBack_Enter = null;
            this.PerSec.HeaderBack_Error = null;
            this.PerSec.HeaderBack_NotMust = null;
            this.PerSec.HeaderBack_ReadOnly = null;
            this.PerSec.HeaderBorderColor = Color.Gainsboro;
            this.PerSec.HeaderColor = Color.Black;
            this.PerSec.HeaderColor_Disable = Color.White;
            this.PerSec.HeaderColor_Enter = Color.White;
            this.PerSec.HeaderColor_Error = Color.White;
            this.PerSec.HeaderColor_NotMust = Color.White;
            this.PerSec.HeaderColor_ReadOnly = Color.White;
            this.PerSec.HeaderFont = null;
            this.PerSec.HeaderSpace = 5;
            this.PerSec.HeaderText = "@간격(초)";
            this.PerSec.HeaderVisible = true;
            this.PerSec.HeaderWidth = 180;
            this.PerSec.isNumberKeyDownDisable = false;
            this.PerSec.ListData = null;
            this.PerSec.Location = new Point(3, 81);
            this.PerSec.Mask = "";
            this.PerSec.MaxLength = 32767;
            this.PerSec.MouseScroll = false;
            this.PerSec.Multiline = false;
            this.PerSec.MustInput = false;
            this.PerSec.Name = "PerSec";
            this.PerSec.NumberArea = null;
            this.PerSec.NumberMask = "";
            this.PerSec.PrintBackColor = SystemColors.Control;
            this.PerSec.PrintLike = false;
            this.PerSec.ReadOnly = ReadOnlyMode.None;
            this.PerSec.ReadOnlyBorder = BorderStyle.None;
            this.PerSec.ReadOnlyBorderColor = Color.Silver;
            this.PerSec.ReadOnlyColor = Color.White;
            this.PerSec.SelectorFontNameShow = true;
            this.PerSec.Size = new Size(401, 32);
            this.PerSec.TabIndex = 9;
            this.PerSec.TextAlign = HorizontalAlignment.Right;
            this.PerSec.TextBoxLeftAdj = 0;
            this.PerSec.TextBoxTopAdj = 0;
            this.PerSec.TextInputMode = InputMode.NumberInputMode;
            this.PerSec.TextMargin = 5;
            this.PerSec.Unit = "";
            this.PerSec.UseCalendar = true;
            this.PerSec.UseManualPadding = false;
            // 
            // UseDaLink
            // 
            this.UseDaLink.AutoSize = true;
            this.UseDaLink.BackColor = Color.Transparent;
            this.UseDaLink.Dock = DockStyle.Right;
            this.UseDaLink.Font = new Font("나눔고딕", 10F, FontStyle.Bold);
            this.UseDaLink.Location = new Point(490, 1);
            this.UseDaLink.Name = "UseDaLink";
            this.UseDaLink.Size = new Size(91, 35);
            this.UseDaLink.TabIndex = 14;
            this.UseDaLink.Text = "@저장여부";
            this.UseDaLink.UseVisualStyleBackColor = false;
            this.UseDaLink.CheckedChanged += new EventHandler(this.UseDaLink_CheckedChanged);
            // 
            // ctlDaLinkSetting
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlDaLinkSetting";
            this.Size = new Size(582, 356);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.StructName.ResumeLayout(false);
            this.StructName.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
