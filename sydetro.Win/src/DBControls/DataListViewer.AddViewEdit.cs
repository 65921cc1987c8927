/*
 * Hosts the viewer's context-menu preparation and its add, view, edit and delete entry points. In
 * data-manage mode the selected grid cells are gathered into DataManageSel, grouped by day and
 * code with their record numbers. The editors read that selection through PasssDataManageSel.
 * Otherwise the menu gets one item per button column and the single selected row is announced
 * through AfterSelectRow. The Add, Edit and View paths open a DataListForm editor in one of two
 * ways. If PanWrite is set, one embedded form is created once and then switched between modes. If
 * not, a new window is shown modally or modelessly. AfterDataListForm runs when an editor finishes
 * and refreshes the list according to what was saved.
 */
using sydetro;
using sydetro.Events;
using sydetro.Type;
using sydetro.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static System.Net.Mime.MediaTypeNames;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using Cursor = System.Windows.Forms.Cursor;
using DataFormats = System.Windows.Forms.DataFormats;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCell = System.Windows.Forms.DataGridViewCell;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using ListView = System.Windows.Forms.ListView;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using ProgressBar = System.Windows.Forms.ProgressBar;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using TabControl = System.Windows.Forms.TabControl;
using ToolTip = System.Windows.Forms.ToolTip;

namespace sydetro.Win.DBControls
{
    public partial class DataListViewer : UserControl
    {
        /// <summary>
        /// Rebuilds selection state before the context menu opens. It returns true on the early
        /// exits (no usable cell selection in data-manage mode, or no single bound row in normal
        /// mode) and false when it runs to the end.
        /// </summary>
        public bool CheckcontextMenuOpening()
        {
            // Recreated on every call so that counts and item lists describe only the current
            // selection. It is set to null further down when nothing usable was selected, and
            // EditData, ViewData and DeleteData test for that null.
            DataManageSel = new DataManageSelectionInfo();

            if (isDataManageMode)
            {
                DateTime CurDate = DateTime.Now;

                // Cells in the user-name or registration-date display rows are not data cells.
                // They are collected here and deselected after the loop instead of being counted.
                List<DataGridViewCell> InputNoneItems = new List<DataGridViewCell>();
                bool SelOk = false;
                if (((DataGridView)GridView).SelectedCells.Count > 0)
                {
                    for (int i = 0; i < ((DataGridView)GridView).SelectedCells.Count; i++)
                    {
                        DataGridViewCell SelCur = ((DataGridView)GridView).SelectedCells[i];
                        // The cast assumes the grid is bound through a DataView; any other kind of
                        // bound item throws InvalidCastException here.
                        var _FirstItem = SelCur.OwningRow.DataBoundItem;
                        DataRow drow = ((DataRowView)_FirstItem).Row;

                        if (drow["MoreType"].ToTrim() == dmconfig.DisplayUserNameText || drow["MoreType"].ToTrim() == dmconfig.DisplayRegDateText)
                        {
                            InputNoneItems.Add(SelCur);
                        }
                        else
                        {
                            DataManageSel.TotalCellCount++;
                            // This is the row's position in its DataTable, not the grid's display
                            // index. It is also used to index dmstatus.dtBoardInfo, so both tables
                            // must have the same row order.
                            int rowindex = drow.Table.Rows.IndexOf(drow);

                            string SelColCode = SelCur.OwningColumn.DataPropertyName;
                            int CurOrder = 0;
                            int findcolcode = 0;
                            string DayStr = "";
                            string SelCode = "";
                            string DisplayCode = "";
                            DataFieldInfo dfi = null;
                            // The two layouts are transposed. In grid mode each column is a day
                            // (its DataPropertyName holds the date text) and each row is a code.
                            // Otherwise each row is a day (the RegDate column) and each column is
                            // a code. findcolcode and CurOrder swap sources so that the day
                            // position and code order mean the same thing in both layouts.
                            if (isDataManageModeGrid)
                            {
                                DayStr = SelColCode;
                                SelCode = drow["Code"].ToTrim();
                                findcolcode = SelCur.ColumnIndex;
                                CurOrder = rowindex;
                                DisplayCode = drow["CodeName"].ToTrim();
                            }
                            else
                            {
                                DayStr = drow["RegDate"].ToTrim();
                                SelCode = SelColCode;
                                findcolcode = rowindex;
                                CurOrder = SelCur.ColumnIndex;
                                DisplayCode = SelCur.OwningColumn.HeaderText;
                            }

                            // The index entry is read as "group,field" text. For example "2,5"
                            // selects DataManageCodeGroup[2].FieldsInfo[5], so the entry must hold
                            // at least two comma-separated integers.
                            string[] codegroupindex = DataManageCodeIndex.Get(SelCode).Split(",");
                            dfi = DataManageCodeGroup[codegroupindex[0].ToInteger()].FieldsInfo[codegroupindex[1].ToInteger()];

                            // A cell whose day text is not a date still counts toward
                            // TotalCellCount but joins no day group.
                            if (iasm.Identify.IsDateTime(DayStr))
                            {
                                // The returned day entry is used only if its Day falls in year
                                // 1900 or later; earlier values, such as a default DateTime, skip
                                // the cell.
                                DataManageSelect CurItem = DataManageSelectInfo(DataManageSel.SelectedItems, DayStr, findcolcode);
                                if (CurItem.Day.Year >= 1900)
                                {
                                    RecordORderValueString NewItem = null;
                                    // The cell's record numbers come from the board-info row with
                                    // the trailing comma removed, so "12,15," becomes "12,15".
                                    string RecordNo = dmstatus.dtBoardInfo.Rows[rowindex].GetInfoRow(SelColCode, "RecordNo").RemoveRight(",");
                                    StringWriter swNoUse = new StringWriter();
                                    string rs;
                                    // Every record number is added to HaveCount and AllRecordno,
                                    // so HaveCount counts records rather than cells. Each number
                                    // is encoded as rowindex, spField, record number, spRecord.
                                    // For example, row 3 holding "12,15" produces
                                    // 3·spField·12·spRecord followed by 3·spField·15·spRecord.
                                    if (RecordNo != "")
                                    {
                                        string[] spRecordNo = ((string)RecordNo).Split(",");
                                        DataManageSel.HaveCount += spRecordNo.Length;
                                        for (int sp = 0; sp < spRecordNo.Length; sp++)
                                        {
                                            DataManageSel.AllRecordno.Add(spRecordNo[sp]);
                                            swNoUse.Write(rowindex.ToString() + Var.spField + spRecordNo[sp] + Var.spRecord);
                                        }
                                        NewItem = new RecordORderValueString(swNoUse.ToString(), CurOrder, SelCode, DisplayCode, dfi);
                                        DataManageSel.HaveDataItems.Add(SelCur);
                                    }
                                    else
                                    {
                                        // A cell without records counts once in NoHaveCount and is
                                        // stored with an empty RecordNo.
                                        DataManageSel.NoHaveCount++;
                                        NewItem = new RecordORderValueString("", CurOrder, SelCode, DisplayCode, dfi);
                                        DataManageSel.NoHaveDataItems.Add(SelCur);
                                    }
                                    // Code keeps one entry per selected cell of the day, unmerged,
                                    // in the order the cells were visited.
                                    CurItem.Code.Add(NewItem);

                                    // nvCode maps a code to its index in MergeCode as text, so
                                    // MergeCode holds one entry per distinct code per day.
                                    rs = CurItem.nvCode.Get(SelCode);
                                    if (rs == null)
                                    {
                                        // The first occurrence of a code gets a separate object
                                        // built from NewItem. Later merges that change its Order
                                        // and RecordNo therefore leave the entry in Code
                                        // untouched.
                                        CurItem.MergeCode.Add(new RecordORderValueString(NewItem.RecordNo, NewItem.Order, NewItem.Value, NewItem.Display, dfi));
                                        CurItem.nvCode.Set(SelCode, (CurItem.MergeCode.Count - 1).ToTrim());
                                    }
                                    else
                                    {
                                        // Later cells with the same code merge only when they
                                        // carry records. The merged entry keeps the smallest Order
                                        // seen and appends the cell's encoded records, so with
                                        // orders 4 and 2 it ends at 2. Empty cells add nothing.
                                        if (RecordNo != "")
                                        {
                                            int ptr = ((string)rs).ToInteger();
                                            if (CurOrder < CurItem.MergeCode[ptr].Order)
                                                CurItem.MergeCode[ptr].Order = CurOrder;
                                            CurItem.MergeCode[ptr].RecordNo += swNoUse.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Deselects the display-only cells so that they do not stay in the grid
                    // selection.
                    for (int inputnoitem = 0; inputnoitem < InputNoneItems.Count; inputnoitem++)
                        InputNoneItems[inputnoitem].Selected = false;
                }

                // Sorts each day's unmerged and merged lists by Order; OrderBy is stable, so equal
                // orders keep visiting order. It then builds spRecordNo from the encoded RecordNo
                // text with SortByFirstInt.
                for (int day = 0; day < DataManageSel.SelectedItems.Count; day++)
                {
                    DataManageSelect CurItem = DataManageSel.SelectedItems[day];
                    CurItem.Code = CurItem.Code.OrderBy(m => m.Order).ToList();
                    for (int n = 0; n < CurItem.Code.Count; n++)
                        CurItem.Code[n].spRecordNo = ((string)CurItem.Code[n].RecordNo).SortByFirstInt();

                    CurItem.MergeCode = CurItem.MergeCode.OrderBy(m => m.Order).ToList();
                    for (int n = 0; n < CurItem.MergeCode.Count; n++)
                        CurItem.MergeCode[n].spRecordNo = ((string)CurItem.MergeCode[n].RecordNo).SortByFirstInt();

                }

                // Days are ordered by DayOrder so that consumers of the selection see them in grid
                // position order.
                DataManageSel.SelectedItems = DataManageSel.SelectedItems.OrderBy(m => m.DayOrder).ToList();

                // A usable selection needs at least one counted data cell and at least one day
                // group. Cells that were counted but had no valid date still fail this test.
                if (DataManageSel.TotalCellCount > 0 && DataManageSel.SelectedItems.Count > 0)
                {
                    SelOk = true;
                }
                else
                {

                    // The information message appears only when the rejected selection contained
                    // display-only cells; an empty or undated selection closes silently.
                    if (InputNoneItems.Count > 0)
                        MessageBox.Show("입력 데이터 부분을 선택 하시기 바랍니다.", "선택없음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // A null DataManageSel makes EditData, ViewData and DeleteData do nothing
                    // until a later opening collects a valid selection.
                    DataManageSel = null;
                    return true;
                }

                if (SelOk)
                {
                    string t = "-----";
                    StringWriter sw = new StringWriter();
                    sw.WriteLine(t + "정보" + t);
                    sw.WriteLine("ㆍCell수: " + DataManageSel.TotalCellCount.FormatNumber());
                    sw.WriteLine("ㆍ정보있는 Cell수: " + DataManageSel.HaveCount.FormatNumber());
                    sw.WriteLine("ㆍ정보없는 CellCell수: " + DataManageSel.NoHaveCount.FormatNumber());
                    sw.WriteLine();

                    sw.WriteLine(t + "선택 정보[" + "NoMerge" + "]" + t);
                    for (int day = 0; day < DataManageSel.SelectedItems.Count; day++)
                    {
                        DataManageSelect SelCur = DataManageSel.SelectedItems[day];
                        sw.WriteLine("[" + SelCur.DayOrder.ToString() + "] " + SelCur.Day.ToShortDateStringKR());
                        for (int co = 0; co < SelCur.Code.Count; co++)
                        {
                            RecordORderValueString Cur = SelCur.Code[co];
                            sw.Write("  " + Cur.Order.ToString() + "." + Cur.Display + "(" + Cur.Value + ")");
                            if (Cur.spRecordNo != null)
                                sw.Write(" R:" + Cur.spRecordNo.ToAppendString(","));
                            sw.WriteLine();
                        }
                    }
                    sw.WriteLine();
                    sw.WriteLine(t + "선택 정보[" + "Merge" + "]" + t);
                    for (int day = 0; day < DataManageSel.SelectedItems.Count; day++)
                    {
                        DataManageSelect SelCur = DataManageSel.SelectedItems[day];
                        sw.WriteLine("[" + SelCur.DayOrder.ToString() + "] " + SelCur.Day.ToShortDateStringKR());
                        for (int co = 0; co < SelCur.MergeCode.Count; co++)
                        {
                            RecordORderValueString Cur = SelCur.MergeCode[co];
                            sw.Write("  " + Cur.Order.ToString() + "." + Cur.Display + "(" + Cur.Value + ")");
                            if (Cur.spRecordNo != null)
                                sw.Write(" R:" + Cur.spRecordNo.ToAppendString(","));
                            sw.WriteLine();
                        }
                    }
                    sw.WriteLine();
                }
                CheckGridViewBtns();
            }
            else
            {
                // Normal mode: the custom section marker is shown only when at least one button
                // column exists.
                toolStripCustom.Visible = Btns.Count > 0;

                if (Btns.Count > 0)
                {
                    // Every item after the toolStripCustom marker is removed, and one item per
                    // button column is added back, so repeated openings do not pile up duplicates.
                    // The decrement after RemoveAt keeps the loop from skipping the item that
                    // slides into the freed slot. Items placed after the marker by other code are
                    // removed as well.
                    bool start = false;
                    for (int i = 0; i < contextMenuAdmin.Items.Count; i++)
                    {
                        if (contextMenuAdmin.Items[i] == toolStripCustom)
                        {
                            start = true;
                        }
                        else
                        {
                            if (start)
                            {
                                contextMenuAdmin.Items.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                    for (int i = 0; i < Btns.Count; i++)
                    {
                        // The column object is stored in Tag, and mm_Click reads it back to find
                        // the button that was chosen.
                        ToolStripMenuItem menu = new ToolStripMenuItem();
                        menu.Name = "tt_" + (Btns[i]).Name;
                        menu.Text = Btns[i].HeaderText;
                        menu.Tag = Btns[i];
                        menu.Click += mm_Click;
                        contextMenuAdmin.Items.Add(menu);
                    }
                }
                CheckGridViewBtns();

                // AfterSelectRow is raised only when exactly one row is selected; zero or several
                // rows return true before the event.
                DataGridViewRow Selitem = null;
                if (((DataGridView)GridView).SelectedRows != null)
                {
                    if (((DataGridView)GridView).SelectedRows.Count == 1) Selitem = ((DataGridView)GridView).SelectedRows[0];
                }

                if (Selitem == null) return true;

                var _FirstItem = Selitem.DataBoundItem;

                DataRow drow = ((DataRowView)_FirstItem).Row;

                if (drow == null) return true;

                AfterSelectRowEventArgs e1 = new AfterSelectRowEventArgs(this, Selitem, drow, this.FindForm(), true);
                OnAfterSelectRow(e1);
            }
            return false;
        }

        /// <summary>
        /// Finds the first column whose trimmed, lower-cased name equals the key and returns the
        /// Enabled flag of that column's cell in the given row. It returns false when no column
        /// matches. It also returns false when the cell is not a GridViewButtonCellEx or Selitem is
        /// null, because the exception is swallowed.
        /// </summary>
        public bool isButtonEnabled(string ButtonKey, DataGridViewRow Selitem)
        {
            bool New = false;

            ButtonKey = ButtonKey.ToTrimLower();
            for (int num = 0; num < ((DataGridView)GridView).ColumnCount; num++)
            {
                if (((DataGridView)GridView).Columns[num].Name.ToTrimLower() == ButtonKey)
                {
                    try
                    {
                        GridViewButtonCellEx GC = ((GridViewButtonCellEx)((DataGridView)GridView)[num, Selitem.Index]);
                        New = GC.Enabled;
                    }
                    catch (Exception)
                    {
                    }
                    break;
                }
            }
            return New;
        }

        /// <summary>
        /// Uses the same column lookup as isButtonEnabled but returns the cell itself. The result
        /// is null when no column matches or the cell cannot be read as a GridViewButtonCellEx.
        /// </summary>
        public GridViewButtonCellEx GetGridViewButtonCellEx(string ButtonKey, DataGridViewRow Selitem)
        {
            GridViewButtonCellEx rv = null;
            ButtonKey = ButtonKey.ToTrimLower();
            for (int num = 0; num < ((DataGridView)GridView).ColumnCount; num++)
            {
                if (((DataGridView)GridView).Columns[num].Name.ToTrimLower() == ButtonKey)
                {
                    try
                    {
                        rv = ((GridViewButtonCellEx)((DataGridView)GridView)[num, Selitem.Index]);
                    }
                    catch (Exception)
                    {
                    }
                    break;
                }
            }
            return rv;
        }

        /// <summary>
        /// Handles the custom menu items. It needs exactly one selected row and matches the item's
        /// Tag column against Btns by trimmed, case-insensitive name. It then raises the
        /// cell-button event with the cell, the row, the column name, the trimmed formatted cell
        /// value and the column tooltip.
        /// </summary>
        private void mm_Click(object sender, EventArgs e)
        {
            DataGridViewRow Selitem = null;
            if (((DataGridView)GridView).SelectedRows != null && ((DataGridView)GridView).SelectedRows.Count == 1)
            {
                Selitem = ((DataGridView)GridView).SelectedRows[0];
            }
            else
            {
                return;
            }
            var menu = (ToolStripMenuItem)sender;

            GridViewButtonColumnEx col = (GridViewButtonColumnEx)menu.Tag;
            for (int i = 0; i < Btns.Count; i++)
            {
                if (((DataGridViewColumn)Btns[i]).Name.ToTrimLower() == col.Name.ToTrimLower())
                {
                    var _FirstItem = Selitem.DataBoundItem;

                    DataRow drow = ((DataRowView)_FirstItem).Row;

                    GridViewButtonCellEx bc = (GridViewButtonCellEx)((DataGridView)GridView)[col.Index, Selitem.Index];
                    if (drow != null)
                    {
                        bool go = true;
                        // An empty ButtonConfirm skips the prompt. Otherwise any answer other than
                        // Yes cancels the button action.
                        if (col.ButtonConfirm != "")
                        {

                            if (MessageBoxEx.Show(col.ButtonConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                go = false;

                        }
                        if (go)
                            OnCellButtonClick(bc, drow, ((DataGridViewColumn)Btns[i]).Name, ((DataGridView)GridView).Rows[Selitem.Index].Cells[col.Index].FormattedValue.ToTrim(), ((DataGridViewColumn)Btns[i]).ToolTipText);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Public entry that follows the same path as the Add button, including its guards.
        /// </summary>
        public void DoAddNew()
        {
            btnAdd_Click(null, null);
        }
        /// <summary>
        /// Returns without doing anything unless adding is allowed and an editor exists. The button
        /// is disabled while the editor opens, which blocks a second click during a modal show. It
        /// is re-enabled only if CanAddNew is still true afterwards.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CanAddNew) return;
            if (!_HaveEditor) return;
            btnAdd.Enabled = false;
            toolAddNew_Click(null, null);
            if (CanAddNew) btnAdd.Enabled = true;
        }

        /// <summary>
        /// Selects only the first row and opens the viewer for it; an empty grid does nothing.
        /// </summary>
        public void DoViewOneData()
        {
            if (((DataGridView)GridView).Rows.Count > 0)
            {
                ((DataGridView)GridView).ClearSelection();
                ((DataGridView)GridView).Rows[0].Selected = true;
                toolView_Click(null, null);
            }
        }

        public void DoEditOneDataFnc(int DummyRecordno)
        {
            DoEditOneData();
        }

        public void DoEdit(int DummyRecordno)
        {
            toolEdit_Click(null, null);
        }
        /// <summary>
        /// Selects only the first row and opens the editor for it; an empty grid does nothing.
        /// </summary>
        public void DoEditOneData()
        {
            if (((DataGridView)GridView).Rows.Count > 0)
            {
                ((DataGridView)GridView).ClearSelection();
                ((DataGridView)GridView).Rows[0].Selected = true;
                toolEdit_Click(null, null);
            }
        }

        /// <summary>
        /// Runs for modeless editor windows, which subscribe to FormClosed when they are shown.
        /// </summary>
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            var frm = (DataListForm)sender;

            AfterDataListForm(frm);
        }

        /// <summary>
        /// Raises AfterCloseEditor first. If a handler sets BlockingNextWork, the method returns
        /// with no refresh and no dispose. Otherwise a successful add reloads all data through
        /// RefreshData, and a successful modification reloads only the current page. Modes other
        /// than Add, EditBulk, Edit and View get no event and no dispose.
        /// </summary>
        private void AfterDataListForm(DataListForm frm)
        {
            if (frm.Mode == DBWriteMode.Add || frm.Mode == DBWriteMode.EditBulk)
            {
                sydetro.Events.AfterCloseEditorEventArgs e1 = new sydetro.Events.AfterCloseEditorEventArgs();
                OnAfterCloseEditor(e1);
                if (e1.BlockingNextWork) return;

                // In OnlyView mode an Add or EditBulk editor refreshes the current page whether or
                // not anything was saved.
                if (ViewerMode == DataListViewerMode.OnlyView)
                {
                    RefreshCurPage();
                }
                else
                {
                    if (frm.AddSuccess)
                    {
                        RefreshData();
                    }
                    else if (frm.ModifySuccess)
                    {
                        RefreshCurPage();
                    }
                }

                frm.Dispose();
                frm = null;
            }
            else if (frm.Mode == DBWriteMode.Edit)
            {
                sydetro.Events.AfterCloseEditorEventArgs e1 = new sydetro.Events.AfterCloseEditorEventArgs();
                OnAfterCloseEditor(e1);
                if (e1.BlockingNextWork) return;

                if (frm.AddSuccess)
                {
                    RefreshData();
                }
                else if (frm.ModifySuccess)
                {
                    RefreshCurPage();
                }

                frm.Dispose();
                frm = null;
            }
            else if (frm.Mode == DBWriteMode.View)
            {
                sydetro.Events.AfterCloseEditorEventArgs e1 = new sydetro.Events.AfterCloseEditorEventArgs();
                OnAfterCloseEditor(e1);
                if (e1.BlockingNextWork) return;
                if (frm.AddSuccess)
                {
                    RefreshData();
                }
                else if (frm.ModifySuccess)
                {
                    RefreshCurPage();
                }
                // Only the View branch swallows exceptions thrown while disposing the form.
                try
                {
                    frm.Dispose();
                }
                catch
                {

                }
                frm = null;
            }
        }

        private void toolAddNew_Click(object sender, EventArgs e)
        {
            AddNewWork();
        }

        /// <summary>
        /// Starts an add. BeforeAddNew handlers receive AutoUpdateFields and Where and can cancel.
        /// A NeedEditor handler must then supply an editor without cancelling. CopyRow, when given,
        /// is passed to the form as the source row for the new record.
        /// </summary>
        private void AddNewWork(DataRow CopyRow = null)
        {
            BeforeAddNewEventArgs e1 = new BeforeAddNewEventArgs(AutoUpdateFields, Where);
            OnBeforeAddNew(e1);
            if (e1.CancelNext) return;
            NeedEditorEventArgs e2 = new NeedEditorEventArgs(DBWriteMode.Add, false);
            OnNeedEditor(e2, true);
            if (e2.Editor == null) return;
            if (e2.CancelForm) return;
            // With a PanWrite panel, one embedded DataListForm is created on first use and reused
            // afterwards. The editor supplied on later calls is not used, because PanWriteEditor
            // keeps the first one.
            if (PanWrite != null)
            {

                if (PanWriteForm == null)
                {
                    PanWriteEditor = e2.Editor;
                    PanWriteForm = new DataListForm(this, PanWriteEditor, TableDisplayName, DBWriteMode.Add, 0, ShowErrorUsingProvider, UseRealTimeValidate, ShowErrorToolTip, ShowInputLenStatus, ItemTitleBackAllowDBNull, ItemTitleBack, ItemTitleBackNoneInput, WritePageTitleEffect, CheckLostData, iconedit, iconsave, icondelete, iconprint, iconclose, WriteInSamePage, AutoUpdateFields, Where, isSuperUser, WriteDevMode, SiteKey, _ProgramAppID, MenuID, PasssDataManageSel(), DefDataFields, CopyRow);
                    PanWriteForm.CopyRow = CopyRow;

                    AddPanWrite();
                }
                else
                {
                    // ChangeMode can refuse the switch, for example to keep unsaved work. A false
                    // result abandons the add before the panel mode or NeedShowEditor changes.
                    if (!PanWriteForm.ChangeMode(DBWriteMode.Add, 0, PanWrite == null)) return;
                }

                RefreshPanWriteMode(DBWriteMode.Add);

                OnNeedShowEditor(new NeedShowEditorEventArgs(DBWriteMode.Add, PanWriteEditor));
            }
            else
            {

                // Without a panel, each add gets its own window. ShowFormConfirm handlers see the
                // form, and whether it will be modal, before e3.DoShow displays it.
                DataListForm frm = new DataListForm(this, e2.Editor, TableDisplayName, DBWriteMode.Add, 0, ShowErrorUsingProvider, UseRealTimeValidate, ShowErrorToolTip, ShowInputLenStatus, ItemTitleBackAllowDBNull, ItemTitleBack, ItemTitleBackNoneInput, WritePageTitleEffect, CheckLostData, iconedit, iconsave, icondelete, iconprint, iconclose, WriteInSamePage, AutoUpdateFields, Where, isSuperUser, WriteDevMode, SiteKey, _ProgramAppID, MenuID, PasssDataManageSel(), DefDataFields, CopyRow);

                frm.CopyRow = CopyRow;
                if (e2.ManualPosition)
                    frm.SetManualPostion(e2.ManualRect);

                ShowFormConfirmEventArgs e3 = new ShowFormConfirmEventArgs(frm, DoMoal);
                OnShowFormConfirm(e3);
                e3.DoShow();

                // A modal show returns only after the form closes, so its after-close handling
                // runs here. A modeless form defers it to FormClosed.
                if (DoMoal)
                {
                    AfterDataListForm(frm);
                }
                else
                {
                    frm.FormClosed += frm_FormClosed;
                }
            }
        }

        /// <summary>
        /// Adds one to the ReadInfo counter of the given record. It does nothing when the feature
        /// is off or the record number is 0 or negative, which covers data-manage mode, where the
        /// record number stays 0. Rec is an int, so the built SQL contains only its digits.
        /// </summary>
        private void UpReadInfo(int Rec)
        {
            if (!_useUpReadInfo) return;
            if (!(Rec > 0)) return;
            string s = "Update " + GetTableName() + " Set ReadInfo=ReadInfo+1 Where RecordNo=" + Rec.ToString();
            ExecuteNoneQuery(s, false);
        }

        /// <summary>
        /// Passes null unless exactly one row is selected; EditData then returns at once outside
        /// data-manage mode.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            DataGridViewRow Selitem = null;
            if (((DataGridView)GridView).SelectedRows != null)
            {
                if (((DataGridView)GridView).SelectedRows.Count == 1) Selitem = ((DataGridView)GridView).SelectedRows[0];
            }

            EditData(Selitem, false, false);
        }

        /// <summary>
        /// 수정 에디터로 이동
        /// </summary>
        /// <param name="Selitem"></param>
        /// <param name="needClearSelection"></param>
        /// <param name="FromRowDouble">true 이면 Row 선택후 더블클릭을 통해서 팝업되는 것</param>
        public void EditData(DataGridViewRow Selitem, bool needClearSelection, bool FromRowDouble)
        {
            // In data-manage mode the grid row is ignored. The editor works from the collected
            // DataManageSel, and a null selection aborts. In normal mode a missing row or unbound
            // row aborts.
            DataRow drow = null;
            if (isDataManageMode)
            {
                if (DataManageSel == null) return;
                Selitem = null;
                drow = null;
            }
            else
            {
                if (Selitem == null) return;

                var _FirstItem = Selitem.DataBoundItem;
                drow = ((DataRowView)_FirstItem).Row;

                if (drow == null) return;
            }

            DoEdit(drow, Selitem, null, needClearSelection, FromRowDouble);
        }

        private void toolView_Click(object sender, EventArgs e)
        {
            DataGridViewRow Selitem = null;
            if (((DataGridView)GridView).SelectedRows != null)
            {
                if (((DataGridView)GridView).SelectedRows.Count == 1) Selitem = ((DataGridView)GridView).SelectedRows[0];
            }

            ViewData(Selitem, false, false);
        }

        /// <summary>
        /// Follows the same rules as EditData but opens the editor in View mode.
        /// </summary>
        public void ViewData(DataGridViewRow Selitem, bool needClearSelection, bool FromRowDouble)
        {
            DataRow drow = null;
            if (isDataManageMode)
            {
                if (DataManageSel == null) return;
                Selitem = null;
                drow = null;
            }
            else
            {
                if (Selitem == null) return;

                var _FirstItem = Selitem.DataBoundItem;
                drow = ((DataRowView)_FirstItem).Row;

                if (drow == null) return;
            }

            DoView(drow, Selitem, null, needClearSelection, FromRowDouble);
        }

        /// <summary>
        /// Uses the same row and selection checks as EditData before handing off to DoDelete.
        /// </summary>
        public void DeleteData(DataGridViewRow Selitem)
        {
            DataRow drow = null;
            if (isDataManageMode)
            {
                if (DataManageSel == null) return;
                Selitem = null;
                drow = null;
            }
            else
            {
                if (Selitem == null) return;

                var _FirstItem = Selitem.DataBoundItem;
                drow = ((DataRowView)_FirstItem).Row;

                if (drow == null) return;
            }

            DoDelete(drow, Selitem, null);
        }

        /// <summary>
        /// Opens the editor in Edit mode. Unlike DoView, the editor is requested before BeforeEdit
        /// handlers run, so a cancel in BeforeEdit still follows the NeedEditor call. The read
        /// counter is raised only once the form has accepted the record.
        /// </summary>
        private void DoEdit(DataRow drow, DataGridViewRow Selitem, Control DataControl, bool needClearSelection, bool FromRowDouble, bool isPrint = false)
        {

            NeedEditorEventArgs e2 = new NeedEditorEventArgs(DBWriteMode.Edit, false);
            OnNeedEditor(e2, true);
            if (e2.Editor == null) return;
            if (e2.CancelForm) return;

            BeforeEditEventArgs e1 = new BeforeEditEventArgs(this, Selitem, drow, this.FindForm(), false, FromRowDouble, PasssDataManageSel());
            OnBeforeEdit(e1);
            if (e1.CancelNext) return;
            int recordno = 0;
            // drow is null in data-manage mode, so RecordNo is read only in normal mode.
            if (!isDataManageMode)
                recordno = drow["RecordNo"].ToInteger();

            if (PanWrite != null)
            {
                if (PanWriteForm == null)
                {
                    PanWriteEditor = e2.Editor;
                    PanWriteForm = new DataListForm(this, PanWriteEditor, TableDisplayName, DBWriteMode.Edit, recordno, ShowErrorUsingProvider, UseRealTimeValidate, ShowErrorToolTip, ShowInputLenStatus, ItemTitleBackAllowDBNull, ItemTitleBack, ItemTitleBackNoneInput, WritePageTitleEffect, CheckLostData, iconedit, iconsave, icondelete, iconprint, iconclose, WriteInSamePage, AutoUpdateFields, Where, isSuperUser, WriteDevMode, SiteKey, _ProgramAppID, MenuID, PasssDataManageSel(), DefDataFields, drow);
                    if (isPrint) PanWriteForm.DoPrintMode();
                    PanWriteForm.EditGridItem = Selitem;
                    PanWriteForm.DataControl = DataControl;
                    UpReadInfo(recordno);
                    AddPanWrite();
                }
                else
                {
                    // EditGridItem and DataControl are set before ChangeMode so the switch can use
                    // them. If the switch is refused, the previous values are restored so the
                    // panel stays tied to the record it still shows.
                    var old = PanWriteForm.DataControl;
                    var oldrow = PanWriteForm.EditGridItem;
                    PanWriteForm.EditGridItem = Selitem;
                    PanWriteForm.DataControl = DataControl;
                    if (!PanWriteForm.ChangeMode(DBWriteMode.Edit, recordno, PanWrite == null))
                    {
                        PanWriteForm.EditGridItem = oldrow;
                        PanWriteForm.DataControl = old;
                        return;
                    }
                    UpReadInfo(recordno);
                }



                RefreshPanWriteMode(DBWriteMode.Edit);
                OnNeedShowEditor(new NeedShowEditorEventArgs(DBWriteMode.Edit, PanWriteEditor));
            }
            else
            {
                DataListForm frm = new DataListForm(this, e2.Editor, TableDisplayName, DBWriteMode.Edit, recordno, ShowErrorUsingProvider, UseRealTimeValidate, ShowErrorToolTip, ShowInputLenStatus, ItemTitleBackAllowDBNull, ItemTitleBack, ItemTitleBackNoneInput, WritePageTitleEffect, CheckLostData, iconedit, iconsave, icondelete, iconprint, iconclose, WriteInSamePage, AutoUpdateFields, Where, isSuperUser, WriteDevMode, SiteKey, _ProgramAppID, MenuID, PasssDataManageSel(), DefDataFields, drow);
                // AllDisable from BeforeEdit reaches only a separate window; the embedded form
                // does not receive it.
                frm.AllDisable = e1.AllDisable;
                if (isPrint) frm.DoPrintMode();
                if (e2.ManualPosition)
                    frm.SetManualPostion(e2.ManualRect);

                UpReadInfo(recordno);
                frm.EditGridItem = Selitem;
                frm.DataControl = DataControl;
                // When requested, the grid drops multi-select and clears its selection before the
                // editor window is shown.
                if (needClearSelection)
                {
                    ((DataGridView)GridView).MultiSelect = false;
                    ClearSelection();
                }
                ShowFormConfirmEventArgs e3 = new ShowFormConfirmEventArgs(frm, DoMoal);
                OnShowFormConfirm(e3);
                e3.DoShow();

                if (DoMoal)
                {
                    AfterDataListForm(frm);
                }
                else
                {
                    frm.FormClosed += frm_FormClosed;
                }
            }
        }

        /// <summary>
        /// Opens the editor in View mode. BeforeView handlers run before the editor is requested
        /// and receive the print flag, so a cancel there skips NeedEditor entirely.
        /// </summary>
        public void DoView(DataRow drow, DataGridViewRow Selitem, Control DataControl, bool needClearSelection, bool FromRowDouble, bool isPrint = false)
        {
            BeforeViewEventArgs e1 = new BeforeViewEventArgs(this, Selitem, drow, this.FindForm(), false, FromRowDouble, PasssDataManageSel(), isPrint);
            OnBeforeView(e1);
            if (e1.CancelNext) return;

            NeedEditorEventArgs e2 = new NeedEditorEventArgs(DBWriteMode.View, false);
            OnNeedEditor(e2, true);
            if (e2.Editor == null) return;
            if (e2.CancelForm) return;
            int recordno = 0;
            if (!isDataManageMode)
                recordno = drow["RecordNo"].ToInteger();
            if (PanWrite != null)
            {
                if (PanWriteForm == null)
                {
                    PanWriteEditor = e2.Editor;
                    PanWriteForm = new DataListForm(this, PanWriteEditor, TableDisplayName, DBWriteMode.View, recordno, ShowErrorUsingProvider, UseRealTimeValidate, ShowErrorToolTip, ShowInputLenStatus, ItemTitleBackAllowDBNull, ItemTitleBack, ItemTitleBackNoneInput, WritePageTitleEffect, CheckLostData, iconedit, iconsave, icondelete, iconprint, iconclose, WriteInSamePage, AutoUpdateFields, Where, isSuperUser, WriteDevMode, SiteKey, _ProgramAppID, MenuID, PasssDataManageSel(), DefDataFields, drow);
                    if (isPrint) PanWriteForm.DoPrintMode();
                    UpReadInfo(recordno);
                    PanWriteForm.EditGridItem = Selitem;
                    PanWriteForm.DataControl = DataControl;
                    AddPanWrite();
                }
                else
                {
                    var old = PanWriteForm.DataControl;
                    var oldrow = PanWriteForm.EditGridItem;
                    PanWriteForm.EditGridItem = Selitem;
                    PanWriteForm.DataControl = DataControl;
                    // The panel switch works as in DoEdit: a refused ChangeMode restores the
                    // previous grid row and data control and stops before the read counter is
                    // raised.
                    if (!PanWriteForm.ChangeMode(DBWriteMode.View, recordno, PanWrite == null))
                    {
                        PanWriteForm.EditGridItem = oldrow;
                        PanWriteForm.DataControl = old;
                        return;
                    }
                    UpReadInfo(recordno);
                }

                RefreshPanWriteMode(DBWriteMode.View);
                OnNeedShowEditor(new NeedShowEditorEventArgs(DBWriteMode.View, PanWriteEditor));
            }
            else
            {
                DataListForm frm = new DataListForm(this, e2.Editor, TableDisplayName, DBWriteMode.View, recordno, ShowErrorUsingProvider, UseRealTimeValidate, ShowErrorToolTip, ShowInputLenStatus, ItemTitleBackAllowDBNull, ItemTitleBack, ItemTitleBackNoneInput, WritePageTitleEffect, CheckLostData, iconedit, iconsave, icondelete, iconprint, iconclose, WriteInSamePage, AutoUpdateFields, Where, isSuperUser, WriteDevMode, SiteKey, _ProgramAppID, MenuID, PasssDataManageSel(), DefDataFields, drow);
                if (isPrint) frm.DoPrintMode();
                if (e2.ManualPosition)
                    frm.SetManualPostion(e2.ManualRect);

                UpReadInfo(recordno);
                frm.EditGridItem = Selitem;
                frm.DataControl = DataControl;
                // In View mode, needClearSelection only turns off multi-select; the current
                // selection is kept.
                if (needClearSelection)
                {
                    ((DataGridView)GridView).MultiSelect = false;
                }
                ShowFormConfirmEventArgs e3 = new ShowFormConfirmEventArgs(frm, DoMoal);
                OnShowFormConfirm(e3);
                e3.DoShow();
                // A modal window is finished here right after DoShow returns, while a modeless one
                // is handled when it closes, as in the add and edit paths.
                if (DoMoal)
                {
                    AfterDataListForm(frm);
                }
                else
                {
                    frm.FormClosed += frm_FormClosed;
                }
            }
        }
    }
}
