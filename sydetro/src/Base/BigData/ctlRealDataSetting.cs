/*
 * Edits one RealDataSetting in a WinForms user control: its dead-band rows, compressor options and
 * the UseReal switch. LoadData must run first: it stores the object, copies its band list into
 * WorkBands and builds one table row per band. Row edits write straight into those copies through
 * each row's Tag, so the source stays unchanged until SaveData. SaveData compares the screen with
 * the stored object, records each difference in the shared Changed list, and writes values back
 * only when asked. BDCtlControl is told when the UI loads, when data loads and when a save
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Type;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.BigData
{
    public partial class ctlRealDataSetting : UserControl
    {
        public bool HeightFixed => _HeightFixed;

        public int CalculateHeight => _CalculateHeight;

        public RealDataSetting data => _data;

        public SortedList<string, ChangedValue> Changed => _Changed;

        public ModeText Mode => _Mode;

        /// <summary>
        /// Kept public even though read-only properties above expose it; -1 and false are the
        /// values before anything sets them.
        /// </summary>
        public bool _HeightFixed = false;
        public int _CalculateHeight = -1;
        public RealDataSetting _data = null;
        /// <summary>
        /// Refilled by each SaveData call and returned from it, so callers hold a live reference
        /// that the next save clears.
        /// </summary>
        private SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        private ModeText _Mode = ModeText.ViewMode;
        /// <summary>
        /// Pixel height of one band row; CheckDeadBandTable sizes the table and each row style from
        /// it.
        /// </summary>
        private int OneDeadBandHeight = 32;
        /// <summary>
        /// Working copies of the bands being edited, so the source list is untouched until
        /// SaveData(true); it stays null until LoadData runs.
        /// </summary>
        private List<DeadBandSetting> WorkBands = null;
        private Font tableNoFont = new Font("나눔고딕", 11F, FontStyle.Bold);

        public ToolTip ToolTipControl => toolTip1;

        public ctlRealDataSetting()
        {
            // Double buffering and user painting keep the table's custom cell painting from
            // flickering on resize and redraw.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();

            InitializeComponent();

            // Both text boxes act as pickers whose text holds the integer code of an enum member,
            // parsed back in the TextChange handlers.
            AllBands_UseDeadBand.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(DeadBandType));
            AllBands_AfterOperator.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(ConditionOperation));

            PanMain.Dock = DockStyle.Fill;
        }
        private void ctlRealDataSetting_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }
        /// <summary>
        /// 화면모드 변경
        /// </summary>
        /// <param name="mode"></param>
        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        /// <summary>
        /// 데이터를 Reload
        /// </summary>
        public void ReLoadData()
        {
            // Does nothing if LoadData has never run; otherwise it rebuilds the screen from the
            // stored object in the current mode, discarding unsaved edits.
            if (data != null)
                LoadData(data, Mode, false);
        }
        /// <summary>
        /// 데이터 로드
        /// </summary>
        /// <param name="m_data"></param>
        public void LoadData(RealDataSetting m_data, ModeText m_Mode, bool isinit)
        {
            // Throws if m_data is null; its change tracking is reset before it is shown.
            m_data.ClearChanged();
            this._data = m_data;
            this._Mode = m_Mode;

            #region tableDeadBand
            tableDeadBand.Controls.Clear();

            // Rows are bound to a clone, so deleting or editing a row changes only WorkBands, and
            // SaveData can compare the clone with data.AllBands.
            WorkBands = data.AllBands.CloneUseProtobuf();
            for (int i = 0; i < WorkBands.Count; i++)
                AddBandRow(WorkBands[i]);

            CheckDeadBandTable();
            #endregion
            #region 압축기 옵션
            // A compressor value outside the three cases leaves every radio button as it was.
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
            {
                OnlyDeadBand_True.Checked = true;
            }
            else
            {
                OnlyDeadBand_False.Checked = true;
            }
            PerSec.Text = data.Compress.PerSec.ToString();
            #endregion

            // Called with a null event so the enabled state matches the UseReal box before the
            // mode change is applied.
            UseReal_CheckedChanged(UseReal, null);
            BDCtlControl.ChangeMode(this, m_Mode, isinit);
            BDCtlControl.DataLoadComplete(this);
        }

        /// <summary>
        /// The new band uses DeadBandSetting's defaults and exists only in WorkBands until
        /// SaveData(true) copies the list.
        /// </summary>
        private void btnAddDeadBand_Click(object sender, EventArgs e)
        {
            var band = new DeadBandSetting();
            WorkBands.Add(band);
            AddBandRow(band);
            CheckDeadBandTable();
        }
        private void AddBandRow(DeadBandSetting band)
        {
            // Copies the hidden template panel, then shows it and every child, because the copies
            // start out hidden like the template.
            var copyxPanel = AllBands.CloneControl(2) as PanelEx;
            copyxPanel.Visible = true;
            copyxPanel.Dock = DockStyle.Fill;
            for (int i = 0; i < copyxPanel.Controls.Count; i++)
                copyxPanel.Controls[i].Visible = true;

            copyxPanel.Margin = new Padding(0, 1, 1, 0);

            // The handlers below find sibling controls by child index, so this order must match
            // the template: 0 value, 1 operator, 2 relate key, 3 band type, 4 delete.
            var c2DeadBandValue = copyxPanel.Controls[0] as TextBoxEx;
            var c2AfterOperator = copyxPanel.Controls[1] as TextBoxEx;
            var c2RelateKey = copyxPanel.Controls[2] as TextBoxEx;
            var c2UseDeadBand = copyxPanel.Controls[3] as TextBoxEx;
            var c2btnDelete = copyxPanel.Controls[4] as ButtonEx;

            c2UseDeadBand.TextChange += UseDeadBand_TextChange;
            c2DeadBandValue.TextChange += DeadBandValue_TextChange;
            c2RelateKey.TextChange += RelateKey_TextChange;
            c2AfterOperator.TextChange += AfterOperator_TextChange;
            c2btnDelete.Click += btnDelete_Click;
            ((PanelEx)copyxPanel).Tag = new object[] { band };

            // Handlers are attached before the text is filled, so these assignments may also write
            // the same values back into the band.
            c2UseDeadBand.Text = band.UseDeadBand.ToInteger().ToString();
            c2RelateKey.Text = band.RelateKey;
            c2DeadBandValue.Text = band.DeadBandValue.ToString();
            c2AfterOperator.Text = band.AfterOperator.ToInteger().ToString();
            // Run directly so the relate key and value boxes show or hide for this band's type
            // even if setting Text raised no event.
            UseDeadBand_TextChange(c2UseDeadBand, null);
            tableDeadBand.Controls.Add(copyxPanel);
            tableDeadBand.SetColumn(copyxPanel, 2);
            // The panel was just added, so Count - 1 puts it in the last row.
            tableDeadBand.SetRow(copyxPanel, tableDeadBand.Controls.Count - 1);
        }

        private void AfterOperator_TextChange(object sender, EventArgs e)
        {
            var txt = sender as TextBoxEx;
            // Text that parses to a number with no matching ConditionOperation is still cast and
            // stored unchanged.
            var useBand = (ConditionOperation)txt.Text.ToInteger();

            var xpan = (PanelEx)txt.Parent;

            var tags = xpan.Tag as object[];
            var band = tags[0] as DeadBandSetting;

            band.AfterOperator = useBand;
        }

        private void UseDeadBand_TextChange(object sender, EventArgs e)
        {
            var txt = sender as TextBoxEx;
            var useBand = (DeadBandType)txt.Text.ToInteger();

            var xpan = (PanelEx)txt.Parent;

            var txt2 = xpan.Controls[2] as TextBoxEx;
            // The relate key box is only shown for NumberKeyValue; the value box is hidden only
            // for None and takes its unit from the band type.
            txt2.Visible = (useBand == DeadBandType.NumberKeyValue);

            var txt0 = xpan.Controls[0] as TextBoxEx;
            txt0.Visible = (useBand != DeadBandType.None);
            txt0.Unit = useBand.ToUnit();

            var tags = xpan.Tag as object[];
            var band = tags[0] as DeadBandSetting;

            band.UseDeadBand = useBand;
        }

        private void RelateKey_TextChange(object sender, EventArgs e)
        {
            var txt = sender as TextBoxEx;
            var xpan = (PanelEx)txt.Parent;

            var tags = xpan.Tag as object[];
            var band = tags[0] as DeadBandSetting;

            band.RelateKey = txt.Text;
        }

        private void DeadBandValue_TextChange(object sender, EventArgs e)
        {
            var txt = sender as TextBoxEx;
            var xpan = (PanelEx)txt.Parent;

            var tags = xpan.Tag as object[];
            var band = tags[0] as DeadBandSetting;

            band.DeadBandValue = txt.Text.ToDouble();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var btn1 = sender as ButtonEx;
            var xpan = (PanelEx)btn1.Parent;

            var tags = xpan.Tag as object[];
            var band = tags[0] as DeadBandSetting;

            // Removing a control shifts the ones after it, so the loop below assigns rows 0..n-1
            // again to close the gap.
            int idx = tableDeadBand.Controls.GetChildIndex(xpan);

            tableDeadBand.Controls.Remove(xpan);
            // The band is removed from WorkBands by reference, so a row's band leaves the list
            // even if another band has equal values.
            WorkBands.Remove(band);

            for (int i = 0; i < tableDeadBand.Controls.Count; i++)
            {
                var xpannel = tableDeadBand.Controls[i] as PanelEx;
                tableDeadBand.SetRow(xpannel, i);
            }

            CheckDeadBandTable();
        }

        private void tableDeadBand_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Column == 1)
            {
                // Column 1 shows the 1-based row number, e.g. the row at index 2 is labeled 3.
                e.Graphics.DrawString((e.Row + 1).FormatNumber(), tableNoFont, Brushes.SteelBlue, e.CellBounds, iasm.AllCenterFormat);
            }

            // A light line along the top edge of each cell separates the rows.
            if (e.Row >= 0)
                e.Graphics.DrawLine(Pens.Gainsboro, e.CellBounds.ToLeftTopPoint(), e.CellBounds.ToRightTopPoint());
        }

        #region SaveData(변경 데이터를 반환)
        /// <summary>
        /// 데이터를 저장하고 변경항목의 Key와 값을 SortedList형태로 반환.
        /// </summary>
        /// <param name="ApplyData">true=data에 바로 적용, false=ChangedData만 반환</param>
        /// <returns></returns>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            // Changed is cleared first, so each key is added at most once per call and
            // SortedList.Add does not throw on a duplicate key.
            Changed.Clear();
            // An empty Display box is never treated as a change, so the stored name cannot be
            // cleared from here.
            if (Display.Text != "" && data.Display != Display.Text)
            {
                Changed.Add("Display", new ChangedValue("Display", data.Display, Display.Text));
                if (ApplyData)
                    data.Display = Display.Text;
            }

            if (data.UseReal != UseReal.Checked)
            {
                Changed.Add("UseReal", new ChangedValue("UseReal", data.UseReal, UseReal.Checked));
                if (ApplyData)
                    data.UseReal = UseReal.Checked;
            }

            #region DeadBand
            var useDeadBand = UseDeadBand_True.Checked;
            if (data.UseDeadBand != useDeadBand)
            {
                Changed.Add("UseDeadBand", new ChangedValue("UseDeadBand", data.UseDeadBand, useDeadBand));
                if (ApplyData)
                    data.UseDeadBand = useDeadBand;
            }

            // Only the number of bands, or the first differing field of the first differing band,
            // is recorded; the whole list is copied back when anything differs.
            var use_band = false;
            if (data.AllBands.Count != WorkBands.Count)
            {
                // For a count change the old and new counts are recorded, e.g. 2 -> 3 after one
                // Add.
                Changed.Add("AllBands", new ChangedValue("AllBands", data.AllBands.Count, WorkBands.Count));
                use_band = true;
            }
            else
            {
                for (int i = 0; i < data.AllBands.Count; i++)
                {
                    var srcBand = data.AllBands[i];
                    var workBand = WorkBands[i];

                    if (srcBand.UseDeadBand != workBand.UseDeadBand)
                    {
                        Changed.Add("AllBands(UseDeadBand)", new ChangedValue("AllBands(UseDeadBand)", i, srcBand.UseDeadBand, workBand.UseDeadBand));
                        use_band = true;
                        break;
                    }
                    else if (workBand.UseDeadBand == DeadBandType.NumberKeyValue && srcBand.RelateKey != workBand.RelateKey)
                    {
                        Changed.Add("AllBands(RelateKey)", new ChangedValue("AllBands(RelateKey)", i, srcBand.RelateKey, workBand.RelateKey));
                        use_band = true;
                        break;
                    }
                    else if (srcBand.DeadBandValue != workBand.DeadBandValue)
                    {
                        Changed.Add("AllBands(DeadBandValue)", new ChangedValue("AllBands(DeadBandValue)", i, srcBand.DeadBandValue, workBand.DeadBandValue));
                        use_band = true;
                        break;
                    }
                    else if (srcBand.AfterOperator != workBand.AfterOperator)
                    {
                        Changed.Add("AllBands(AfterOperator)", new ChangedValue("AllBands(AfterOperator)", i, srcBand.AfterOperator, workBand.AfterOperator));
                        use_band = true;
                        break;
                    }
                }
            }
            if (use_band)
            {
                if (ApplyData)
                    data.AllBands = WorkBands.CloneUseProtobuf();
            }
            #endregion
            #region 압축기 옵션
            // Maps the radio buttons to 0, 1 or 2 and falls back to 0 when neither of the last two
            // is checked; this is compared with the stored enum by its integer value.
            int UseCompressor = 0;
            if (UseCompressor1.Checked)
            {
                UseCompressor = 1;
            }
            else if(UseCompressor2.Checked)
            {
                UseCompressor = 2;
            }

            if((int)data.Compress.UseCompressor != UseCompressor)
            {
                Changed.Add("Compress.UseCompressor", new ChangedValue("Compress.UseCompressor", data.Compress.UseCompressor, (DataCompressor)UseCompressor));
                if (ApplyData)
                    data.Compress.UseCompressor = (DataCompressor)UseCompressor;
            }

            var OnlyDeadBand = OnlyDeadBand_True.Checked;
            if (data.Compress.OnlyDeadBand != OnlyDeadBand)
            {
                Changed.Add("Compress.OnlyDeadBand", new ChangedValue("Compress.OnlyDeadBand", data.Compress.OnlyDeadBand, OnlyDeadBand));
                if (ApplyData)
                    data.Compress.OnlyDeadBand = OnlyDeadBand;
            }

            // Text that is not a number is converted by ToInteger and compared as whatever integer
            // that returns.
            var Compress_PerSec = PerSec.Text.ToInteger();
            if(data.Compress.PerSec != Compress_PerSec)
            {
                Changed.Add("Compress.PerSec", new ChangedValue("Compress.PerSec", data.Compress.PerSec, Compress_PerSec));
                if (ApplyData)
                    data.Compress.PerSec = Compress_PerSec;
            }
            #endregion

            // The notice is sent whether or not anything changed, and it also says whether the
            // values were applied.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }
        #endregion

        private void UseReal_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables every direct child except StructName to match UseReal, so that
            // one control stays usable when real data is off.
            for(int i = 0; i < Controls.Count; i++)
            {
                var xcontrol = Controls[i];
                if (xcontrol == StructName)
                    continue;

                xcontrol.Enabled = UseReal.Checked;
            }
        }

        private void UseDeadBand_True_CheckedChanged(object sender, EventArgs e)
        {
            CheckDeadBandTable();
        }

        private void CheckDeadBandTable()
        {
            // Only the add button depends on the dead-band switch; existing rows stay visible
            // whichever option is chosen.
            btnAddDeadBand.Visible = UseDeadBand_True.Checked;

            if(WorkBands == null)
            {
                tableDeadBand.Height = 0;
            }
            else
            {
                // The table height follows the band count, e.g. 3 bands give 3 * 32 = 96 pixels,
                // and no bands give zero.
                int height = WorkBands.Count * OneDeadBandHeight;
                if (tableDeadBand.Height != height)
                {
                    tableDeadBand.Height = height;
                }

                // Row styles are only rewritten when the row count changes; existing styles are
                // resized and missing ones are added as absolute 32-pixel rows.
                if (tableDeadBand.RowCount != WorkBands.Count)
                {
                    tableDeadBand.RowCount = WorkBands.Count;
                    for (int i = 0; i < tableDeadBand.RowCount; i++)
                    {
                        if (tableDeadBand.RowStyles.Count >= i + 1)
                        {
                            tableDeadBand.RowStyles[i].Height = OneDeadBandHeight;
                        }
                        else
                        {
                            tableDeadBand.RowStyles.Add(new RowStyle(SizeType.Absolute, OneDeadBandHeight));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts at -1 so the first call always applies the panel state.
        /// </summary>
        private int lastUseCompressor = -1;

        private void UseCompressor0_CheckedChanged(object sender, EventArgs e)
        {
            int useCompressor = 0;
            if (UseCompressor1.Checked)
            {
                useCompressor = 1;
            }
            else if (UseCompressor2.Checked)
            {
                useCompressor = 2;
            }

            // Repeated calls with the same selection return early, e.g. when one button is
            // unchecked and another checked.
            if (lastUseCompressor == useCompressor)
                return;
            lastUseCompressor = useCompressor;

            // The compressor option panel is disabled for no compression; otherwise PerSec gets
            // the unit text for count mode (1) or seconds mode (2).
            if (useCompressor == 0)
            {
                PanCompressor.Enabled = false;
            }
            else
            {
                PanCompressor.Enabled = true;
                if (useCompressor == 1)
                {
                    PerSec.Unit = "개";
                }
                else if (useCompressor == 2)
                {
                    PerSec.Unit = "초";
                }
            }
        }
    }
}
