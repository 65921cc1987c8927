/*
 * Builds the viewer's button strips and turns their clicks into the control's events. It keeps a
 * checkbox column in step with a header check-all box and gathers the checked rows as record
 * numbers or DataRows. It applies or clears a field-and-letter filter before reloading through
 * RefreshData, and it builds filter text boxes and column headers for the data-manage layout. The
 * row and alpha handlers share state: CheckedCount, BlockingHeaderCheck, BlockingALReal,
 * ApplyAlpha, AlphaData and AlphaField. A guard flag is raised while code changes a checkbox or
 * radio, so the other handler does not react to it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using sydetro.Win.Tool.UI;
using sydetro.Type;
using System.Data;
using System.Windows.Threading;
using sydetro.Events;

namespace sydetro.Win.DBControls
{
    public partial class DataListViewer : UserControl
    {
        /// <summary>
        /// Creates the controls for the edit buttons and the more-buttons and then resizes the
        /// three button panels. Editor buttons are built only while PanEditBtns is empty, and each
        /// ListViewerButton gets a control only while its chk or Btn is null. Calling this again
        /// only re-lays out the controls that already exist and adds none twice.
        /// </summary>
        public void RefreshBtnsSize()
        {
            if (PanEditBtns.Controls.Count == 0)
            {
                for (int i = 0; i < Btns.Count; i++)
                {
                    GridViewButtonColumnEx btn = Btns[i];
                    // The column is stored in Tag so that btnRec_Click can find the matching Btns
                    // entry when this button is clicked.
                    ButtonEx EditorBtn = MakeButtonEx("Editor_btn_" + btn.Name,btn.HeaderText, iconview);
                    EditorBtn.ButtonImage = iconview;
                    EditorBtn.Tag = btn;
                    EditorBtn.Click += new EventHandler(this.btnRec_Click);
                    EditorBtn.Dock = DockStyle.Left;
                    PanEditBtns.Controls.Add(EditorBtn);
                    // WinForms docks children in reverse z-order, and index 0 is docked last.
                    // Putting each new Left-docked button at index 0 therefore shows the buttons
                    // left to right in Btns order.
                    PanEditBtns.Controls.SetChildIndex(EditorBtn, 0);
                }
            }

            CheckPanEditButton();

            for (int i = 0; i < Buttons.Count; i++)
            {
                ListViewerButton item = Buttons[i];

                // A check button becomes a Button-look CheckBox that holds its checked state. Any
                // other entry becomes a ButtonEx that only reports a click.
                if (item.isCheckButton)
                {
                    if (item.chk == null)
                    {
                        string text_with_shortkey = item.Text;
                        if (item.ShortCutKey.ToTrim() != "")
                        {
                            // The ampersand makes WinForms underline the next character and use it
                            // as an Alt mnemonic. For example, Text "Save" with ShortCutKey "S"
                            // becomes "Save(&S)".
                            text_with_shortkey += "(&" + item.ShortCutKey + ")";
                        }
                        item.chk = new System.Windows.Forms.CheckBox();
                        item.chk.Top = btnClose.Top;
                        item.chk.Height = btnClose.Height;
                        item.chk.AutoSize = false;
                        item.chk.Appearance = Appearance.Button;
                        item.chk.FlatStyle = FlatStyle.Popup;
                        item.chk.Text = text_with_shortkey;
                        PanMoreButton.Controls.Add(item.chk);
                        item.chk.BackgroundImage = btnView.BackgroundImage;

                        // The width is sized from the measured caption. With no image it is the
                        // text width plus 5 pixels.
                        var sz = gg.MeasureString(item.chk.Text, item.chk.Font);

                        if (item.btnImage == null)
                        {
                            item.chk.TextAlign = ContentAlignment.MiddleCenter;
                            item.chk.Width = (int)(sz.Width + 5.0f);
                        }
                        else
                        {
                            // The icon is a square 6 pixels shorter than the button. With height
                            // 30 it is 24x24, and the width becomes text + 5 + 24 + 3.
                            var IMGSZ = item.chk.Height - 6;
                            item.chk.Image = item.btnImage.ResizeBitmap(IMGSZ, IMGSZ, 3, 3);

                            item.chk.ImageAlign = ContentAlignment.MiddleLeft;

                            item.chk.TextAlign = ContentAlignment.MiddleRight;
                            item.chk.Width = (int)(sz.Width + 5.0f + IMGSZ + 3.0f);
                        }

                        item.chk.Tag = item;
                        // A toggle reports its new Checked value through OnListViewerButtonClick.
                        item.chk.CheckedChanged += BtnMore_CheckedChanged;
                        item.chk.Dock = DockStyle.Right;
                    }
                }
                else
                {
                    if (item.Btn == null)
                    {
                        string text_with_shortkey = item.Text;
                        if (item.ShortCutKey.ToTrim() != "")
                        {
                            text_with_shortkey += "(&" + item.ShortCutKey + ")";
                        }
                        item.Btn = MakeButtonEx("LVB_" + item.Key, text_with_shortkey, iconview);
                        item.Btn.Top = btnClose.Top;
                        item.Btn.Height = btnClose.Height;
                        item.Btn.Tag = item;
                        // A plain button always reports false as its state to
                        // OnListViewerButtonClick.
                        item.Btn.MouseClick += BtnMore_MouseClick;
                        item.Btn.Dock = DockStyle.Right;
                        PanMoreButton.Controls.Add(item.Btn);
                        item.Btn.BackgroundImage = btnView.BackgroundImage;

                        item.Btn.ButtonImage = item.btnImage;
                        // Image width follows the same height-minus-6 rule as the checkbox icons.
                        item.Btn.ImgWidth = item.Btn.Height - 6;
                    }
                }
            }

            btnClose.Visible = ShowCloseBtn;

            // Giving btnClose the highest child index makes it dock first, which puts it at the
            // far right edge among the Right-docked buttons.
            if (btnClose.VisibleREAL())
                PanMoreButton.Controls.SetChildIndex(btnClose, PanMoreButton.Controls.Count - 1);

            // Panels are resized only after all their children exist, so the measured widths
            // include the new buttons.
            RefreshBtnPanSize(PanEditBtns);
            RefreshBtnPanSize(PanBtns);
            RefreshBtnPanSize(PanMoreButton);
        }
        /// <summary>
        /// Acts only when exactly one row is selected. It looks up the clicked column by a trimmed,
        /// case-insensitive name and stops at the first match. After an optional Yes/No confirm, it
        /// raises OnCellButtonClick with the cell, its DataRow, the column name, the cell's
        /// formatted text and the tooltip.
        /// </summary>
        void btnRec_Click(object sender, EventArgs e) //한 행에 모든 로우에 있는 셀버튼 클릭 이벤트 처리
        {
            DataGridViewRow Selitem = null;
            if (GridView.SelectedRows != null && GridView.SelectedRows.Count == 1) Selitem = GridView.SelectedRows[0];
            if (Selitem == null) return;

            ButtonEx btn = (ButtonEx)sender;
            GridViewButtonColumnEx obj = (GridViewButtonColumnEx)btn.Tag;

            for (int i = 0; i < Btns.Count; i++)
            {
                if (Btns[i].Name.ToTrimLower() == obj.Name.ToTrimLower())
                {
                    object bnt = Selitem.DataBoundItem;
                    // The bound item is cast straight to DataRowView, so this path expects the
                    // grid to be bound through a DataView.
                    DataRow rawData = ((DataRowView)bnt).Row;

                    GridViewButtonCellEx cell = (GridViewButtonCellEx)GridView[obj.Index, Selitem.Index];
                    if (rawData != null)
                    {
                        bool Btn_ok = true;
                        // An empty ButtonConfirm skips the prompt. Any answer other than Yes
                        // cancels the event.
                        if (obj.ButtonConfirm != "")
                            if (sydetro.Type.MessageBoxEx.Show(obj.ButtonConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) Btn_ok = false;

                        if (Btn_ok)
                            OnCellButtonClick(cell, rawData, Btns[i].Name, GridView.Rows[Selitem.Index].Cells[obj.Index].FormattedValue.ToTrim(), Btns[i].ToolTipText);
                    }

                    break;
                }
            }
        }
        /// <summary>
        /// Passes the toggle's ListViewerButton, taken from Tag, and its new checked state to
        /// OnListViewerButtonClick.
        /// </summary>
        private void BtnMore_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox btn = (System.Windows.Forms.CheckBox)sender;
            sydetro.Type.ListViewerButton obj = (sydetro.Type.ListViewerButton)btn.Tag;

            OnListViewerButtonClick(obj, btn.Checked);
        }

        private void BtnMore_MouseClick(object sender, MouseEventArgs e)
        {
            ButtonEx btn = (ButtonEx)sender;
            sydetro.Type.ListViewerButton obj = (sydetro.Type.ListViewerButton)btn.Tag;
            OnListViewerButtonClick(obj, false);
        }
        /// <summary>
        /// Closing is left to whoever handles OnNeedClose.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            OnNeedClose();
        }
        void btnSetting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Header check-all: writes the state into the column-0 checkbox of every row and sets
        /// CheckedCount to all rows or zero. It does nothing while GridView_CellMouseClick is
        /// syncing the header, because BlockingHeaderCheck is raised then.
        /// </summary>
        void cbHeader_OnCheckBoxClicked(bool state)
        {
            if (BlockingHeaderCheck) return;
            for (int i = 0; i < GridView.Rows.Count; i++)
            {
                var cb = (DataGridViewCheckBoxCell)GridView.Rows[i].Cells[0];
                cb.Value = state;
            }

            if (state)
            {
                CheckedCount = GridView.Rows.Count;
            }
            else
            {
                CheckedCount = 0;
            }
        }
        /// <summary>
        /// Toggles a row's checkbox on a click in column 0 when ShowCheckBox is on. Clicks on the
        /// header row (RowIndex -1) are ignored.
        /// </summary>
        void GridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (ShowCheckBox)
            {
                if (e.ColumnIndex == 0)
                {
                    if (e.RowIndex >= 0)
                    {
                        var cbCell = (DataGridViewCheckBoxCell)GridView.Rows[e.RowIndex].Cells[0];
                        var b = Convert.ToBoolean(cbCell.Value);
                        cbCell.Value = !b;
                        // b is the value before the toggle, so a previously checked row
                        // decrements CheckedCount and an unchecked one increments it; the
                        // header check is compared against this count.
                        if (b)
                        {
                            CheckedCount--;
                        }
                        else
                        {
                            CheckedCount++;
                        }

                        // The block flag keeps the header's own callback from pushing its state
                        // back onto every row. The header is checked only when every row is
                        // checked, so 4 of 5 checked leaves it unchecked. The cell is redrawn only
                        // when the state really changes.
                        bool b1 = false;
                        BlockingHeaderCheck = true;
                        if (CheckedCount == GridView.Rows.Count) b1 = true;
                        if (cbHeader._checked != b1)
                        {
                            cbHeader._checked = b1;
                            GridView.InvalidateCell(cbHeader);
                        }
                        BlockingHeaderCheck = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the RecordNo values of the checked rows in grid order, keeping only values above
        /// zero. A first pass counts the rows so the array can be sized exactly, and a second pass
        /// fills it. The result is null, not an empty array, when nothing qualifies.
        /// </summary>
        public int[] GetCheckedRowsRecordNo()
        {
            int[] result = null;
            int cc = 0;
            for (int i = 0; i < GridView.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell cell = null;
                try
                {
                    // Column 0 must be a checkbox cell. If the cast fails, a developer message is
                    // shown and null is returned.
                    cell = (DataGridViewCheckBoxCell)GridView.Rows[i].Cells[0];
                }
                catch
                {
                    MessageBox.Show("체크박스 없이 GetCheckedRowsRecordNo()를 호출 하였습니다 개발 오류입니다. ShowCheckBox를 True 하십시요.");
                    return result;
                }

                if (cell.Value.ToBool())
                {
                    var bnt = GridView.Rows[i].DataBoundItem;
                    DataRow rawData = null;
                    // Both plain DataRow and DataRowView bound items are accepted. Any other bound
                    // type is skipped.
                    if (bnt.GetType() == typeof(DataRow))
                    {
                        rawData = (DataRow)bnt;
                    }
                    else if (bnt.GetType() == typeof(DataRowView))
                    {
                        rawData = ((DataRowView)bnt).Row;
                    }

                    if (rawData != null)
                    {
                        try
                        {
                            // Rows whose RecordNo is missing or cannot be converted throw, and are
                            // silently left out of the count.
                            if (rawData["RecordNo"].ToInteger() > 0) cc++;
                        }
                        catch
                        {

                        }
                    }
                }
            }

            if (cc <= 0) return result;

            int rc = 0;
            result = new int[cc];

            for (int i = 0; i < GridView.Rows.Count; i++)
            {
                // No try is needed here: the first pass would already have returned on a failed
                // cast for these same rows.
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)GridView.Rows[i].Cells[0];
                if (cell.Value.ToBool())
                {
                    var bnt = GridView.Rows[i].DataBoundItem;
                    DataRow rawData = null;
                    if (bnt.GetType() == typeof(DataRow))
                    {
                        rawData = (DataRow)bnt;
                    }
                    else if (bnt.GetType() == typeof(DataRowView))
                    {
                        rawData = ((DataRowView)bnt).Row;
                    }

                    if (rawData != null)
                    {
                        try
                        {
                            // Only positive RecordNo values are stored, the same rows the first
                            // pass counted, so the array is filled exactly.
                            if (rawData["RecordNo"].ToInteger() <= 0) continue;
                            result[rc] = rawData["RecordNo"].ToInteger();
                            rc++;
                        }
                        catch
                        {
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first checked row in grid order whose bound item is a DataRow or
        /// DataRowView, or null if there is none.
        /// </summary>
        public DataRow GetFirstCheckedRowsData()
        {
            DataRow result = null;

            for (int i = 0; i < GridView.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)GridView.Rows[i].Cells[0];
                if (cell.Value.ToBool())
                {
                    var bnt = GridView.Rows[i].DataBoundItem;
                    DataRow rawData = null;
                    if (bnt.GetType() == typeof(DataRow))
                    {
                        rawData = (DataRow)bnt;
                    }
                    else if (bnt.GetType() == typeof(DataRowView))
                    {
                        rawData = ((DataRowView)bnt).Row;
                    }

                    if (rawData != null)
                    {
                        result = rawData;
                        break;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Returns every checked row that has a DataRow behind it, in grid order. A counting pass
        /// runs first, so the result is null rather than an empty list when nothing is checked.
        /// </summary>
        public List<DataRow> GetCheckedRowsData()
        {
            List<DataRow> result = null;
            int cc = 0;

            for (int i = 0; i < GridView.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)GridView.Rows[i].Cells[0];
                if (cell.Value.ToBool())
                {
                    var bnt = GridView.Rows[i].DataBoundItem;
                    DataRow rawData = null;
                    if (bnt.GetType() == typeof(DataRow))
                    {
                        rawData = (DataRow)bnt;
                    }
                    else if (bnt.GetType() == typeof(DataRowView))
                    {
                        rawData = ((DataRowView)bnt).Row;
                    }

                    if (rawData != null)
                    {
                        cc++;
                    }
                }
            }

            if (cc <= 0) return result;

            result = new List<DataRow>();
            for (int i = 0; i < GridView.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)GridView.Rows[i].Cells[0];
                if (cell.Value.ToBool())
                {
                    var bnt = GridView.Rows[i].DataBoundItem;
                    DataRow rawData = null;
                    if (bnt.GetType() == typeof(DataRow))
                    {
                        rawData = (DataRow)bnt;
                    }
                    else if (bnt.GetType() == typeof(DataRowView))
                    {
                        rawData = ((DataRowView)bnt).Row;
                    }

                    if (rawData != null)
                    {
                        result.Add(rawData);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Finds a ListViewerButton by key, trimmed and case-insensitive. Returns the first match
        /// or null.
        /// </summary>
        public sydetro.Type.ListViewerButton GetButtons(string Key)
        {
            sydetro.Type.ListViewerButton result = null;

            Key = Key.ToTrimLower();
            for (int i = 0; i < Buttons.Count; i++)
            {
                if (Buttons[i].Key.ToTrimLower() == Key)
                {
                    result = Buttons[i];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Index 0 of the field combo means no field is chosen, so nothing is applied. AlphaData
        /// takes the string[] Tag of the first checked radio item.
        /// </summary>
        void btnAlphaApply_Click(object sender, EventArgs e)
        {
            if (ToolFields.ComboBoxControl.SelectedIndex == 0) return;

            // Apply stays disabled while the data reloads. If no radio is checked, it is left
            // disabled and nothing is applied.
            btnAlphaApply.Enabled = false;

            bool item_ok = false;
            for (int i = 0; i < ToolAlpha.Items.Count; i++)
            {
                var item = ToolAlpha.Items[i];
                if (item.GetType() == typeof(ToolStripRadioButton))
                {
                    var radioItem = (ToolStripRadioButton)item;
                    if (radioItem.Checked)
                    {
                        AlphaData = (string[])radioItem.Tag;
                        item_ok = true;
                        break;
                    }
                }
            }

            if (!item_ok)
            {
                btnAlphaApply.Enabled = false;
                return;
            }

            // ApplyAlpha and AlphaField must be set before RefreshData so the reload uses the new
            // filter.
            ApplyAlpha = true;
            AlphaField = ToolFields.ComboBoxControl.GetData();
            RefreshData();

            btnAlphaApply.Enabled = true;
            btnAlphaCancel.Enabled = true;
        }

        /// <summary>
        /// Clears the filter state and unchecks every radio, then reloads once without the filter.
        /// </summary>
        void btnAlphaCancel_Click(object sender, EventArgs e)
        {
            btnAlphaApply.Enabled = false;

            ApplyAlpha = false;
            AlphaData = null;
            AlphaField = "";
            // Each uncheck can reach CheckCanAlpha. The flag stops real-time mode from applying a
            // filter while the radios are being cleared.
            BlockingALReal = true;
            for (int i = 0; i < ToolAlpha.Items.Count; i++)
            {
                var item = ToolAlpha.Items[i];
                if (item.GetType() == typeof(ToolStripRadioButton))
                {
                    var radioItem = (ToolStripRadioButton)item;
                    radioItem.Checked = false;
                }
            }

            btnAlphaCancel.Enabled = false;

            BlockingALReal = false;

            RefreshData();
        }

        void Alpha_rdo_CheckedChanged(object sender, EventArgs e)
        {
            CheckCanAlpha();
        }

        private void ToolFields_ComboBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckCanAlpha();
        }

        /// <summary>
        /// Apply is enabled only when a field other than index 0 is chosen and some radio is
        /// checked. In AlphaRealTime mode, an enabled state applies the filter at once unless
        /// BlockingALReal is raised.
        /// </summary>
        public void CheckCanAlpha()
        {
            bool b = false;

            if (ToolFields.ComboBoxControl.SelectedIndex == 0)
            {
                b = false;
            }
            else
            {
                for (int i = 0; i < ToolAlpha.Items.Count; i++)
                {
                    var item = ToolAlpha.Items[i];
                    if (item.GetType() == typeof(ToolStripRadioButton))
                    {
                        var radioItem = (ToolStripRadioButton)item;
                        if (radioItem.Checked)
                        {
                            b = true;
                            break;
                        }
                    }
                }
            }

            btnAlphaApply.Enabled = b;

            if (!BlockingALReal && AlphaRealTime)
                if (btnAlphaApply.Enabled) btnAlphaApply_Click(null, null);
        }

        /// <summary>
        /// SmallFont is one unit smaller than the control font, for example 9 becomes 8.
        /// MakeToolTextBoxEx uses it for header labels.
        /// </summary>
        private void DataListViewer_FontChanged(object sender, EventArgs e)
        {
            SmallFont = new Font(Font.FontFamily, Font.Size - 1.0f);

        }

        /// <summary>
        /// Builds a calendar-enabled filter text box for one FilterData field. The header text
        /// falls back to the field name when DisplayName is empty, and the control is named
        /// nameheader + Field.
        /// </summary>
        public ToolStripTextBoxEx MakeToolTextBoxEx(bool showHeader, string nameheader, sydetro.Type.FilterData dfilter, string unit = "", int AddMoreWidth = 0, int theight = 23)
        {
            var displayname = dfilter.DisplayName;
            if (displayname == "") displayname = dfilter.Field;
            ToolStripTextBoxEx item = new ToolStripTextBoxEx();
            item.Name = nameheader + dfilter.Field;
            item.Margin = new Padding(0, 5, 0, 5);
            item.TextBoxExControl.Font = this.Font;
            if (showHeader)
            {
                item.TextBoxExControl.HeaderFont = SmallFont;
                item.TextBoxExControl.HeaderBack = Win.Properties.Resources.itembg_long10;
                item.TextBoxExControl.HeaderColor = System.Drawing.Color.SteelBlue;
                item.TextBoxExControl.HeaderSpace = 3;
                item.TextBoxExControl.HeaderText = displayname;
            }
            item.BackColor = System.Drawing.Color.Transparent;
            item.TextBoxExControl.DataBackColor = System.Drawing.Color.Transparent;
            item.TextBoxExControl.UseCalendar = true;
            item.TextBoxExControl.CalendarShowCheck = true;
            item.TextBoxExControl.Unit = unit;

            var TW = item.TextBoxExControl.MeasHeader(displayname);
            item.TextBoxExControl.HeaderWidth = TW;
            // uw is the trailing room: 25 + AddMoreWidth, plus 1.1 times the unit width when a
            // unit is given.
            var uw = 25 + AddMoreWidth;
            if (unit != "") uw += (int)(item.TextBoxExControl.UnitWidth * 1.1f);


            // Date modes add their own input width to the header width TW. For example, TW 60, no
            // unit and DateYearMonthDayRII give 60 + 205 + 25 = 290. Any other mode stays at a
            // flat 100, whatever the header width.
            int sz = 100;
            if (dfilter.DateMode == InputMode.DateYearMonthRII)
            {
                sz = TW + 225 + uw;
            }
            else if (dfilter.DateMode == InputMode.DateYearMonthDayRII)
            {
                sz = TW + 205 + uw;
            }
            else if (dfilter.DateMode == InputMode.DateYearMonthDayTimeRII)
            {
                sz = TW + 125 + uw;
            }
            else if (dfilter.DateMode == InputMode.TimeFromToMM)
            {
                sz = TW + 100 + uw;
            }
            item.AutoSize = false;
            item.Size = new Size(sz, theight);
            item.TextBoxExControl.TextInputMode = dfilter.DateMode;
            // The calendar check starts cleared, so a new box begins without a date chosen.
            item.TextBoxExControl.SetCalendarChecked(false);
            return item;
        }


        /// <summary>
        /// Tells whether a field is a data column rather than a bookkeeping one. A value cached in
        /// nvDataArea wins. Otherwise listed names such as regdate, dataseq and memos give false,
        /// and all other names give true. Name matching is exact and case-sensitive.
        /// </summary>
        public bool isDataArea(string field)
        {
            bool result = true;
            string v = nvDataArea.Get(field);

            if (v != null)
            {
                return v.ToBool();
            }
            else
            {
                string fregdate = "regdate";
                string fcode = "code";
                // regdate and code return before the cache write, so they are checked again on
                // every call.
                if (field == fregdate) return false; 
                else if (field == fcode) return false; 
                else

                    if (field == "regdate" 
                    || field == "dataseq"
                    || field == "datacheck"
                    || field == "moretype"
                    || field == "classify1" || field ==  "classify2"
                    || field == "code"
                    || field == "groupname"
                    || field == "datemode"
                    || field == "codename" || field == "groupseq" || field == "codeseq"
                    || field == "users"
                    || field == "files"
                    || field == "memos"
                    || field == "etc"
                    || field == "maxrowline" || field == "maxrowheight"
                    ) result = false;
                // The result is stored as a string so the next lookup goes through the cached
                // branch.
                nvDataArea.Set(field, result.ToString());
                return result;
            }
        }

        /// <summary>
        /// Styles a code column header from dmconfig. The header width is the measured text plus 10
        /// pixels, and Tag holds its field data.
        /// </summary>
        public void MakeCodeHeader(DataColumnEx colData)
        {
            colData.Font = dmconfig.CodeHeaderFont;
            colData.ForeColor = dmconfig.DataAreaHeaderColor;
            colData.Alignment = DataGridViewContentAlignment.MiddleCenter;
            var sz = gg.MeasureString(colData.HeaderText, colData.Font);
            colData.HeaderWidth = (int)(sz.Width + 10.0f);
            colData.Tag = colData.ToFieldData();
        }
        /// <summary>
        /// Adds a fixed-width string column to dtBoard, named by workDate. The header reads "5일"
        /// for March 5 in a one-month board and "3/5" otherwise. Adding the same date twice throws,
        /// because column names must be unique.
        /// </summary>
        public void MakeDateHeader(DateTime workDate, DataTable dtBoard, bool isOneMonth)
        {
            DataColumnEx colData = new DataColumnEx(workDate.ToShortDateStringKR(), typeof(string), null);
            colData.HeaderWidth = dmconfig.DateHeaderFixWidth;
            colData.ForeColor = dmconfig.DataAreaHeaderColor;
            colData.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colData.Font = dmconfig.DateHeaderFont;
            if (isOneMonth)
            {
                colData.HeaderText = workDate.Day.ToString() + "일";
            }
            else
            {
                colData.HeaderText = workDate.Month.ToString() + "/" + workDate.Day.ToString();
            }
            colData.Tag = colData.ToFieldData();
            dtBoard.Columns.Add(colData);
        }

        /// <summary>
        /// Selects only the first row and prints it through the toolbar print path. It does nothing
        /// on an empty grid.
        /// </summary>
        public void DoPrintOneData()
        {
            if (GridView.Rows.Count > 0)
            {
                GridView.ClearSelection();
                GridView.Rows[0].Selected = true;
                toolPrint_Click(null, null);
            }
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            EditorPrintBtn_MouseClick(null, null);
        }
        /// <summary>
        /// Passes a row only when exactly one is selected. Otherwise it passes null, and PrintData
        /// returns early outside data-manage mode.
        /// </summary>
        private void EditorPrintBtn_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridViewRow Selitem = null;
            if (GridView.SelectedRows != null && GridView.SelectedRows.Count == 1) Selitem = GridView.SelectedRows[0];
            PrintData(Selitem, false, false, false);
        }
        /// <summary>
        /// In data-manage mode it needs DataManageSel and passes a null row and item. Otherwise it
        /// needs a row bound through a DataRowView. PrintisView picks DoView over DoEdit, and both
        /// are called with true as their last argument.
        /// </summary>
        public void PrintData(DataGridViewRow Selitem, bool needClearSelection, bool FromRowDouble, bool PrintisView)
        {
            DataRow rawdata = null;

            if(isDataManageMode)
            {
                if (DataManageSel == null) return;
                Selitem = null;
                rawdata = null;
            }
            else
            {
                if (Selitem == null) return;

                object bnt = Selitem.DataBoundItem;
                rawdata = ((DataRowView)bnt).Row;

                if (rawdata == null) return;
            }

            if (PrintisView)
            {
                DoView(rawdata, Selitem, null, needClearSelection, FromRowDouble, true);
            }
            else
            {
                DoEdit(rawdata, Selitem, (Control)null, needClearSelection, FromRowDouble, true);
            }
        }
        /// <summary>
        /// Finds a code group by trimmed, case-insensitive name. Returns the first match or null.
        /// </summary>
        public NameDataRowSub GetDSubGroupInfo(string GroupKey)
        {
            NameDataRowSub item = null;
            GroupKey = GroupKey.ToTrimLower();

            for (int i = 0; i < DataManageCodeGroup.Count; i++)
            {
                var chk = DataManageCodeGroup[i];

                if (chk.Name.ToTrimLower() == GroupKey)
                {
                    item = chk;
                    break;
                }
            }

            return item;
        }

        /// <summary>
        /// Raises OnNeedFileWork in Download mode with a new FileUploadData, uploader1, SiteKey and
        /// the hosting form.
        /// </summary>
        public void CallDownloadEvents()
        {
            FileUploadData fu = new FileUploadData();
            var xev = new NeedFileWorkEventArgs(uploader1, FileUploadMode.Download, fu, false, SiteKey);
            OnNeedFileWork(this.FindForm(), xev);
        }

        /// <summary>
        /// Returns a period label with a leading space for the title. CellBase, WithData and any
        /// unlisted mode give an empty string.
        /// </summary>
        public string GetDateSTR(DataManage_DateMode DateMode)
        {
            string result = "";
            switch (DateMode)
            {
                case DataManage_DateMode.CellBase:
                    break;
                case DataManage_DateMode.WithData:
                    break;
                case DataManage_DateMode.Day:
                    result = " [일별]";
                    break;
                case DataManage_DateMode.Week:
                    result = " [주별]";
                    break;
                case DataManage_DateMode.Month:
                    result = " [월별]";
                    break;
                case DataManage_DateMode.Quarter:
                    result = " [분기별]";
                    break;
                case DataManage_DateMode.HalfYear:
                    result = " [반기별]";
                    break;
                case DataManage_DateMode.Year:
                    result = " [년별]";
                    break;
            }

            return result;
        }

        private void PanBtnRest_Click(object sender, EventArgs e)
        {

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }
    }
}
