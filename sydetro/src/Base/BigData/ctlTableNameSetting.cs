/*
 * Edits one TableNameSetting. LoadData binds the object and mode and shows its name type. It also
 * copies the Replacer list and Script into WorkReplacer and WorkScript through protobuf cloning,
 * so row and script edits stay off the bound object until SaveData applies them. Each replacer
 * entry gets a row cloned from the hidden Replacer panel, whose Tag holds the entry it edits, and
 * CheckReplacerTable resizes the table after every add or delete. SaveData compares the boxes and
 * working copies with the bound object, records each difference in Changed, and writes values back
 * only when ApplyData is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.BigData
{
    public class ctlTableNameSetting : UserControl
    {
        #region " 프로퍼티 "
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
        public TableNameSetting data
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
                return this.toolTip1;
            }
        }
        #endregion

        #region " 멤버 변수 & 생성자 "

        /// <summary>
        /// _HeightFixed and _CalculateHeight are only exposed through the read-only properties
        /// above; nothing in this class assigns them.
        /// </summary>
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public TableNameSetting _data = null;
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        ModeText _Mode = ModeText.ViewMode;

        public ctlTableNameSetting()
        {
            // Double buffering with full user painting limits flicker; the styles are set before
            // InitializeComponent creates the child controls.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
            InitializeComponent();

            // The name-type box works as a combo select whose choices come from the common-code
            // list for TableNameType; its Text holds the enum's integer value, which LoadData
            // writes and SaveData parses back.
            NameType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(TableNameType));

        }

        #endregion

        #region " 메인 "

        private void ctlTableNameSetting_Load(object sender, EventArgs e)
        {
            this.UILoadComplete();
        }

        /// <summary>
        /// Switches mode without the init flag that LoadData can pass through.
        /// </summary>
        public void ChangeMode(ModeText mode)
        {
            this.ChangeMode(mode, false);
        }

        /// <summary>
        /// Rebuilds everything from data with the current Mode; the working copies are cloned
        /// again, so unsaved row and script edits are discarded. Does nothing before the first
        /// LoadData.
        /// </summary>
        public void ReLoadData()
        {
            if (data != null)
            {
                LoadData(data, Mode, false);
            }
        }

        /// <summary>
        /// m_data must not be null, since ClearChanged is called on it first. The table is cleared
        /// before rows are rebuilt so a reload does not append to old rows, and CheckReplacerTable
        /// runs after the rows exist so the table is sized to WorkReplacer.Count.
        /// </summary>
        public void LoadData(TableNameSetting m_data, ModeText m_Mode, bool isinit)
        {
            m_data.ClearChanged();

            _data = m_data;
            _Mode = m_Mode;
            this.tableReplacer.Controls.Clear();
            this.WorkReplacer = ExtensionObject.CloneUseProtobuf(this.data.Replacer);
            for (int i = 0; i < this.WorkReplacer.Count; i++)
            {
                AddReplacerRow(this.WorkReplacer[i]);
            }
            CheckReplacerTable();

            WorkScript = ExtensionObject.CloneUseProtobuf(this.data.Script);
            this.ChangeMode(m_Mode, isinit);
            this.DataLoadComplete();


            NameType.Text = data.NameType.ToInteger().ToString();
        }

        #region "Replacer"
        /// <summary>
        /// The new empty entry goes into WorkReplacer and gets its row in the same click, keeping
        /// list order and row order aligned for SaveData's index-by-index comparison.
        /// </summary>
        private void btnAddReplacer_Click(object sender, EventArgs e)
        {
            NameValue addnew = new NameValue();
            WorkReplacer.Add(addnew);
            AddReplacerRow(addnew);
            CheckReplacerTable();
        }
        /// <summary>
        /// Clones the hidden template and takes its children by position: indexes 0 and 1 are text
        /// boxes, index 2 the delete button. The local names are crossed with the fields they
        /// touch: the box at index 1 shows and updates Name, the one at index 0 shows and updates
        /// Value, so changing one side means changing both its Text assignment and its handler.
        /// </summary>
        private void AddReplacerRow(NameValue name)
        {
            PanelEx item = ExtensionControl.CloneControl(this.Replacer, 2) as PanelEx;
            item.Visible = true;
            item.Dock = DockStyle.Fill;
            for (int i = 0; i < item.Controls.Count; i++)
            {
                item.Controls[i].Visible = true;
            }
            item.Margin = new Padding(0, 1, 1, 0);
            TextBoxEx NameValue_Name = item.Controls[0] as TextBoxEx;
            TextBoxEx NameValue_Value = item.Controls[1] as TextBoxEx;
            ButtonEx btnDelete = item.Controls[2] as ButtonEx;
            NameValue_Value.TextChange += new EventHandler(Name_TextChange);
            NameValue_Name.TextChange += new EventHandler(Value_TextChange);
            btnDelete.Click += new EventHandler(btnDelete_Click);

            // The Tag holds a reference to the entry in WorkReplacer; the three handlers below
            // read it back to know which entry a row belongs to.
            item.Tag = new object[] { name };
            NameValue_Value.Text = name.Name;
            NameValue_Name.Text = name.Value;
            this.tableReplacer.Controls.Add(item);
            // Rows go in column 2; column 1 stays empty for the painted row number, and the row
            // index is the child count after adding minus one, placing the new row last.
            this.tableReplacer.SetColumn(item, 2);
            this.tableReplacer.SetRow(item, this.tableReplacer.Controls.Count - 1);
        }

        /// <summary>
        /// Writes into the shared NameValue, so WorkReplacer changes as the user types; nothing
        /// reaches data until SaveData(true).
        /// </summary>
        private void Name_TextChange(object sender, EventArgs e)
        {
            TextBoxEx temp = (sender as TextBoxEx);
            PanelEx item = (PanelEx)temp.Parent;
            object[] arr = item.Tag as object[];
            NameValue data = (arr[0] as NameValue);
            data.Name = temp.Text;
        }
        private void Value_TextChange(object sender, EventArgs e)
        {
            TextBoxEx temp = (sender as TextBoxEx);
            PanelEx item = (PanelEx)temp.Parent;
            object[] arr = item.Tag as object[];
            NameValue data = (arr[0] as NameValue);
            data.Value = temp.Text;
        }
        /// <summary>
        /// Removes the row and its entry, then renumbers every remaining panel so its row equals
        /// its child index; otherwise rows below the deleted one keep stale positions and the
        /// painted numbers skip. Deleting row 1 of rows 0, 1, 2 moves the old row 2 to row 1.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ButtonEx temp = (sender as ButtonEx);
            PanelEx item = (PanelEx)temp.Parent;
            object[] arr = item.Tag as object[];
            NameValue data = (arr[0] as NameValue);
            int idx = this.tableReplacer.Controls.GetChildIndex(item);
            this.tableReplacer.Controls.Remove(item);
            this.WorkReplacer.Remove(data);
            for (int i = 0; i < this.tableReplacer.Controls.Count; i++)
            {
                PanelEx panel = this.tableReplacer.Controls[i] as PanelEx;
                tableReplacer.SetRow(panel, i);
            }
            CheckReplacerTable();
        }
        #endregion

        /// <summary>
        /// Font for the row numbers painted in column 1.
        /// </summary>
        private Font tableNoFont = new Font("나눔고딕", 11, FontStyle.Bold);
        /// <summary>
        /// Column 1 shows a one-based row number, so row 0 prints 1, and each cell gets a light
        /// rule along its top edge as a row separator.
        /// </summary>
        private void tableReplacer_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Column == 1)
            {
                e.Graphics.DrawString((e.Row + 1).FormatNumber(), tableNoFont, Brushes.SteelBlue, e.CellBounds, iasm.AllCenterFormat);
            }
            if (e.Row >= 0)
            {
                e.Graphics.DrawLine(Pens.Gainsboro, e.CellBounds.ToLeftTopPoint(), e.CellBounds.ToRightTopPoint());
            }
        }



        /// <summary>
        /// With ApplyData false the differences are only reported and data stays untouched. Changed
        /// is cleared first and returned as the same instance, so a reference kept by a caller is
        /// emptied by the next call.
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();

            // For the text fields an empty box counts as no change, leaving the stored value as it
            // is.
            if (this.TableNameID.Text != "" && data.TableNameID != this.TableNameID.Text)
            {
                Changed.Add("TableNameID", new ChangedValue("TableNameID", data.TableNameID, this.TableNameID.Text));
                if (ApplyData) data.TableNameID = this.TableNameID.Text;
            }

            // Unlike the text fields, NameType is compared on every call with no empty-text check.
            TableNameType nameType = (TableNameType)this.NameType.Text.ToInteger();
            if (data.NameType != nameType)
            {
                Changed.Add("NameType", new ChangedValue("NameType", data.NameType, nameType));
                if (ApplyData) data.NameType = nameType;
            }
            if (this.DBH.Text != "" && data.DBH != this.DBH.Text)
            {
                Changed.Add("DBH", new ChangedValue("DBH", data.DBH, this.DBH.Text));
                if (ApplyData) data.DBH = this.DBH.Text;
            }
            if (this.TableHeader.Text != "" && data.TableHeader != this.TableHeader.Text)
            {
                Changed.Add("TableHeader", new ChangedValue("TableHeader", data.TableHeader, this.TableHeader.Text));
                if (ApplyData) data.TableHeader = this.TableHeader.Text;
            }
            if (this.Template.Text != "" && data.Template != this.Template.Text)
            {
                Changed.Add("Template", new ChangedValue("Template", data.Template, this.Template.Text));
                if (ApplyData) data.Template = this.Template.Text;
            }
            //Script
            bool isChanged = false;
            // The five script fields are compared one by one; any difference marks the script
            // changed, and with ApplyData the whole object is replaced, not only the differing
            // fields.
            var left = data.Script;
            var right = WorkScript;
            if (left.ScriptID != right.ScriptID)
            {
                Changed.Add("ScriptSetting(ScriptID)", new ChangedValue("ScriptSetting(ScriptID)", left.ScriptID, right.ScriptID));
                isChanged = true;
            }
            if (left.Target != right.Target)
            {
                Changed.Add("ScriptSetting(Target)", new ChangedValue("ScriptSetting(Target)", left.Target, right.Target));
                isChanged = true;
            }
            if (left.ScriptTitle != right.ScriptTitle)
            {
                Changed.Add("ScriptSetting(ScriptTitle)", new ChangedValue("ScriptSetting(ScriptTitle)", left.ScriptTitle, right.ScriptTitle));
                isChanged = true;
            }
            if (left.Script != right.Script)
            {
                Changed.Add("ScriptSetting(Script)", new ChangedValue("ScriptSetting(Script)", left.Script, right.Script));
                isChanged = true;
            }
            if (left.Language != right.Language)
            {
                Changed.Add("ScriptSetting(Language)", new ChangedValue("ScriptSetting(Language)", left.Language, right.Language));
                isChanged = true;
            }

            if (isChanged)
            {
                // A copy of the working object is assigned, so later dialog edits stay on
                // WorkScript and a second SaveData still finds them.
                if (ApplyData) data.Script = ExtensionObject.CloneUseProtobuf(WorkScript);
            }

            //Replacer
            bool isChanged2 = false;
            // A count change is recorded as a single entry with the old and new counts, for
            // example 2 to 3, without comparing contents; with equal counts, entries are compared
            // by position.
            if (data.Replacer.Count != WorkReplacer.Count)
            {
                Changed.Add("Replacer", new ChangedValue("Replacer", data.Replacer.Count, WorkReplacer.Count));
                isChanged2 = true;
            }
            else
            {
                for (int i = 0; i < data.Replacer.Count; i++)
                {
                    var LeftData = data.Replacer[i];
                    var RightData = WorkReplacer[i];
                    if (LeftData.Name != RightData.Name)
                    {
                        Changed.Add("Replacer(Name)", new ChangedValue("Replacer(Name)", i, LeftData.Name, RightData.Name));
                        isChanged2 = true;
                        // The loop stops at the first differing entry because SortedList.Add
                        // throws on a duplicate key, and a second mismatch would repeat one of
                        // these keys.
                        break;
                    }
                    if (LeftData.Value != RightData.Value)
                    {
                        Changed.Add("Replacer(Value)", new ChangedValue("Replacer(Value)", i, LeftData.Value, RightData.Value));
                        isChanged2 = true;
                        break;
                    }
                }
            }
            if (isChanged2)
            {
                // A copy of the working list is handed over, as with the script.
                if (ApplyData) data.Replacer = ExtensionObject.CloneUseProtobuf(WorkReplacer);
            }
            this.SaveDataComplete(Changed, ApplyData);
            return Changed;
        }

        /// <summary>
        /// Working copy of data.Script, cloned in LoadData; the dialog edits only this copy until
        /// SaveData applies it.
        /// </summary>
        ScriptSetting WorkScript = null;
        /// <summary>
        /// The dialog gets WorkScript itself rather than a copy, and its own SaveData(true) runs
        /// only on OK; a cancel returns without saving. data.Script changes only later, through
        /// this control's SaveData.
        /// </summary>
        private void btnScript_Click(object sender, EventArgs e)
        {
            ScriptSetting m_data = WorkScript;
            ctlScriptSetting ctl = new ctlScriptSetting();
            ctl.LoadData(m_data, ModeText.ModfyMode, true);
            if (ctl.ShowBDSettingWin() != DialogResult.OK) return;
            var chk = ctl.SaveData(true);
        }

        #region "CheckReplacerTable"
        /// <summary>
        /// Pixel height per replacer row, used both for the table height and for each row style; it
        /// matches the 32-pixel template panel.
        /// </summary>
        int OneReplacerHeight = 32;
        /// <summary>
        /// Working copy of data.Replacer; its order matches the table's row order, which SaveData
        /// relies on.
        /// </summary>
        List<NameValue> WorkReplacer = null;
        /// <summary>
        /// Sizes the table to its rows, e.g. 3 entries give 3 × 32 = 96 pixels, and a null list
        /// collapses it to 0. Row styles change only when RowCount changes: existing ones are set
        /// to 32, missing ones are added, and extra styles past the count stay in place.
        /// </summary>
        private void CheckReplacerTable()
        {
            btnAddReplacer.Visible = true;
            if (this.WorkReplacer == null)
            {
                this.tableReplacer.Height = 0;
                return;
            }
            int height = this.WorkReplacer.Count * OneReplacerHeight;
            if (this.tableReplacer.Height != height)
            {
                this.tableReplacer.Height = height;
            }
            if (this.tableReplacer.RowCount != this.WorkReplacer.Count)
            {
                this.tableReplacer.RowCount = this.WorkReplacer.Count;
                for (int i = 0; i < this.tableReplacer.RowCount; i++)
                {
                    if (this.tableReplacer.RowStyles.Count >= i + 1)
                    {
                        this.tableReplacer.RowStyles[i].Height = this.OneReplacerHeight;
                    }
                    else
                    {
                        this.tableReplacer.RowStyles.Add(new RowStyle(SizeType.Absolute, OneReplacerHeight));
                    }
                }
            }
        }

        #endregion


        #endregion

        #region " 디자이너 "

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the title and description panels, the field grid with a description label beside
        /// each box, the replacer header with its add button, and the replacer table. The Replacer
        /// panel is added hidden and serves only as the template that AddReplacerRow clones.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlTableNameSetting));
            this.toolTip1 = new ToolTip(this.components);
            this.PanMain = new PanelEx();
            this.tableReplacer = new TableLayoutPanelEx();
            this.panelEx1 = new PanelEx();
            this.btnAddReplacer = new ButtonEx();
            this.panelE1 = new PanelE();
            this.Replacer = new PanelEx();
            this.NameValue_Name = new TextBoxEx();
            this.NameValue_Value = new TextBoxEx();
            this.btnDelete = new ButtonEx();
            this.tableLayoutPanelEx1 = new TableLayoutPanelEx();
            this.Template = new TextBoxEx();
            this.TableHeader = new TextBoxEx();
            this.DBH = new TextBoxEx();
            this.TableNameID = new TextBoxEx();
            this.NameType = new TextBoxEx();
            this.descTableNameID = new Label();
            this.descNameType = new Label();
            this.descDBH = new Label();
            this.descTableHeader = new Label();
            this.descTemplate = new Label();
            this.PanScript = new PanelEx();
            this.tableLayoutPanelEx9 = new TableLayoutPanelEx();
            this.btnDeleteScript = new PictureBox();
            this.btnAddScript = new PictureBox();
            this.TableBtnScript = new TableLayoutPanelEx();
            this.btnScript = new PictureBox();
            this.label5 = new Label();
            this.descScript = new Label();
            this.StructDescription = new PanelEx();
            this.StructName = new PanelEx();
            this.PanMain.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.Replacer.SuspendLayout();
            this.tableLayoutPanelEx1.SuspendLayout();
            this.PanScript.SuspendLayout();
            this.tableLayoutPanelEx9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScript)).BeginInit();
            this.SuspendLayout();
            // 
            // PanMain
            // 
            this.PanMain.AutoScroll = true;
            this.PanMain.BackColor = SystemColors.ControlDark;
            this.PanMain.BorderColorBottom = Color.Empty;
            this.PanMain.BorderColorLeft = Color.Empty;
            this.PanMain.BorderColorRight = Color.Empty;
            this.PanMain.BorderColorTop = Color.Empty;
            this.PanMain.BorderSetType = PanelBorderSetType.None;
            this.PanMain.BorderSize = new Padding(0);
            this.PanMain.Controls.Add(this.tableReplacer);
            this.PanMain.Dock = DockStyle.Top;
            this.PanMain.DoubleBuffering = true;
            this.PanMain.Effect = ImageEffect.None;
            this.PanMain.FocusAble = false;
            this.PanMain.HueRotateStep = 5;
            this.PanMain.HueRotateTimer = 100;
            this.PanMain.IgnoreSetFocus = false;
            this.PanMain.ImageBack = null;
            this.PanMain.ImageBottomPixel = 1;
            this.PanMain.ImageFore = null;
            this.PanMain.ImageLeftMargin = 0;
            this.PanMain.ImageRightPixel = 1;
            this.PanMain.ImageSizeFixed = false;
            this.PanMain.ImageTopMargin = 0;
            this.PanMain.Location = new Point(0, 345);
            this.PanMain.MouseScroll = false;
            this.PanMain.Name = "PanMain";
            this.PanMain.Padding = new Padding(0, 0, 0, 2);
            this.PanMain.PrintBackColor = Color.White;
            this.PanMain.PrintLike = false;
            this.PanMain.RightUnderText = "";
            this.PanMain.ScrollPosition = new Point(0, 0);
            this.PanMain.Size = new Size(673, 100);
            this.PanMain.TabIndex = 34;
            this.PanMain.TextAlign = ContentAlignment.MiddleLeft;
            this.PanMain.UseAntialias = false;
            // 
            // tableReplacer
            // 
            this.tableReplacer.BackColor = Color.White;
            this.tableReplacer.ColumnCount = 3;
            this.tableReplacer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            this.tableReplacer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 39F));
            this.tableReplacer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableReplacer.Dock = DockStyle.Top;
            this.tableReplacer.Font = new Font("나눔고딕", 9F);
            this.tableReplacer.Location = new Point(0, 0);
            this.tableReplacer.Name = "tableReplacer";
            this.tableReplacer.RowCount = 1;
            this.tableReplacer.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableReplacer.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableReplacer.Size = new Size(673, 30);
            this.tableReplacer.TabIndex = 4;
            this.tableReplacer.CellPaint += new TableLayoutCellPaintEventHandler(this.tableReplacer_CellPaint);
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColorBottom = Color.Empty;
            this.panelEx1.BorderColorLeft = Color.Empty;
            this.panelEx1.BorderColorRight = Color.Empty;
            this.panelEx1.BorderColorTop = Color.Empty;
            this.panelEx1.BorderSetType = PanelBorderSetType.None;
            this.panelEx1.BorderSize = new Padding(0);
            this.panelEx1.Controls.Add(this.btnAddReplacer);
            this.panelEx1.Controls.Add(this.panelE1);
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.DoubleBuffering = true;
            this.panelEx1.Effect = ImageEffect.None;
            this.panelEx1.FocusAble = false;
            this.panelEx1.HueRotateStep = 5;
            this.panelEx1.HueRotateTimer = 100;
            this.panelEx1.IgnoreSetFocus = false;
            this.panelEx1.ImageBack = null;
            this.panelEx1.ImageBottomPixel = 1;
            this.panelEx1.ImageFore = null;
            this.panelEx1.ImageLeftMargin = 0;
            this.panelEx1.ImageRightPixel = 1;
            this.panelEx1.ImageSizeFixed = false;
            this.panelEx1.ImageTopMargin = 0;
            this.panelEx1.Location = new Point(0, 309);
            this.panelEx1.MouseScroll = false;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new Padding(3, 0, 3, 3);
            this.panelEx1.PrintBackColor = Color.White;
            this.panelEx1.PrintLike = false;
            this.panelEx1.RightUnderText = "";
            this.panelEx1.ScrollPosition = new Point(0, 0);
            this.panelEx1.Size = new Size(673, 36);
            this.panelEx1.TabIndex = 32;
            this.panelEx1.TextAlign = ContentAlignment.MiddleLeft;
            this.panelEx1.UseAntialias = false;
            // 
            // btnAddReplacer
            // 
            this.btnAddReplacer.BackGroundDisableImage = null;
            this.btnAddReplacer.BackgroundImage = ((Image)(resources.GetObject("btnAddReplacer.BackgroundImage")));
            this.btnAddReplacer.BackGroundImage = null;
            this.btnAddReplacer.BackGroundOverImage = null;
            this.btnAddReplacer.BorderColorBottom = Color.Empty;
            this.btnAddReplacer.BorderColorLeft = Color.Empty;
            this.btnAddReplacer.BorderColorRight = Color.Empty;
            this.btnAddReplacer.BorderColorTop = Color.Empty;
            this.btnAddReplacer.BorderSetType = PanelBorderSetType.None;
            this.btnAddReplacer.BorderSize = new Padding(0);
            this.btnAddReplacer.ButtonDisableImage = null;
            this.btnAddReplacer.ButtonImage = ((Image)(resources.GetObject("btnAddReplacer.ButtonImage")));
            this.btnAddReplacer.ButtonOverImage = null;
            this.btnAddReplacer.Dock = DockStyle.Right;
            this.btnAddReplacer.FlatAppearance.BorderColor = Color.Silver;
            this.btnAddReplacer.FlatStyle = FlatStyle.Popup;
            this.btnAddReplacer.Image = ((Image)(resources.GetObject("btnAddReplacer.Image")));
            this.btnAddReplacer.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAddReplacer.ImgWidth = 18;
            this.btnAddReplacer.LeftSpace = 0;
            this.btnAddReplacer.Location = new Point(608, 0);
            this.btnAddReplacer.Name = "btnAddReplacer";
            this.btnAddReplacer.Padding = new Padding(1);
            this.btnAddReplacer.Size = new Size(62, 33);
            this.btnAddReplacer.TabIndex = 76;
            this.btnAddReplacer.Text = "추가";
            this.btnAddReplacer.TextAlign = ContentAlignment.MiddleRight;
            this.btnAddReplacer.TopSpace = 0;
            this.btnAddReplacer.UseVisualStyleBackColor = true;
            this.btnAddReplacer.Click += new EventHandler(this.btnAddReplacer_Click);
            // 
            // panelE1
            // 
            this.panelE1.BorderColorBottom = Color.Silver;
            this.panelE1.BorderColorLeft = Color.Gainsboro;
            this.panelE1.BorderColorRight = Color.Silver;
            this.panelE1.BorderColorTop = Color.Gainsboro;
            this.panelE1.BorderSetType = PanelBorderSetType.None;
            this.panelE1.BorderSize = new Padding(1);
            this.panelE1.BorderSpace = 0;
            this.panelE1.ButtonImage = null;
            this.panelE1.ButtonImageHeight = 32;
            this.panelE1.ButtonImageWidth = 32;
            this.panelE1.ButtonLeftSpace = 0;
            this.panelE1.ButtonTopSpace = 0;
            this.panelE1.CanClick = false;
            this.panelE1.Dock = DockStyle.Left;
            this.panelE1.DoubleBuffering = true;
            this.panelE1.FocusAble = false;
            this.panelE1.Font = new Font("나눔고딕", 9F, FontStyle.Bold);
            this.panelE1.Image = null;
            this.panelE1.ImageBack = ((Image)(resources.GetObject("panelE1.ImageBack")));
            this.panelE1.ImageBottomPixel = 1;
            this.panelE1.ImageRightPixel = 1;
            this.panelE1.Location = new Point(3, 0);
            this.panelE1.MouseScroll = false;
            this.panelE1.Name = "panelE1";
            this.panelE1.RightTextAlign = ContentAlignment.MiddleLeft;
            this.panelE1.RightTextColor = Color.Black;
            this.panelE1.RightWidth = 0;
            this.panelE1.Size = new Size(130, 33);
            this.panelE1.TabIndex = 4;
            this.panelE1.Text = "Replacer";
            this.panelE1.TextAlign = ContentAlignment.MiddleCenter;
            this.panelE1.TextUpColor = Color.SteelBlue;
            // 
            // Replacer
            // 
            this.Replacer.BackColor = Color.White;
            this.Replacer.BorderColorBottom = Color.Empty;
            this.Replacer.BorderColorLeft = Color.Empty;
            this.Replacer.BorderColorRight = Color.Empty;
            this.Replacer.BorderColorTop = Color.Empty;
            this.Replacer.BorderSetType = PanelBorderSetType.None;
            this.Replacer.BorderSize = new Padding(0);
            this.Replacer.Controls.Add(this.NameValue_Value);
            this.Replacer.Controls.Add(this.NameValue_Name);
            this.Replacer.Controls.Add(this.btnDelete);
            this.Replacer.DoubleBuffering = true;
            this.Replacer.Effect = ImageEffect.None;
            this.Replacer.FocusAble = false;
            this.Replacer.HueRotateStep = 5;
            this.Replacer.HueRotateTimer = 100;
            this.Replacer.IgnoreSetFocus = false;
            this.Replacer.ImageBack = null;
            this.Replacer.ImageBottomPixel = 1;
            this.Replacer.ImageFore = null;
            this.Replacer.ImageLeftMargin = 0;
            this.Replacer.ImageRightPixel = 1;
            this.Replacer.ImageSizeFixed = false;
            this.Replacer.ImageTopMargin = 0;
            this.Replacer.Location = new Point(48, 453);
            this.Replacer.MouseScroll = false;
            this.Replacer.Name = "Replacer";
            this.Replacer.Padding = new Padding(0, 1, 0, 1);
            this.Replacer.PrintBackColor = Color.White;
            this.Replacer.PrintLike = false;
            this.Replacer.RightUnderText = "";
            this.Replacer.ScrollPosition = new Point(0, 0);
            this.Replacer.Size = new Size(580, 32);
            this.Replacer.TabIndex = 33;
            this.Replacer.TextAlign = ContentAlignment.MiddleLeft;
            this.Replacer.UseAntialias = false;
            this.Replacer.Visible = false;
            // 
            // NameValue_Name
            // 
            this.NameValue_Name.AutoFocus = false;
            this.NameValue_Name.AutoSelectAll = true;
            this.NameValue_Name.AutoTextAlign = true;
            this.NameValue_Name.BackColor = Color.White;
            this.NameValue_Name.BorderColorBottom = Color.Empty;
            this.NameValue_Name.BorderColorLeft = Color.Empty;
            this.NameValue_Name.BorderColorRight = Color.Empty;
            this.NameValue_Name.BorderColorTop = Color.Empty;
            this.NameValue_Name.BorderSetType = PanelBorderSetType.None;
            this.NameValue_Name.BorderSize = new Padding(0);
            this.NameValue_Name.CalendarChecked = false;
            this.NameValue_Name.CalendarShowCheck = false;
            this.NameValue_Name.CharacterCasing = CharacterCasing.Normal;
            this.NameValue_Name.CheckNoData = "0";
            this.NameValue_Name.CheckNoDisplay = "아니오";
            this.NameValue_Name.CheckYesData = "1";
            this.NameValue_Name.CheckYesDisplay = "예";
            this.NameValue_Name.Colors = SystemColors.Desktop;
            this.NameValue_Name.ComboBoxSelected = -1;
            this.NameValue_Name.DataBackColor = Color.White;
            this.NameValue_Name.DataType = typeof(string);
            this.NameValue_Name.Default = "";
            this.NameValue_Name.DescText = "";
            this.NameValue_Name.Dock = DockStyle.Left;
            this.NameValue_Name.DoubleBuffering = false;
            this.NameValue_Name.EnterColor = Color.FromArgb(252, 252, 246);
            this.NameValue_Name.Error = false;
            this.NameValue_Name.FileFilter = "All File|*.*";
            this.NameValue_Name.FocusAble = false;
            this.NameValue_Name.FocusShowToolTip = true;
            this.NameValue_Name.Font = new Font("나눔고딕", 9F);
            this.NameValue_Name.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.NameValue_Name.ForeColor = Color.Black;
            this.NameValue_Name.FormatString = "";
            this.NameValue_Name.HeaderBack = ((Image)(resources.GetObject("NameValue_Name.HeaderBack")));
            this.NameValue_Name.HeaderBack_Disable = null;
            this.NameValue_Name.HeaderBack_Enter = null;
            this.NameValue_Name.HeaderBack_Error = null;
            this.NameValue_Name.HeaderBack_NotMust = null;
            this.NameValue_Name.HeaderBack_ReadOnly = null;
            this.NameValue_Name.HeaderBorderColor = Color.Gainsboro;
            this.NameValue_Name.HeaderColor = Color.Black;
            this.NameValue_Name.HeaderColor_Disable = Color.White;
            this.NameValue_Name.HeaderColor_Enter = Color.White;
            this.NameValue_Name.HeaderColor_Error = Color.White;
            this.NameValue_Name.HeaderColor_NotMust = Color.White;
            this.NameValue_Name.HeaderColor_ReadOnly = Color.White;
            this.NameValue_Name.HeaderFont = null;
            this.NameValue_Name.HeaderSpace = 2;
            this.NameValue_Name.HeaderText = "Name";
            this.NameValue_Name.HeaderVisible = true;
            this.NameValue_Name.HeaderWidth = 60;
            this.NameValue_Name.isNumberKeyDownDisable = false;
            this.NameValue_Name.ListData = null;
            this.NameValue_Name.Location = new Point(0, 1);
            this.NameValue_Name.Mask = "";
            this.NameValue_Name.MaxLength = 32767;
            this.NameValue_Name.MouseScroll = false;
            this.NameValue_Name.Multiline = false;
            this.NameValue_Name.MustInput = false;
            this.NameValue_Name.Name = "NameValue_Name";
            this.NameValue_Name.NumberArea = null;
            this.NameValue_Name.NumberMask = "";
            this.NameValue_Name.PrintBackColor = SystemColors.Control;
            this.NameValue_Name.PrintLike = false;
            this.NameValue_Name.ReadOnly = ReadOnlyMode.None;
            this.NameValue_Name.ReadOnlyBorder = BorderStyle.None;
            this.NameValue_Name.ReadOnlyBorderColor = Color.Silver;
            this.NameValue_Name.ReadOnlyColor = SystemColors.Control;
            this.NameValue_Name.SelectorFontNameShow = true;
            this.NameValue_Name.Size = new Size(220, 30);
            this.NameValue_Name.TabIndex = 2;
            this.NameValue_Name.TextAlign = HorizontalAlignment.Left;
            this.NameValue_Name.TextBoxLeftAdj = 0;
            this.NameValue_Name.TextBoxTopAdj = 0;
            this.NameValue_Name.TextInputMode = InputMode.Normal;
            this.NameValue_Name.TextMargin = 2;
            this.NameValue_Name.Unit = "";
            this.NameValue_Name.UseCalendar = true;
            this.NameValue_Name.UseManualPadding = false;
            // 
            // NameValue_Value
            // 
            this.NameValue_Value.AutoFocus = false;
            this.NameValue_Value.AutoSelectAll = true;
            this.NameValue_Value.AutoTextAlign = true;
            this.NameValue_Value.BackColor = Color.White;
            this.NameValue_Value.BorderColorBottom = Color.Empty;
            this.NameValue_Value.BorderColorLeft = Color.Empty;
            this.NameValue_Value.BorderColorRight = Color.Empty;
            this.NameValue_Value.BorderColorTop = Color.Empty;
            this.NameValue_Value.BorderSetType = PanelBorderSetType.None;
            this.NameValue_Value.BorderSize = new Padding(0);
            this.NameValue_Value.CalendarChecked = false;
            this.NameValue_Value.CalendarShowCheck = false;
            this.NameValue_Value.CharacterCasing = CharacterCasing.Normal;
            this.NameValue_Value.CheckNoData = "0";
            this.NameValue_Value.CheckNoDisplay = "아니오";
            this.NameValue_Value.CheckYesData = "1";
            this.NameValue_Value.CheckYesDisplay = "예";
            this.NameValue_Value.Colors = SystemColors.Desktop;
            this.NameValue_Value.ComboBoxSelected = -1;
            this.NameValue_Value.DataBackColor = Color.White;
            this.NameValue_Value.DataType = typeof(string);
            this.NameValue_Value.Default = "";
            this.NameValue_Value.DescText = "";
            this.NameValue_Value.Dock = DockStyle.Left;
            this.NameValue_Value.DoubleBuffering = false;
            this.NameValue_Value.EnterColor = Color.FromArgb(252, 252, 246);
            this.NameValue_Value.Error = false;
            this.NameValue_Value.FileFilter = "All File|*.*";
            this.NameValue_Value.FocusAble = false;
            this.NameValue_Value.FocusShowToolTip = true;
            this.NameValue_Value.Font = new Font("나눔고딕", 9F);
            this.NameValue_Value.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.NameValue_Value.ForeColor = Color.Black;
            this.NameValue_Value.FormatString = "";
            this.NameValue_Value.HeaderBack = ((Image)(resources.GetObject("NameValue_Value.HeaderBack")));
            this.NameValue_Value.HeaderBack_Disable = null;
            this.NameValue_Value.HeaderBack_Enter = null;
            this.NameValue_Value.HeaderBack_Error = null;
            this.NameValue_Value.HeaderBack_NotMust = null;
            this.NameValue_Value.HeaderBack_ReadOnly = null;
            this.NameValue_Value.HeaderBorderColor = Color.Gainsboro;
            this.NameValue_Value.HeaderColor = Color.Black;
            this.NameValue_Value.HeaderColor_Disable = Color.White;
            this.NameValue_Value.HeaderColor_Enter = Color.White;
            this.NameValue_Value.HeaderColor_Error = Color.White;
            this.NameValue_Value.HeaderColor_NotMust = Color.White;
            this.NameValue_Value.HeaderColor_ReadOnly = Color.White;
            this.NameValue_Value.HeaderFont = null;
            this.NameValue_Value.HeaderSpace = 2;
            this.NameValue_Value.HeaderText = "Value";
            this.NameValue_Value.HeaderVisible = true;
            this.NameValue_Value.HeaderWidth = 60;
            this.NameValue_Value.isNumberKeyDownDisable = false;
            this.NameValue_Value.ListData = null;
            this.NameValue_Value.Location = new Point(220, 1);
            this.NameValue_Value.Mask = "";
            this.NameValue_Value.MaxLength = 32767;
            this.NameValue_Value.MouseScroll = false;
            this.NameValue_Value.Multiline = false;
            this.NameValue_Value.MustInput = false;
            this.NameValue_Value.Name = "NameValue_Value";
            this.NameValue_Value.NumberArea = null;
            this.NameValue_Value.NumberMask = "";
            this.NameValue_Value.PrintBackColor = SystemColors.Control;
            this.NameValue_Value.PrintLike = false;
            this.NameValue_Value.ReadOnly = ReadOnlyMode.None;
            this.NameValue_Value.ReadOnlyBorder = BorderStyle.None;
            this.NameValue_Value.ReadOnlyBorderColor = Color.Silver;
            this.NameValue_Value.ReadOnlyColor = SystemColors.Control;
            this.NameValue_Value.SelectorFontNameShow = true;
            this.NameValue_Value.Size = new Size(266, 30);
            this.NameValue_Value.TabIndex = 3;
            this.NameValue_Value.TextAlign = HorizontalAlignment.Left;
            this.NameValue_Value.TextBoxLeftAdj = 0;
            this.NameValue_Value.TextBoxTopAdj = 0;
            this.NameValue_Value.TextInputMode = InputMode.Normal;
            this.NameValue_Value.TextMargin = 2;
            this.NameValue_Value.Unit = "";
            this.NameValue_Value.UseCalendar = true;
            this.NameValue_Value.UseManualPadding = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackGroundDisableImage = null;
            this.btnDelete.BackgroundImage = ((Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.BackGroundImage = null;
            this.btnDelete.BackGroundOverImage = null;
            this.btnDelete.BorderColorBottom = Color.Empty;
            this.btnDelete.BorderColorLeft = Color.Empty;
            this.btnDelete.BorderColorRight = Color.Empty;
            this.btnDelete.BorderColorTop = Color.Empty;
            this.btnDelete.BorderSetType = PanelBorderSetType.None;
            this.btnDelete.BorderSize = new Padding(0);
            this.btnDelete.ButtonDisableImage = null;
            this.btnDelete.ButtonImage = ((Image)(resources.GetObject("btnDelete.ButtonImage")));
            this.btnDelete.ButtonOverImage = null;
            this.btnDelete.Dock = DockStyle.Right;
            this.btnDelete.FlatAppearance.BorderColor = Color.Silver;
            this.btnDelete.FlatStyle = FlatStyle.Popup;
            this.btnDelete.Image = ((Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDelete.ImgWidth = 18;
            this.btnDelete.LeftSpace = 0;
            this.btnDelete.Location = new Point(551, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new Padding(1, 0, 1, 1);
            this.btnDelete.Size = new Size(29, 30);
            this.btnDelete.TabIndex = 78;
            this.btnDelete.TextAlign = ContentAlignment.MiddleRight;
            this.btnDelete.TopSpace = 0;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // tableLayoutPanelEx1
            // 
            this.tableLayoutPanelEx1.ColumnCount = 2;
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanelEx1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanelEx1.Controls.Add(this.Template, 0, 5);
            this.tableLayoutPanelEx1.Controls.Add(this.TableHeader, 0, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.DBH, 0, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.TableNameID, 0, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.NameType, 0, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descTableNameID, 1, 1);
            this.tableLayoutPanelEx1.Controls.Add(this.descNameType, 1, 2);
            this.tableLayoutPanelEx1.Controls.Add(this.descDBH, 1, 3);
            this.tableLayoutPanelEx1.Controls.Add(this.descTableHeader, 1, 4);
            this.tableLayoutPanelEx1.Controls.Add(this.descTemplate, 1, 5);
            this.tableLayoutPanelEx1.Controls.Add(this.PanScript, 0, 6);
            this.tableLayoutPanelEx1.Controls.Add(this.descScript, 1, 6);
            this.tableLayoutPanelEx1.Dock = DockStyle.Top;
            this.tableLayoutPanelEx1.Font = new Font("나눔고딕", 9F);
            this.tableLayoutPanelEx1.Location = new Point(0, 71);
            this.tableLayoutPanelEx1.Name = "tableLayoutPanelEx1";
            this.tableLayoutPanelEx1.RowCount = 8;
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelEx1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelEx1.Size = new Size(673, 238);
            this.tableLayoutPanelEx1.TabIndex = 31;
            // 
            // Template
            // 
            this.Template.AutoFocus = false;
            this.Template.AutoSelectAll = true;
            this.Template.AutoTextAlign = true;
            this.Template.BackColor = SystemColors.Control;
            this.Template.BorderColorBottom = Color.Empty;
            this.Template.BorderColorLeft = Color.Empty;
            this.Template.BorderColorRight = Color.Empty;
            this.Template.BorderColorTop = Color.Empty;
            this.Template.BorderSetType = PanelBorderSetType.None;
            this.Template.BorderSize = new Padding(0);
            this.Template.CalendarChecked = false;
            this.Template.CalendarShowCheck = false;
            this.Template.CharacterCasing = CharacterCasing.Normal;
            this.Template.CheckNoData = "0";
            this.Template.CheckNoDisplay = "아니오";
            this.Template.CheckYesData = "1";
            this.Template.CheckYesDisplay = "예";
            this.Template.Colors = SystemColors.Desktop;
            this.Template.ComboBoxSelected = -1;
            this.Template.DataBackColor = Color.White;
            this.Template.DataType = typeof(string);
            this.Template.Default = "";
            this.Template.DescText = "";
            this.Template.Dock = DockStyle.Fill;
            this.Template.DoubleBuffering = false;
            this.Template.EnterColor = Color.FromArgb(252, 252, 246);
            this.Template.Error = false;
            this.Template.FileFilter = "All File|*.*";
            this.Template.FocusAble = false;
            this.Template.FocusShowToolTip = true;
            this.Template.Font = new Font("나눔고딕", 9F);
            this.Template.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.Template.ForeColor = Color.Black;
            this.Template.FormatString = "";
            this.Template.HeaderBack = ((Image)(resources.GetObject("Template.HeaderBack")));
            this.Template.HeaderBack_Disable = null;
            this.Template.HeaderBack_Enter = null;
            this.Template.HeaderBack_Error = null;
            this.Template.HeaderBack_NotMust = null;
            this.Template.HeaderBack_ReadOnly = null;
            this.Template.HeaderBorderColor = Color.Gainsboro;
            this.Template.HeaderColor = Color.Black;
            this.Template.HeaderColor_Disable = Color.White;
            this.Template.HeaderColor_Enter = Color.White;
            this.Template.HeaderColor_Error = Color.White;
            this.Template.HeaderColor_NotMust = Color.White;
            this.Template.HeaderColor_ReadOnly = Color.White;
            this.Template.HeaderFont = null;
            this.Template.HeaderSpace = 5;
            this.Template.HeaderText = "@탬플릿명";
            this.Template.HeaderVisible = true;
            this.Template.HeaderWidth = 130;
            this.Template.isNumberKeyDownDisable = false;
            this.Template.ListData = null;
            this.Template.Location = new Point(3, 157);
            this.Template.Mask = "";
            this.Template.MaxLength = 32767;
            this.Template.MouseScroll = false;
            this.Template.Multiline = false;
            this.Template.MustInput = false;
            this.Template.Name = "Template";
            this.Template.NumberArea = null;
            this.Template.NumberMask = "";
            this.Template.PrintBackColor = SystemColors.Control;
            this.Template.PrintLike = false;
            this.Template.ReadOnly = ReadOnlyMode.None;
            this.Template.ReadOnlyBorder = BorderStyle.None;
            this.Template.ReadOnlyBorderColor = Color.Silver;
            this.Template.ReadOnlyColor = Color.White;
            this.Template.SelectorFontNameShow = true;
            this.Template.Size = new Size(465, 32);
            this.Template.TabIndex = 11;
            this.Template.TextAlign = HorizontalAlignment.Left;
            this.Template.TextBoxLeftAdj = 0;
            this.Template.TextBoxTopAdj = 0;
            this.Template.TextInputMode = InputMode.Normal;
            this.Template.TextMargin = 5;
            this.Template.Unit = "";
            this.Template.UseCalendar = true;
            this.Template.UseManualPadding = false;
            // 
            // TableHeader
            // 
            this.TableHeader.AutoFocus = false;
            this.TableHeader.AutoSelectAll = true;
            this.TableHeader.AutoTextAlign = true;
            this.TableHeader.BackColor = SystemColors.Control;
            this.TableHeader.BorderColorBottom = Color.Empty;
            this.TableHeader.BorderColorLeft = Color.Empty;
            this.TableHeader.BorderColorRight = Color.Empty;
            this.TableHeader.BorderColorTop = Color.Empty;
            this.TableHeader.BorderSetType = PanelBorderSetType.None;
            this.TableHeader.BorderSize = new Padding(0);
            this.TableHeader.CalendarChecked = false;
            this.TableHeader.CalendarShowCheck = false;
            this.TableHeader.CharacterCasing = CharacterCasing.Normal;
            this.TableHeader.CheckNoData = "0";
            this.TableHeader.CheckNoDisplay = "아니오";
            this.TableHeader.CheckYesData = "1";
            this.TableHeader.CheckYesDisplay = "예";
            this.TableHeader.Colors = SystemColors.Desktop;
            this.TableHeader.ComboBoxSelected = -1;
            this.TableHeader.DataBackColor = Color.White;
            this.TableHeader.DataType = typeof(string);
            this.TableHeader.Default = "";
            this.TableHeader.DescText = "";
            this.TableHeader.Dock = DockStyle.Fill;
            this.TableHeader.DoubleBuffering = false;
            this.TableHeader.EnterColor = Color.FromArgb(252, 252, 246);
            this.TableHeader.Error = false;
            this.TableHeader.FileFilter = "All File|*.*";
            this.TableHeader.FocusAble = false;
            this.TableHeader.FocusShowToolTip = true;
            this.TableHeader.Font = new Font("나눔고딕", 9F);
            this.TableHeader.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.TableHeader.ForeColor = Color.Black;
            this.TableHeader.FormatString = "";
            this.TableHeader.HeaderBack = ((Image)(resources.GetObject("TableHeader.HeaderBack")));
            this.TableHeader.HeaderBack_Disable = null;
            this.TableHeader.HeaderBack_Enter = null;
            this.TableHeader.HeaderBack_Error = null;
            this.TableHeader.HeaderBack_NotMust = null;
            this.TableHeader.HeaderBack_ReadOnly = null;
            this.TableHeader.HeaderBorderColor = Color.Gainsboro;
            this.TableHeader.HeaderColor = Color.Black;
            this.TableHeader.HeaderColor_Disable = Color.White;
            this.TableHeader.HeaderColor_Enter = Color.White;
            this.TableHeader.HeaderColor_Error = Color.White;
            this.TableHeader.HeaderColor_NotMust = Color.White;
            this.TableHeader.HeaderColor_ReadOnly = Color.White;
            this.TableHeader.HeaderFont = null;
            this.TableHeader.HeaderSpace = 5;
            this.TableHeader.HeaderText = "@테이블 순수명";
            this.TableHeader.HeaderVisible = true;
            this.TableHeader.HeaderWidth = 130;
            this.TableHeader.isNumberKeyDownDisable = false;
            this.TableHeader.ListData = null;
            this.TableHeader.Location = new Point(3, 119);
            this.TableHeader.Mask = "";
            this.TableHeader.MaxLength = 32767;
            this.TableHeader.MouseScroll = false;
            this.TableHeader.Multiline = false;
            this.TableHeader.MustInput = false;
            this.TableHeader.Name = "TableHeader";
            this.TableHeader.NumberArea = null;
            this.TableHeader.NumberMask = "";
            this.TableHeader.PrintBackColor = SystemColors.Control;
            this.TableHeader.PrintLike = false;
            this.TableHeader.ReadOnly = ReadOnlyMode.None;
            this.TableHeader.ReadOnlyBorder = BorderStyle.None;
            this.TableHeader.ReadOnlyBorderColor = Color.Silver;
            this.TableHeader.ReadOnlyColor = Color.White;
            this.TableHeader.SelectorFontNameShow = true;
            this.TableHeader.Size = new Size(465, 32);
            this.TableHeader.TabIndex = 10;
            this.TableHeader.TextAlign = HorizontalAlignment.Left;
            this.TableHeader.TextBoxLeftAdj = 0;
            this.TableHeader.TextBoxTopAdj = 0;
            this.TableHeader.TextInputMode = InputMode.Normal;
            this.TableHeader.TextMargin = 5;
            this.TableHeader.Unit = "";
            this.TableHeader.UseCalendar = true;
            this.TableHeader.UseManualPadding = false;
            // 
            // DBH
            // 
            this.DBH.AutoFocus = false;
            this.DBH.AutoSelectAll = true;
            this.DBH.AutoTextAlign = true;
            this.DBH.BackColor = SystemColors.Control;
            this.DBH.BorderColorBottom = Color.Empty;
            this.DBH.BorderColorLeft = Color.Empty;
            this.DBH.BorderColorRight = Color.Empty;
            this.DBH.BorderColorTop = Color.Empty;
            this.DBH.BorderSetType = PanelBorderSetType.None;
            this.DBH.BorderSize = new Padding(0);
            this.DBH.CalendarChecked = false;
            this.DBH.CalendarShowCheck = false;
            this.DBH.CharacterCasing = CharacterCasing.Normal;
            this.DBH.CheckNoData = "0";
            this.DBH.CheckNoDisplay = "아니오";
            this.DBH.CheckYesData = "1";
            this.DBH.CheckYesDisplay = "예";
            this.DBH.Colors = SystemColors.Desktop;
            this.DBH.ComboBoxSelected = -1;
            this.DBH.DataBackColor = Color.White;
            this.DBH.DataType = typeof(string);
            this.DBH.Default = "";
            this.DBH.DescText = "";
            this.DBH.Dock = DockStyle.Fill;
            this.DBH.DoubleBuffering = false;
            this.DBH.EnterColor = Color.FromArgb(252, 252, 246);
            this.DBH.Error = false;
            this.DBH.FileFilter = "All File|*.*";
            this.DBH.FocusAble = false;
            this.DBH.FocusShowToolTip = true;
            this.DBH.Font = new Font("나눔고딕", 9F);
            this.DBH.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.DBH.ForeColor = Color.Black;
            this.DBH.FormatString = "";
            this.DBH.HeaderBack = ((Image)(resources.GetObject("DBH.HeaderBack")));
            this.DBH.HeaderBack_Disable = null;
            this.DBH.HeaderBack_Enter = null;
            this.DBH.HeaderBack_Error = null;
            this.DBH.HeaderBack_NotMust = null;
            this.DBH.HeaderBack_ReadOnly = null;
            this.DBH.HeaderBorderColor = Color.Gainsboro;
            this.DBH.HeaderColor = Color.Black;
            this.DBH.HeaderColor_Disable = Color.White;
            this.DBH.HeaderColor_Enter = Color.White;
            this.DBH.HeaderColor_Error = Color.White;
            this.DBH.HeaderColor_NotMust = Color.White;
            this.DBH.HeaderColor_ReadOnly = Color.White;
            this.DBH.HeaderFont = null;
            this.DBH.HeaderSpace = 5;
            this.DBH.HeaderText = "@DB Header";
            this.DBH.HeaderVisible = true;
            this.DBH.HeaderWidth = 130;
            this.DBH.isNumberKeyDownDisable = false;
            this.DBH.ListData = null;
            this.DBH.Location = new Point(3, 81);
            this.DBH.Mask = "";
            this.DBH.MaxLength = 32767;
            this.DBH.MouseScroll = false;
            this.DBH.Multiline = false;
            this.DBH.MustInput = false;
            this.DBH.Name = "DBH";
            this.DBH.NumberArea = null;
            this.DBH.NumberMask = "";
            this.DBH.PrintBackColor = SystemColors.Control;
            this.DBH.PrintLike = false;
            this.DBH.ReadOnly = ReadOnlyMode.None;
            this.DBH.ReadOnlyBorder = BorderStyle.None;
            this.DBH.ReadOnlyBorderColor = Color.Silver;
            this.DBH.ReadOnlyColor = Color.White;
            this.DBH.SelectorFontNameShow = true;
            this.DBH.Size = new Size(465, 32);
            this.DBH.TabIndex = 9;
            this.DBH.TextAlign = HorizontalAlignment.Left;
            this.DBH.TextBoxLeftAdj = 0;
            this.DBH.TextBoxTopAdj = 0;
            this.DBH.TextInputMode = InputMode.Normal;
            this.DBH.TextMargin = 5;
            this.DBH.Unit = "";
            this.DBH.UseCalendar = true;
            this.DBH.UseManualPadding = false;
            // 
            // TableNameID
            // 
            this.TableNameID.AutoFocus = false;
            this.TableNameID.AutoSelectAll = true;
            this.TableNameID.AutoTextAlign = true;
            this.TableNameID.BackColor = SystemColors.Control;
            this.TableNameID.BorderColorBottom = Color.Empty;
            this.TableNameID.BorderColorLeft = Color.Empty;
            this.TableNameID.BorderColorRight = Color.Empty;
            this.TableNameID.BorderColorTop = Color.Empty;
            this.TableNameID.BorderSetType = PanelBorderSetType.None;
            this.TableNameID.BorderSize = new Padding(0);
            this.TableNameID.CalendarChecked = false;
            this.TableNameID.CalendarShowCheck = false;
            this.TableNameID.CharacterCasing = CharacterCasing.Normal;
            this.TableNameID.CheckNoData = "0";
            this.TableNameID.CheckNoDisplay = "아니오";
            this.TableNameID.CheckYesData = "1";
            this.TableNameID.CheckYesDisplay = "예";
            this.TableNameID.Colors = SystemColors.Desktop;
            this.TableNameID.ComboBoxSelected = -1;
            this.TableNameID.DataBackColor = Color.White;
            this.TableNameID.DataType = typeof(string);
            this.TableNameID.Default = "";
            this.TableNameID.DescText = "";
            this.TableNameID.Dock = DockStyle.Fill;
            this.TableNameID.DoubleBuffering = false;
            this.TableNameID.EnterColor = Color.FromArgb(252, 252, 246);
            this.TableNameID.Error = false;
            this.TableNameID.FileFilter = "All File|*.*";
            this.TableNameID.FocusAble = false;
            this.TableNameID.FocusShowToolTip = true;
            this.TableNameID.Font = new Font("나눔고딕", 9F);
            this.TableNameID.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.TableNameID.ForeColor = Color.Black;
            this.TableNameID.FormatString = "";
            this.TableNameID.HeaderBack = ((Image)(resources.GetObject("TableNameID.HeaderBack")));
            this.TableNameID.HeaderBack_Disable = null;
            this.TableNameID.HeaderBack_Enter = null;
            this.TableNameID.HeaderBack_Error = null;
            this.TableNameID.HeaderBack_NotMust = null;
            this.TableNameID.HeaderBack_ReadOnly = null;
            this.TableNameID.HeaderBorderColor = Color.Gainsboro;
            this.TableNameID.HeaderColor = Color.Black;
            this.TableNameID.HeaderColor_Disable = Color.White;
            this.TableNameID.HeaderColor_Enter = Color.White;
            this.TableNameID.HeaderColor_Error = Color.White;
            this.TableNameID.HeaderColor_NotMust = Color.White;
            this.TableNameID.HeaderColor_ReadOnly = Color.White;
            this.TableNameID.HeaderFont = null;
            this.TableNameID.HeaderSpace = 5;
            this.TableNameID.HeaderText = "@테이블 명 ID";
            this.TableNameID.HeaderVisible = true;
            this.TableNameID.HeaderWidth = 130;
            this.TableNameID.isNumberKeyDownDisable = false;
            this.TableNameID.ListData = null;
            this.TableNameID.Location = new Point(3, 5);
            this.TableNameID.Mask = "";
            this.TableNameID.MaxLength = 32767;
            this.TableNameID.MouseScroll = false;
            this.TableNameID.Multiline = false;
            this.TableNameID.MustInput = false;
            this.TableNameID.Name = "TableNameID";
            this.TableNameID.NumberArea = null;
            this.TableNameID.NumberMask = "";
            this.TableNameID.PrintBackColor = SystemColors.Control;
            this.TableNameID.PrintLike = false;
            this.TableNameID.ReadOnly = ReadOnlyMode.None;
            this.TableNameID.ReadOnlyBorder = BorderStyle.None;
            this.TableNameID.ReadOnlyBorderColor = Color.Silver;
            this.TableNameID.ReadOnlyColor = Color.White;
            this.TableNameID.SelectorFontNameShow = true;
            this.TableNameID.Size = new Size(465, 32);
            this.TableNameID.TabIndex = 1;
            this.TableNameID.TextAlign = HorizontalAlignment.Left;
            this.TableNameID.TextBoxLeftAdj = 0;
            this.TableNameID.TextBoxTopAdj = 0;
            this.TableNameID.TextInputMode = InputMode.Normal;
            this.TableNameID.TextMargin = 5;
            this.TableNameID.Unit = "";
            this.TableNameID.UseCalendar = true;
            this.TableNameID.UseManualPadding = false;
            // 
            // NameType
            // 
            this.NameType.AutoFocus = false;
            this.NameType.AutoSelectAll = true;
            this.NameType.AutoTextAlign = true;
            this.NameType.BackColor = SystemColors.Control;
            this.NameType.BorderColorBottom = Color.Empty;
            this.NameType.BorderColorLeft = Color.Empty;
            this.NameType.BorderColorRight = Color.Empty;
            this.NameType.BorderColorTop = Color.Empty;
            this.NameType.BorderSetType = PanelBorderSetType.None;
            this.NameType.BorderSize = new Padding(0);
            this.NameType.CalendarChecked = false;
            this.NameType.CalendarShowCheck = false;
            this.NameType.CharacterCasing = CharacterCasing.Normal;
            this.NameType.CheckNoData = "0";
            this.NameType.CheckNoDisplay = "아니오";
            this.NameType.CheckYesData = "1";
            this.NameType.CheckYesDisplay = "예";
            this.NameType.Colors = SystemColors.Desktop;
            this.NameType.ComboBoxSelected = -1;
            this.NameType.DataBackColor = Color.White;
            this.NameType.DataType = typeof(string);
            this.NameType.Default = "";
            this.NameType.DescText = "";
            this.NameType.Dock = DockStyle.Fill;
            this.NameType.DoubleBuffering = false;
            this.NameType.EnterColor = Color.FromArgb(252, 252, 246);
            this.NameType.Error = false;
            this.NameType.FileFilter = "All File|*.*";
            this.NameType.FocusAble = false;
            this.NameType.FocusShowToolTip = true;
            this.NameType.Font = new Font("나눔고딕", 9F);
            this.NameType.Fonts = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.World);
            this.NameType.ForeColor = Color.Black;
            this.NameType.FormatString = "";
            this.NameType.HeaderBack = ((Image)(resources.GetObject("NameType.HeaderBack")));
            this.NameType.HeaderBack_Disable = null;
            this.NameType.HeaderBack_Enter = null;
            this.NameType.HeaderBack_Error = null;
            this.NameType.HeaderBack_NotMust = null;
            this.NameType.HeaderBack_ReadOnly = null;
            this.NameType.HeaderBorderColor = Color.Gainsboro;
            this.NameType.HeaderColor = Color.Black;
            this.NameType.HeaderColor_Disable = Color.White;
            this.NameType.HeaderColor_Enter = Color.White;
            this.NameType.HeaderColor_Error = Color.White;
            this.NameType.HeaderColor_NotMust = Color.White;
            this.NameType.HeaderColor_ReadOnly = Color.White;
            this.NameType.HeaderFont = null;
            this.NameType.HeaderSpace = 5;
            this.NameType.HeaderText = "@이름 사용 종류";
            this.NameType.HeaderVisible = true;
            this.NameType.HeaderWidth = 130;
            this.NameType.isNumberKeyDownDisable = false;
            this.NameType.ListData = null;
            this.NameType.Location = new Point(3, 43);
            this.NameType.Mask = "";
            this.NameType.MaxLength = 32767;
            this.NameType.MouseScroll = false;
            this.NameType.Multiline = false;
            this.NameType.MustInput = false;
            this.NameType.Name = "NameType";
            this.NameType.NumberArea = null;
            this.NameType.NumberMask = "";
            this.NameType.PrintBackColor = SystemColors.Control;
            this.NameType.PrintLike = false;
            this.NameType.ReadOnly = ReadOnlyMode.None;
            this.NameType.ReadOnlyBorder = BorderStyle.None;
            this.NameType.ReadOnlyBorderColor = Color.Silver;
            this.NameType.ReadOnlyColor = Color.White;
            this.NameType.SelectorFontNameShow = true;
            this.NameType.Size = new Size(465, 32);
            this.NameType.TabIndex = 3;
            this.NameType.TextAlign = HorizontalAlignment.Left;
            this.NameType.TextBoxLeftAdj = 0;
            this.NameType.TextBoxTopAdj = 0;
            this.NameType.TextInputMode = InputMode.ComboSelect;
            this.NameType.TextMargin = 5;
            this.NameType.Unit = "";
            this.NameType.UseCalendar = true;
            this.NameType.UseManualPadding = false;
            // 
            // descTableNameID
            // 
            this.descTableNameID.AutoSize = true;
            this.descTableNameID.Dock = DockStyle.Fill;
            this.descTableNameID.Location = new Point(474, 2);
            this.descTableNameID.Name = "descTableNameID";
            this.descTableNameID.Size = new Size(196, 38);
            this.descTableNameID.TabIndex = 32;
            this.descTableNameID.Text = "@설명";
            // 
            // descNameType
            // 
            this.descNameType.AutoSize = true;
            this.descNameType.Dock = DockStyle.Fill;
            this.descNameType.Location = new Point(474, 40);
            this.descNameType.Name = "descNameType";
            this.descNameType.Size = new Size(196, 38);
            this.descNameType.TabIndex = 33;
            this.descNameType.Text = "@설명";
            // 
            // descDBH
            // 
            this.descDBH.AutoSize = true;
            this.descDBH.Dock = DockStyle.Fill;
            this.descDBH.Location = new Point(474, 78);
            this.descDBH.Name = "descDBH";
            this.descDBH.Size = new Size(196, 38);
            this.descDBH.TabIndex = 34;
            this.descDBH.Text = "@설명";
            // 
            // descTableHeader
            // 
            this.descTableHeader.AutoSize = true;
            this.descTableHeader.Dock = DockStyle.Fill;
            this.descTableHeader.Location = new Point(474, 116);
            this.descTableHeader.Name = "descTableHeader";
            this.descTableHeader.Size = new Size(196, 38);
            this.descTableHeader.TabIndex = 35;
            this.descTableHeader.Text = "@설명";
            // 
            // descTemplate
            // 
            this.descTemplate.AutoSize = true;
            this.descTemplate.Dock = DockStyle.Fill;
            this.descTemplate.Location = new Point(474, 154);
            this.descTemplate.Name = "descTemplate";
            this.descTemplate.Size = new Size(196, 38);
            this.descTemplate.TabIndex = 36;
            this.descTemplate.Text = "@설명";
            // 
            // PanScript
            // 
            this.PanScript.BorderColorBottom = Color.Empty;
            this.PanScript.BorderColorLeft = Color.Empty;
            this.PanScript.BorderColorRight = Color.Empty;
            this.PanScript.BorderColorTop = Color.Empty;
            this.PanScript.BorderSetType = PanelBorderSetType.None;
            this.PanScript.BorderSize = new Padding(0);
            this.PanScript.Controls.Add(this.tableLayoutPanelEx9);
            this.PanScript.Controls.Add(this.TableBtnScript);
            this.PanScript.Controls.Add(this.btnScript);
            this.PanScript.Controls.Add(this.label5);
            this.PanScript.Dock = DockStyle.Fill;
            this.PanScript.DoubleBuffering = true;
            this.PanScript.Effect = ImageEffect.None;
            this.PanScript.FocusAble = false;
            this.PanScript.Font = new Font("나눔고딕", 9F, FontStyle.Bold);
            this.PanScript.HueRotateStep = 5;
            this.PanScript.HueRotateTimer = 100;
            this.PanScript.IgnoreSetFocus = false;
            this.PanScript.ImageBack = ((Image)(resources.GetObject("PanScript.ImageBack")));
            this.PanScript.ImageBottomPixel = 1;
            this.PanScript.ImageFore = null;
            this.PanScript.ImageLeftMargin = 0;
            this.PanScript.ImageRightPixel = 1;
            this.PanScript.ImageSizeFixed = false;
            this.PanScript.ImageTopMargin = 0;
            this.PanScript.Location = new Point(3, 195);
            this.PanScript.MouseScroll = false;
            this.PanScript.Name = "PanScript";
            this.PanScript.Padding = new Padding(1);
            this.PanScript.PrintBackColor = Color.White;
            this.PanScript.PrintLike = false;
            this.PanScript.RightUnderText = "";
            this.PanScript.ScrollPosition = new Point(0, 0);
            this.PanScript.Size = new Size(465, 32);
            this.PanScript.TabIndex = 45;
            this.PanScript.TextAlign = ContentAlignment.MiddleLeft;
            this.PanScript.UseAntialias = false;
            // 
            // tableLayoutPanelEx9
            // 
            this.tableLayoutPanelEx9.BackColor = Color.Transparent;
            this.tableLayoutPanelEx9.ColumnCount = 2;
            this.tableLayoutPanelEx9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 31F));
            this.tableLayoutPanelEx9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanelEx9.Controls.Add(this.btnDeleteScript, 1, 0);
            this.tableLayoutPanelEx9.Controls.Add(this.btnAddScript, 0, 0);
            this.tableLayoutPanelEx9.Dock = DockStyle.Right;
            this.tableLayoutPanelEx9.Font = new Font("나눔고딕", 9F);
            this.tableLayoutPanelEx9.Location = new Point(402, 1);
            this.tableLayoutPanelEx9.Name = "tableLayoutPanelEx9";
            this.tableLayoutPanelEx9.RowCount = 1;
            this.tableLayoutPanelEx9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelEx9.Size = new Size(62, 30);
            this.tableLayoutPanelEx9.TabIndex = 5;
            // 
            // btnDeleteScript
            // 
            this.btnDeleteScript.BackColor = Color.Transparent;
            this.btnDeleteScript.BackgroundImage = ((Image)(resources.GetObject("btnDeleteScript.BackgroundImage")));
            this.btnDeleteScript.BackgroundImageLayout = ImageLayout.Center;
            this.btnDeleteScript.Cursor = Cursors.Hand;
            this.btnDeleteScript.Dock = DockStyle.Fill;
            this.btnDeleteScript.Enabled = false;
            this.btnDeleteScript.Location = new Point(34, 3);
            this.btnDeleteScript.Margin = new Padding(3, 3, 7, 3);
            this.btnDeleteScript.Name = "btnDeleteScript";
            this.btnDeleteScript.Size = new Size(25, 24);
            this.btnDeleteScript.TabIndex = 6;
            this.btnDeleteScript.TabStop = false;
            this.btnDeleteScript.Visible = false;
            // 
            // btnAddScript
            // 
            this.btnAddScript.BackColor = Color.Transparent;
            this.btnAddScript.BackgroundImage = ((Image)(resources.GetObject("btnAddScript.BackgroundImage")));
            this.btnAddScript.BackgroundImageLayout = ImageLayout.Center;
            this.btnAddScript.Cursor = Cursors.Hand;
            this.btnAddScript.Dock = DockStyle.Fill;
            this.btnAddScript.Location = new Point(3, 3);
            this.btnAddScript.Margin = new Padding(3, 3, 0, 3);
            this.btnAddScript.Name = "btnAddScript";
            this.btnAddScript.Size = new Size(28, 24);
            this.btnAddScript.TabIndex = 5;
            this.btnAddScript.TabStop = false;
            this.btnAddScript.Visible = false;
            // 
            // TableBtnScript
            // 
            this.TableBtnScript.BackColor = Color.Transparent;
            this.TableBtnScript.ColumnCount = 19;
            for (int i = 0; i < 18; i++)
            {
                this.TableBtnScript.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            }
            this.TableBtnScript.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 81F));
            this.TableBtnScript.Dock = DockStyle.Fill;
            this.TableBtnScript.Font = new Font("나눔고딕", 9F);
            this.TableBtnScript.Location = new Point(165, 1);
            this.TableBtnScript.Name = "TableBtnScript";
            this.TableBtnScript.RowCount = 1;
            this.TableBtnScript.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TableBtnScript.Size = new Size(299, 30);
            this.TableBtnScript.TabIndex = 3;
            // 
            // btnScript
            // 
            this.btnScript.BackColor = Color.Transparent;
            this.btnScript.BackgroundImage = ((Image)(resources.GetObject("btnScript.BackgroundImage")));
            this.btnScript.BackgroundImageLayout = ImageLayout.Center;
            this.btnScript.Cursor = Cursors.Hand;
            this.btnScript.Dock = DockStyle.Left;
            this.btnScript.Location = new Point(130, 1);
            this.btnScript.Name = "btnScript";
            this.btnScript.Padding = new Padding(5);
            this.btnScript.Size = new Size(35, 30);
            this.btnScript.TabIndex = 0;
            this.btnScript.TabStop = false;
            this.btnScript.Click += new EventHandler(this.btnScript_Click);
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Dock = DockStyle.Left;
            this.label5.Location = new Point(1, 1);
            this.label5.Name = "label5";
            this.label5.Padding = new Padding(3, 0, 0, 0);
            this.label5.Size = new Size(129, 30);
            this.label5.TabIndex = 4;
            this.label5.Text = "스크립트 정보";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // descScript
            // 
            this.descScript.AutoSize = true;
            this.descScript.Dock = DockStyle.Fill;
            this.descScript.Location = new Point(474, 192);
            this.descScript.Name = "descScript";
            this.descScript.Size = new Size(196, 38);
            this.descScript.TabIndex = 47;
            this.descScript.Text = "@설명";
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
            this.StructDescription.Size = new Size(673, 34);
            this.StructDescription.TabIndex = 30;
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
            this.StructName.Dock = DockStyle.Top;
            this.StructName.DoubleBuffering = true;
            this.StructName.Effect = ImageEffect.None;
            this.StructName.FocusAble = false;
            this.StructName.Font = new Font("나눔고딕", 11F, FontStyle.Bold);
            this.StructName.HueRotateStep = 5;
            this.StructName.HueRotateTimer = 100;
            this.StructName.IgnoreSetFocus = false;
            this.StructName.ImageBack = ((Image)(resources.GetObject("StructName.ImageBack")));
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
            this.StructName.Size = new Size(673, 37);
            this.StructName.TabIndex = 23;
            this.StructName.Text = "@테이블 설정";
            this.StructName.TextAlign = ContentAlignment.MiddleCenter;
            this.StructName.UseAntialias = false;
            // 
            // ctlTableNameSetting
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.PanMain);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.Replacer);
            this.Controls.Add(this.tableLayoutPanelEx1);
            this.Controls.Add(this.StructDescription);
            this.Controls.Add(this.StructName);
            this.Name = "ctlTableNameSetting";
            this.Size = new Size(673, 616);
            this.PanMain.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.Replacer.ResumeLayout(false);
            this.tableLayoutPanelEx1.ResumeLayout(false);
            this.tableLayoutPanelEx1.PerformLayout();
            this.PanScript.ResumeLayout(false);
            this.tableLayoutPanelEx9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnScript)).EndInit();
            this.ResumeLayout(false);
        }

        private ToolTip toolTip1;
        private PanelEx StructName;
        private PanelEx StructDescription;
        private TableLayoutPanelEx tableLayoutPanelEx1;
        private TextBoxEx Template;
        private TextBoxEx TableHeader;
        private TextBoxEx DBH;
        private TextBoxEx TableNameID;
        private TextBoxEx NameType;
        private Label descTableNameID;
        private Label descNameType;
        private Label descDBH;
        private Label descTableHeader;
        private Label descTemplate;
        private PanelEx PanScript;
        private TableLayoutPanelEx tableLayoutPanelEx9;
        private PictureBox btnDeleteScript;
        private PictureBox btnAddScript;
        private TableLayoutPanelEx TableBtnScript;
        private PictureBox btnScript;
        private Label label5;
        private Label descScript;
        private PanelEx PanMain;
        private TableLayoutPanelEx tableReplacer;
        private PanelEx panelEx1;
        private ButtonEx btnAddReplacer;
        private PanelE panelE1;
        private PanelEx Replacer;
        private TextBoxEx NameValue_Value;
        private TextBoxEx NameValue_Name;
        private ButtonEx btnDelete;

        #endregion
    }
}
