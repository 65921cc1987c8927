/*
 * A WinForms user control that edits one ConditionSetting record through four fields: a target, a
 * calculate operator, a value and a condition operator. LoadData stores the record and mode, hands
 * the control to BDCtlControl to apply the mode and finish loading, then fills the two operator
 * fields with their enum codes. SaveData compares each field against the stored record and
 * collects the differences in Changed, keyed by field name. It can also write those differences
 * back to the record, and it reports them to BDCtlControl. LoadData must run first, because
 * SaveData reads data without a null check.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

using sydetro.Type;

namespace sydetro.Base.BigData
{
    public class ctlConditionSetting : UserControl
    {
        public bool HeightFixed { get { return _HeightFixed; } }

        public int CalculateHeight { get { return _CalculateHeight; } }

        public ConditionSetting data { get { return _data; } }

        public SortedList<string, ChangedValue> Changed { get { return _Changed; } }

        public ModeText Mode { get { return _Mode; } }

        public ToolTip ToolTipControl { get { return toolTip1; } }

        public bool _HeightFixed = false;    //고정 HEIGHT로 변경시

        public int _CalculateHeight = -1;    //자동계산 HEIGHT

        public ConditionSetting _data = null;

        /// <summary>
        /// SaveData clears and refills this same list on each call, so a list returned earlier is
        /// overwritten by the next save.
        /// </summary>
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();

        private ModeText _Mode = ModeText.ViewMode;

        public ctlConditionSetting()
        {
            // These styles make the control paint only in WM_PAINT through a back buffer, and
            // ResizeRedraw repaints the whole control on every resize.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            InitializeComponent();

            // This runs after InitializeComponent because the two text boxes are only created
            // there.
            Calculator.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(CalculateOperation));
            AfterOperator.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(ConditionOperation));
        }

        private void ctlConditionSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }

        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            // Reloads the stored record in the current mode, with isinit false, and does nothing
            // before the first LoadData.
            if (data != null) LoadData(data, Mode, false);
        }

        public void LoadData(ConditionSetting m_data, ModeText m_Mode, bool isinit)
        {
            // m_data must not be null, since ClearChanged is called on it before anything else.
            m_data.ClearChanged();

            _data = m_data;
            _Mode = m_Mode;

            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            BDCtlControl.DataLoadComplete(this);
            

            // The operator fields hold the integer code as text, and SaveData casts it back to the
            // enum.
            Calculator.Text = data.Calculator.ToInteger().ToString();
            AfterOperator.Text = data.AfterOperator.ToInteger().ToString();
        }

        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();

            // Empty text is never counted as a change, so clearing Target (or Value below) leaves
            // the record as it was.
            if (Target.Text != "" && Target.Text != data.Target)
            {
                Changed.Add("Target", new ChangedValue("Target", data.Target, Target.Text));
                if (ApplyData) data.Target = Target.Text;
            }
            CalculateOperation calculate = CalculateOperation.Equal;
            // The test fails only when Text is null, and then Equal is used as the operator.
            if(Calculator.Text is string)
            {
                calculate = (CalculateOperation)Calculator.Text.ToInteger();
            }
            if (data.Calculator != calculate)
            {
                Changed.Add("Calculator", new ChangedValue("Calculator", data.Calculator, calculate));
                if (ApplyData) data.Calculator = calculate;
            }
            if (Value.Text != "" && Value.Text != data.Value)
            {
                Changed.Add("Value", new ChangedValue("Value", data.Value, Value.Text));
                if (ApplyData) data.Value = Value.Text;
            }
            // Unlike Calculator, this field has no null fallback, and its integer is cast straight
            // to ConditionOperation.
            ConditionOperation after = (ConditionOperation)AfterOperator.Text.ToInteger();
            if (data.AfterOperator != after)
            {
                Changed.Add("AfterOperator", new ChangedValue("AfterOperator", data.AfterOperator, after));
                if (ApplyData) data.AfterOperator = after;
            }

            // The callback receives the full list only after all four comparisons, together with
            // the ApplyData flag.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

            return Changed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two columns split 70/30, with inputs on the left and description labels on the right. A
        /// 2-pixel spacer row is followed by four 38-pixel rows for Target, Calculator, Value and
        /// AfterOperator, and the last row sizes automatically.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelEx1 = new sydetro.Win.Tool.UI.TableLayoutPanelEx();
            this.descValue = new System.Windows.Forms.Label();
            this.descCalculator = new System.Windows.Forms.Label();
            this.descAfterOperator = new System.Windows.Forms.Label();
            this.AfterOperator = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Value = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Calculator = new sydetro.Win.Tool.UI.TextBoxEx();
            this.Target = new sydetro.Win.Tool.UI.TextBoxEx();
            this.descTarget = new System.Windows.Forms.Label();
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
            this.tableLayoutPanelEx1.Controls.Add(this.descValue, 1, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descCalculator, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descAfterOperator, 1, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.AfterOperator, 0, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.Value, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.Calculator, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.Target, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descTarget, 1, 1);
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
            this.tableLayoutPanelEx1.Size = new System.Drawing.Size(653, 160);
            this.tableLayoutPanelEx1.TabIndex = 23;
            // 
            // descValue
            // 
            this.descValue.AutoSize = true;
            this.descValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descValue.Location = new System.Drawing.Point(460, 78);
            this.descValue.Name = "descValue";
            this.descValue.Size = new System.Drawing.Size(190, 38);
            this.descValue.TabIndex = 18;
            this.descValue.Text = "@설명";
            this.descValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descCalculator
            // 
            this.descCalculator.AutoSize = true;
            this.descCalculator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descCalculator.Location = new System.Drawing.Point(460, 40);
            this.descCalculator.Name = "descCalculator";
            this.descCalculator.Size = new System.Drawing.Size(190, 38);
            this.descCalculator.TabIndex = 19;
            this.descCalculator.Text = "@설명";
            this.descCalculator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descAfterOperator
            // 
            this.descAfterOperator.AutoSize = true;
            this.descAfterOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descAfterOperator.Location = new System.Drawing.Point(460, 116);
            this.descAfterOperator.Name = "descAfterOperator";
            this.descAfterOperator.Size = new System.Drawing.Size(190, 38);
            this.descAfterOperator.TabIndex = 2;
            this.descAfterOperator.Text = "@설명";
            this.descAfterOperator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AfterOperator
            // 
            this.AfterOperator.AutoFocus = false;
            this.AfterOperator.AutoSelectAll = true;
            this.AfterOperator.AutoTextAlign = true;
            this.AfterOperator.BackColor = System.Drawing.SystemColors.Control;
            this.AfterOperator.BorderColorBottom = System.Drawing.Color.Empty;
            this.AfterOperator.BorderColorLeft = System.Drawing.Color.Empty;
            this.AfterOperator.BorderColorRight = System.Drawing.Color.Empty;
            this.AfterOperator.BorderColorTop = System.Drawing.Color.Empty;
            this.AfterOperator.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.AfterOperator.BorderSize = new System.Windows.Forms.Padding(0);
            this.AfterOperator.CalendarChecked = false;
            this.AfterOperator.CalendarShowCheck = false;
            this.AfterOperator.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.AfterOperator.CheckNoData = "0";
            this.AfterOperator.CheckNoDisplay = "아니오";
            this.AfterOperator.CheckYesData = "1";
            this.AfterOperator.CheckYesDisplay = "예";
            this.AfterOperator.Colors = System.Drawing.SystemColors.Desktop;
            this.AfterOperator.ComboBoxSelected = -1;
            this.AfterOperator.DataBackColor = System.Drawing.Color.White;
            this.AfterOperator.DataType = typeof( string );
            this.AfterOperator.Default = "";
            this.AfterOperator.DescText = "";
            this.AfterOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AfterOperator.DoubleBuffering = false;
            this.AfterOperator.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.AfterOperator.Error = false;
            this.AfterOperator.FileFilter = "All File|*.*";
            this.AfterOperator.FocusAble = false;
            this.AfterOperator.FocusShowToolTip = true;
            this.AfterOperator.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.AfterOperator.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.AfterOperator.ForeColor = System.Drawing.Color.Black;
            this.AfterOperator.FormatString = "";
            this.AfterOperator.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.AfterOperator.HeaderBack_Disable = null;
            this.AfterOperator.HeaderBack_Enter = null;
            this.AfterOperator.HeaderBack_Error = null;
            this.AfterOperator.HeaderBack_NotMust = null;
            this.AfterOperator.HeaderBack_ReadOnly = null;
            this.AfterOperator.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.AfterOperator.HeaderColor = System.Drawing.Color.Black;
            this.AfterOperator.HeaderColor_Disable = System.Drawing.Color.White;
            this.AfterOperator.HeaderColor_Enter = System.Drawing.Color.White;
            this.AfterOperator.HeaderColor_Error = System.Drawing.Color.White;
            this.AfterOperator.HeaderColor_NotMust = System.Drawing.Color.White;
            this.AfterOperator.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.AfterOperator.HeaderFont = null;
            this.AfterOperator.HeaderSpace = 5;
            this.AfterOperator.HeaderText = "@연산자(Condition)";
            this.AfterOperator.HeaderVisible = true;
            this.AfterOperator.HeaderWidth = 150;
            this.AfterOperator.isNumberKeyDownDisable = false;
            this.AfterOperator.ListData = null;
            this.AfterOperator.Location = new System.Drawing.Point(3, 119);
            this.AfterOperator.Mask = "";
            this.AfterOperator.MaxLength = 32767;
            this.AfterOperator.MouseScroll = false;
            this.AfterOperator.Multiline = false;
            this.AfterOperator.MustInput = false;
            this.AfterOperator.Name = "AfterOperator";
            this.AfterOperator.NumberArea = null;
            this.AfterOperator.NumberMask = "";
            this.AfterOperator.PrintBackColor = System.Drawing.SystemColors.Control;
            this.AfterOperator.PrintLike = false;
            this.AfterOperator.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.AfterOperator.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.AfterOperator.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.AfterOperator.ReadOnlyColor = System.Drawing.Color.White;
            this.AfterOperator.SelectorFontNameShow = true;
            this.AfterOperator.Size = new System.Drawing.Size(451, 32);
            this.AfterOperator.TabIndex = 9;
            this.AfterOperator.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.AfterOperator.TextBoxLeftAdj = 0;
            this.AfterOperator.TextBoxTopAdj = 0;
            this.AfterOperator.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.AfterOperator.TextMargin = 5;
            this.AfterOperator.Unit = "";
            this.AfterOperator.UseCalendar = true;
            this.AfterOperator.UseManualPadding = false;
            // 
            // Value
            // 
            this.Value.AutoFocus = false;
            this.Value.AutoSelectAll = true;
            this.Value.AutoTextAlign = true;
            this.Value.BackColor = System.Drawing.SystemColors.Control;
            this.Value.BorderColorBottom = System.Drawing.Color.Empty;
            this.Value.BorderColorLeft = System.Drawing.Color.Empty;
            this.Value.BorderColorRight = System.Drawing.Color.Empty;
            this.Value.BorderColorTop = System.Drawing.Color.Empty;
            this.Value.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Value.BorderSize = new System.Windows.Forms.Padding(0);
            this.Value.CalendarChecked = false;
            this.Value.CalendarShowCheck = false;
            this.Value.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Value.CheckNoData = "0";
            this.Value.CheckNoDisplay = "아니오";
            this.Value.CheckYesData = "1";
            this.Value.CheckYesDisplay = "예";
            this.Value.Colors = System.Drawing.SystemColors.Desktop;
            this.Value.ComboBoxSelected = -1;
            this.Value.DataBackColor = System.Drawing.Color.White;
            this.Value.DataType = typeof( string );
            this.Value.Default = "";
            this.Value.DescText = "";
            this.Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Value.DoubleBuffering = false;
            this.Value.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Value.Error = false;
            this.Value.FileFilter = "All File|*.*";
            this.Value.FocusAble = false;
            this.Value.FocusShowToolTip = true;
            this.Value.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Value.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Value.ForeColor = System.Drawing.Color.Black;
            this.Value.FormatString = "";
            this.Value.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.Value.HeaderBack_Disable = null;
            this.Value.HeaderBack_Enter = null;
            this.Value.HeaderBack_Error = null;
            this.Value.HeaderBack_NotMust = null;
            this.Value.HeaderBack_ReadOnly = null;
            this.Value.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Value.HeaderColor = System.Drawing.Color.Black;
            this.Value.HeaderColor_Disable = System.Drawing.Color.White;
            this.Value.HeaderColor_Enter = System.Drawing.Color.White;
            this.Value.HeaderColor_Error = System.Drawing.Color.White;
            this.Value.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Value.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Value.HeaderFont = null;
            this.Value.HeaderSpace = 5;
            this.Value.HeaderText = "@값";
            this.Value.HeaderVisible = true;
            this.Value.HeaderWidth = 150;
            this.Value.isNumberKeyDownDisable = false;
            this.Value.ListData = null;
            this.Value.Location = new System.Drawing.Point(3, 81);
            this.Value.Mask = "";
            this.Value.MaxLength = 32767;
            this.Value.MouseScroll = false;
            this.Value.Multiline = false;
            this.Value.MustInput = false;
            this.Value.Name = "Value";
            this.Value.NumberArea = null;
            this.Value.NumberMask = "";
            this.Value.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Value.PrintLike = false;
            this.Value.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Value.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Value.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Value.ReadOnlyColor = System.Drawing.Color.White;
            this.Value.SelectorFontNameShow = true;
            this.Value.Size = new System.Drawing.Size(451, 32);
            this.Value.TabIndex = 9;
            this.Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Value.TextBoxLeftAdj = 0;
            this.Value.TextBoxTopAdj = 0;
            this.Value.TextInputMode = sydetro.Type.InputMode.Normal;
            this.Value.TextMargin = 5;
            this.Value.Unit = "";
            this.Value.UseCalendar = true;
            this.Value.UseManualPadding = false;
            // 
            // Calculator
            // 
            this.Calculator.AutoFocus = false;
            this.Calculator.AutoSelectAll = true;
            this.Calculator.AutoTextAlign = true;
            this.Calculator.BackColor = System.Drawing.SystemColors.Control;
            this.Calculator.BorderColorBottom = System.Drawing.Color.Empty;
            this.Calculator.BorderColorLeft = System.Drawing.Color.Empty;
            this.Calculator.BorderColorRight = System.Drawing.Color.Empty;
            this.Calculator.BorderColorTop = System.Drawing.Color.Empty;
            this.Calculator.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Calculator.BorderSize = new System.Windows.Forms.Padding(0);
            this.Calculator.CalendarChecked = false;
            this.Calculator.CalendarShowCheck = false;
            this.Calculator.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Calculator.CheckNoData = "0";
            this.Calculator.CheckNoDisplay = "아니오";
            this.Calculator.CheckYesData = "1";
            this.Calculator.CheckYesDisplay = "예";
            this.Calculator.Colors = System.Drawing.SystemColors.Desktop;
            this.Calculator.ComboBoxSelected = -1;
            this.Calculator.DataBackColor = System.Drawing.Color.White;
            this.Calculator.DataType = typeof( string );
            this.Calculator.Default = "";
            this.Calculator.DescText = "";
            this.Calculator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Calculator.DoubleBuffering = false;
            this.Calculator.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Calculator.Error = false;
            this.Calculator.FileFilter = "All File|*.*";
            this.Calculator.FocusAble = false;
            this.Calculator.FocusShowToolTip = true;
            this.Calculator.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Calculator.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Calculator.ForeColor = System.Drawing.Color.Black;
            this.Calculator.FormatString = "";
            this.Calculator.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.Calculator.HeaderBack_Disable = null;
            this.Calculator.HeaderBack_Enter = null;
            this.Calculator.HeaderBack_Error = null;
            this.Calculator.HeaderBack_NotMust = null;
            this.Calculator.HeaderBack_ReadOnly = null;
            this.Calculator.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Calculator.HeaderColor = System.Drawing.Color.Black;
            this.Calculator.HeaderColor_Disable = System.Drawing.Color.White;
            this.Calculator.HeaderColor_Enter = System.Drawing.Color.White;
            this.Calculator.HeaderColor_Error = System.Drawing.Color.White;
            this.Calculator.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Calculator.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Calculator.HeaderFont = null;
            this.Calculator.HeaderSpace = 5;
            this.Calculator.HeaderText = "@연산자(Calculate)";
            this.Calculator.HeaderVisible = true;
            this.Calculator.HeaderWidth = 150;
            this.Calculator.isNumberKeyDownDisable = false;
            this.Calculator.ListData = null;
            this.Calculator.Location = new System.Drawing.Point(3, 43);
            this.Calculator.Mask = "";
            this.Calculator.MaxLength = 32767;
            this.Calculator.MouseScroll = false;
            this.Calculator.Multiline = false;
            this.Calculator.MustInput = false;
            this.Calculator.Name = "Calculator";
            this.Calculator.NumberArea = null;
            this.Calculator.NumberMask = "";
            this.Calculator.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Calculator.PrintLike = false;
            this.Calculator.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Calculator.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Calculator.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Calculator.ReadOnlyColor = System.Drawing.Color.White;
            this.Calculator.SelectorFontNameShow = true;
            this.Calculator.Size = new System.Drawing.Size(451, 32);
            this.Calculator.TabIndex = 9;
            this.Calculator.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Calculator.TextBoxLeftAdj = 0;
            this.Calculator.TextBoxTopAdj = 0;
            this.Calculator.TextInputMode = sydetro.Type.InputMode.ComboSelect;
            this.Calculator.TextMargin = 5;
            this.Calculator.Unit = "";
            this.Calculator.UseCalendar = true;
            this.Calculator.UseManualPadding = false;
            // 
            // Target
            // 
            this.Target.AutoFocus = false;
            this.Target.AutoSelectAll = true;
            this.Target.AutoTextAlign = true;
            this.Target.BackColor = System.Drawing.SystemColors.Control;
            this.Target.BorderColorBottom = System.Drawing.Color.Empty;
            this.Target.BorderColorLeft = System.Drawing.Color.Empty;
            this.Target.BorderColorRight = System.Drawing.Color.Empty;
            this.Target.BorderColorTop = System.Drawing.Color.Empty;
            this.Target.BorderSetType = sydetro.Type.PanelBorderSetType.None;
            this.Target.BorderSize = new System.Windows.Forms.Padding(0);
            this.Target.CalendarChecked = false;
            this.Target.CalendarShowCheck = false;
            this.Target.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.Target.CheckNoData = "0";
            this.Target.CheckNoDisplay = "아니오";
            this.Target.CheckYesData = "1";
            this.Target.CheckYesDisplay = "예";
            this.Target.Colors = System.Drawing.SystemColors.Desktop;
            this.Target.ComboBoxSelected = -1;
            this.Target.DataBackColor = System.Drawing.Color.White;
            this.Target.DataType = typeof( string );
            this.Target.Default = "";
            this.Target.DescText = "";
            this.Target.DoubleBuffering = false;
            this.Target.EnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(246)))));
            this.Target.Error = false;
            this.Target.FileFilter = "All File|*.*";
            this.Target.FocusAble = false;
            this.Target.FocusShowToolTip = true;
            this.Target.Font = new System.Drawing.Font("나눔고딕", 9F);
            this.Target.Fonts = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.Target.ForeColor = System.Drawing.Color.Black;
            this.Target.FormatString = "";
            this.Target.HeaderBack = sydetro.Properties.Resources.itembg_long10;
            this.Target.HeaderBack_Disable = null;
            this.Target.HeaderBack_Enter = null;
            this.Target.HeaderBack_Error = null;
            this.Target.HeaderBack_NotMust = null;
            this.Target.HeaderBack_ReadOnly = null;
            this.Target.HeaderBorderColor = System.Drawing.Color.Gainsboro;
            this.Target.HeaderColor = System.Drawing.Color.Black;
            this.Target.HeaderColor_Disable = System.Drawing.Color.White;
            this.Target.HeaderColor_Enter = System.Drawing.Color.White;
            this.Target.HeaderColor_Error = System.Drawing.Color.White;
            this.Target.HeaderColor_NotMust = System.Drawing.Color.White;
            this.Target.HeaderColor_ReadOnly = System.Drawing.Color.White;
            this.Target.HeaderFont = null;
            this.Target.HeaderSpace = 5;
            this.Target.HeaderText = "@대상";
            this.Target.HeaderVisible = true;
            this.Target.HeaderWidth = 150;
            this.Target.isNumberKeyDownDisable = false;
            this.Target.ListData = null;
            this.Target.Location = new System.Drawing.Point(3, 5);
            this.Target.Mask = "";
            this.Target.MaxLength = 32767;
            this.Target.MouseScroll = false;
            this.Target.Multiline = false;
            this.Target.MustInput = false;
            this.Target.Name = "Target";
            this.Target.NumberArea = null;
            this.Target.NumberMask = "";
            this.Target.PrintBackColor = System.Drawing.SystemColors.Control;
            this.Target.PrintLike = false;
            this.Target.ReadOnly = sydetro.Type.ReadOnlyMode.None;
            this.Target.ReadOnlyBorder = System.Windows.Forms.BorderStyle.None;
            this.Target.ReadOnlyBorderColor = System.Drawing.Color.Silver;
            this.Target.ReadOnlyColor = System.Drawing.Color.White;
            this.Target.SelectorFontNameShow = true;
            this.Target.Size = new System.Drawing.Size(451, 32);
            this.Target.TabIndex = 20;
            this.Target.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Target.TextBoxLeftAdj = 0;
            this.Target.TextBoxTopAdj = 0;
            this.Target.TextInputMode = sydetro.Type.InputMode.Normal;
            this.Target.TextMargin = 5;
            this.Target.Unit = "";
            this.Target.UseCalendar = true;
            this.Target.UseManualPadding = false;
            // 
            // descTarget
            // 
            this.descTarget.AutoSize = true;
            this.descTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descTarget.Location = new System.Drawing.Point(460, 2);
            this.descTarget.Name = "descTarget";
            this.descTarget.Size = new System.Drawing.Size(190, 38);
            this.descTarget.TabIndex = 21;
            this.descTarget.Text = "@설명";
            this.descTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.StructDescription.Location = new System.Drawing.Point(0, 37);
            this.StructDescription.MouseScroll = false;
            this.StructDescription.Name = "StructDescription";
            this.StructDescription.Padding = new System.Windows.Forms.Padding(1);
            this.StructDescription.PrintBackColor = System.Drawing.Color.White;
            this.StructDescription.PrintLike = false;
            this.StructDescription.RightUnderText = "";
            this.StructDescription.ScrollPosition = new System.Drawing.Point(0, 0);
            this.StructDescription.Size = new System.Drawing.Size(653, 34);
            this.StructDescription.TabIndex = 22;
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
            this.StructName.ImageBack = sydetro.Properties.Resources.itembg_long10;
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
            this.StructName.Size = new System.Drawing.Size(653, 37);
            this.StructName.TabIndex = 21;
            this.StructName.Text = "@조건 설정 (CondtionSetting)";
            this.StructName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlConditionSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlConditionSetting";
            this.Size = new System.Drawing.Size(653, 311);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private sydetro.Win.Tool.UI.TableLayoutPanelEx tableLayoutPanelEx1;
        private System.Windows.Forms.Label descValue;
        private System.Windows.Forms.Label descCalculator;
        private System.Windows.Forms.Label descAfterOperator;
        private sydetro.Win.Tool.UI.TextBoxEx AfterOperator;
        private sydetro.Win.Tool.UI.TextBoxEx Value;
        private sydetro.Win.Tool.UI.TextBoxEx Calculator;
        private sydetro.Win.Tool.UI.TextBoxEx Target;
        private System.Windows.Forms.Label descTarget;
        private sydetro.Win.Tool.UI.PanelEx StructDescription;
        private sydetro.Win.Tool.UI.PanelEx StructName;
    }
}

/*=====================================================
//	End of File
========================================================*/
