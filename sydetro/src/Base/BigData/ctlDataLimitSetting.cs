/*
 * Provides a Windows Forms editor for a DataLimitSetting, covering a maximum data count, a
 * date-basis choice and a start/end date range. LoadData must run first: it binds the object,
 * clears its change tracking and hands mode switching and field population to BDCtlControl.
 * SaveData compares each input against the bound object, collects the differences in the shared
 * Changed list and, when asked, writes them back before notifying BDCtlControl. ReLoadData repeats
 * LoadData with the current object and mode.
 */
using sydetro.Properties;
using sydetro.Type;
using sydetro.Win.Tool.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Base.BigData
{
    public class ctlDataLimitSetting : UserControl
    {
        private ToolTip toolTip1;
        private TableLayoutPanelEx tableLayoutPanelEx1;
        private Label descDateStart;
        private Label descDateField;
        private Label descDateEnd;
        private TextBoxEx DateEnd;
        private TextBoxEx DateStart;
        private TextBoxEx DateField;
        private TextBoxEx LimitDataCount;
        private Label descLimitDataCount;
        private PanelEx StructDescription;
        private PanelEx StructName;
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public DataLimitSetting _data = null;
        /// <summary>
        /// Field name to old/new value for the latest SaveData call; it is rebuilt on each call.
        /// </summary>
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        private ModeText _Mode = ModeText.ViewMode;
        private IContainer components = null;
        public bool HeightFixed
        {
            get
            {
                return _HeightFixed;
            }
        }
        public int CalculateHeight
        {
            get
            {
                return _CalculateHeight;
            }
        }
        public DataLimitSetting data
        {
            get
            {
                return _data;
            }
        }
        public SortedList<string, ChangedValue> Changed
        {
            get
            {
                return _Changed;
            }
        }
        public ModeText Mode
        {
            get
            {
                return _Mode;
            }
        }
        public ToolTip ToolTipControl
        {
            get
            {
                return toolTip1;
            }
        }
        public ctlDataLimitSetting()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();
            InitializeComponent();
            // Set only after InitializeComponent, which creates DateField and assigns it a null
            // list; the combo entries come from the DataDateType enum.
            DateField.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DataDateType));
        }
        private void ctlDataLimitSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }
        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }
        public void ReLoadData()
        {
            // Does nothing until LoadData has bound an object, so it is safe to call early.
            if (data != null) LoadData(data, Mode, false);
        }
        public void LoadData(DataLimitSetting m_data, ModeText m_Mode, bool isinit)
        {
            // Clearing the object's own change tracking first means that loading starts from an
            // unchanged state.
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);
            // The date basis is shown as the enum's integer text, which SaveData parses back with
            // ToInteger and casts to DataDateType.
            DateField.Text = data.DateField.ToInteger().ToString();
        }
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // Cleared first because SortedList.Add throws on a duplicate key when SaveData is
            // called repeatedly.
            Changed.Clear();
            int LimitDataCountValue = 0;
            if (LimitDataCount.Text != null)
            {
                LimitDataCountValue = LimitDataCount.Text.ToInteger();
            }
            if (data.LimitDataCount != LimitDataCountValue)
            {
                // The count change is recorded under the key DeadBandValue, which is the key that
                // Changed consumers will see.
                Changed.Add("DeadBandValue", new ChangedValue("DeadBandValue", data.LimitDataCount, LimitDataCountValue));
                if (ApplyData) data.LimitDataCount = LimitDataCountValue;
            }
            DataDateType DateFieldValue = DataDateType.GeneratedTime;
            if (DateField.Text != null)
            {
                DateFieldValue = (DataDateType)DateField.Text.ToInteger();
            }
            if (data.DateField != DateFieldValue)
            {
                Changed.Add("DateField", new ChangedValue("DateField", data.DateField, DateFieldValue));
                if (ApplyData) data.DateField = DateFieldValue;
            }
            DateTime DateStartValue = DateStart.Text.ToDateTime();
            // Differences under one second count as unchanged; for example, a stored 10:00:00.400
            // against an entered 10:00:00 gives 0.4 seconds, so nothing is recorded.
            if (Math.Abs((DateStartValue - data.DateStart).TotalSeconds) >= 1)
            {
                Changed.Add("DateStart", new ChangedValue("DateStart", data.DateStart, DateStartValue));
                if (ApplyData) data.DateStart = DateStartValue;
            }
            DateTime DateEndValue = DateEnd.Text.ToDateTime();
            if (Math.Abs((DateEndValue - data.DateEnd).TotalSeconds) >= 1)
            {
                Changed.Add("DateEnd", new ChangedValue("DateEnd", data.DateEnd, DateEndValue));
                if (ApplyData) data.DateEnd = DateEndValue;
            }
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The container owns toolTip1, so the tooltip is released here as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 is a 2-pixel spacer, and rows 1 to 4 hold the count, date basis, start and end.
        /// Each row puts its editor in the 70% column and its description label in the 30% column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.descDateStart = new System.Windows.Forms.Label();
            this.descDateField = new System.Windows.Forms.Label();
            this.descDateEnd = new System.Windows.Forms.Label();
            this.DateEnd = new sydetro.Win.Tool.UI.TextBoxEx();
            this.DateStart = new sydetro.Win.Tool.UI.TextBoxEx();
            this.DateField = new sydetro.Win.Tool.UI.TextBoxEx();
            this.LimitDataCount = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descLimitDataCount = new System.Windows.Forms.Label();
            this.StructDescription = new sydetro.Win.Tool.UI.PanelEx();
            this.StructName = new sydetro.Win.Tool.UI.PanelEx();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelEx1.Controls.Add(this.descDateStart, 1, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descDateField, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descDateEnd, 1, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.DateEnd, 0, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.DateStart, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.DateField, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.LimitDataCount, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descLimitDataCount, 1, 1);
            this.tableLayoutPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new System.Drawing.Point(0, 71);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 6;
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(658, 160);
            this.tableLayoutPanelEx1.TabIndex = 26;
            // 
            // descDateStart
            // 
            this.descDateStart.AutoSize = true;
            this.descDateStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDateStart.Location = new System.Drawing.Point(463, 78);
            this.descDateStart.Name = "descDateStart";
            this.descDateStart.Size = new System.Drawing.Size(192, 38);
            this.descDateStart.TabIndex = 18;
            this.descDateStart.Text = "@설명";
            this.descDateStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descDateField
            // 
            this.descDateField.AutoSize = true;
            this.descDateField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDateField.Location = new System.Drawing.Point(463, 40);
            this.descDateField.Name = "descDateField";
            this.descDateField.Size = new System.Drawing.Size(192, 38);
            this.descDateField.TabIndex = 19;
            this.descDateField.Text = "@설명";
            this.descDateField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descDateEnd
            // 
            this.descDateEnd.AutoSize = true;
            this.descDateEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descDateEnd.Location = new System.Drawing.Point(463, 116);
            this.descDateEnd.Name = "descDateEnd";
            this.descDateEnd.Size = new System.Drawing.Size(192, 38);
            this.descDateEnd.TabIndex = 2;
            this.descDateEnd.Text = "@설명";
            this.descDateEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DateEnd
            // 
            this.DateEnd.AutoFocus = false;
            this.DateEnd.AutoSelectAll = true;
            this.DateEnd.AutoTextAlign = true;
            this.DateEnd.BackColor = System.Drawing.SystemColors.Control;
            this.DateEnd.BorderColorBottom = System.Drawing.Color.Empty;
            this.DateEnd.BorderColorLeft = System.Drawing.Color.Empty;
            this.DateEnd.BorderColorRight = System.Drawing.Color.Empty;
            this.DateEnd.BorderColorTop = System.Drawing.Color.Empty;
            this.DateEnd.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DateEnd.BorderSize = new System.Windows.Forms.Padding(0);
            this.DateEnd.CalendarChecked = false;
            this.DateEnd.CalendarShowCheck = false;
            this.DateEnd.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DateEnd.CheckNoData = "0";
            this.DateEnd.CheckNoDisplay = "아니오";
            this.DateEnd.CheckYesData = "1";
            this.DateEnd.CheckYesDisplay = "예";
            this.DateEnd.Colors = System.Drawing.SystemColors.Desktop;
            this.DateEnd.ComboBoxSelected = -1;
            this.DateEnd.DataBackColor = System.Drawing.Color.White;
            this.DateEnd.DataType = typeof(string);
            this.DateEnd.Default = "";
            this.DateEnd.DescText = "";
            this.DateEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DateEnd.DoubleBuffering = false;
            this.DateEnd.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.DateEnd.Error = false;
            this.DateEnd.FileFilter = "All File|*.*";
            this.DateEnd.FocusAble = false;
            this.DateEnd.FocusShowToolTip = true;
            this.DateEnd.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DateEnd.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DateEnd.ForeColor = System.Drawing.Color.Black;
            this.DateEnd.FormatString = "";
            this.DateEnd.HeaderBack = Resources.itembg_long10;
            this.DateEnd.HeaderBack_Disable = null;
            this.DateEnd.HeaderBack_Enter = null;
            this.DateEnd.HeaderBack_Error = null;
            this.DateEnd.HeaderBack_NotMust = null;
            this.DateEnd.HeaderBack_ReadOnly = null;
            this.DateEnd.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DateEnd.HeaderColor = System.Drawing.Color.Black;
            this.DateEnd.HeaderColor_Disable = System.Drawing.Color.White;
            this.DateEnd.HeaderColor_Enter = System.Drawing.Color.White;
            this.DateEnd.HeaderColor_Error = System.Drawing.Color.White;
            this.DateEnd.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DateEnd.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DateEnd.HeaderFont = null;
            this.DateEnd.HeaderSpace = 5;
            this.DateEnd.HeaderText = "@종료 일자";
            this.DateEnd.HeaderVisible = true;
            this.DateEnd.HeaderWidth = 150;
            this.DateEnd.isNumberKeyDownDisable = false;
            this.DateEnd.ListData = null;
            this.DateEnd.Location = new System.Drawing.Point(3, 119);
            this.DateEnd.Mask = "";
            this.DateEnd.MaxLength = 32767;
            this.DateEnd.MouseScroll = false;
            this.DateEnd.Multiline = false;
            this.DateEnd.MustInput = false;
            this.DateEnd.Name = "DateEnd";
            this.DateEnd.NumberArea = null;
            this.DateEnd.NumberMask = "";
            this.DateEnd.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DateEnd.PrintLike = false;
            this.DateEnd.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DateEnd.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DateEnd.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DateEnd.ReadOnlyColor = System.Drawing.Color.White;
            this.DateEnd.SelectorFontNameShow = true;
            this.DateEnd.Size = new System.Drawing.Size(454, 32);
            this.DateEnd.TabIndex = 9;
            this.DateEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DateEnd.TextBoxLeftAdj = 0;
            this.DateEnd.TextBoxTopAdj = 0;
            this.DateEnd.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.DateEnd.TextMargin = 5;
            this.DateEnd.Unit = "";
            this.DateEnd.UseCalendar = true;
            this.DateEnd.UseManualPadding = false;
            // 
            // DateStart
            // 
            this.DateStart.AutoFocus = false;
            this.DateStart.AutoSelectAll = true;
            this.DateStart.AutoTextAlign = true;
            this.DateStart.BackColor = System.Drawing.SystemColors.Control;
            this.DateStart.BorderColorBottom = System.Drawing.Color.Empty;
            this.DateStart.BorderColorLeft = System.Drawing.Color.Empty;
            this.DateStart.BorderColorRight = System.Drawing.Color.Empty;
            this.DateStart.BorderColorTop = System.Drawing.Color.Empty;
            this.DateStart.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DateStart.BorderSize = new System.Windows.Forms.Padding(0);
            this.DateStart.CalendarChecked = false;
            this.DateStart.CalendarShowCheck = false;
            this.DateStart.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DateStart.CheckNoData = "0";
            this.DateStart.CheckNoDisplay = "아니오";
            this.DateStart.CheckYesData = "1";
            this.DateStart.CheckYesDisplay = "예";
            this.DateStart.Colors = System.Drawing.SystemColors.Desktop;
            this.DateStart.ComboBoxSelected = -1;
            this.DateStart.DataBackColor = System.Drawing.Color.White;
            this.DateStart.DataType = typeof(string);
            this.DateStart.Default = "";
            this.DateStart.DescText = "";
            this.DateStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DateStart.DoubleBuffering = false;
            this.DateStart.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.DateStart.Error = false;
            this.DateStart.FileFilter = "All File|*.*";
            this.DateStart.FocusAble = false;
            this.DateStart.FocusShowToolTip = true;
            this.DateStart.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DateStart.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DateStart.ForeColor = System.Drawing.Color.Black;
            this.DateStart.FormatString = "";
            this.DateStart.HeaderBack = Resources.itembg_long10;
            this.DateStart.HeaderBack_Disable = null;
            this.DateStart.HeaderBack_Enter = null;
            this.DateStart.HeaderBack_Error = null;
            this.DateStart.HeaderBack_NotMust = null;
            this.DateStart.HeaderBack_ReadOnly = null;
            this.DateStart.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DateStart.HeaderColor = System.Drawing.Color.Black;
            this.DateStart.HeaderColor_Disable = System.Drawing.Color.White;
            this.DateStart.HeaderColor_Enter = System.Drawing.Color.White;
            this.DateStart.HeaderColor_Error = System.Drawing.Color.White;
            this.DateStart.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DateStart.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DateStart.HeaderFont = null;
            this.DateStart.HeaderSpace = 5;
            this.DateStart.HeaderText = "@시작 일자";
            this.DateStart.HeaderVisible = true;
            this.DateStart.HeaderWidth = 150;
            this.DateStart.isNumberKeyDownDisable = false;
            this.DateStart.ListData = null;
            this.DateStart.Location = new System.Drawing.Point(3, 81);
            this.DateStart.Mask = "";
            this.DateStart.MaxLength = 32767;
            this.DateStart.MouseScroll = false;
            this.DateStart.Multiline = false;
            this.DateStart.MustInput = false;
            this.DateStart.Name = "DateStart";
            this.DateStart.NumberArea = null;
            this.DateStart.NumberMask = "";
            this.DateStart.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DateStart.PrintLike = false;
            this.DateStart.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DateStart.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DateStart.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DateStart.ReadOnlyColor = System.Drawing.Color.White;
            this.DateStart.SelectorFontNameShow = true;
            this.DateStart.Size = new System.Drawing.Size(454, 32);
            this.DateStart.TabIndex = 9;
            this.DateStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DateStart.TextBoxLeftAdj = 0;
            this.DateStart.TextBoxTopAdj = 0;
            this.DateStart.TextInputMode = sydetro.Type.InputMode.DateTime_FULL;
            this.DateStart.TextMargin = 5;
            this.DateStart.Unit = "";
            this.DateStart.UseCalendar = true;
            this.DateStart.UseManualPadding = false;
            // 
            // DateField
            // 
            this.DateField.AutoFocus = false;
            this.DateField.AutoSelectAll = true;
            this.DateField.AutoTextAlign = true;
            this.DateField.BackColor = System.Drawing.SystemColors.Control;
            this.DateField.BorderColorBottom = System.Drawing.Color.Empty;
            this.DateField.BorderColorLeft = System.Drawing.Color.Empty;
            this.DateField.BorderColorRight = System.Drawing.Color.Empty;
            this.DateField.BorderColorTop = System.Drawing.Color.Empty;
            this.DateField.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.DateField.BorderSize = new System.Windows.Forms.Padding(0);
            this.DateField.CalendarChecked = false;
            this.DateField.CalendarShowCheck = false;
            this.DateField.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.DateField.CheckNoData = "0";
            this.DateField.CheckNoDisplay = "아니오";
            this.DateField.CheckYesData = "1";
            this.DateField.CheckYesDisplay = "예";
            this.DateField.Colors = System.Drawing.SystemColors.Desktop;
            this.DateField.ComboBoxSelected = -1;
            this.DateField.DataBackColor = System.Drawing.Color.White;
            this.DateField.DataType = typeof(string);
            this.DateField.Default = "";
            this.DateField.DescText = "";
            this.DateField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DateField.DoubleBuffering = false;
            this.DateField.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.DateField.Error = false;
            this.DateField.FileFilter = "All File|*.*";
            this.DateField.FocusAble = false;
            this.DateField.FocusShowToolTip = true;
            this.DateField.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.DateField.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.DateField.ForeColor = System.Drawing.Color.Black;
            this.DateField.FormatString = "";
            this.DateField.HeaderBack = Resources.itembg_long10;
            this.DateField.HeaderBack_Disable = null;
            this.DateField.HeaderBack_Enter = null;
            this.DateField.HeaderBack_Error = null;
            this.DateField.HeaderBack_NotMust = null;
            this.DateField.HeaderBack_ReadOnly = null;
            this.DateField.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.DateField.HeaderColor = System.Drawing.Color.Black;
            this.DateField.HeaderColor_Disable = System.Drawing.Color.White;
            this.DateField.HeaderColor_Enter = System.Drawing.Color.White;
            this.DateField.HeaderColor_Error = System.Drawing.Color.White;
            this.DateField.HeaderColor_NotMust = System.Drawing.Color.White;
            this.DateField.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.DateField.HeaderFont = null;
            this.DateField.HeaderSpace = 5;
            this.DateField.HeaderText = "@일자 기준";
            this.DateField.HeaderVisible = true;
            this.DateField.HeaderWidth = 150;
            this.DateField.isNumberKeyDownDisable = false;
            this.DateField.ListData = null;
            this.DateField.Location = new System.Drawing.Point(3, 43);
            this.DateField.Mask = "";
            this.DateField.MaxLength = 32767;
            this.DateField.MouseScroll = false;
            this.DateField.Multiline = false;
            this.DateField.MustInput = false;
            this.DateField.Name = "DateField";
            this.DateField.NumberArea = null;
            this.DateField.NumberMask = "";
            this.DateField.PrintBackColor = System.Drawing.SystemColors.Control;
            this.DateField.PrintLike = false;
            this.DateField.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.DateField.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.DateField.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.DateField.ReadOnlyColor = System.Drawing.Color.White;
            this.DateField.SelectorFontNameShow = true;
            this.DateField.Size = new System.Drawing.Size(454, 32);
            this.DateField.TabIndex = 9;
            this.DateField.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.DateField.TextBoxLeftAdj = 0;
            this.DateField.TextBoxTopAdj = 0;
            this.DateField.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.DateField.TextMargin = 5;
            this.DateField.Unit = "";
            this.DateField.UseCalendar = true;
            this.DateField.UseManualPadding = false;
            // 
            // LimitDataCount
            // 
            this.LimitDataCount.AutoFocus = false;
            this.LimitDataCount.AutoSelectAll = true;
            this.LimitDataCount.AutoTextAlign = true;
            this.LimitDataCount.BackColor = System.Drawing.SystemColors.Control;
            this.LimitDataCount.BorderColorBottom = System.Drawing.Color.Empty;
            this.LimitDataCount.BorderColorLeft = System.Drawing.Color.Empty;
            this.LimitDataCount.BorderColorRight = System.Drawing.Color.Empty;
            this.LimitDataCount.BorderColorTop = System.Drawing.Color.Empty;
            this.LimitDataCount.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.LimitDataCount.BorderSize = new System.Windows.Forms.Padding(0);
            this.LimitDataCount.CalendarChecked = false;
            this.LimitDataCount.CalendarShowCheck = false;
            this.LimitDataCount.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.LimitDataCount.CheckNoData = "0";
            this.LimitDataCount.CheckNoDisplay = "아니오";
            this.LimitDataCount.CheckYesData = "1";
            this.LimitDataCount.CheckYesDisplay = "예";
            this.LimitDataCount.Colors = System.Drawing.SystemColors.Desktop;
            this.LimitDataCount.ComboBoxSelected = -1;
            this.LimitDataCount.DataBackColor = System.Drawing.Color.White;
            this.LimitDataCount.DataType = typeof(string);
            this.LimitDataCount.Default = "";
            this.LimitDataCount.DescText = "";
            this.LimitDataCount.DoubleBuffering = false;
            this.LimitDataCount.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.LimitDataCount.Error = false;
            this.LimitDataCount.FileFilter = "All File|*.*";
            this.LimitDataCount.FocusAble = false;
            this.LimitDataCount.FocusShowToolTip = true;
            this.LimitDataCount.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.LimitDataCount.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.LimitDataCount.ForeColor = System.Drawing.Color.Black;
            this.LimitDataCount.FormatString = "";
            this.LimitDataCount.HeaderBack = Resources.itembg_long10;
            this.LimitDataCount.HeaderBack_Disable = null;
            this.LimitDataCount.HeaderBack_Enter = null;
            this.LimitDataCount.HeaderBack_Error = null;
            this.LimitDataCount.HeaderBack_NotMust = null;
            this.LimitDataCount.HeaderBack_ReadOnly = null;
            this.LimitDataCount.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.LimitDataCount.HeaderColor = System.Drawing.Color.Black;
            this.LimitDataCount.HeaderColor_Disable = System.Drawing.Color.White;
            this.LimitDataCount.HeaderColor_Enter = System.Drawing.Color.White;
            this.LimitDataCount.HeaderColor_Error = System.Drawing.Color.White;
            this.LimitDataCount.HeaderColor_NotMust = System.Drawing.Color.White;
            this.LimitDataCount.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.LimitDataCount.HeaderFont = null;
            this.LimitDataCount.HeaderSpace = 5;
            this.LimitDataCount.HeaderText = "@최대 데이터 개수";
            this.LimitDataCount.HeaderVisible = true;
            this.LimitDataCount.HeaderWidth = 150;
            this.LimitDataCount.isNumberKeyDownDisable = false;
            this.LimitDataCount.ListData = null;
            this.LimitDataCount.Location = new System.Drawing.Point(3, 5);
            this.LimitDataCount.Mask = "";
            this.LimitDataCount.MaxLength = 32767;
            this.LimitDataCount.MouseScroll = false;
            this.LimitDataCount.Multiline = false;
            this.LimitDataCount.MustInput = false;
            this.LimitDataCount.Name = "LimitDataCount";
            this.LimitDataCount.NumberArea = null;
            this.LimitDataCount.NumberMask = "";
            this.LimitDataCount.PrintBackColor = System.Drawing.SystemColors.Control;
            this.LimitDataCount.PrintLike = false;
            this.LimitDataCount.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.LimitDataCount.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.LimitDataCount.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.LimitDataCount.ReadOnlyColor = System.Drawing.Color.White;
            this.LimitDataCount.SelectorFontNameShow = true;
            this.LimitDataCount.Size = new System.Drawing.Size(451, 32);
            this.LimitDataCount.TabIndex = 20;
            this.LimitDataCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LimitDataCount.TextBoxLeftAdj = 0;
            this.LimitDataCount.TextBoxTopAdj = 0;
            this.LimitDataCount.TextInputMode = sydetro.Type.InputMode.NumberInputMode;
            this.LimitDataCount.TextMargin = 5;
            this.LimitDataCount.Unit = "";
            this.LimitDataCount.UseCalendar = true;
            this.LimitDataCount.UseManualPadding = false;
            // 
            // descLimitDataCount
            // 
            this.descLimitDataCount.AutoSize = true;
            this.descLimitDataCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descLimitDataCount.Location = new System.Drawing.Point(463, 2);
            this.descLimitDataCount.Name = "descLimitDataCount";
            this.descLimitDataCount.Size = new System.Drawing.Size(192, 38);
            this.descLimitDataCount.TabIndex = 21;
            this.descLimitDataCount.Text = "@설명";
            this.descLimitDataCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.StructDescription.Size = new System.Drawing.Size(658, 34);
            this.StructDescription.TabIndex = 25;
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
            this.StructName.ImageBack = Resources.itembg_long10;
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
            this.StructName.Size = new System.Drawing.Size(658, 37);
            this.StructName.TabIndex = 24;
            this.StructName.Text = "@기본 제안조건 설정 (DataLimitSetting)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlDataLimitSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlDataLimitSetting";
            this.Size = new System.Drawing.Size(658, 313);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
