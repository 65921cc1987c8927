/*
 * Hosts an editor for a ReadCountRequestData object, with header fields for JobKey, SimNo and
 * DataType, and a growable table of condition rows. LoadData copies the object's condition list
 * into a private working list (WorkConditions) and builds one cloned row panel per entry. Text
 * edits in a row write straight into that row's working ConditionSetting. SaveData compares the
 * text boxes and the working list against the bound object and returns the differences, writing
 * them back only when ApplyData is true. LoadData must run before SaveData or any row event,
 * because those read data and WorkConditions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;


using sydetro.Type;
using sydetro.Win;

using sydetro.Win.Tool;
using sydetro.Win.Tool.UI;
using System.Linq;


namespace sydetro.Base.BigData
{
    public class ctlReadCountRequestData : UserControl
    {
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public ReadCountRequestData _data = null;
        /// <summary>
        /// Holds the differences from the latest SaveData, keyed by field name; SortedList.Add
        /// throws on a duplicate key, so each key may be added once per save.
        /// </summary>
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>(); 
        private ModeText _Mode = ModeText.ViewMode;

        /// <summary>
        /// Pixel height of one condition row; CheckDeadConditionTable multiplies it by the row
        /// count to size the table.
        /// </summary>
        private int OneDeadConditionHeight = 32;
        /// <summary>
        /// A protobuf clone of data.Conditions that every row panel edits in place; it stays null
        /// until LoadData runs, and it differs from data.Conditions until SaveData applies it.
        /// </summary>
        private List<ConditionSetting> WorkConditions = null;
        /// <summary>
        /// Draws the row numbers in column 1 of tableCondition.
        /// </summary>
        private Font tableNoFont = new Font("나눔고딕", 11, FontStyle.Bold);

        public bool HeightFixed
        {
            get { return _HeightFixed; }
        }
        
        public int CalculateHeight
        {
            get { return _CalculateHeight; }
        }

        public ReadCountRequestData data
        {
            get
            {
                return _data;
            }
        }

        public SortedList<string, ChangedValue> Changed
        {
            get { return _Changed; }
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
            get { return toolTip1; }
        }

        public ctlReadCountRequestData()
        {
            // 속도 개선
            // 속도 개선의 목적으로 속성 추가
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();


            InitializeComponent();

            // The combo-style boxes take enum lists by type; AfterOperator and Calculator are the
            // template controls that AddConditionRow later clones.
            DataType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DataTableType));
            AfterOperator.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(ConditionOperation));
            Calculator.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(CalculateOperation));

            PanMain.Dock = DockStyle.Fill;
        }

        private void ctlReadCountRequestData_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }

        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            // Rebuilds from the bound object with isinit false, so unsaved row edits in
            // WorkConditions are replaced by a fresh clone.
            if (data != null) LoadData(data, Mode, false);
        }

        public void LoadData(ReadCountRequestData m_data, ModeText m_Mode, bool isinit)
        {
            // Clears the incoming object's own change tracking before it is bound.
            m_data.ClearChanged();

            _data = m_data;
            _Mode = m_Mode;

            // Clears old row panels first so the row index given in AddConditionRow
            // (Controls.Count - 1) starts again from 0.
            tableCondition.Controls.Clear();
            WorkConditions = data.Conditions.CloneUseProtobuf();
            for (int i = 0; i < WorkConditions.Count; i++)
                AddConditionRow(WorkConditions[i]);

            // Runs after all rows are added, so the height and row styles match the final count.
            CheckDeadConditionTable();

            // Mode Load
            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            // DataType is a code list, so its text holds the enum's integer value rather than its
            // name.
            DataType.Text = data.DataType.ToInteger().ToString();

                        
            // data load
            BDCtlControl.DataLoadComplete(this);
        }

        /// <summary>
        /// Builds the diff field by field; with ApplyData false the bound object is left unchanged
        /// and only the diff is returned.
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();

            /// JobKey
            if (data.JobKey != JobKey.Text)
            {
                Changed.Add("JobKey", new ChangedValue("JobKey", data.JobKey, JobKey.Text));
                if (ApplyData) data.JobKey = JobKey.Text;
            }

            uint no = 0;

            // A null SimNo text leaves the number at 0.
            if (SimNo.Text != null)
            {
                no = SimNo.Text.ToUInteger();
            }

            if (data.SimNo != SimNo.Text.ToInteger())
            {
                Changed.Add("SimNo", new ChangedValue("SimNo", data.SimNo, no));
                if (ApplyData) data.SimNo = no;
            }

            DataTableType m_type = DataTableType.OnePointData;

            // A null DataType text falls back to OnePointData.
            if (DataType.Text != null)
            {
                m_type = (DataTableType)DataType.Text.ToInteger();
            }

            if (data.DataType != m_type)
            {
                Changed.Add("DataType", new ChangedValue("DataType", data.DataType, m_type));
                if (ApplyData) data.DataType = m_type;
            }

            // 조건
            bool ConditionChanged = false;
            // A count mismatch is reported as one AllConditions entry holding both counts, with no
            // per-row detail.
            if (data.Conditions.Count != WorkConditions.Count)
            {
                Changed.Add("AllConditions", new ChangedValue("AllConditions", data.Conditions.Count, WorkConditions.Count));
                ConditionChanged = true;
            }
            else
            {
                // Rows are compared by position and field order Target, Value, Calculator,
                // AfterOperator; only the first difference found is recorded, and the break keeps
                // AllConditions from being added twice.
                for (int i = 0; i < data.Conditions.Count; i++)
                {
                    ConditionSetting O1 = data.Conditions[i];
                    ConditionSetting O2 = WorkConditions[i];
                    if (O1.Target != O2.Target)
                    {
                        Changed.Add("AllConditions", new ChangedValue("AllConditions", i, O1.Target, O2.Target));
                        ConditionChanged = true;
                        break;
                    }
                    if (O1.Value != O2.Value)
                    {
                        Changed.Add("AllConditions", new ChangedValue("AllConditions", i, O1.Value, O2.Value));
                        ConditionChanged = true;
                        break;
                    }
                    if (O1.Calculator != O2.Calculator)
                    {
                        Changed.Add("AllConditions", new ChangedValue("AllConditions", i, O1.Calculator, O2.Calculator));
                        ConditionChanged = true;
                        break;
                    }
                    if (O1.AfterOperator != O2.AfterOperator)
                    {
                        Changed.Add("AllConditions", new ChangedValue("AllConditions", i, O1.AfterOperator, O2.AfterOperator));
                        ConditionChanged = true;
                        break;
                    }
                }
            }

            if (ConditionChanged)
            {
                // With ApplyData set, data takes a copy of the working list, so later row edits
                // stay in WorkConditions until the next SaveData.
                if (ApplyData) data.Conditions = WorkConditions.CloneUseProtobuf();
            }
                       

            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }



        private void btnAddDeadCondition_Click(object sender, EventArgs e)
        {
            // The new condition keeps its default values until the user edits the row.
            ConditionSetting ds = new ConditionSetting();
            WorkConditions.Add(ds);
            AddConditionRow(ds);

            CheckDeadConditionTable();
        }

        /// <summary>
        /// Builds one visible row for a condition and binds it through the panel's Tag, so every
        /// handler below finds its ConditionSetting from sender.Parent.Tag.
        /// </summary>
        private void AddConditionRow(ConditionSetting Condition)
        {
            // Each row is a clone of the hidden Conditions template panel. The handlers below read
            // child controls by index, so the indices must match the template's Controls order
            // Value, AfterOperator, Calculator, Target, delete button.
            PanelEx Panel = ExtensionControl.CloneControl(Conditions, 2) as PanelEx;
            Panel.Visible = true;
            Panel.Dock = DockStyle.Fill;
            for (int i = 0; i < Panel.Controls.Count; i++)
                Panel.Controls[i].Visible = true;
            Panel.Margin = new Padding(0, 1, 1, 0);

            TextBoxEx TargetO = Panel.Controls[3] as TextBoxEx;
            TextBoxEx CalculatorO = Panel.Controls[2] as TextBoxEx;
            TextBoxEx ValueO = Panel.Controls[0] as TextBoxEx;
            TextBoxEx AfterO = Panel.Controls[1] as TextBoxEx;
            ButtonEx btnDelete = Panel.Controls[4] as ButtonEx;

            TargetO.TextChange += Target_TextChange;
            CalculatorO.TextChange += Calculator_TextChange;
            ValueO.TextChange += Value_TextChange;
            AfterO.TextChange += AfterOperator_TextChange;
            btnDelete.Click += btnDelete_Click;
            // Tag holds the same ConditionSetting instance held in WorkConditions, not a copy,
            // which is how row edits reach the working list.
            Panel.Tag = new object[] { Condition };

            TargetO.Text = Condition.Target;
            ValueO.Text = Condition.Value;
            // Enum values are shown as their integer text; Calculator_TextChange and
            // AfterOperator_TextChange parse that text back with ToInteger.
            CalculatorO.Text = Condition.Calculator.ToInteger().ToString();
            AfterO.Text = Condition.AfterOperator.ToInteger().ToString();

            // Trigger Setting
            Target_TextChange(TargetO, null);

            tableCondition.Controls.Add(Panel);
            tableCondition.SetColumn(Panel, 2);
            // Runs after Add, so with two rows already present the new panel lands in row 2.
            tableCondition.SetRow(Panel, tableCondition.Controls.Count - 1);
        }
               
        void AfterOperator_TextChange(object sender, EventArgs e)
        {
            TextBoxEx txt = sender as TextBoxEx;
            // The box text is the enum's integer, cast directly to ConditionOperation.
            ConditionOperation operType = (ConditionOperation)txt.Text.ToInteger();

            PanelEx Panel = (PanelEx)txt.Parent;
            object[] FindData = Panel.Tag as object[];
            ConditionSetting DS = FindData[0] as ConditionSetting;
            DS.AfterOperator = operType;
        }

        void Target_TextChange(object sender, EventArgs e)
        {
            TextBoxEx txt = sender as TextBoxEx;

            PanelEx Panel = (PanelEx)txt.Parent;
            object[] FindData = Panel.Tag as object[];
            ConditionSetting DS = FindData[0] as ConditionSetting;
            DS.Target = txt.Text;
        }

        void Value_TextChange(object sender, EventArgs e)
        {
            TextBoxEx txt = sender as TextBoxEx;

            PanelEx Panel = (PanelEx)txt.Parent;
            object[] FindData = Panel.Tag as object[];
            ConditionSetting DS = FindData[0] as ConditionSetting;
            DS.Value = txt.Text;
        }

        void Calculator_TextChange(object sender, EventArgs e)
        {
            TextBoxEx txt = sender as TextBoxEx;

            PanelEx Panel = (PanelEx)txt.Parent;
            object[] FindData = Panel.Tag as object[];
            ConditionSetting DS = FindData[0] as ConditionSetting;            
            // Same integer-to-enum round trip as AfterOperator, here to CalculateOperation.
            DS.Calculator = (CalculateOperation)txt.Text.ToInteger();
        }
        
        /// <summary>
        /// Removes the clicked row's panel and its ConditionSetting, then renumbers the remaining
        /// panels.
        /// </summary>
        void btnDelete_Click(object sender, EventArgs e)
        {
            ButtonEx btn = sender as ButtonEx;
            PanelEx Panel = (PanelEx)btn.Parent;            
            object[] FindData = Panel.Tag as object[];
            ConditionSetting DS = FindData[0] as ConditionSetting;
            
            int removeRow = tableCondition.Controls.GetChildIndex(Panel);
            tableCondition.Controls.Remove(Panel);
            WorkConditions.Remove(DS);

            // Renumbering by child index closes the gap; deleting row 1 of rows 0, 1, 2 moves the
            // old row 2 to row 1.
            for (int i = 0; i < tableCondition.Controls.Count; i++)
            {
                PanelEx PRow = tableCondition.Controls[i] as PanelEx;
                tableCondition.SetRow(PRow, i);
            }

            CheckDeadConditionTable();

        }

        /// <summary>
        /// Paints each row's 1-based number in column 1, for example "3" for row index 2, and a
        /// separator line along every cell's top edge.
        /// </summary>
        private void tableCondition_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Column == 1)
            {
                e.Graphics.DrawString((e.Row + 1).FormatNumber(), tableNoFont, Brushes.SteelBlue, e.CellBounds, iasm.AllCenterFormat);                
            }

            if (e.Row >= 0)
            {
                // All
                e.Graphics.DrawLine(Pens.Gainsboro, e.CellBounds.ToLeftTopPoint(), e.CellBounds.ToRightTopPoint());
            }
        }

        /// <summary>
        /// Resizes tableCondition to fit WorkConditions; with 3 rows the height becomes 3 × 32 =
        /// 96.
        /// </summary>
        private void CheckDeadConditionTable()
        {
            // Before any LoadData there is no working list, so the table collapses to zero height.
            if (WorkConditions == null)
            {
                tableCondition.Height = 0;
                return;
            }

            int checkingHeight = WorkConditions.Count * OneDeadConditionHeight;
            if (tableCondition.Height != checkingHeight)
            {
                tableCondition.Height = checkingHeight;                
            } 

            // Existing row styles are reused and extra ones appended; the designer starts with two
            // 30-pixel styles, so for 3 rows both are set to 32 and one new 32-pixel style is
            // added.
            if (tableCondition.RowCount != WorkConditions.Count)
            {
                tableCondition.RowCount = WorkConditions.Count;
                for (int i = 0; i < tableCondition.RowCount; i++)
                {
                    if (tableCondition.RowStyles.Count >= (i + 1))
                    {
                        RowStyle RS = tableCondition.RowStyles[i];
                        RS.Height = OneDeadConditionHeight;
                    }
                    else
                    {
                        RowStyle RS = new RowStyle(SizeType.Absolute, OneDeadConditionHeight);
                        tableCondition.RowStyles.Add(RS);
                    }
                }
            }
        }

        private void btnDataLimitSetting_Click(object sender, EventArgs e)
        {            
        }
        
        private void btnKeySetInfo_Click(object sender, EventArgs e)
        {
        }

        private void panelEx1_Paint(object sender, PaintEventArgs e)
        {
            
        }

        #region Component Designer generated code

        private IContainer components = null;

        private ToolTip toolTip1;
        private PanelEx StructName;
        private PanelEx StructDescription;
        private TableLayoutPanelEx tableLayoutPanelEx1;
        private Label descJobKey;
        private TextBoxEx SimNo;
        private Label descSimNo;
        private TextBoxEx JobKey;
        private Label descDataType;
        private TextBoxEx DataType;
        private PanelEx PanMain;
        /// <summary>
        /// Holds the row panels in column 2; columns 0 and 1 are fixed at 38 and 39 pixels, and
        /// CellPaint draws numbers in column 1.
        /// </summary>
        private TableLayoutPanelEx tableCondition;
        /// <summary>
        /// A hidden template panel; AddConditionRow clones it for every row and reads the clone's
        /// children by index.
        /// </summary>
        private PanelEx Conditions;
        private TextBoxEx Value;
        private TextBoxEx AfterOperator;
        private TextBoxEx Calculator;
        private TextBoxEx Target;
        private ButtonEx btnDelete0;
        private ButtonEx btnAddCondition;
        private PanelEx panelEx2;
        private Label label3;
        private PanelEx TitleStartTime;
        private TableLayoutPanelEx TableStartTime;
        private TextBoxEx textBoxEx3;
        private TextBoxEx DataLimit_DateField;
        private TextBoxEx DataLimit_LimitDataCount;
        private TableLayoutPanelEx tableLayoutPanelEx2;
        private TextBoxEx textBoxEx1;
        private TextBoxEx textBoxEx2;
        private PanelEx panelEx1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Controls.Add order on the Conditions template sets its child indices: 0 is Value, 1
        /// is AfterOperator, 2 is Calculator, 3 is Target, and 4 is the delete button, as
        /// AddConditionRow expects.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctlReadCountRequestData));
            toolTip1 = new ToolTip(components);
            StructName = new PanelEx();
            StructDescription = new PanelEx();
            tableLayoutPanelEx1 = new TableLayoutPanelEx();
            descDataType = new Label();
            descJobKey = new Label();
            descSimNo = new Label();
            SimNo = new TextBoxEx();
            JobKey = new TextBoxEx();
            DataType = new TextBoxEx();
            btnAddCondition = new ButtonEx();
            PanMain = new PanelEx();
            tableCondition = new TableLayoutPanelEx();
            Conditions = new PanelEx();
            Value = new TextBoxEx();
            AfterOperator = new TextBoxEx();
            Calculator = new TextBoxEx();
            Target = new TextBoxEx();
            btnDelete0 = new ButtonEx();
            panelEx2 = new PanelEx();
            label3 = new Label();
            TitleStartTime = new PanelEx();
            TableStartTime = new TableLayoutPanelEx();
            textBoxEx3 = new TextBoxEx();
            DataLimit_DateField = new TextBoxEx();
            DataLimit_LimitDataCount = new TextBoxEx();
            tableLayoutPanelEx2 = new TableLayoutPanelEx();
            textBoxEx1 = new TextBoxEx();
            textBoxEx2 = new TextBoxEx();
            panelEx1 = new PanelEx();
            tableLayoutPanelEx1.SuspendLayout();
            PanMain.SuspendLayout();
            Conditions.SuspendLayout();
            panelEx2.SuspendLayout();
            TableStartTime.SuspendLayout();
            tableLayoutPanelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // StructName
            // 
            StructName.BorderColorBottom = Color.Empty;
            StructName.BorderColorLeft = Color.Empty;
            StructName.BorderColorRight = Color.Empty;
            StructName.BorderColorTop = Color.Empty;
            StructName.BorderSetType = PanelBorderSetType.None;
            StructName.BorderSize = new Padding(0);
            StructName.Dock = DockStyle.Top;
            StructName.DoubleBuffering = true;
            StructName.Effect = ImageEffect.None;
            StructName.FocusAble = false;
            StructName.Font = new Font("나눔고딕", 11F, FontStyle.Bold);
            StructName.HueRotateStep = 5;
            StructName.HueRotateTimer = 100;
            StructName.IgnoreSetFocus = false;
            StructName.ImageBack = global::sydetro.Properties.Resources.itembg_long10;
            StructName.ImageBottomPixel = 1;
            StructName.ImageFore = null;
            StructName.ImageLeftMargin = 0;
            StructName.ImageRightPixel = 1;
            StructName.ImageSizeFixed = false;
            StructName.ImageTopMargin = 0;
            StructName.Location = new Point(0, 0);
            StructName.MouseScroll = false;
            StructName.Name = "StructName";
            StructName.Padding = new Padding(1);
            StructName.PrintBackColor = Color.White;
            StructName.PrintLike = false;
            StructName.RightUnderText = "";
            StructName.ScrollPosition = new Point(0, 0);
            StructName.Size = new Size(673, 37);
            StructName.TabIndex = 2;
            StructName.Text = "@Read 개수 요청 데이터 (ReadCountRequestData)";
            StructName.TextAlign = ContentAlignment.MiddleCenter;
            StructName.UseAntialias = false;
            // 
            // StructDescription
            // 
            StructDescription.BackColor = Color.Ivory;
            StructDescription.BorderColorBottom = Color.Silver;
            StructDescription.BorderColorLeft = Color.Silver;
            StructDescription.BorderColorRight = Color.Gainsboro;
            StructDescription.BorderColorTop = Color.Silver;
            StructDescription.BorderSetType = PanelBorderSetType.None;
            StructDescription.BorderSize = new Padding(1, 0, 1, 1);
            StructDescription.Dock = DockStyle.Top;
            StructDescription.DoubleBuffering = true;
            StructDescription.Effect = ImageEffect.None;
            StructDescription.FocusAble = false;
            StructDescription.Font = new Font("나눔고딕", 8.249999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            StructDescription.HueRotateStep = 5;
            StructDescription.HueRotateTimer = 100;
            StructDescription.IgnoreSetFocus = false;
            StructDescription.ImageBack = null;
            StructDescription.ImageBottomPixel = 1;
            StructDescription.ImageFore = null;
            StructDescription.ImageLeftMargin = 0;
            StructDescription.ImageRightPixel = 1;
            StructDescription.ImageSizeFixed = false;
            StructDescription.ImageTopMargin = 0;
            StructDescription.Location = new Point(0, 37);
            StructDescription.MouseScroll = false;
            StructDescription.Name = "StructDescription";
            StructDescription.Padding = new Padding(1);
            StructDescription.PrintBackColor = Color.White;
            StructDescription.PrintLike = false;
            StructDescription.RightUnderText = "";
            StructDescription.ScrollPosition = new Point(0, 0);
            StructDescription.Size = new Size(673, 34);
            StructDescription.TabIndex = 14;
            StructDescription.TextAlign = ContentAlignment.MiddleCenter;
            StructDescription.UseAntialias = false;
            // 
            // tableLayoutPanelEx1
            // 
            tableLayoutPanelEx1.ColumnCount = 2;
            tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableLayoutPanelEx1.Controls.Add(descDataType, 1, 3);
            tableLayoutPanelEx1.Controls.Add(descJobKey, 1, 1);
            tableLayoutPanelEx1.Controls.Add(descSimNo, 1, 2);
            tableLayoutPanelEx1.Controls.Add(SimNo, 0, 2);
            tableLayoutPanelEx1.Controls.Add(JobKey, 0, 1);
            tableLayoutPanelEx1.Controls.Add(DataType, 0, 3);
            tableLayoutPanelEx1.Dock = DockStyle.Top;
            tableLayoutPanelEx1.Font = new Font("나눔고딕", 9F);
            tableLayoutPanelEx1.Location = new Point(0, 71);
            tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            tableLayoutPanelEx1.RowCount = 5;
            tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx1.RowStyles.Add(new RowStyle());
            tableLayoutPanelEx1.Size = new Size(673, 122);
            tableLayoutPanelEx1.TabIndex = 15;
            // 
            // descDataType
            // 
            descDataType.AutoSize = true;
            descDataType.Dock = DockStyle.Fill;
            descDataType.Location = new Point(474, 78);
            descDataType.Name = "descDataType";
            descDataType.Size = new Size(196, 38);
            descDataType.TabIndex = 16;
            descDataType.Text = "@설명";
            // 
            // descJobKey
            // 
            descJobKey.AutoSize = true;
            descJobKey.Dock = DockStyle.Fill;
            descJobKey.Location = new Point(474, 2);
            descJobKey.Name = "descJobKey";
            descJobKey.Size = new Size(196, 38);
            descJobKey.TabIndex = 16;
            descJobKey.Text = "@설명";
            // 
            // descSimNo
            // 
            descSimNo.AutoSize = true;
            descSimNo.Dock = DockStyle.Fill;
            descSimNo.Location = new Point(474, 40);
            descSimNo.Name = "descSimNo";
            descSimNo.Size = new Size(196, 38);
            descSimNo.TabIndex = 2;
            descSimNo.Text = "@설명";
            // 
            // SimNo
            // 
            SimNo.AutoFocus = false;
            SimNo.AutoSelectAll = true;
            SimNo.AutoTextAlign = true;
            SimNo.BackColor = SystemColors.Control;
            SimNo.BorderColorBottom = Color.Empty;
            SimNo.BorderColorLeft = Color.Empty;
            SimNo.BorderColorRight = Color.Empty;
            SimNo.BorderColorTop = Color.Empty;
            SimNo.BorderSetType = PanelBorderSetType.None;
            SimNo.BorderSize = new Padding(0);
            SimNo.CalendarChecked = false;
            SimNo.CalendarShowCheck = false;
            SimNo.CharacterCasing = CharacterCasing.Normal;
            SimNo.CheckNoData = "0";
            SimNo.CheckNoDisplay = "아니오";
            SimNo.CheckYesData = "1";
            SimNo.CheckYesDisplay = "예";
            SimNo.Colors = SystemColors.Desktop;
            SimNo.ComboBoxSelected = -1;
            SimNo.DataBackColor = Color.White;
            SimNo.DataType = typeof(string);
            SimNo.Default = "";
            SimNo.DescText = "";
            SimNo.Dock = DockStyle.Fill;
            SimNo.DoubleBuffering = false;
            SimNo.EnterColor = Color.FromArgb(252, 252, 246);
            SimNo.Error = false;
            SimNo.FileFilter = "All File|*.*";
            SimNo.FocusAble = false;
            SimNo.FocusShowToolTip = true;
            SimNo.Font = new Font("나눔고딕", 9F);
            SimNo.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            SimNo.ForeColor = Color.Black;
            SimNo.FormatString = "";
            SimNo.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            SimNo.HeaderBack_Disable = null;
            SimNo.HeaderBack_Enter = null;
            SimNo.HeaderBack_Error = null;
            SimNo.HeaderBack_NotMust = null;
            SimNo.HeaderBack_ReadOnly = null;
            SimNo.HeaderBorderColor = Color.Gainsboro;
            SimNo.HeaderColor = Color.Black;
            SimNo.HeaderColor_Disable = Color.White;
            SimNo.HeaderColor_Enter = Color.White;
            SimNo.HeaderColor_Error = Color.White;
            SimNo.HeaderColor_NotMust = Color.White;
            SimNo.HeaderColor_ReadOnly = Color.White;
            SimNo.HeaderFont = null;
            SimNo.HeaderSpace = 5;
            SimNo.HeaderText = "@시물레이션 구분";
            SimNo.HeaderVisible = true;
            SimNo.HeaderWidth = 100;
            SimNo.isNumberKeyDownDisable = false;
            SimNo.ListData = null;
            SimNo.Location = new Point(3, 43);
            SimNo.Mask = "";
            SimNo.MaxLength = 32767;
            SimNo.MouseScroll = false;
            SimNo.Multiline = false;
            SimNo.MustInput = false;
            SimNo.Name = "SimNo";
            SimNo.NumberArea = null;
            SimNo.NumberMask = "";
            SimNo.PrintBackColor = SystemColors.Control;
            SimNo.PrintLike = false;
            SimNo.ReadOnly = ReadOnlyMode.None;
            SimNo.ReadOnlyBorder = BorderStyle.None;
            SimNo.ReadOnlyBorderColor = Color.Silver;
            SimNo.ReadOnlyColor = Color.White;
            SimNo.SelectorFontNameShow = true;
            SimNo.Size = new Size(465, 32);
            SimNo.TabIndex = 1;
            SimNo.TextAlign = HorizontalAlignment.Left;
            SimNo.TextBoxLeftAdj = 0;
            SimNo.TextBoxTopAdj = 0;
            SimNo.TextInputMode = InputMode.Normal;
            SimNo.TextMargin = 5;
            SimNo.Unit = " (옵션)";
            SimNo.UseCalendar = true;
            SimNo.UseManualPadding = false;
            // 
            // JobKey
            // 
            JobKey.AutoFocus = false;
            JobKey.AutoSelectAll = true;
            JobKey.AutoTextAlign = true;
            JobKey.BackColor = SystemColors.Control;
            JobKey.BorderColorBottom = Color.Empty;
            JobKey.BorderColorLeft = Color.Empty;
            JobKey.BorderColorRight = Color.Empty;
            JobKey.BorderColorTop = Color.Empty;
            JobKey.BorderSetType = PanelBorderSetType.None;
            JobKey.BorderSize = new Padding(0);
            JobKey.CalendarChecked = false;
            JobKey.CalendarShowCheck = false;
            JobKey.CharacterCasing = CharacterCasing.Normal;
            JobKey.CheckNoData = "0";
            JobKey.CheckNoDisplay = "아니오";
            JobKey.CheckYesData = "1";
            JobKey.CheckYesDisplay = "예";
            JobKey.Colors = SystemColors.Desktop;
            JobKey.ComboBoxSelected = -1;
            JobKey.DataBackColor = Color.White;
            JobKey.DataType = typeof(string);
            JobKey.Default = "";
            JobKey.DescText = "";
            JobKey.Dock = DockStyle.Fill;
            JobKey.DoubleBuffering = false;
            JobKey.EnterColor = Color.FromArgb(252, 252, 246);
            JobKey.Error = false;
            JobKey.FileFilter = "All File|*.*";
            JobKey.FocusAble = false;
            JobKey.FocusShowToolTip = true;
            JobKey.Font = new Font("나눔고딕", 9F);
            JobKey.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            JobKey.ForeColor = Color.Black;
            JobKey.FormatString = "";
            JobKey.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            JobKey.HeaderBack_Disable = null;
            JobKey.HeaderBack_Enter = null;
            JobKey.HeaderBack_Error = null;
            JobKey.HeaderBack_NotMust = null;
            JobKey.HeaderBack_ReadOnly = null;
            JobKey.HeaderBorderColor = Color.Gainsboro;
            JobKey.HeaderColor = Color.Black;
            JobKey.HeaderColor_Disable = Color.White;
            JobKey.HeaderColor_Enter = Color.White;
            JobKey.HeaderColor_Error = Color.White;
            JobKey.HeaderColor_NotMust = Color.White;
            JobKey.HeaderColor_ReadOnly = Color.White;
            JobKey.HeaderFont = null;
            JobKey.HeaderSpace = 5;
            JobKey.HeaderText = "@조회 요청 키";
            JobKey.HeaderVisible = true;
            JobKey.HeaderWidth = 100;
            JobKey.isNumberKeyDownDisable = false;
            JobKey.ListData = null;
            JobKey.Location = new Point(3, 5);
            JobKey.Mask = "";
            JobKey.MaxLength = 32767;
            JobKey.MouseScroll = false;
            JobKey.Multiline = false;
            JobKey.MustInput = false;
            JobKey.Name = "JobKey";
            JobKey.NumberArea = null;
            JobKey.NumberMask = "";
            JobKey.PrintBackColor = SystemColors.Control;
            JobKey.PrintLike = false;
            JobKey.ReadOnly = ReadOnlyMode.None;
            JobKey.ReadOnlyBorder = BorderStyle.None;
            JobKey.ReadOnlyBorderColor = Color.Silver;
            JobKey.ReadOnlyColor = Color.White;
            JobKey.SelectorFontNameShow = true;
            JobKey.Size = new Size(465, 32);
            JobKey.TabIndex = 9;
            JobKey.TextAlign = HorizontalAlignment.Left;
            JobKey.TextBoxLeftAdj = 0;
            JobKey.TextBoxTopAdj = 0;
            JobKey.TextInputMode = InputMode.Normal;
            JobKey.TextMargin = 5;
            JobKey.Unit = " (옵션)";
            JobKey.UseCalendar = true;
            JobKey.UseManualPadding = false;
            // 
            // DataType
            // 
            DataType.AutoFocus = false;
            DataType.AutoSelectAll = true;
            DataType.AutoTextAlign = true;
            DataType.BackColor = SystemColors.Control;
            DataType.BorderColorBottom = Color.Empty;
            DataType.BorderColorLeft = Color.Empty;
            DataType.BorderColorRight = Color.Empty;
            DataType.BorderColorTop = Color.Empty;
            DataType.BorderSetType = PanelBorderSetType.None;
            DataType.BorderSize = new Padding(0);
            DataType.CalendarChecked = false;
            DataType.CalendarShowCheck = false;
            DataType.CharacterCasing = CharacterCasing.Normal;
            DataType.CheckNoData = "0";
            DataType.CheckNoDisplay = "아니오";
            DataType.CheckYesData = "1";
            DataType.CheckYesDisplay = "예";
            DataType.Colors = SystemColors.Desktop;
            DataType.ComboBoxSelected = -1;
            DataType.DataBackColor = Color.White;
            DataType.DataType = typeof(string);
            DataType.Default = "";
            DataType.DescText = "";
            DataType.Dock = DockStyle.Fill;
            DataType.DoubleBuffering = false;
            DataType.EnterColor = Color.FromArgb(252, 252, 246);
            DataType.Error = false;
            DataType.FileFilter = "All File|*.*";
            DataType.FocusAble = false;
            DataType.FocusShowToolTip = true;
            DataType.Font = new Font("나눔고딕", 9F);
            DataType.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            DataType.ForeColor = Color.Black;
            DataType.FormatString = "";
            DataType.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            DataType.HeaderBack_Disable = null;
            DataType.HeaderBack_Enter = null;
            DataType.HeaderBack_Error = null;
            DataType.HeaderBack_NotMust = null;
            DataType.HeaderBack_ReadOnly = null;
            DataType.HeaderBorderColor = Color.Gainsboro;
            DataType.HeaderColor = Color.Black;
            DataType.HeaderColor_Disable = Color.White;
            DataType.HeaderColor_Enter = Color.White;
            DataType.HeaderColor_Error = Color.White;
            DataType.HeaderColor_NotMust = Color.White;
            DataType.HeaderColor_ReadOnly = Color.White;
            DataType.HeaderFont = null;
            DataType.HeaderSpace = 5;
            DataType.HeaderText = "@데이터 종류";
            DataType.HeaderVisible = true;
            DataType.HeaderWidth = 100;
            DataType.isNumberKeyDownDisable = false;
            DataType.ListData = null;
            DataType.Location = new Point(3, 81);
            DataType.Mask = "";
            DataType.MaxLength = 32767;
            DataType.MouseScroll = false;
            DataType.Multiline = false;
            DataType.MustInput = false;
            DataType.Name = "DataType";
            DataType.NumberArea = null;
            DataType.NumberMask = "";
            DataType.PrintBackColor = SystemColors.Control;
            DataType.PrintLike = false;
            DataType.ReadOnly = ReadOnlyMode.None;
            DataType.ReadOnlyBorder = BorderStyle.None;
            DataType.ReadOnlyBorderColor = Color.Silver;
            DataType.ReadOnlyColor = Color.White;
            DataType.SelectorFontNameShow = true;
            DataType.Size = new Size(465, 32);
            DataType.TabIndex = 9;
            DataType.TextAlign = HorizontalAlignment.Left;
            DataType.TextBoxLeftAdj = 0;
            DataType.TextBoxTopAdj = 0;
            DataType.TextInputMode = InputMode.Normal;
            DataType.TextMargin = 5;
            DataType.Unit = " (옵션)";
            DataType.UseCalendar = true;
            DataType.UseManualPadding = false;
            // 
            // btnAddCondition
            // 
            btnAddCondition.BackGroundDisableImage = null;
            btnAddCondition.BackgroundImage = global::sydetro.Properties.Resources.btn_backlong;
            btnAddCondition.BackGroundImage = null;
            btnAddCondition.BackGroundOverImage = null;
            btnAddCondition.BorderColorBottom = Color.Empty;
            btnAddCondition.BorderColorLeft = Color.Empty;
            btnAddCondition.BorderColorRight = Color.Empty;
            btnAddCondition.BorderColorTop = Color.Empty;
            btnAddCondition.BorderSetType = PanelBorderSetType.None;
            btnAddCondition.BorderSize = new Padding(0);
            btnAddCondition.ButtonDisableImage = null;
            btnAddCondition.ButtonImage = global::sydetro.Properties.Resources.btn_menu;
            btnAddCondition.ButtonOverImage = null;
            btnAddCondition.Dock = DockStyle.Right;
            btnAddCondition.FlatAppearance.BorderColor = Color.Silver;
            btnAddCondition.FlatStyle = FlatStyle.Popup;
            btnAddCondition.Image = ((Image)(resources.GetObject("btnAddCondition.Image")));
            btnAddCondition.ImageAlign = ContentAlignment.MiddleLeft;
            btnAddCondition.ImgWidth = 18;
            btnAddCondition.LeftSpace = 0;
            btnAddCondition.Location = new Point(610, 1);
            btnAddCondition.Name = "btnAddCondition";
            btnAddCondition.Padding = new Padding(1);
            btnAddCondition.Size = new Size(62, 30);
            btnAddCondition.TabIndex = 77;
            btnAddCondition.Text = "추가";
            btnAddCondition.TextAlign = ContentAlignment.MiddleRight;
            btnAddCondition.TopSpace = 0;
            btnAddCondition.UseVisualStyleBackColor = true;
            btnAddCondition.Click += new EventHandler(btnAddDeadCondition_Click);
            // 
            // PanMain
            // 
            PanMain.AutoScroll = true;
            PanMain.BackColor = SystemColors.ControlDark;
            PanMain.BorderColorBottom = Color.Empty;
            PanMain.BorderColorLeft = Color.Empty;
            PanMain.BorderColorRight = Color.Empty;
            PanMain.BorderColorTop = Color.Empty;
            PanMain.BorderSetType = PanelBorderSetType.None;
            PanMain.BorderSize = new Padding(0);
            PanMain.Controls.Add(tableCondition);
            PanMain.DoubleBuffering = true;
            PanMain.Effect = ImageEffect.None;
            PanMain.FocusAble = false;
            PanMain.HueRotateStep = 5;
            PanMain.HueRotateTimer = 100;
            PanMain.IgnoreSetFocus = false;
            PanMain.ImageBack = null;
            PanMain.ImageBottomPixel = 1;
            PanMain.ImageFore = null;
            PanMain.ImageLeftMargin = 0;
            PanMain.ImageRightPixel = 1;
            PanMain.ImageSizeFixed = false;
            PanMain.ImageTopMargin = 0;
            PanMain.Location = new Point(3, 378);
            PanMain.MouseScroll = false;
            PanMain.Name = "PanMain";
            PanMain.Padding = new Padding(0, 0, 0, 2);
            PanMain.PrintBackColor = Color.White;
            PanMain.PrintLike = false;
            PanMain.RightUnderText = "";
            PanMain.ScrollPosition = new Point(0, 0);
            PanMain.Size = new Size(673, 100);
            PanMain.TabIndex = 19;
            PanMain.TextAlign = ContentAlignment.MiddleLeft;
            PanMain.UseAntialias = false;
            // 
            // tableCondition
            // 
            tableCondition.BackColor = Color.White;
            tableCondition.ColumnCount = 3;
            tableCondition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            tableCondition.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 39F));
            tableCondition.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableCondition.Dock = DockStyle.Top;
            tableCondition.Font = new Font("나눔고딕", 9F);
            tableCondition.Location = new Point(0, 0);
            tableCondition.Name = "tableCondition";
            tableCondition.RowCount = 1;
            tableCondition.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableCondition.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableCondition.Size = new Size(673, 30);
            tableCondition.TabIndex = 4;
            tableCondition.CellPaint += new TableLayoutCellPaintEventHandler(tableCondition_CellPaint);
            // 
            // Conditions
            // 
            Conditions.BackColor = Color.White;
            Conditions.BorderColorBottom = Color.Empty;
            Conditions.BorderColorLeft = Color.Empty;
            Conditions.BorderColorRight = Color.Empty;
            Conditions.BorderColorTop = Color.Empty;
            Conditions.BorderSetType = PanelBorderSetType.None;
            Conditions.BorderSize = new Padding(0);
            Conditions.Controls.Add(Value);
            Conditions.Controls.Add(AfterOperator);
            Conditions.Controls.Add(Calculator);
            Conditions.Controls.Add(Target);
            Conditions.Controls.Add(btnDelete0);
            Conditions.DoubleBuffering = true;
            Conditions.Effect = ImageEffect.None;
            Conditions.FocusAble = false;
            Conditions.HueRotateStep = 5;
            Conditions.HueRotateTimer = 100;
            Conditions.IgnoreSetFocus = false;
            Conditions.ImageBack = null;
            Conditions.ImageBottomPixel = 1;
            Conditions.ImageFore = null;
            Conditions.ImageLeftMargin = 0;
            Conditions.ImageRightPixel = 1;
            Conditions.ImageSizeFixed = false;
            Conditions.ImageTopMargin = 0;
            Conditions.Location = new Point(16, 577);
            Conditions.MouseScroll = false;
            Conditions.Name = "Conditions";
            Conditions.Padding = new Padding(0, 1, 0, 1);
            Conditions.PrintBackColor = Color.White;
            Conditions.PrintLike = false;
            Conditions.RightUnderText = "";
            Conditions.ScrollPosition = new Point(0, 0);
            Conditions.Size = new Size(580, 32);
            Conditions.TabIndex = 20;
            Conditions.TextAlign = ContentAlignment.MiddleLeft;
            Conditions.UseAntialias = false;
            Conditions.Visible = false;
            // 
            // Value
            // 
            Value.AutoFocus = false;
            Value.AutoSelectAll = true;
            Value.AutoTextAlign = true;
            Value.BackColor = Color.White;
            Value.BorderColorBottom = Color.Empty;
            Value.BorderColorLeft = Color.Empty;
            Value.BorderColorRight = Color.Empty;
            Value.BorderColorTop = Color.Empty;
            Value.BorderSetType = PanelBorderSetType.None;
            Value.BorderSize = new Padding(0);
            Value.CalendarChecked = false;
            Value.CalendarShowCheck = false;
            Value.CharacterCasing = CharacterCasing.Normal;
            Value.CheckNoData = "0";
            Value.CheckNoDisplay = "아니오";
            Value.CheckYesData = "1";
            Value.CheckYesDisplay = "예";
            Value.Colors = SystemColors.Desktop;
            Value.ComboBoxSelected = -1;
            Value.DataBackColor = Color.White;
            Value.DataType = typeof(string);
            Value.Default = "";
            Value.DescText = "";
            Value.Dock = DockStyle.Fill;
            Value.DoubleBuffering = false;
            Value.EnterColor = Color.FromArgb(252, 252, 246);
            Value.Error = false;
            Value.FileFilter = "All File|*.*";
            Value.FocusAble = false;
            Value.FocusShowToolTip = true;
            Value.Font = new Font("나눔고딕", 9F);
            Value.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            Value.ForeColor = Color.Black;
            Value.FormatString = "";
            Value.HeaderBack = global::sydetro.Properties.Resources.btn_backlong;
            Value.HeaderBack_Disable = null;
            Value.HeaderBack_Enter = null;
            Value.HeaderBack_Error = null;
            Value.HeaderBack_NotMust = null;
            Value.HeaderBack_ReadOnly = null;
            Value.HeaderBorderColor = Color.Gainsboro;
            Value.HeaderColor = Color.Black;
            Value.HeaderColor_Disable = Color.White;
            Value.HeaderColor_Enter = Color.White;
            Value.HeaderColor_Error = Color.White;
            Value.HeaderColor_NotMust = Color.White;
            Value.HeaderColor_ReadOnly = Color.White;
            Value.HeaderFont = null;
            Value.HeaderSpace = 2;
            Value.HeaderText = "@값";
            Value.HeaderVisible = true;
            Value.HeaderWidth = 45;
            Value.isNumberKeyDownDisable = false;
            Value.ListData = null;
            Value.Location = new Point(305, 1);
            Value.Mask = "";
            Value.MaxLength = 32767;
            Value.MouseScroll = false;
            Value.Multiline = false;
            Value.MustInput = false;
            Value.Name = "Value";
            Value.NumberArea = null;
            Value.NumberMask = "";
            Value.PrintBackColor = SystemColors.Control;
            Value.PrintLike = false;
            Value.ReadOnly = ReadOnlyMode.None;
            Value.ReadOnlyBorder = BorderStyle.None;
            Value.ReadOnlyBorderColor = Color.Silver;
            Value.ReadOnlyColor = SystemColors.Control;
            Value.SelectorFontNameShow = true;
            Value.Size = new Size(108, 30);
            Value.TabIndex = 4;
            Value.TextAlign = HorizontalAlignment.Left;
            Value.TextBoxLeftAdj = 0;
            Value.TextBoxTopAdj = 0;
            Value.TextInputMode = InputMode.Normal;
            Value.TextMargin = 5;
            Value.Unit = "";
            Value.UseCalendar = true;
            Value.UseManualPadding = false;
            // 
            // AfterOperator
            // 
            AfterOperator.AutoFocus = false;
            AfterOperator.AutoSelectAll = true;
            AfterOperator.AutoTextAlign = true;
            AfterOperator.BackColor = Color.White;
            AfterOperator.BorderColorBottom = Color.Empty;
            AfterOperator.BorderColorLeft = Color.Empty;
            AfterOperator.BorderColorRight = Color.Empty;
            AfterOperator.BorderColorTop = Color.Empty;
            AfterOperator.BorderSetType = PanelBorderSetType.None;
            AfterOperator.BorderSize = new Padding(0);
            AfterOperator.CalendarChecked = false;
            AfterOperator.CalendarShowCheck = false;
            AfterOperator.CharacterCasing = CharacterCasing.Normal;
            AfterOperator.CheckNoData = "0";
            AfterOperator.CheckNoDisplay = "아니오";
            AfterOperator.CheckYesData = "1";
            AfterOperator.CheckYesDisplay = "예";
            AfterOperator.Colors = SystemColors.Desktop;
            AfterOperator.ComboBoxSelected = -1;
            AfterOperator.DataBackColor = Color.White;
            AfterOperator.DataType = typeof(string);
            AfterOperator.Default = "";
            AfterOperator.DescText = "";
            AfterOperator.Dock = DockStyle.Right;
            AfterOperator.DoubleBuffering = false;
            AfterOperator.EnterColor = Color.FromArgb(252, 252, 246);
            AfterOperator.Error = false;
            AfterOperator.FileFilter = "All File|*.*";
            AfterOperator.FocusAble = false;
            AfterOperator.FocusShowToolTip = true;
            AfterOperator.Font = new Font("나눔고딕", 9F);
            AfterOperator.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            AfterOperator.ForeColor = Color.Black;
            AfterOperator.FormatString = "";
            AfterOperator.HeaderBack = global::sydetro.Properties.Resources.btn_backlong;
            AfterOperator.HeaderBack_Disable = null;
            AfterOperator.HeaderBack_Enter = null;
            AfterOperator.HeaderBack_Error = null;
            AfterOperator.HeaderBack_NotMust = null;
            AfterOperator.HeaderBack_ReadOnly = null;
            AfterOperator.HeaderBorderColor = Color.Gainsboro;
            AfterOperator.HeaderColor = Color.Black;
            AfterOperator.HeaderColor_Disable = Color.White;
            AfterOperator.HeaderColor_Enter = Color.White;
            AfterOperator.HeaderColor_Error = Color.White;
            AfterOperator.HeaderColor_NotMust = Color.White;
            AfterOperator.HeaderColor_ReadOnly = Color.White;
            AfterOperator.HeaderFont = null;
            AfterOperator.HeaderSpace = 2;
            AfterOperator.HeaderText = "@연산자";
            AfterOperator.HeaderVisible = true;
            AfterOperator.HeaderWidth = 50;
            AfterOperator.isNumberKeyDownDisable = false;
            AfterOperator.ListData = null;
            AfterOperator.Location = new Point(413, 1);
            AfterOperator.Mask = "";
            AfterOperator.MaxLength = 32767;
            AfterOperator.MouseScroll = false;
            AfterOperator.Multiline = false;
            AfterOperator.MustInput = false;
            AfterOperator.Name = "AfterOperator";
            AfterOperator.NumberArea = null;
            AfterOperator.NumberMask = "";
            AfterOperator.PrintBackColor = SystemColors.Control;
            AfterOperator.PrintLike = false;
            AfterOperator.ReadOnly = ReadOnlyMode.None;
            AfterOperator.ReadOnlyBorder = BorderStyle.None;
            AfterOperator.ReadOnlyBorderColor = Color.Silver;
            AfterOperator.ReadOnlyColor = SystemColors.Control;
            AfterOperator.SelectorFontNameShow = true;
            AfterOperator.Size = new Size(138, 30);
            AfterOperator.TabIndex = 5;
            AfterOperator.TextAlign = HorizontalAlignment.Left;
            AfterOperator.TextBoxLeftAdj = 0;
            AfterOperator.TextBoxTopAdj = 0;
            AfterOperator.TextInputMode = InputMode.ComboSelect;
            AfterOperator.TextMargin = 2;
            AfterOperator.Unit = "";
            AfterOperator.UseCalendar = true;
            AfterOperator.UseManualPadding = false;
            // 
            // Calculator
            // 
            Calculator.AutoFocus = false;
            Calculator.AutoSelectAll = true;
            Calculator.AutoTextAlign = true;
            Calculator.BackColor = Color.White;
            Calculator.BorderColorBottom = Color.Empty;
            Calculator.BorderColorLeft = Color.Empty;
            Calculator.BorderColorRight = Color.Empty;
            Calculator.BorderColorTop = Color.Empty;
            Calculator.BorderSetType = PanelBorderSetType.None;
            Calculator.BorderSize = new Padding(0);
            Calculator.CalendarChecked = false;
            Calculator.CalendarShowCheck = false;
            Calculator.CharacterCasing = CharacterCasing.Normal;
            Calculator.CheckNoData = "0";
            Calculator.CheckNoDisplay = "아니오";
            Calculator.CheckYesData = "1";
            Calculator.CheckYesDisplay = "예";
            Calculator.Colors = SystemColors.Desktop;
            Calculator.ComboBoxSelected = -1;
            Calculator.DataBackColor = Color.White;
            Calculator.DataType = typeof(string);
            Calculator.Default = "";
            Calculator.DescText = "";
            Calculator.Dock = DockStyle.Left;
            Calculator.DoubleBuffering = false;
            Calculator.EnterColor = Color.FromArgb(252, 252, 246);
            Calculator.Error = false;
            Calculator.FileFilter = "All File|*.*";
            Calculator.FocusAble = false;
            Calculator.FocusShowToolTip = true;
            Calculator.Font = new Font("나눔고딕", 9F);
            Calculator.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            Calculator.ForeColor = Color.Black;
            Calculator.FormatString = "";
            Calculator.HeaderBack = global::sydetro.Properties.Resources.btn_backlong;
            Calculator.HeaderBack_Disable = null;
            Calculator.HeaderBack_Enter = null;
            Calculator.HeaderBack_Error = null;
            Calculator.HeaderBack_NotMust = null;
            Calculator.HeaderBack_ReadOnly = null;
            Calculator.HeaderBorderColor = Color.Gainsboro;
            Calculator.HeaderColor = Color.Black;
            Calculator.HeaderColor_Disable = Color.White;
            Calculator.HeaderColor_Enter = Color.White;
            Calculator.HeaderColor_Error = Color.White;
            Calculator.HeaderColor_NotMust = Color.White;
            Calculator.HeaderColor_ReadOnly = Color.White;
            Calculator.HeaderFont = null;
            Calculator.HeaderSpace = 2;
            Calculator.HeaderText = "@연산자";
            Calculator.HeaderVisible = true;
            Calculator.HeaderWidth = 50;
            Calculator.isNumberKeyDownDisable = false;
            Calculator.ListData = null;
            Calculator.Location = new Point(138, 1);
            Calculator.Mask = "";
            Calculator.MaxLength = 32767;
            Calculator.MouseScroll = false;
            Calculator.Multiline = false;
            Calculator.MustInput = false;
            Calculator.Name = "Calculator";
            Calculator.NumberArea = null;
            Calculator.NumberMask = "";
            Calculator.PrintBackColor = SystemColors.Control;
            Calculator.PrintLike = false;
            Calculator.ReadOnly = ReadOnlyMode.None;
            Calculator.ReadOnlyBorder = BorderStyle.None;
            Calculator.ReadOnlyBorderColor = Color.Silver;
            Calculator.ReadOnlyColor = SystemColors.Control;
            Calculator.SelectorFontNameShow = true;
            Calculator.Size = new Size(167, 30);
            Calculator.TabIndex = 3;
            Calculator.TextAlign = HorizontalAlignment.Left;
            Calculator.TextBoxLeftAdj = 0;
            Calculator.TextBoxTopAdj = 0;
            Calculator.TextInputMode = InputMode.ComboSelect;
            Calculator.TextMargin = 2;
            Calculator.Unit = "";
            Calculator.UseCalendar = true;
            Calculator.UseManualPadding = false;
            // 
            // Target
            // 
            Target.AutoFocus = false;
            Target.AutoSelectAll = true;
            Target.AutoTextAlign = true;
            Target.BackColor = Color.White;
            Target.BorderColorBottom = Color.Empty;
            Target.BorderColorLeft = Color.Empty;
            Target.BorderColorRight = Color.Empty;
            Target.BorderColorTop = Color.Empty;
            Target.BorderSetType = PanelBorderSetType.None;
            Target.BorderSize = new Padding(0);
            Target.CalendarChecked = false;
            Target.CalendarShowCheck = false;
            Target.CharacterCasing = CharacterCasing.Normal;
            Target.CheckNoData = "0";
            Target.CheckNoDisplay = "아니오";
            Target.CheckYesData = "1";
            Target.CheckYesDisplay = "예";
            Target.Colors = SystemColors.Desktop;
            Target.ComboBoxSelected = -1;
            Target.DataBackColor = Color.White;
            Target.DataType = typeof(string);
            Target.Default = "";
            Target.DescText = "";
            Target.Dock = DockStyle.Left;
            Target.DoubleBuffering = false;
            Target.EnterColor = Color.FromArgb(252, 252, 246);
            Target.Error = false;
            Target.FileFilter = "All File|*.*";
            Target.FocusAble = false;
            Target.FocusShowToolTip = true;
            Target.Font = new Font("나눔고딕", 9F);
            Target.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            Target.ForeColor = Color.Black;
            Target.FormatString = "";
            Target.HeaderBack = global::sydetro.Properties.Resources.btn_backlong;
            Target.HeaderBack_Disable = null;
            Target.HeaderBack_Enter = null;
            Target.HeaderBack_Error = null;
            Target.HeaderBack_NotMust = null;
            Target.HeaderBack_ReadOnly = null;
            Target.HeaderBorderColor = Color.Gainsboro;
            Target.HeaderColor = Color.Black;
            Target.HeaderColor_Disable = Color.White;
            Target.HeaderColor_Enter = Color.White;
            Target.HeaderColor_Error = Color.White;
            Target.HeaderColor_NotMust = Color.White;
            Target.HeaderColor_ReadOnly = Color.White;
            Target.HeaderFont = null;
            Target.HeaderSpace = 2;
            Target.HeaderText = "@대상";
            Target.HeaderVisible = true;
            Target.HeaderWidth = 45;
            Target.isNumberKeyDownDisable = false;
            Target.ListData = null;
            Target.Location = new Point(0, 1);
            Target.Mask = "";
            Target.MaxLength = 32767;
            Target.MouseScroll = false;
            Target.Multiline = false;
            Target.MustInput = false;
            Target.Name = "Target";
            Target.NumberArea = null;
            Target.NumberMask = "";
            Target.PrintBackColor = SystemColors.Control;
            Target.PrintLike = false;
            Target.ReadOnly = ReadOnlyMode.None;
            Target.ReadOnlyBorder = BorderStyle.None;
            Target.ReadOnlyBorderColor = Color.Silver;
            Target.ReadOnlyColor = SystemColors.Control;
            Target.SelectorFontNameShow = true;
            Target.Size = new Size(138, 30);
            Target.TabIndex = 2;
            Target.TextAlign = HorizontalAlignment.Left;
            Target.TextBoxLeftAdj = 0;
            Target.TextBoxTopAdj = 0;
            Target.TextInputMode = InputMode.Normal;
            Target.TextMargin = 2;
            Target.Unit = "";
            Target.UseCalendar = true;
            Target.UseManualPadding = false;
            // 
            // btnDelete0
            // 
            btnDelete0.BackGroundDisableImage = null;
            btnDelete0.BackgroundImage = global::sydetro.Properties.Resources.btn_back;
            btnDelete0.BackGroundImage = null;
            btnDelete0.BackGroundOverImage = null;
            btnDelete0.BorderColorBottom = Color.Empty;
            btnDelete0.BorderColorLeft = Color.Empty;
            btnDelete0.BorderColorRight = Color.Empty;
            btnDelete0.BorderColorTop = Color.Empty;
            btnDelete0.BorderSetType = PanelBorderSetType.None;
            btnDelete0.BorderSize = new Padding(0);
            btnDelete0.ButtonDisableImage = null;
            btnDelete0.ButtonImage = global::sydetro.Properties.Resources.btn_delete;
            btnDelete0.ButtonOverImage = null;
            btnDelete0.Dock = DockStyle.Right;
            btnDelete0.FlatAppearance.BorderColor = Color.Silver;
            btnDelete0.FlatStyle = FlatStyle.Popup;
            btnDelete0.Image = ((Image)(resources.GetObject("btnDelete0.Image")));
            btnDelete0.ImageAlign = ContentAlignment.MiddleLeft;
            btnDelete0.ImgWidth = 18;
            btnDelete0.LeftSpace = 0;
            btnDelete0.Location = new Point(551, 1);
            btnDelete0.Name = "btnDelete0";
            btnDelete0.Padding = new Padding(1, 0, 1, 1);
            btnDelete0.Size = new Size(29, 30);
            btnDelete0.TabIndex = 78;
            btnDelete0.TextAlign = ContentAlignment.MiddleRight;
            btnDelete0.TopSpace = 0;
            btnDelete0.UseVisualStyleBackColor = true;
            // 
            // panelEx2
            // 
            panelEx2.BorderColorBottom = Color.Empty;
            panelEx2.BorderColorLeft = Color.Empty;
            panelEx2.BorderColorRight = Color.Empty;
            panelEx2.BorderColorTop = Color.Empty;
            panelEx2.BorderSetType = PanelBorderSetType.None;
            panelEx2.BorderSize = new Padding(0);
            panelEx2.Controls.Add(btnAddCondition);
            panelEx2.Controls.Add(label3);
            panelEx2.DoubleBuffering = true;
            panelEx2.Effect = ImageEffect.None;
            panelEx2.FocusAble = false;
            panelEx2.Font = new Font("나눔고딕", 9F, FontStyle.Bold);
            panelEx2.HueRotateStep = 5;
            panelEx2.HueRotateTimer = 100;
            panelEx2.IgnoreSetFocus = false;
            panelEx2.ImageBack = ((Image)(resources.GetObject("panelEx2.ImageBack")));
            panelEx2.ImageBottomPixel = 1;
            panelEx2.ImageFore = null;
            panelEx2.ImageLeftMargin = 0;
            panelEx2.ImageRightPixel = 1;
            panelEx2.ImageSizeFixed = false;
            panelEx2.ImageTopMargin = 0;
            panelEx2.Location = new Point(3, 346);
            panelEx2.MouseScroll = false;
            panelEx2.Name = "panelEx2";
            panelEx2.Padding = new Padding(1);
            panelEx2.PrintBackColor = Color.White;
            panelEx2.PrintLike = false;
            panelEx2.RightUnderText = "";
            panelEx2.ScrollPosition = new Point(0, 0);
            panelEx2.Size = new Size(673, 32);
            panelEx2.TabIndex = 18;
            panelEx2.TextAlign = ContentAlignment.MiddleLeft;
            panelEx2.UseAntialias = false;
            // 
            // label3
            // 
            label3.BackColor = Color.Transparent;
            label3.Dock = DockStyle.Left;
            label3.Location = new Point(1, 1);
            label3.Name = "label3";
            label3.Padding = new Padding(3, 0, 0, 0);
            label3.Size = new Size(100, 30);
            label3.TabIndex = 4;
            label3.Text = "기타 조건";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TitleStartTime
            // 
            TitleStartTime.BorderColorBottom = Color.Empty;
            TitleStartTime.BorderColorLeft = Color.Empty;
            TitleStartTime.BorderColorRight = Color.Empty;
            TitleStartTime.BorderColorTop = Color.Empty;
            TitleStartTime.BorderSetType = PanelBorderSetType.None;
            TitleStartTime.BorderSize = new Padding(0);
            TitleStartTime.Dock = DockStyle.Top;
            TitleStartTime.DoubleBuffering = true;
            TitleStartTime.Effect = ImageEffect.None;
            TitleStartTime.FocusAble = false;
            TitleStartTime.Font = new Font("나눔고딕", 9F, FontStyle.Bold);
            TitleStartTime.HueRotateStep = 5;
            TitleStartTime.HueRotateTimer = 100;
            TitleStartTime.IgnoreSetFocus = false;
            TitleStartTime.ImageBack = ((Image)(resources.GetObject("TitleStartTime.ImageBack")));
            TitleStartTime.ImageBottomPixel = 1;
            TitleStartTime.ImageFore = null;
            TitleStartTime.ImageLeftMargin = 0;
            TitleStartTime.ImageRightPixel = 1;
            TitleStartTime.ImageSizeFixed = false;
            TitleStartTime.ImageTopMargin = 0;
            TitleStartTime.Location = new Point(0, 193);
            TitleStartTime.MouseScroll = false;
            TitleStartTime.Name = "TitleStartTime";
            TitleStartTime.PrintBackColor = Color.White;
            TitleStartTime.PrintLike = false;
            TitleStartTime.RightUnderText = "";
            TitleStartTime.ScrollPosition = new Point(0, 0);
            TitleStartTime.Size = new Size(673, 32);
            TitleStartTime.TabIndex = 21;
            TitleStartTime.Text = "기본 제한기";
            TitleStartTime.TextAlign = ContentAlignment.MiddleCenter;
            TitleStartTime.UseAntialias = false;
            // 
            // TableStartTime
            // 
            TableStartTime.ColumnCount = 4;
            TableStartTime.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            TableStartTime.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            TableStartTime.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            TableStartTime.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            TableStartTime.Controls.Add(textBoxEx3, 0, 1);
            TableStartTime.Controls.Add(DataLimit_DateField, 0, 0);
            TableStartTime.Controls.Add(DataLimit_LimitDataCount, 0, 0);
            TableStartTime.Dock = DockStyle.Top;
            TableStartTime.Font = new Font("나눔고딕", 9F);
            TableStartTime.Location = new Point(0, 225);
            TableStartTime.Name = "TableStartTime";
            TableStartTime.RowCount = 3;
            TableStartTime.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            TableStartTime.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            TableStartTime.RowStyles.Add(new RowStyle());
            TableStartTime.Size = new Size(673, 80);
            TableStartTime.TabIndex = 22;
            // 
            // textBoxEx3
            // 
            textBoxEx3.AutoFocus = false;
            textBoxEx3.AutoSelectAll = true;
            textBoxEx3.AutoTextAlign = true;
            textBoxEx3.BackColor = SystemColors.Control;
            textBoxEx3.BorderColorBottom = Color.Empty;
            textBoxEx3.BorderColorLeft = Color.Empty;
            textBoxEx3.BorderColorRight = Color.Empty;
            textBoxEx3.BorderColorTop = Color.Empty;
            textBoxEx3.BorderSetType = PanelBorderSetType.None;
            textBoxEx3.BorderSize = new Padding(0);
            textBoxEx3.CalendarChecked = false;
            textBoxEx3.CalendarShowCheck = false;
            textBoxEx3.CharacterCasing = CharacterCasing.Normal;
            textBoxEx3.CheckNoData = "0";
            textBoxEx3.CheckNoDisplay = "아니오";
            textBoxEx3.CheckYesData = "1";
            textBoxEx3.CheckYesDisplay = "예";
            textBoxEx3.Colors = SystemColors.Desktop;
            TableStartTime.SetColumnSpan(textBoxEx3, 2);
            textBoxEx3.ComboBoxSelected = -1;
            textBoxEx3.DataBackColor = Color.White;
            textBoxEx3.DataType = typeof(string);
            textBoxEx3.Default = "";
            textBoxEx3.DescText = "";
            textBoxEx3.Dock = DockStyle.Fill;
            textBoxEx3.DoubleBuffering = false;
            textBoxEx3.EnterColor = Color.FromArgb(252, 252, 246);
            textBoxEx3.Error = false;
            textBoxEx3.FileFilter = "All File|*.*";
            textBoxEx3.FocusAble = false;
            textBoxEx3.FocusShowToolTip = true;
            textBoxEx3.Font = new Font("나눔고딕", 9F);
            textBoxEx3.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            textBoxEx3.ForeColor = Color.Black;
            textBoxEx3.FormatString = "";
            textBoxEx3.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            textBoxEx3.HeaderBack_Disable = null;
            textBoxEx3.HeaderBack_Enter = null;
            textBoxEx3.HeaderBack_Error = null;
            textBoxEx3.HeaderBack_NotMust = null;
            textBoxEx3.HeaderBack_ReadOnly = null;
            textBoxEx3.HeaderBorderColor = Color.Gainsboro;
            textBoxEx3.HeaderColor = Color.Black;
            textBoxEx3.HeaderColor_Disable = Color.White;
            textBoxEx3.HeaderColor_Enter = Color.White;
            textBoxEx3.HeaderColor_Error = Color.White;
            textBoxEx3.HeaderColor_NotMust = Color.White;
            textBoxEx3.HeaderColor_ReadOnly = Color.White;
            textBoxEx3.HeaderFont = null;
            textBoxEx3.HeaderSpace = 5;
            textBoxEx3.HeaderText = "최대 데이터 개수";
            textBoxEx3.HeaderVisible = true;
            textBoxEx3.HeaderWidth = 150;
            textBoxEx3.isNumberKeyDownDisable = false;
            textBoxEx3.ListData = null;
            textBoxEx3.Location = new Point(3, 41);
            textBoxEx3.Mask = "";
            textBoxEx3.MaxLength = 32767;
            textBoxEx3.MouseScroll = false;
            textBoxEx3.Multiline = false;
            textBoxEx3.MustInput = false;
            textBoxEx3.Name = "textBoxEx3";
            textBoxEx3.NumberArea = null;
            textBoxEx3.NumberMask = "";
            textBoxEx3.PrintBackColor = SystemColors.Control;
            textBoxEx3.PrintLike = false;
            textBoxEx3.ReadOnly = ReadOnlyMode.None;
            textBoxEx3.ReadOnlyBorder = BorderStyle.None;
            textBoxEx3.ReadOnlyBorderColor = Color.Silver;
            textBoxEx3.ReadOnlyColor = Color.White;
            textBoxEx3.SelectorFontNameShow = true;
            textBoxEx3.Size = new Size(329, 32);
            textBoxEx3.TabIndex = 11;
            textBoxEx3.TextAlign = HorizontalAlignment.Right;
            textBoxEx3.TextBoxLeftAdj = 0;
            textBoxEx3.TextBoxTopAdj = 0;
            textBoxEx3.TextInputMode = InputMode.NumberInputMode;
            textBoxEx3.TextMargin = 5;
            textBoxEx3.Unit = "";
            textBoxEx3.UseCalendar = true;
            textBoxEx3.UseManualPadding = false;
            // 
            // DataLimit_DateField
            // 
            DataLimit_DateField.AutoFocus = true;
            DataLimit_DateField.AutoSelectAll = true;
            DataLimit_DateField.AutoTextAlign = true;
            DataLimit_DateField.BackColor = SystemColors.Control;
            DataLimit_DateField.BorderColorBottom = Color.Empty;
            DataLimit_DateField.BorderColorLeft = Color.Empty;
            DataLimit_DateField.BorderColorRight = Color.Empty;
            DataLimit_DateField.BorderColorTop = Color.Empty;
            DataLimit_DateField.BorderSetType = PanelBorderSetType.None;
            DataLimit_DateField.BorderSize = new Padding(0);
            DataLimit_DateField.CalendarChecked = false;
            DataLimit_DateField.CalendarShowCheck = false;
            DataLimit_DateField.CharacterCasing = CharacterCasing.Normal;
            DataLimit_DateField.CheckNoData = "0";
            DataLimit_DateField.CheckNoDisplay = "아니오";
            DataLimit_DateField.CheckYesData = "1";
            DataLimit_DateField.CheckYesDisplay = "예";
            DataLimit_DateField.Colors = SystemColors.Desktop;
            TableStartTime.SetColumnSpan(DataLimit_DateField, 2);
            DataLimit_DateField.ComboBoxSelected = -1;
            DataLimit_DateField.DataBackColor = Color.White;
            DataLimit_DateField.DataType = typeof(string);
            DataLimit_DateField.Default = "";
            DataLimit_DateField.DescText = "";
            DataLimit_DateField.Dock = DockStyle.Fill;
            DataLimit_DateField.DoubleBuffering = false;
            DataLimit_DateField.EnterColor = Color.FromArgb(252, 252, 246);
            DataLimit_DateField.Error = false;
            DataLimit_DateField.FileFilter = "All File|*.*";
            DataLimit_DateField.FocusAble = false;
            DataLimit_DateField.FocusShowToolTip = true;
            DataLimit_DateField.Font = new Font("나눔고딕", 9F);
            DataLimit_DateField.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            DataLimit_DateField.ForeColor = Color.Black;
            DataLimit_DateField.FormatString = "";
            DataLimit_DateField.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            DataLimit_DateField.HeaderBack_Disable = null;
            DataLimit_DateField.HeaderBack_Enter = null;
            DataLimit_DateField.HeaderBack_Error = null;
            DataLimit_DateField.HeaderBack_NotMust = null;
            DataLimit_DateField.HeaderBack_ReadOnly = null;
            DataLimit_DateField.HeaderBorderColor = Color.Gainsboro;
            DataLimit_DateField.HeaderColor = Color.Black;
            DataLimit_DateField.HeaderColor_Disable = Color.White;
            DataLimit_DateField.HeaderColor_Enter = Color.White;
            DataLimit_DateField.HeaderColor_Error = Color.White;
            DataLimit_DateField.HeaderColor_NotMust = Color.White;
            DataLimit_DateField.HeaderColor_ReadOnly = Color.White;
            DataLimit_DateField.HeaderFont = null;
            DataLimit_DateField.HeaderSpace = 5;
            DataLimit_DateField.HeaderText = "일자 기준";
            DataLimit_DateField.HeaderVisible = true;
            DataLimit_DateField.HeaderWidth = 100;
            DataLimit_DateField.isNumberKeyDownDisable = false;
            DataLimit_DateField.ListData = null;
            DataLimit_DateField.Location = new Point(338, 3);
            DataLimit_DateField.Mask = "";
            DataLimit_DateField.MaxLength = 32767;
            DataLimit_DateField.MouseScroll = false;
            DataLimit_DateField.Multiline = false;
            DataLimit_DateField.MustInput = false;
            DataLimit_DateField.Name = "DataLimit_DateField";
            DataLimit_DateField.NumberArea = null;
            DataLimit_DateField.NumberMask = "";
            DataLimit_DateField.PrintBackColor = SystemColors.Control;
            DataLimit_DateField.PrintLike = false;
            DataLimit_DateField.ReadOnly = ReadOnlyMode.None;
            DataLimit_DateField.ReadOnlyBorder = BorderStyle.None;
            DataLimit_DateField.ReadOnlyBorderColor = Color.Silver;
            DataLimit_DateField.ReadOnlyColor = Color.White;
            DataLimit_DateField.SelectorFontNameShow = true;
            DataLimit_DateField.Size = new Size(332, 32);
            DataLimit_DateField.TabIndex = 11;
            DataLimit_DateField.TextAlign = HorizontalAlignment.Left;
            DataLimit_DateField.TextBoxLeftAdj = 0;
            DataLimit_DateField.TextBoxTopAdj = 0;
            DataLimit_DateField.TextInputMode = InputMode.ComboSelect;
            DataLimit_DateField.TextMargin = 5;
            DataLimit_DateField.Unit = "";
            DataLimit_DateField.UseCalendar = true;
            DataLimit_DateField.UseManualPadding = false;
            // 
            // DataLimit_LimitDataCount
            // 
            DataLimit_LimitDataCount.AutoFocus = false;
            DataLimit_LimitDataCount.AutoSelectAll = true;
            DataLimit_LimitDataCount.AutoTextAlign = true;
            DataLimit_LimitDataCount.BackColor = SystemColors.Control;
            DataLimit_LimitDataCount.BorderColorBottom = Color.Empty;
            DataLimit_LimitDataCount.BorderColorLeft = Color.Empty;
            DataLimit_LimitDataCount.BorderColorRight = Color.Empty;
            DataLimit_LimitDataCount.BorderColorTop = Color.Empty;
            DataLimit_LimitDataCount.BorderSetType = PanelBorderSetType.None;
            DataLimit_LimitDataCount.BorderSize = new Padding(0);
            DataLimit_LimitDataCount.CalendarChecked = false;
            DataLimit_LimitDataCount.CalendarShowCheck = false;
            DataLimit_LimitDataCount.CharacterCasing = CharacterCasing.Normal;
            DataLimit_LimitDataCount.CheckNoData = "0";
            DataLimit_LimitDataCount.CheckNoDisplay = "아니오";
            DataLimit_LimitDataCount.CheckYesData = "1";
            DataLimit_LimitDataCount.CheckYesDisplay = "예";
            DataLimit_LimitDataCount.Colors = SystemColors.Desktop;
            TableStartTime.SetColumnSpan(DataLimit_LimitDataCount, 2);
            DataLimit_LimitDataCount.ComboBoxSelected = -1;
            DataLimit_LimitDataCount.DataBackColor = Color.White;
            DataLimit_LimitDataCount.DataType = typeof(string);
            DataLimit_LimitDataCount.Default = "";
            DataLimit_LimitDataCount.DescText = "";
            DataLimit_LimitDataCount.DoubleBuffering = false;
            DataLimit_LimitDataCount.EnterColor = Color.FromArgb(252, 252, 246);
            DataLimit_LimitDataCount.Error = false;
            DataLimit_LimitDataCount.FileFilter = "All File|*.*";
            DataLimit_LimitDataCount.FocusAble = false;
            DataLimit_LimitDataCount.FocusShowToolTip = true;
            DataLimit_LimitDataCount.Font = new Font("나눔고딕", 9F);
            DataLimit_LimitDataCount.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            DataLimit_LimitDataCount.ForeColor = Color.Black;
            DataLimit_LimitDataCount.FormatString = "";
            DataLimit_LimitDataCount.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            DataLimit_LimitDataCount.HeaderBack_Disable = null;
            DataLimit_LimitDataCount.HeaderBack_Enter = null;
            DataLimit_LimitDataCount.HeaderBack_Error = null;
            DataLimit_LimitDataCount.HeaderBack_NotMust = null;
            DataLimit_LimitDataCount.HeaderBack_ReadOnly = null;
            DataLimit_LimitDataCount.HeaderBorderColor = Color.Gainsboro;
            DataLimit_LimitDataCount.HeaderColor = Color.Black;
            DataLimit_LimitDataCount.HeaderColor_Disable = Color.White;
            DataLimit_LimitDataCount.HeaderColor_Enter = Color.White;
            DataLimit_LimitDataCount.HeaderColor_Error = Color.White;
            DataLimit_LimitDataCount.HeaderColor_NotMust = Color.White;
            DataLimit_LimitDataCount.HeaderColor_ReadOnly = Color.White;
            DataLimit_LimitDataCount.HeaderFont = null;
            DataLimit_LimitDataCount.HeaderSpace = 5;
            DataLimit_LimitDataCount.HeaderText = "최대 데이터 개수";
            DataLimit_LimitDataCount.HeaderVisible = true;
            DataLimit_LimitDataCount.HeaderWidth = 150;
            DataLimit_LimitDataCount.isNumberKeyDownDisable = false;
            DataLimit_LimitDataCount.ListData = null;
            DataLimit_LimitDataCount.Location = new Point(3, 3);
            DataLimit_LimitDataCount.Mask = "";
            DataLimit_LimitDataCount.MaxLength = 32767;
            DataLimit_LimitDataCount.MouseScroll = false;
            DataLimit_LimitDataCount.Multiline = false;
            DataLimit_LimitDataCount.MustInput = false;
            DataLimit_LimitDataCount.Name = "DataLimit_LimitDataCount";
            DataLimit_LimitDataCount.NumberArea = null;
            DataLimit_LimitDataCount.NumberMask = "";
            DataLimit_LimitDataCount.PrintBackColor = SystemColors.Control;
            DataLimit_LimitDataCount.PrintLike = false;
            DataLimit_LimitDataCount.ReadOnly = ReadOnlyMode.None;
            DataLimit_LimitDataCount.ReadOnlyBorder = BorderStyle.None;
            DataLimit_LimitDataCount.ReadOnlyBorderColor = Color.Silver;
            DataLimit_LimitDataCount.ReadOnlyColor = Color.White;
            DataLimit_LimitDataCount.SelectorFontNameShow = true;
            DataLimit_LimitDataCount.Size = new Size(329, 32);
            DataLimit_LimitDataCount.TabIndex = 10;
            DataLimit_LimitDataCount.TextAlign = HorizontalAlignment.Right;
            DataLimit_LimitDataCount.TextBoxLeftAdj = 0;
            DataLimit_LimitDataCount.TextBoxTopAdj = 0;
            DataLimit_LimitDataCount.TextInputMode = InputMode.NumberInputMode;
            DataLimit_LimitDataCount.TextMargin = 5;
            DataLimit_LimitDataCount.Unit = "";
            DataLimit_LimitDataCount.UseCalendar = true;
            DataLimit_LimitDataCount.UseManualPadding = false;
            // 
            // tableLayoutPanelEx2
            // 
            tableLayoutPanelEx2.ColumnCount = 4;
            tableLayoutPanelEx2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanelEx2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableLayoutPanelEx2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanelEx2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableLayoutPanelEx2.Controls.Add(textBoxEx1, 0, 0);
            tableLayoutPanelEx2.Controls.Add(textBoxEx2, 0, 0);
            tableLayoutPanelEx2.Dock = DockStyle.Top;
            tableLayoutPanelEx2.Font = new Font("나눔고딕", 9F);
            tableLayoutPanelEx2.Location = new Point(0, 337);
            tableLayoutPanelEx2.Name = "tableLayoutPanelEx2";
            tableLayoutPanelEx2.RowCount = 1;
            tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx2.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanelEx2.Size = new Size(673, 38);
            tableLayoutPanelEx2.TabIndex = 24;
            // 
            // textBoxEx1
            // 
            textBoxEx1.AutoFocus = true;
            textBoxEx1.AutoSelectAll = true;
            textBoxEx1.AutoTextAlign = true;
            textBoxEx1.BackColor = SystemColors.Control;
            textBoxEx1.BorderColorBottom = Color.Empty;
            textBoxEx1.BorderColorLeft = Color.Empty;
            textBoxEx1.BorderColorRight = Color.Empty;
            textBoxEx1.BorderColorTop = Color.Empty;
            textBoxEx1.BorderSetType = PanelBorderSetType.None;
            textBoxEx1.BorderSize = new Padding(0);
            textBoxEx1.CalendarChecked = false;
            textBoxEx1.CalendarShowCheck = false;
            textBoxEx1.CharacterCasing = CharacterCasing.Normal;
            textBoxEx1.CheckNoData = "0";
            textBoxEx1.CheckNoDisplay = "아니오";
            textBoxEx1.CheckYesData = "1";
            textBoxEx1.CheckYesDisplay = "예";
            textBoxEx1.Colors = Color.FromArgb(0, 0, 0, 0);
            tableLayoutPanelEx2.SetColumnSpan(textBoxEx1, 2);
            textBoxEx1.ComboBoxSelected = -1;
            textBoxEx1.DataBackColor = Color.White;
            textBoxEx1.DataType = typeof(string);
            textBoxEx1.Default = "";
            textBoxEx1.DescText = "";
            textBoxEx1.Dock = DockStyle.Fill;
            textBoxEx1.DoubleBuffering = false;
            textBoxEx1.EnterColor = Color.FromArgb(252, 252, 246);
            textBoxEx1.Error = false;
            textBoxEx1.FileFilter = "All File|*.*";
            textBoxEx1.FocusAble = false;
            textBoxEx1.FocusShowToolTip = true;
            textBoxEx1.Font = new Font("나눔고딕", 9F);
            textBoxEx1.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            textBoxEx1.ForeColor = Color.Black;
            textBoxEx1.FormatString = "";
            textBoxEx1.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            textBoxEx1.HeaderBack_Disable = null;
            textBoxEx1.HeaderBack_Enter = null;
            textBoxEx1.HeaderBack_Error = null;
            textBoxEx1.HeaderBack_NotMust = null;
            textBoxEx1.HeaderBack_ReadOnly = null;
            textBoxEx1.HeaderBorderColor = Color.Gainsboro;
            textBoxEx1.HeaderColor = Color.Black;
            textBoxEx1.HeaderColor_Disable = Color.White;
            textBoxEx1.HeaderColor_Enter = Color.White;
            textBoxEx1.HeaderColor_Error = Color.White;
            textBoxEx1.HeaderColor_NotMust = Color.White;
            textBoxEx1.HeaderColor_ReadOnly = Color.White;
            textBoxEx1.HeaderFont = null;
            textBoxEx1.HeaderSpace = 5;
            textBoxEx1.HeaderText = "설정 일자";
            textBoxEx1.HeaderVisible = true;
            textBoxEx1.HeaderWidth = 100;
            textBoxEx1.isNumberKeyDownDisable = false;
            textBoxEx1.ListData = null;
            textBoxEx1.Location = new Point(338, 3);
            textBoxEx1.Mask = "";
            textBoxEx1.MaxLength = 32767;
            textBoxEx1.MouseScroll = false;
            textBoxEx1.Multiline = false;
            textBoxEx1.MustInput = false;
            textBoxEx1.Name = "textBoxEx1";
            textBoxEx1.NumberArea = null;
            textBoxEx1.NumberMask = "";
            textBoxEx1.PrintBackColor = SystemColors.Control;
            textBoxEx1.PrintLike = false;
            textBoxEx1.ReadOnly = ReadOnlyMode.None;
            textBoxEx1.ReadOnlyBorder = BorderStyle.None;
            textBoxEx1.ReadOnlyBorderColor = Color.Silver;
            textBoxEx1.ReadOnlyColor = Color.White;
            textBoxEx1.SelectorFontNameShow = true;
            textBoxEx1.Size = new Size(332, 32);
            textBoxEx1.TabIndex = 11;
            textBoxEx1.Text = "2017-12-01 12:10:41";
            textBoxEx1.TextAlign = HorizontalAlignment.Left;
            textBoxEx1.TextBoxLeftAdj = 0;
            textBoxEx1.TextBoxTopAdj = 0;
            textBoxEx1.TextInputMode = InputMode.DateTime_FULL;
            textBoxEx1.TextMargin = 5;
            textBoxEx1.Unit = "";
            textBoxEx1.UseCalendar = true;
            textBoxEx1.UseManualPadding = false;
            // 
            // textBoxEx2
            // 
            textBoxEx2.AutoFocus = false;
            textBoxEx2.AutoSelectAll = true;
            textBoxEx2.AutoTextAlign = true;
            textBoxEx2.BackColor = SystemColors.Control;
            textBoxEx2.BorderColorBottom = Color.Empty;
            textBoxEx2.BorderColorLeft = Color.Empty;
            textBoxEx2.BorderColorRight = Color.Empty;
            textBoxEx2.BorderColorTop = Color.Empty;
            textBoxEx2.BorderSetType = PanelBorderSetType.None;
            textBoxEx2.BorderSize = new Padding(0);
            textBoxEx2.CalendarChecked = false;
            textBoxEx2.CalendarShowCheck = false;
            textBoxEx2.CharacterCasing = CharacterCasing.Normal;
            textBoxEx2.CheckNoData = "0";
            textBoxEx2.CheckNoDisplay = "아니오";
            textBoxEx2.CheckYesData = "1";
            textBoxEx2.CheckYesDisplay = "예";
            textBoxEx2.Colors = SystemColors.Desktop;
            tableLayoutPanelEx2.SetColumnSpan(textBoxEx2, 2);
            textBoxEx2.ComboBoxSelected = -1;
            textBoxEx2.DataBackColor = Color.White;
            textBoxEx2.DataType = typeof(string);
            textBoxEx2.Default = "";
            textBoxEx2.DescText = "";
            textBoxEx2.Dock = DockStyle.Fill;
            textBoxEx2.DoubleBuffering = false;
            textBoxEx2.EnterColor = Color.FromArgb(252, 252, 246);
            textBoxEx2.Error = false;
            textBoxEx2.FileFilter = "All File|*.*";
            textBoxEx2.FocusAble = false;
            textBoxEx2.FocusShowToolTip = true;
            textBoxEx2.Font = new Font("나눔고딕", 9F);
            textBoxEx2.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            textBoxEx2.ForeColor = Color.Black;
            textBoxEx2.FormatString = "";
            textBoxEx2.HeaderBack = global::sydetro.Properties.Resources.itembg_long10;
            textBoxEx2.HeaderBack_Disable = null;
            textBoxEx2.HeaderBack_Enter = null;
            textBoxEx2.HeaderBack_Error = null;
            textBoxEx2.HeaderBack_NotMust = null;
            textBoxEx2.HeaderBack_ReadOnly = null;
            textBoxEx2.HeaderBorderColor = Color.Gainsboro;
            textBoxEx2.HeaderColor = Color.Black;
            textBoxEx2.HeaderColor_Disable = Color.White;
            textBoxEx2.HeaderColor_Enter = Color.White;
            textBoxEx2.HeaderColor_Error = Color.White;
            textBoxEx2.HeaderColor_NotMust = Color.White;
            textBoxEx2.HeaderColor_ReadOnly = Color.White;
            textBoxEx2.HeaderFont = null;
            textBoxEx2.HeaderSpace = 5;
            textBoxEx2.HeaderText = "DeadBand 적용 시점";
            textBoxEx2.HeaderVisible = true;
            textBoxEx2.HeaderWidth = 150;
            textBoxEx2.isNumberKeyDownDisable = false;
            textBoxEx2.ListData = null;
            textBoxEx2.Location = new Point(3, 3);
            textBoxEx2.Mask = "";
            textBoxEx2.MaxLength = 32767;
            textBoxEx2.MouseScroll = false;
            textBoxEx2.Multiline = false;
            textBoxEx2.MustInput = false;
            textBoxEx2.Name = "textBoxEx2";
            textBoxEx2.NumberArea = null;
            textBoxEx2.NumberMask = "";
            textBoxEx2.PrintBackColor = SystemColors.Control;
            textBoxEx2.PrintLike = false;
            textBoxEx2.ReadOnly = ReadOnlyMode.None;
            textBoxEx2.ReadOnlyBorder = BorderStyle.None;
            textBoxEx2.ReadOnlyBorderColor = Color.Silver;
            textBoxEx2.ReadOnlyColor = Color.White;
            textBoxEx2.SelectorFontNameShow = true;
            textBoxEx2.Size = new Size(329, 32);
            textBoxEx2.TabIndex = 10;
            textBoxEx2.TextAlign = HorizontalAlignment.Left;
            textBoxEx2.TextBoxLeftAdj = 0;
            textBoxEx2.TextBoxTopAdj = 0;
            textBoxEx2.TextInputMode = InputMode.ComboSelect;
            textBoxEx2.TextMargin = 5;
            textBoxEx2.Unit = "";
            textBoxEx2.UseCalendar = true;
            textBoxEx2.UseManualPadding = false;
            // 
            // panelEx1
            // 
            panelEx1.BorderColorBottom = Color.Empty;
            panelEx1.BorderColorLeft = Color.Empty;
            panelEx1.BorderColorRight = Color.Empty;
            panelEx1.BorderColorTop = Color.Empty;
            panelEx1.BorderSetType = PanelBorderSetType.None;
            panelEx1.BorderSize = new Padding(0);
            panelEx1.Dock = DockStyle.Top;
            panelEx1.DoubleBuffering = true;
            panelEx1.Effect = ImageEffect.None;
            panelEx1.FocusAble = false;
            panelEx1.Font = new Font("나눔고딕", 9F, FontStyle.Bold);
            panelEx1.HueRotateStep = 5;
            panelEx1.HueRotateTimer = 100;
            panelEx1.IgnoreSetFocus = false;
            panelEx1.ImageBack = ((Image)(resources.GetObject("panelEx1.ImageBack")));
            panelEx1.ImageBottomPixel = 1;
            panelEx1.ImageFore = null;
            panelEx1.ImageLeftMargin = 0;
            panelEx1.ImageRightPixel = 1;
            panelEx1.ImageSizeFixed = false;
            panelEx1.ImageTopMargin = 0;
            panelEx1.Location = new Point(0, 305);
            panelEx1.MouseScroll = false;
            panelEx1.Name = "panelEx1";
            panelEx1.PrintBackColor = Color.White;
            panelEx1.PrintLike = false;
            panelEx1.RightUnderText = "";
            panelEx1.ScrollPosition = new Point(0, 0);
            panelEx1.Size = new Size(673, 32);
            panelEx1.TabIndex = 23;
            panelEx1.Text = "시작 시간";
            panelEx1.TextAlign = ContentAlignment.MiddleCenter;
            panelEx1.UseAntialias = false;
            // 
            // ctlReadCountRequestData
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(tableLayoutPanelEx2);
            this.Controls.Add(panelEx1);
            this.Controls.Add(TableStartTime);
            this.Controls.Add(TitleStartTime);
            this.Controls.Add(PanMain);
            this.Controls.Add(panelEx2);
            this.Controls.Add(Conditions);
            this.Controls.Add(tableLayoutPanelEx1);
            this.Controls.Add(StructDescription);
            this.Controls.Add(StructName);
            this.Name = "ctlReadCountRequestData";
            this.Size = new Size(673, 687);
            tableLayoutPanelEx1.ResumeLayout(false);
            tableLayoutPanelEx1.PerformLayout();
            PanMain.ResumeLayout(false);
            Conditions.ResumeLayout(false);
            panelEx2.ResumeLayout(false);
            TableStartTime.ResumeLayout(false);
            tableLayoutPanelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
