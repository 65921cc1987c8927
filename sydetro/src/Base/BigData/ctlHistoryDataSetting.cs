/*
 * Edits one HistoryDataSetting in a form with dead-band rows and compression options. LoadData
 * clears the setting's change tracking and builds WorkBands from data.AllBands through
 * CloneUseProtobuf. It then builds one row panel per band in tableDeadBand and sets the compressor
 * radios, the OnlyDeadBand radios and the PerSec text from data.Compress. Each row's text boxes
 * write straight into the DeadBandSetting kept in that panel's Tag, so row edits land in
 * WorkBands, not in data. SaveData compares the form and WorkBands with data, records each
 * difference in Changed under a field-path key, and writes values back only when ApplyData is
 * true. LoadData has to run first, since SaveData and the row handlers read data and WorkBands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.BigData
{
    public partial class ctlHistoryDataSetting : UserControl
    {
        public bool HeightFixed { get { return _HeightFixed; } }
        public int CalculateHeight { get { return _CalculateHeight; } }
        public HistoryDataSetting data { get { return _data; } }
        /// <summary>
        /// SaveData clears this list and refills it, then returns it, so a caller holding the
        /// reference sees it overwritten by the next SaveData.
        /// </summary>
        public SortedList<string, ChangedValue> Changed { get { return _Changed; } }
        public ModeText Mode { get { return _Mode; } }
        public ToolTip ToolTipControl { get { return toolTip1; } }

        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public HistoryDataSetting _data = null;
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        ModeText _Mode = ModeText.ViewMode;

        /// <summary>
        /// Pixel height of one band row; CheckDeadBandTable sets the table height to the band count
        /// times this, so 3 bands give 96.
        /// </summary>
        int OneDeadBandHeight = 32;

        /// <summary>
        /// Stays null until the first LoadData; CheckDeadBandTable treats null as an empty table of
        /// height 0.
        /// </summary>
        List<DeadBandSetting> WorkBands = null;


        /// <summary>
        /// Used by tableDeadBand_CellPaint to draw the row numbers in column 1.
        /// </summary>
        System.Drawing.Font tableNoFont = new System.Drawing.Font("나눔고딕", 11f, System.Drawing.FontStyle.Bold);

        public ctlHistoryDataSetting()
        {
            //한번에 그리기 ( 그려질때 꺼풀뚜껑이 벗겨지지 않는다. )
            //  DoubleBuffer 는 Control 에서 상속된 Protected 속성임.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            InitializeComponent();

            // These two lists are set once here, before any LoadData clones rows from the AllBands
            // template.
            this.AllBands_UseDeadBand.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DeadBandType));
            this.AllBands_AfterOperator.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(ConditionOperation));
            this.PanMain.Dock = DockStyle.Fill;
        }

        private void ctlHistoryDataSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);   
        }

        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            // Runs LoadData again with the current data and mode, so unsaved row edits are dropped
            // because WorkBands is rebuilt from data.AllBands.
            if (data != null) LoadData(data, Mode, false);
        }
        public void LoadData(HistoryDataSetting m_data, ModeText m_Mode, bool isinit)
        {
            m_data.ClearChanged();      //DataRow 저장후 초기화 하는 과정에서 Changed 값을 잡지 않도록 먼저 초기화 한다.
            _data = m_data;
            _Mode = m_Mode;

            // Rows from an earlier load are removed so that the table holds one panel per band in
            // the new WorkBands.
            tableDeadBand.Controls.Clear();
            // Rows edit the objects CloneUseProtobuf returns, not data.AllBands itself, which lets
            // SaveData compare the edited bands against the stored ones.
            WorkBands = data.AllBands.CloneUseProtobuf();
            for (int ii = 0; ii < WorkBands.Count; ii++)
                AddBandRow(WorkBands[ii]);
            CheckDeadBandTable();
            // A compressor value outside these three cases leaves every radio as it was.
            switch (data.Compress.UseCompressor)
            {
                case DataCompressor.NoCompress:
                    UseCompressor0.Checked = true;
                    break;
                case DataCompressor.CompressCount:
                    UseCompressor1.Checked = true;
                    break;
                case DataCompressor.CompressSec:
                    UseCompressor2.Checked = true;
                    break;
            }

            if (data.Compress.OnlyDeadBand)
                OnlyDeadBand_True.Checked = true;
            else
                OnlyDeadBand_False.Checked = true;
            PerSec.Text = data.Compress.PerSec.ToString();

            // Called directly to apply the current UseHistory state to the child controls without
            // waiting for a CheckedChanged event.
            this.UseHistory_CheckedChanged(UseHistory, null);
            //값 비우기 방지
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);
        }

        private void btnAddDeadBand_Click(object sender, EventArgs e)
        {
            // The band is added to WorkBands before its row is built, so the row's Tag points at
            // an object SaveData will compare; CheckDeadBandTable then grows the table by one row.
            DeadBandSetting band = new DeadBandSetting();
            WorkBands.Add(band);
            this.AddBandRow(band);
            this.CheckDeadBandTable();
        }

        private void AddBandRow(DeadBandSetting band)
        {
            // The code relies on the template's child order: 0 value, 1 after-operator, 2 relate
            // key, 3 dead-band type, 4 delete button.
            PanelEx pan = AllBands.CloneControl(2) as PanelEx;
            pan.Visible = true;
            pan.Dock = DockStyle.Fill;
            for (int ii = 0; ii < pan.Controls.Count; ii++)
                pan.Controls[ii].Visible = true;

            pan.Margin = new Padding(0, 1, 1, 0);
            TextBoxEx txt1 = pan.Controls[0] as TextBoxEx;
            TextBoxEx txt2 = pan.Controls[1] as TextBoxEx;
            TextBoxEx txt3 = pan.Controls[2] as TextBoxEx;
            TextBoxEx txt4 = pan.Controls[3] as TextBoxEx;
            ButtonEx btnDelete = pan.Controls[4] as ButtonEx;
            txt4.TextChange += UseDeadBand_TextChange;
            txt1.TextChange += DeadBandValue_TextChange;
            txt3.TextChange += RelateKey_TextChange;
            txt2.TextChange += AfterOperator_TextChange;
            btnDelete.Click += btnDelete_Click;

            // The band sits at index 0 of an object array, which every row handler reads. It must
            // be set before Text is assigned below, since any handler run by those assignments
            // looks the band up through the Tag.
            pan.Tag = new object[] { band };
            txt4.Text = band.UseDeadBand.ToInteger().ToString();
            txt3.Text = band.RelateKey;
            txt1.Text = band.DeadBandValue.ToString();
            txt2.Text = band.AfterOperator.ToInteger().ToString();
            // Called directly so the key and value boxes get the visibility that fits the band's
            // type, whether or not a TextChange fired.
            UseDeadBand_TextChange(txt4, null);

            tableDeadBand.Controls.Add(pan);
            this.tableDeadBand.SetColumn(pan, 2);
            // The panel was just added, so Count - 1 puts it in the last row; column 1 is left
            // free for the painted row number.
            this.tableDeadBand.SetRow(pan, this.tableDeadBand.Controls.Count - 1);

        }

        void AfterOperator_TextChange(object sender, EventArgs e)
        {
            TextBoxEx txt = sender as TextBoxEx;
            // The text is turned into a number and cast to the enum without a range check, and the
            // result is stored on the row's band.
            ConditionOperation op = (ConditionOperation)txt.Text.ToInteger();
            PanelEx pan = (PanelEx)txt.Parent;
            object[] tagvalue = pan.Tag as object[];
            DeadBandSetting d = tagvalue[0] as DeadBandSetting;

            d.AfterOperator = op;
        }
        void UseDeadBand_TextChange(object sender, EventArgs e)
        {
            TextBoxEx txt = sender as TextBoxEx;
            DeadBandType type = (DeadBandType)txt.Text.ToInteger();
            PanelEx pan = (PanelEx)txt.Parent;
            TextBoxEx txt2 = (TextBoxEx)pan.Controls[2];
            // The key box shows only for NumberKeyValue. The value box hides only for ValueChange
            // and takes its unit from BD_DEFINE.ToUnit.
            txt2.Visible = type == DeadBandType.NumberKeyValue;

            TextBoxEx txt1 = (TextBoxEx)pan.Controls[0];
            txt1.Visible = (type != DeadBandType.ValueChange);
            txt1.Unit = BD_DEFINE.ToUnit(type);
            object[] tagvalue = pan.Tag as object[];
            DeadBandSetting d = tagvalue[0] as DeadBandSetting;

            d.UseDeadBand = type;
        }
        void RelateKey_TextChange(object sender, EventArgs e)
        {
            TextBoxEx txt = sender as TextBoxEx;
            PanelEx pan = (PanelEx)txt.Parent;
            object[] tagvalue = pan.Tag as object[];
            DeadBandSetting d = tagvalue[0] as DeadBandSetting;

            d.RelateKey = txt.Text;
        }
        void DeadBandValue_TextChange(object sender, EventArgs e)
        {
            TextBoxEx txt = sender as TextBoxEx;
            PanelEx pan = (PanelEx)txt.Parent;
            object[] tagvalue = pan.Tag as object[];
            DeadBandSetting d = tagvalue[0] as DeadBandSetting;

            d.DeadBandValue = txt.Text.ToDouble();
        }

        void btnDelete_Click(object sender, EventArgs e)
        {
            ButtonEx btn = sender as ButtonEx;
            PanelEx pan = (PanelEx)btn.Parent;
            object[] tagvalue = pan.Tag as object[];
            DeadBandSetting d = tagvalue[0] as DeadBandSetting;

            int oldIdx = this.tableDeadBand.Controls.GetChildIndex(pan);
            tableDeadBand.Controls.Remove(pan);
            WorkBands.Remove(d);
            // Rows are renumbered by child index so no gap is left; deleting the second of three
            // moves the third into row 1.
            for (int ii = 0; ii < tableDeadBand.Controls.Count; ii++)
            {
                PanelEx tmppan = tableDeadBand.Controls[ii] as PanelEx;
                this.tableDeadBand.SetRow(tmppan, ii);
            }
            CheckDeadBandTable();
        }



        private void tableDeadBand_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Row indexes are 0-based, so row 0 shows the number 1.
            if (e.Column == 1)
            {
                e.Graphics.DrawString(
                    (e.Row + 1).FormatNumber(), tableNoFont, System.Drawing.Brushes.SteelBlue,
                    e.CellBounds, iasm.AllCenterFormat
                    );
            }

            //라인
            if (e.Row >= 0)
            {
                // Every cell gets a line along its top edge.
                e.Graphics.DrawLine(System.Drawing.Pens.Gainsboro,
                    e.CellBounds.ToLeftTopPoint(),
                    e.CellBounds.ToRightTopPoint()
                );
            }
        }

        /// <summary>
        /// UI 모드에 따른 변경값
        /// </summary>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // Only differences found in this call are kept.
            Changed.Clear();

            // An empty Display box is never counted as a change, so the name cannot be cleared
            // from here.
            if (this.Display.Text != "" && data.Display != Display.Text)
            {
                Changed.Add("Display", new ChangedValue("Display", data.Display, Display.Text));
                if (ApplyData) data.Display = Display.Text;
            }
            if (data.UseHistory != UseHistory.Checked)
            {
                Changed.Add("UseHistory", new ChangedValue("UseHistory", data.UseHistory, UseHistory.Checked));
                if (ApplyData) data.UseHistory = UseHistory.Checked;
            }
            bool TrueData = this.UseDeadBand_True.Checked;
            if (data.UseDeadBand != TrueData)
            {
                Changed.Add("UseDeadBand", new ChangedValue("UseDeadBand", data.UseDeadBand, TrueData));
                if (ApplyData) data.UseDeadBand = TrueData;
            }

            bool BandChanged = false;
            // A count difference adds one AllBands entry with the old and new counts, and the
            // bands are not compared field by field.
            if (data.AllBands.Count != WorkBands.Count)
            {
                Changed.Add("AllBands", new ChangedValue("AllBands", data.AllBands.Count, WorkBands.Count));
                BandChanged = true;
            }
            else
            {
                // Bands are compared by index, and the loop stops at the first differing field, so
                // only one "AllBands" entry is added; a second Add with that key would throw in
                // SortedList.
                for (int ii = 0; ii < data.AllBands.Count; ii++)
                {
                    DeadBandSetting band_old = data.AllBands[ii];
                    DeadBandSetting band_new = WorkBands[ii];
                    if (band_old.UseDeadBand != band_new.UseDeadBand)
                    {
                        Changed.Add("AllBands", new ChangedValue("AllBands", ii, band_old.UseDeadBand, band_new.UseDeadBand));
                        BandChanged = true;
                        break;
                    }
                    // The key is compared only when the band uses a key, the same rule that shows the row's key box.
                    if (band_new.UseDeadBand == DeadBandType.NumberKeyValue)
                    {
                        if (band_old.RelateKey != band_new.RelateKey)
                        {
                            Changed.Add("AllBands", new ChangedValue("AllBands", ii, band_old.RelateKey, band_new.RelateKey));
                            BandChanged = true;
                            break;
                        }
                    }
                    // The two doubles are compared exactly, so any difference at all counts as a
                    // change.
                    if (band_old.DeadBandValue != band_new.DeadBandValue)
                    {
                        Changed.Add("AllBands", new ChangedValue("AllBands", ii, band_old.DeadBandValue, band_new.DeadBandValue));
                        BandChanged = true;
                        break;
                    }
                    if (band_old.AfterOperator != band_new.AfterOperator)
                    {
                        Changed.Add("AllBands", new ChangedValue("AllBands", ii, band_old.AfterOperator, band_new.AfterOperator));
                        BandChanged = true;
                        break;
                    }
                }
            }

            // Any band change replaces the whole list, not just the band that differed.
            if (BandChanged)
            {
                // data.AllBands receives its own copy of the working list, so later row edits stay
                // in WorkBands until the next SaveData.
                if (ApplyData) data.AllBands = WorkBands.CloneUseProtobuf();
            }


            // Radio order 0, 1, 2 is turned into DataCompressor by a cast and compared with the
            // stored value's integer.
            int TrueComprData = 0;
            if (UseCompressor1.Checked) TrueComprData = 1;
            else if (UseCompressor2.Checked) TrueComprData = 2;

            if ((int)data.Compress.UseCompressor != TrueComprData)
            {
                Changed.Add("Compress.UseCompressor", new ChangedValue("Compress.UseCompressor", data.Compress.UseCompressor, (DataCompressor)TrueComprData));
                if (ApplyData) data.Compress.UseCompressor = (DataCompressor)TrueComprData;
            }
            bool OnlyDeadBandData = this.OnlyDeadBand_True.Checked;
            if (data.Compress.OnlyDeadBand != OnlyDeadBandData)
            {
                Changed.Add("Compress.OnlyDeadBand", new ChangedValue("Compress.OnlyDeadBand", data.Compress.OnlyDeadBand, OnlyDeadBandData));
                if (ApplyData) data.Compress.OnlyDeadBand = OnlyDeadBandData;
            }
            // The PerSec text is read through ToInteger before it is compared.
            int PerSecData = this.PerSec.Text.ToInteger();
            if (data.Compress.PerSec != PerSecData)
            {
                Changed.Add("Compress.PerSec", new ChangedValue("Compress.PerSec", data.Compress.PerSec, PerSecData));
                if (ApplyData) data.Compress.PerSec = PerSecData;
            }

            // Called whether or not ApplyData is set, with the list just built.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);

            return Changed;
        }

        private void UseHistory_CheckedChanged(object sender, EventArgs e)
        {
            // Each direct child except StructName is enabled or disabled to follow
            // UseHistory.Checked.
            for (int ii = 0; ii < this.Controls.Count; ii++)
            {
                Control ctl = this.Controls[ii];
                if (ctl != StructName)
                {
                    ctl.Enabled = UseHistory.Checked;
                }
            }
        }

        private void UseDeadBand_True_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckDeadBandTable();
        }
        private void CheckDeadBandTable()
        {
            // Only the add button follows the radio; existing rows stay on screen.
            btnAddDeadBand.Visible = UseDeadBand_True.Checked;

            if (this.WorkBands == null)
            {
                this.tableDeadBand.Height = 0;
            }
            else
            {
                int h = WorkBands.Count * OneDeadBandHeight;
                // Height and RowCount are set only when they differ, which avoids relayout on
                // every call.
                if (tableDeadBand.Height != h)
                {
                    tableDeadBand.Height = h;
                }
                if (tableDeadBand.RowCount != WorkBands.Count)
                {
                    tableDeadBand.RowCount = WorkBands.Count;

                    for (int ii = 0; ii < tableDeadBand.RowCount; ii++)
                    {
                        // Existing row styles are reused and set to 32, and missing ones are added
                        // as Absolute 32; with 2 styles and 3 bands, two are updated and one is
                        // added. Styles past RowCount are left alone.
                        if (tableDeadBand.RowStyles.Count >= ii + 1)
                            tableDeadBand.RowStyles[ii].Height = OneDeadBandHeight;
                        else
                            tableDeadBand.RowStyles.Add(new RowStyle(SizeType.Absolute, OneDeadBandHeight));
                    }
                }
            }
        }



        /// <summary>
        /// Starts at -1 so the first call always applies the panel state and unit.
        /// </summary>
        int lastUseCompressor = -1;
        private void UseCompressor0_CheckedChanged(object sender, EventArgs e)
        {
            // All three radios are read here, so any of them can raise this handler and get the
            // same result.
            int tag = 0;
            if (UseCompressor1.Checked) tag = 1;
            else if (UseCompressor2.Checked) tag = 2;

            // Switching radios raises CheckedChanged for both the unchecked and the checked
            // button; the second call sees the same number and returns early.
            if (lastUseCompressor == tag) return;
            lastUseCompressor = tag;
            if (tag == 0)   //없음
            {
                // With no compression, the PerSec settings panel is disabled.
                this.PanCompressor.Enabled = false;             
            }
            else
            {
                this.PanCompressor.Enabled = true;
                if (tag == 1)   //개수압축
                {
                    // Count compression shows PerSec with a count unit; time compression below
                    // uses seconds.
                    PerSec.Unit = "개";
                }
                else if (tag == 2)   //시간압축
                {
                    PerSec.Unit = "초";
                }
            }
        }

    }
}
