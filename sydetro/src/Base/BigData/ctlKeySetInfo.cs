/*
 * A WinForms user control for viewing or editing a KeySetInfo: its set type, set number and paging
 * counters appear in text fields, and its key list appears as a variable number of rows in a table
 * layout. LoadData clears the source's change tracking, takes a protobuf clone of the key list as
 * WorkBands and builds one row per entry. The add, delete and text-change handlers then edit only
 * WorkBands. SaveData compares the fields and WorkBands with the source, records each difference
 * in Changed, and writes back only when asked. LoadData must run before SaveData or the row
 * handlers, because they dereference data and WorkBands.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using sydetro.Win.Tool.UI;

namespace sydetro.Base.BigData
{
    public partial class ctlKeySetInfo : UserControl
    {
        public bool _HeightFixed = false;
        /// <summary>
        ///   <para>높이 세팅이 고정되는지</para>
        /// </summary>
        public bool HeightFixed { get { return _HeightFixed; } }

        public int _CalculateHeight = -1;
        /// <summary>
        ///   <para>Calculate Height(계산된 높이)</para>
        /// </summary>
        public int CalculateHeight { get { return _CalculateHeight; } }

        /// <summary>
        /// Set by LoadData and null until then, which is why ReLoadData checks it before reloading.
        /// </summary>
        public KeySetInfo _data = null;
        /// <summary>
        ///   <para>Data Source(데이타 원본)</para>
        /// </summary>
        public KeySetInfo data { get { return _data; } }

        /// <summary>
        ///   <para>Changed Value Info(변경된 값 정보)</para>
        /// </summary>
        SortedList<string, ChangedValue> _Changed = new SortedList<string, ChangedValue>();
        /// <summary>
        /// Keyed by field name and cleared at the start of every SaveData. SaveData adds each key
        /// at most once per call, so SortedList.Add never meets a duplicate there.
        /// </summary>
        public SortedList<string, ChangedValue> Changed { get { return _Changed; } }

        /// <summary>
        ///  <para>Mode</para>
        /// </summary>
        ModeText _Mode = ModeText.ViewMode;
        public ModeText Mode { get { return _Mode; } }

        /// <summary>
        /// Pixel height of one key row. CheckDeadBandTable sizes both the table and each absolute
        /// row style from it, so three keys give a 96-pixel table.
        /// </summary>
        int OneDeadBandHeight = 32;
        /// <summary>
        /// Working copy of data.KeyList that the row handlers edit. While it is null,
        /// CheckDeadBandTable collapses the table to zero height.
        /// </summary>
        List<LinkKeyInfo> WorkBands = null;

        public ctlKeySetInfo()
        {
            // Double buffering together with UserPaint and AllPaintingInWmPaint keeps the custom
            // CellPaint drawing from flickering, and ResizeRedraw repaints on every resize.
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();

            InitializeComponent();

            // Fills the SetType choices from the common code list for KeySetType. SaveData later
            // parses SetType.Text back as the enum's integer value.
            SetType.ListData = SystemCOMMCODEINFO.GetCommCodeListNameValue(typeof(KeySetType));
        }

        private void ctlKeySetInfo_Load(object sender, EventArgs e)
        {
            BDCtlControl.UILoadComplete(this);
        }

        public ToolTip ToolTipControl { get { return toolTip1; } }

        /// <summary>
        ///  <para>ChangeMode View,Edit(화면모드변경)</para>
        /// </summary>
        /// <param name="mode">모드</param>
        public void ChangeMode(ModeText mode)
        {
            BDCtlControl.ChangeMode(this, mode, false);
        }

        public void ReLoadData()
        {
            // Reuses the current source and mode with isinit false. WorkBands is rebuilt, so
            // unsaved row edits are discarded.
            if (data != null)
                LoadData(data, Mode, false);
        }

        public void LoadData(KeySetInfo m_data, ModeText m_Mode, bool isinit)
        {
            // Resets change tracking on the incoming object before it becomes the source, so
            // m_data must not be null.
            m_data.ClearChanged();
            _data = m_data;
            _Mode = m_Mode;

            // Removes the previous rows so that a reload does not stack new rows under the old
            // ones.
            this.tableDeadBand.Controls.Clear();

            // Works on a clone so row edits leave data.KeyList untouched until SaveData runs with
            // ApplyData true.
            WorkBands = data.KeyList.CloneUseProtobuf();
            for (int i = 0; i < WorkBands.Count; i++)
            {
                AddBandRow(WorkBands[i]);
            }
            CheckDeadBandTable();

            BDCtlControl.ChangeMode(this, m_Mode, isinit);

            //공통- 데이터 세팅 완료 메시지
            BDCtlControl.DataLoadComplete(this);

            // Numbers are shown as integer strings, and SaveData parses them back with ToUInteger
            // to compare them with the source.
            SetType.Text = data.SetType.ToInteger().ToString();
            SetNo.Text = data.SetNo.ToString();
            TotalRecordCount.Text = data.PagingInfo.TotalRecordCount.ToInteger().ToString();
            PageSize.Text = data.PagingInfo.PageSize.ToInteger().ToString();
            PageCount.Text = data.PagingInfo.PageCount.ToInteger().ToString();
            CurPage.Text = data.PagingInfo.CurPage.ToInteger().ToString();
        }

        private void btnAddKeyList_Click(object sender, EventArgs e)
        {
            // The new empty entry exists only in WorkBands and the table until SaveData copies the
            // list back.
            LinkKeyInfo info = new LinkKeyInfo();
            WorkBands.Add(info);
            AddBandRow(info);
            CheckDeadBandTable();
        }

        void AddBandRow(LinkKeyInfo band)
        {
            // The KeyList panel serves as the row template. The code below expects the clone's
            // first child to be the key text box and its second child the delete button.
            PanelEx row1 = this.KeyList.CloneControl(2) as PanelEx;
            row1.Visible = true;
            row1.Dock = DockStyle.Fill;

            for (int i = 0; i < row1.Controls.Count; i++)
            {
                row1.Controls[i].Visible = true;
            }

            row1.Margin = new Padding(0, 1, 1, 0);

            var txt = row1.Controls[0] as TextBoxEx;
            var btn = row1.Controls[1] as ButtonEx;
            txt.TextChange += UKey_TextChange;
            // The row's Tag carries the LinkKeyInfo it edits, and both row handlers read it back
            // to find their entry without an index lookup.
            row1.Tag = new object[] { band };
            txt.Text = band.UKey;
            btn.Click += btnDelete_Click;

            //table에 row를 추가한다.
            tableDeadBand.Controls.Add(row1);

            //추가된 위치로 지정한다.
            tableDeadBand.SetColumn(row1, 2);
            // Rows go in column 2, leaving column 1 free for the number drawn in CellPaint. Using
            // the control count minus one puts the new row last.
            tableDeadBand.SetRow(row1, tableDeadBand.Controls.Count - 1);
        }

        /// <summary>
        /// Writes the typed key straight into the WorkBands entry held in the row's Tag.
        /// </summary>
        private void UKey_TextChange(object sender, EventArgs e)
        {
            var txt = sender as TextBoxEx;
            var row = txt.Parent as PanelEx;

            var tag = row.Tag as object[];
            var info = tag[0] as LinkKeyInfo;
            info.UKey = txt.Text;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var btn = sender as ButtonEx;
            var row = btn.Parent as PanelEx;

            var tag = row.Tag as object[];
            var info = tag[0] as LinkKeyInfo;
            int rowIndex = tableDeadBand.Controls.GetChildIndex(row);

            tableDeadBand.Controls.Remove(row);
            // Removing the entry from the working list as well lets SaveData see the deletion as a
            // count change.
            WorkBands.Remove(info);

            // Renumbers the remaining rows to 0..n-1 so no gap is left. For example, deleting the
            // second of three rows moves the third row to index 1.
            for (int i = 0; i < tableDeadBand.Controls.Count; i++)
            {
                var r = tableDeadBand.Controls[i] as PanelEx;
                tableDeadBand.SetRow(r, i);
            }
            CheckDeadBandTable();
        }

        private void tableDeadBand_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Column 1 gets a 1-based row number drawn directly onto the cell, so row 0 shows "1".
            if (e.Column == 1)
            {
                e.Graphics.DrawString((e.Row + 1).FormatNumber(), tableNoFont, Brushes.SteelBlue, e.CellBounds, iasm.AllCenterFormat);

            }
            if (e.Row >= 0)
            {
                // Draws a thin separator line along the top edge of the cell.
                e.Graphics.DrawLine(Pens.Gainsboro, e.CellBounds.ToLeftTopPoint(), e.CellBounds.ToRightTopPoint());
            }
        }

        Font tableNoFont = new Font("나눔고딕", 11, FontStyle.Bold);

        /// <summary>
        ///   <para>view  Data to UI(화면 내용을 Data로 저장</para>
        /// </summary>
        /// <param name="ApplyData">데이타 원본에 적용할것인지(Apply to Data Set)</param>
        public SortedList<string, ChangedValue> SaveData(bool ApplyData)
        {
            Changed.Clear();

            // Falls back to ALLKey when SetType.Text is null.
            KeySetType str = KeySetType.ALLKey;

            if (SetType.Text != null)
            {
                str = (KeySetType)SetType.Text.ToInteger();
            }

            // Each scalar field follows the same pattern: compare the source value with the parsed
            // text, record the old and new values under the field name, and assign only when
            // ApplyData is true. With ApplyData false the call only reports differences.
            if (data.SetType != str)
            {
                 Changed.Add("SetType", new ChangedValue("SetType", data.SetType, str));
                if (ApplyData)
                    data.SetType = str;
            }

            if (data.SetNo != SetNo.Text.ToUInteger())
            {
                 Changed.Add("SetNo", new ChangedValue("SetNo", data.SetNo, SetNo.Text.ToUInteger()));
                if (ApplyData)
                    data.SetNo = SetNo.Text.ToUInteger();
            }

            if (data.PagingInfo.TotalRecordCount != TotalRecordCount.Text.ToUInteger())
            {
                 Changed.Add("TotalRecordCount", new ChangedValue("TotalRecordCount", data.PagingInfo.TotalRecordCount, TotalRecordCount.Text.ToUInteger()));
                if (ApplyData)
                    data.PagingInfo.TotalRecordCount = TotalRecordCount.Text.ToUInteger();
            }

            if (data.PagingInfo.PageSize != PageSize.Text.ToUInteger())
            {
                 Changed.Add("PageSize", new ChangedValue("PageSize", data.PagingInfo.PageSize, PageSize.Text.ToUInteger()));
                if (ApplyData)
                    data.PagingInfo.PageSize = PageSize.Text.ToUInteger();
            }

            if (data.PagingInfo.PageCount != PageCount.Text.ToUInteger())
            {
                 Changed.Add("PageCount", new ChangedValue("PageCount", data.PagingInfo.PageCount, PageCount.Text.ToUInteger()));
                if (ApplyData)
                    data.PagingInfo.PageCount = PageCount.Text.ToUInteger();
            }

            if (data.PagingInfo.CurPage != CurPage.Text.ToUInteger())
            {
                 Changed.Add("CurPage", new ChangedValue("CurPage", data.PagingInfo.CurPage, CurPage.Text.ToUInteger()));
                if (ApplyData)
                    data.PagingInfo.CurPage = CurPage.Text.ToUInteger();
            }

            //남은 Band -> 다시담음
            bool changeKeyList = false;
            // A different count is recorded as a single entry. Otherwise keys are compared in
            // order and only the first mismatch is recorded with its index before the loop stops;
            // for source [a,b,c] and working [a,x,y] only index 1 is reported.
            if (data.KeyList.Count != WorkBands.Count)
            {
                Changed.Add("키목록", new ChangedValue("키목록", data.KeyList.Count, WorkBands.Count));
                changeKeyList = true;
            }
            else
            {
                for (int i = 0; i < data.KeyList.Count; i++)
                {
                    LinkKeyInfo testO = data.KeyList[i];
                    LinkKeyInfo testW = WorkBands[i];

                    if (testO.UKey != testW.UKey)
                    {
                        Changed.Add("UKey", new ChangedValue("UKey", i, testO.UKey, testW.UKey));
                        changeKeyList = true;
                        break;
                    }
                }
            }

            // When the keys differ, the whole list is replaced rather than patched entry by entry.
            if (changeKeyList)
            {
                // data.KeyList receives its own copy of WorkBands, so later row edits stay in the
                // working copy until the next SaveData.
                if (ApplyData)
                    data.KeyList = WorkBands.CloneUseProtobuf();
            }

            // Notifies listeners only after Changed is complete, passing along whether the values
            // were applied.
            BDCtlControl.SaveDataComplete(this, Changed, ApplyData);
            return Changed;
        }

        private void UseDeadBand_True_CheckedChanged(object sender, EventArgs e)
        {
            // Recalculates the table size whenever the checkbox state changes.
            CheckDeadBandTable();
        }

        private void CheckDeadBandTable()
        {
            if (WorkBands == null)
            {
                this.tableDeadBand.Height = 0;
                return;
            }
            // The table height tracks the entry count exactly; an empty list gives zero height.
            int nh = WorkBands.Count * OneDeadBandHeight;
            if (this.tableDeadBand.Height != nh)
            {
                this.tableDeadBand.Height = nh;
            }

            // Row styles are adjusted only when the count changes. Existing styles are reset to
            // the row height and missing ones are appended as absolute styles; styles past the new
            // count are left in place.
            if (this.tableDeadBand.RowCount != WorkBands.Count)
            {
                this.tableDeadBand.RowCount = WorkBands.Count;
                for (int i = 0; i < this.tableDeadBand.RowCount; i++)
                {
                    if (this.tableDeadBand.RowStyles.Count >= i + 1)
                    {
                        this.tableDeadBand.RowStyles[i].Height = OneDeadBandHeight;
                    }
                    else
                    {
                        this.tableDeadBand.RowStyles.Add(new RowStyle(SizeType.Absolute, OneDeadBandHeight));
                    }
                }
            }
        }
    }
}
