/*
 * Handles the grid side of DataListViewer: sorting from header clicks, keeping toolbar and panel
 * buttons in step with the selection, opening rows for view or edit, and custom button columns. It
 * also handles Excel upload, copying selected records, the write panel's mode label and sizing,
 * paging controls and sizing of button panels. Header clicks update the shared cmdOrderField and
 * cmdOrderDirection and then call RefreshData. Selection changes run CheckPanEditButton and
 * CheckGridViewBtns, may load the row into PanWrite, and then raise AfterSelectRow. Several
 * handlers call one another directly with null sender and args, for example Delete, copy and
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using sydetro.DB;
using sydetro.DB.Forms;
using sydetro.Events;
using sydetro.Type;
using sydetro.Win.Forms;
using sydetro.Win.Tool.UI;

namespace sydetro.Win.DBControls
{
    public partial class DataListViewer : UserControl
    {
        #region 컬럼 정렬 관련

        /// <summary>
        /// Clicking the same column again flips the direction, and a new column starts Desc. For
        /// example, sorted by "name" Desc, a click on "name" gives Asc and a click on "date" gives
        /// Desc. Data-manage modes and non-left buttons are ignored.
        /// </summary>
        private void GridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (isDataManageMode || isDataManageSUB) return;
            if (e.Button != MouseButtons.Left) return; // 마우스 좌측 버튼만 허용
            DataGridViewColumn selCol = GridView.Columns[e.ColumnIndex];
            FieldData fd = null;

            // A Tag of another type makes the cast throw; the catch leaves fd null, so the click
            // is dropped.
            try { fd = (FieldData)selCol.Tag; }
            catch { /* 오류 방지 */ }
            if (fd == null) return; // FieldData Tag 가 없을 경우 리턴

            // FieldData 의 PgmType 이 MoreOrder 일 경우 추가 Oder 가능하다. 
            bool foundMoreOrder = false;
            string fieldMoreOrder = "";
            // Finds the clicked field in Fields by trimmed, case-insensitive name. The break stops
            // at the first match.
            for (int i = 0; i < Fields.Count; i++)
            {
                FieldData fdtemp = Fields[i];
                if (fdtemp.Field.ToTrimLower() == fd.Field.ToTrimLower())
                {
                    // For a MoreOrder column the sort key is MoreData, not the field.
                    // cmdOrderField is set to the field here so the toggle check below sees the
                    // same column. Trace: sorted by "name", click a MoreOrder field with MoreData
                    // "a,b": direction becomes Asc, then the toggle makes it Desc and the key
                    // becomes "a,b". A second click skips the reset and toggles Desc to Asc.
                    if (fdtemp.PgmType == FieldPgmType.MoreOrder)
                    {
                        //첫 번째만 DESC으로 시작, 이후 2번째부터는 ASC로 시작
                        if (cmdOrderField.ToTrimLower() != fdtemp.MoreData.ToTrimLower())
                            cmdOrderDirection = OrderDirection.Asc;

                        cmdOrderField = fdtemp.Field;
                        fieldMoreOrder = fdtemp.MoreData;
                        foundMoreOrder = true;
                    }
                    else if (fdtemp.PgmType == FieldPgmType.NoOrder) return; // 순서 변경 불가 Return
                    break;
                }
            }

            // 순서가 변경 되었다면
            if ((cmdOrderField.ToTrimLower() == fd.Field.ToTrimLower()) || ((cmdOrderField == "recordno") && fd.Field.ToTrimLower() == "row"))
            {
                if (cmdOrderDirection == OrderDirection.Desc)
                    cmdOrderDirection = OrderDirection.Asc;
                else
                    cmdOrderDirection = OrderDirection.Desc;
            }
            else
                cmdOrderDirection = OrderDirection.Desc;

            if (!foundMoreOrder)
                cmdOrderField = fd.Field;
            else
                cmdOrderField = fieldMoreOrder;

            // cmdOrderField 이 row가 됐을 경우 recordno 으로 강제 변경
            if (cmdOrderField.ToTrimLower() == "row") cmdOrderField = "recordno";
            RefreshData(); // 다시 로딩
        }

        /// <summary>
        /// Delete runs the multi-delete handler. Other keys pressed with Ctrl go to the
        /// control-level KeyUp handler.
        /// </summary>
        private void GridView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                btnmDelete_Click(null, null);
            }
            //Ctrl키 누를 시
            else if (e.Control)
            {
                DataListViewer_KeyUp(null, e);
            }
        }

        #endregion 컬럼 정렬 관련

        #region "GridView"

        /// <summary>
        /// Recomputes visibility and enabled state of the tool* items and btn* buttons. Data-manage
        /// mode decides from DataManageSel and returns early; otherwise the grid's selected rows
        /// decide. Later assignments override earlier ones, so the clamps at the end win over every
        /// branch.
        /// </summary>
        private void CheckGridViewBtns()
        {
            if (Disposing || IsDisposed) return;
            // Cal set or data-manage mode: the button panels are hidden, the calendar paging panel
            // is shown, and adding new is disabled.
            if (Cal != null || isDataManageMode)
            {
                PanBtns.Visible = PanEditBtns.Visible = false;
                PanPagingCal.Visible = true;

                toolAddNew.Enabled = false;
            }
            else
            {
                PanBtns.Visible = PanEditBtns.Visible = true;
                PanPagingCal.Visible = false;
            }

            if (isDataManageMode)
            {
                // Without DataManageSel, the method ends with only the panel switch above applied.
                if (DataManageSel == null) return;
                toolCopy.Visible = false;
                
                if (!_HaveEditor)
                {
                    toolAddNew.Enabled = toolView.Enabled = toolEdit.Enabled = toolMDelete.Enabled = false;
                }
                else
                {
                    // No selected item leaves each enabled state as it was.
                    if (DataManageSel.SelectedItems.Count == 0)
                    {
                    }
                    else if (DataManageSel.SelectedItems.Count == 1)
                    {
                        toolAddNew.Enabled = CanAddNew;
                        toolView.Enabled = CanView;
                        toolEdit.Enabled = CanEdit;
                        toolMDelete.Enabled = CanDelete;
                    }
                    else
                    {
                        // Several selected items allow only delete, when CanDelete.
                        toolMDelete.Enabled = CanDelete;
                        toolAddNew.Enabled = toolView.Enabled = toolEdit.Enabled = false;
                    }
                }
                // Add-new stays hidden in data-manage mode. The return skips all grid-selection
                // logic below.
                toolAddNew.Visible = toolAddNewLine.Visible = false;
                return;
            }

            // Only whether a first selected row exists is used below.
            DataGridViewRow selrow = null;
            if (GridView.SelectedRows != null && GridView.SelectedRows.Count > 0)
            {
                selrow = GridView.SelectedRows[0];
            }

            // Delete needs at least one selected row plus CanMultiDelete or CanDelete.
            if (CanMultiDelete || CanDelete)
            {
                if (GridView.SelectedRows != null && GridView.SelectedRows.Count >= 1)
                {
                    toolMDelete.Enabled = true;
                    btnmDelete.Enabled = true;
                }
                else
                {
                    toolMDelete.Enabled = false;
                    btnmDelete.Enabled = false;
                }
            }
            else
            {
                toolMDelete.Enabled = false;
                btnmDelete.Enabled = false;
            }

            toolPrint.Visible = CanEditorPrint;

            // No selection disables edit, view, print, attach and copy.
            if (selrow == null)
            {
                toolEdit.Enabled = btnEdit.Enabled = false;
                toolView.Enabled = btnView.Enabled =btnPrint.Enabled = false;
                toolAttach.Enabled = false;
                toolCopy.Enabled = btnCopy.Enabled = false;
            }
            else
            {
                // Copy needs both CanCopy and an editor.
                toolCopy.Enabled = btnCopy.Enabled = (CanCopy && _HaveEditor);
                toolAttach.Enabled = true;

                toolEdit.Enabled = true;
                if (UseViewMode)
                {
                    if (_HaveEditor)
                    {
                        toolView.Enabled = true;
                    }
                }

                // Attach was enabled above for any selection. Its visibility also needs HaveAttach
                // and either CanAddNew or CanEdit.
                if (CanAddNew || CanEdit)
                    toolAttach.Visible = lbltoolAttach.Visible = HaveAttach;
                else
                    toolAttach.Visible = lbltoolAttach.Visible = false;

                if (_HaveEditor)
                {
                    btnEdit.Enabled = true;
                }
                // btnView and btnPrint change only with UseViewMode and CanView; otherwise they
                // keep their previous state.
                if (UseViewMode)
                {
                    if (CanView)
                    {
                        if (_HaveEditor)
                        {
                            btnView.Enabled = true;
                            btnPrint.Enabled = true;
                        }
                        else
                        {
                            btnView.Enabled = false;
                            btnPrint.Enabled = false;
                        }
                    }
                    else
                    {
                        // CanView 가 false라도 BeforView 대응
                    }
                }
            }

            // Final overrides. toolCopy follows btnCopy's VisibleREAL and toolAddNew follows
            // btnAdd's visibility. CanView, CanEdit and _HaveEditor then switch off view, edit and
            // add where they are false.
            toolCopy.Visible = btnCopy.VisibleREAL();
            toolAddNew.Enabled = btnAdd.Visible;
            if (!CanView) toolView.Enabled = false;
            if (!CanEdit) toolEdit.Enabled = btnEdit.Enabled = false;

            if (!_HaveEditor)
            {
                toolAddNew.Enabled = false;
                toolEdit.Enabled = false;
                toolView.Enabled = false;
            }
        }

        /// <summary>
        /// Buttons are refreshed first so they match the new selection. With a write panel and
        /// LoadCompleted, the row opens through the view or edit handler, depending on
        /// _UseViewMode.
        /// </summary>
        private void GridView_SelectionChanged(object sender, EventArgs e)
        {
            CheckPanEditButton();
            CheckGridViewBtns();

            if (PanWrite != null && LoadCompleted)
            {    
                if (_UseViewMode)
                {
                    toolView_Click(null, null);
                }
                else
                {
                    toolEdit_Click(null, null);
                }
            }
            DataGridViewRow selrow = null;
            // AfterSelectRow is raised only when exactly one row is selected.
            if (GridView.SelectedRows != null && GridView.SelectedRows.Count == 1)
                selrow = GridView.SelectedRows[0];
            if (selrow == null) return;

            object obj2 = selrow.DataBoundItem;
            // Casting DataBoundItem to DataRowView needs the grid to be bound to a DataView.
            var row = ((DataRowView)obj2).Row;
            if (row == null) return;

            var sEvt = new AfterSelectRowEventArgs(this, selrow, row, FindForm(), false);
            OnAfterSelectRow(sEvt);
        }

        /// <summary>
        /// Loops backward because deselecting a row removes it from SelectedRows, and a forward
        /// index would skip entries.
        /// </summary>
        public void ClearSelection()
        {
            if (GridView.SelectedRows != null)
            {
                for (int i = GridView.SelectedRows.Count - 1; i >= 0; i--) GridView.SelectedRows[i].Selected = false;
            }
        }

        /// <summary>
        /// A double-click on the header row (index -1) is ignored. In data-manage mode, ViewData or
        /// EditData get a null row, and nothing happens while the context menu is opening.
        /// </summary>
        private void GridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int ri = e.RowIndex;
            if (ri < 0) return;

            if (isDataManageMode)
            {
                if (this.CheckcontextMenuOpening()) return;

                if (_UseViewMode)
                {
                    if (CanView)
                    {
                        ViewData(null, false, true);
                    }
                }
                else
                {
                    if (CanEdit)
                    {
                        EditData(null, false, true);
                    }
                }
                return;
            }

            // The original MultiSelect is saved here, passed on to ViewData and EditData, and
            // restored after single-row selection is forced.
            bool multiselect = GridView.MultiSelect;
            bool FoundData = false;
            DataGridViewRow selrow = null;

            if (GridView.SelectedRows != null && GridView.SelectedRows.Count == 1)
            {
                selrow = GridView.SelectedRows[0];
            }

            if (selrow != null)
            {
                LastSelitem = selrow;
                ClearSelection();
                GridView.MultiSelect = false;
                LastSelitem.Selected = true;

                object obj2 = selrow.DataBoundItem;
                var row = ((DataRowView)obj2).Row;
                if (row != null)
                {
                    if (_UseViewMode)
                    {
                        // A BeforeView subscriber lets the row open even when CanView (or CanEdit
                        // below) is false.
                        if (CanView || BeforeView != null)
                        {
                            FoundData = true;
                            ViewData(selrow, multiselect, true);
                        }
                    }
                    else
                    {
                        if (CanEdit || BeforeView != null)
                        {
                            FoundData = true;
                            EditData(selrow, multiselect, true);
                        }
                    }
                }
            }

            // Selection is cleared and MultiSelect restored. The remembered row is reselected only
            // when it was opened, and any exception from reselecting is swallowed.
            ClearSelection();
            GridView.MultiSelect = multiselect;
            if (FoundData && LastSelitem != null)
            {
                try
                {
                    LastSelitem.Selected = true;
                }
                catch { }
            }
        }

        private void GridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            ResizeGrid(); // 컬럼 크기가 조절되면 안보이던 스크롤바가 나타나도록 한다.
        }

        #endregion "GridView"

        #region "데이터 인쇄"

        /// <summary>
        /// Same as the indexed overload, with index -1.
        /// </summary>
        public void AddButton(string Key, string Text, string ButtonConfirm, int Width, string ButtonDesc = "")
        {
            AddButton(Key, Text, ButtonConfirm, Width, -1, ButtonDesc);
        }

        /// <summary>
        /// Registers a button column in Btns, keyed by trimmed, case-insensitive Name, and keeps
        /// index in Tag. A duplicate key only updates header text, tooltip, confirm text and width;
        /// its existing Tag is kept and the new column object is dropped.
        /// </summary>
        public void AddButton(string Key, string Text, string ButtonConfirm, int Width, int index, string ButtonDesc = "")
        {
            var b = new GridViewButtonColumnEx();
            b.Name = Key;
            b.HeaderText = Text;
            b.ToolTipText = ButtonDesc;
            b.ButtonConfirm = ButtonConfirm;
            b.Width = Width;
            b.UseColumnTextForButtonValue = true;
            b.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            b.Tag = index;
            bool found = false;
            for (int i = 0; i < Btns.Count; i++)
            {
                if (Btns[i].Name.ToTrimLower() == b.Name.ToTrimLower())
                {
                    Btns[i].HeaderText = Text;
                    Btns[i].ToolTipText = ButtonDesc;
                    Btns[i].ButtonConfirm = ButtonConfirm;
                    Btns[i].Width = Width;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                Btns.Add(b);
            }
        }

        /// <summary>
        /// Handles clicks on GridViewButtonCellEx columns. A disabled cell ignores the click. The
        /// column is matched to Btns by name, and OnCellButtonClick gets the cell, its DataRow, the
        /// key, the trimmed formatted cell text and the tooltip.
        /// </summary>
        private void GridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (GridView.Columns[e.ColumnIndex].CellType == typeof(GridViewButtonCellEx))
            {
                var dcol = (GridViewButtonColumnEx)GridView.Columns[e.ColumnIndex];
                var dcel = (GridViewButtonCellEx)GridView[e.ColumnIndex, e.RowIndex];
                if (!dcel.Enabled) return;
                for (int i = 0; i < Btns.Count; i++)
                {
                    if (Btns[i].Name.ToTrimLower() == GridView.Columns[e.ColumnIndex].Name.ToTrimLower())
                    {
                        object obj2 = GridView.Rows[e.RowIndex].DataBoundItem;
                        var row = ((DataRowView)obj2).Row;
                        if (row != null)
                        {
                            bool doConfirm = true;
                            // An empty ButtonConfirm means no prompt. Otherwise only a Yes answer
                            // lets the click through.
                            if (dcol.ButtonConfirm != "") if (!(MessageBoxEx.Show(dcol.ButtonConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)) doConfirm = false;
                            if (doConfirm) OnCellButtonClick(dcel, row, Btns[i].Name, GridView.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToTrim(""), Btns[i].ToolTipText);
                        }
                        break;
                    }
                }
            }
        }

        public string GetDEBUG()
        {
            return DebugData.ToString();
        }

        /// <summary>
        /// The form goes through OnShowFormConfirm before DoShow, so subscribers see it first. Any
        /// exception is swallowed.
        /// </summary>
        public void ShowDEBUG()
        {
            try
            {
                var frm = new FrmTextDebug("디버깅 정보", DebugData.ToString());
                var evt = new ShowFormConfirmEventArgs(frm, true);
                OnShowFormConfirm(evt);
                evt.DoShow();
            }
            catch
            {
                //  ignored
            }
        }

        /// <summary>
        /// Shows the last paging SQL from retFillPaging, but only when it is not empty.
        /// </summary>
        public void ShowSQL()
        {
            try
            {
                if (retFillPaging.Sql != "")
                {
                    var frm = new FrmSqlState(retFillPaging.Sql);
                    var evt = new ShowFormConfirmEventArgs(frm, true);
                    OnShowFormConfirm(evt);
                    evt.DoShow();
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Maps field name to DisplayName. Set replaces existing keys and NameValueCollection keys
        /// are case-insensitive, so for duplicate fields the last DisplayName wins.
        /// </summary>
        public NameValueCollection GetFieldDisplay()
        {
            var fds = new NameValueCollection();
            for (int i = 0; i < Fields.Count; i++)
            {
                fds.Set(Fields[i].Field, Fields[i].DisplayName);
            }
            return fds;
        }

        /// <summary>
        /// The uploader targets the DB prefix plus the table name and gets the current table,
        /// display names and default maps. Modal: the grid refreshes at once if UploadCnt &gt; 0.
        /// Non-modal: the same check runs on FormClosed.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            var frm = new FrmExcelUploader(ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName(), dvData.Table, ManagerID, GetFieldDisplay(), ExcelDefaultMap, DefFields);
            frm.OnExcelUpload += frm_OnExcelUpload;
            var evt = new ShowFormConfirmEventArgs(frm, DoMoal);
            OnShowFormConfirm(evt);
            evt.DoShow();
            if (DoMoal)
            {
                if (frm.UploadCnt > 0)
                {
                    btnRefresh_Click(null, null);
                }
            }
            else
            {
                frm.FormClosed += new FormClosedEventHandler(frm_FormClosed_ExcelUp);
            }
        }

        private void frm_FormClosed_ExcelUp(object sender, FormClosedEventArgs e)
        {
            var frm = (FrmExcelUploader)sender;
            if (frm.UploadCnt > 0)
            {
                btnRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// Wraps the uploader's args with AutoExecute true and raises OnExcelUpload, so subscribers
        /// can rewrite the SQL or turn execution off. The SQL and error text are copied back to the
        /// uploader's args. When AutoExecute stays on, InsertSql runs, or UpdateSql if
        /// NeedUpdateCheck is set and CheckSql returns more than 0. For example, CheckSql returning
        /// 1 makes it an update.
        /// </summary>
        private void frm_OnExcelUpload(object sender, OnExcelUploadEventArgs e)
        {
            var ue = new ExcelUploadEventArgs();
            ue.AutoExecute = true;
            ue.Data = e;
            OnExcelUpload(ue);
            e.InsertSql = ue.Data.InsertSql;
            e.UpdateSql = ue.Data.UpdateSql;
            e.CheckSql = ue.Data.CheckSql;
            e.ErrorMessage = ue.Data.ErrorMessage;
            if (ue.AutoExecute)
            {
                string sql = ue.Data.InsertSql;
                if (ue.Data.NeedUpdateCheck)
                {
                    if (ExecuteScalar(ue.Data.CheckSql, false).ResultInt > 0)
                    {
                        sql = ue.Data.UpdateSql;
                    }
                }
                var c = ExecuteNoneQuery(sql, false);
                // Success means at least one row was affected. A SQL error puts its message in
                // ErrorMessage; zero rows without an error give a fixed message.
                if (c.RowEffected > 0)
                {
                    e.isSuccess = true;
                }
                else
                {
                    if (c.Error)
                    {
                        e.ErrorMessage = c.SqlException;
                    }
                    else
                    {
                        e.ErrorMessage = "영향받은 데이타가 없습니다. 이미 동일한 데이타가 있을수 있습니다.";
                        e.isSuccess = false;
                    }
                }
            }
        }
        #endregion "데이터 인쇄"

        #region "쓰기 패널"

        /// <summary>
        /// Docks the form and sizes it first without marking the handler as attached. Resize is
        /// attached only while PanWriteResizeEvent is false. The direct handler call then sets that
        /// flag, so later calls never attach it twice.
        /// </summary>
        public void AddPanWrite()
        {
            PanWrite.AddForm(PanWriteForm, DockStyle.Fill);
            PanWriteResizeCheck(false);
            if (!PanWriteResizeEvent)
            {
                PanWrite.Resize += new EventHandler(PanWrite_Resize);
            }
            PanWrite_Resize(null, null);
        }

        /// <summary>
        /// Passing true marks the Resize handler as attached.
        /// </summary>
        private void PanWrite_Resize(object sender, EventArgs e)
        {
            PanWriteResizeCheck(true);
        }

        /// <summary>
        /// Fits the write form to the write panel. With EditorWidthLong (SetWritePage) and a panel
        /// narrower than the editor, the form keeps the editor's width; otherwise it follows the panel.
        /// </summary>
        /// <param name="fromResize">true from the panel's Resize handler, which is then attached</param>
        private void PanWriteResizeCheck(bool fromResize)
        {
            if (fromResize) PanWriteResizeEvent = true;
            if (PanWrite == null || PanWriteForm == null) return;

            PanWriteForm.EditorWidthLong = EditorWidthLong;
            // Example: editor 800 wide, panel client width 600, EditorWidthLong on: PreventResize
            // is true. With a panel of 900 it is false and the form follows the panel.
            PanWriteForm.PreventResize = EditorWidthLong && PanWriteEditor != null && PanWrite.ClientSize.Width < PanWriteEditor.Width;
            PanWriteForm.DoResize();
        }

        /// <summary>
        /// Sets lblMode's text and colour for the mode. View disables the whole panel, while
        /// ViewOnly, AddNew and Edit keep it enabled. Edit's text depends on UseViewMode. Child
        /// index 0 then brings PanWriteForm to the front of PanWrite's z-order.
        /// </summary>
        public void RefreshPanWriteMode(DBWriteMode mode)
        {
            Label modeLabel = null;
            try
            {
                // A failed lookup or a non-Label control leaves modeLabel null, so the label and
                // panel state stay untouched.
                modeLabel = (Label)PanWrite.FindControl("lblMode", false);
            }
            catch
            {
                // ignored
            }
            if (modeLabel != null)
            {
                if (mode == DBWriteMode.View)
                {
                    modeLabel.Text = "정보 조회";
                    modeLabel.BackColor = Color.Gray;
                    PanWrite.Enabled = false;
                }
                else if (mode == DBWriteMode.AddNew)
                {
                    modeLabel.Text = "신규 추가";
                    modeLabel.BackColor = AddNewHeaderColor;
                    PanWrite.Enabled = true;
                }
                else if (mode == DBWriteMode.Edit)
                {
                    if (UseViewMode)
                    {
                        modeLabel.Text = "정보 수정";
                    }
                    else
                    {
                        modeLabel.Text = "정보 조회/수정";
                    }
                    modeLabel.BackColor = EditHeaderColor;
                    PanWrite.Enabled = true;
                }
                else if (mode == DBWriteMode.ViewOnly)
                {
                    modeLabel.Text = "정보 조회";
                    modeLabel.BackColor = ViewHeaderColor;
                    PanWrite.Enabled = true;
                }
            }
            if (PanWriteForm != null)
            {
                if (PanWrite != null) PanWrite.Controls.SetChildIndex(PanWriteForm, 0);
            }
        }

        #endregion "쓰기 패널"

        #region "페이지 제어"

        /// <summary>
        /// No-op when the mode is already active; otherwise it goes back to page 1 and reloads.
        /// </summary>
        private void bt_cal_Click(object sender, EventArgs e)
        {
            if (ViewerMode == DataListViewerMode.Calendar) return;
            CurPage = 1;
            ViewerMode = DataListViewerMode.Calendar;
            RefreshCurPage();
        }

        private void bt_list_Click(object sender, EventArgs e)
        {
            if (ViewerMode == DataListViewerMode.List) return;
            CurPage = 1;
            ViewerMode = DataListViewerMode.List;
            RefreshCurPage();
        }

        /// <summary>
        /// Ignored before load completes and while BlockingPageSIzeInit is set. The first item maps
        /// to 0, the last to MaxPageSize, and any other is parsed from the text. The refresh is
        /// skipped while BlockingPageSIzeRefresh is set.
        /// </summary>
        private void cmbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoadComplete) return;
            if (BlockingPageSIzeInit) return;
            CurPage = 1;
            if (cmbPageSize.ComboBoxControl.SelectedIndex == 0)
            {
                NewPageSIze = 0;
            }
            else if (cmbPageSize.ComboBoxControl.SelectedIndex == cmbPageSize.ComboBoxControl.Items.Count - 1)
            {
                NewPageSIze = MaxPageSize;
            }
            else
            {
                NewPageSIze = cmbPageSize.Text.ToInteger();
            }
            if (!BlockingPageSIzeRefresh) toolRefrsh_Click(null, null);
        }

        #endregion "페이지 제어"

        #region "DB 제어"

        /// <summary>
        /// CheckGridViewBtns mirrors btnCopy's visibility onto toolCopy.
        /// </summary>
        public void SetCopyEnable()
        {
            this.btnCopy.Visible = true;
        }

        private void toolCopy_Click(object sender, EventArgs e)
        {
            btnCopy_Click(btnCopy, e);
        }

        /// <summary>
        /// Builds a WHERE clause from the recordno of each selected row and skips rows whose value
        /// doesn't parse as a long. Each fetched row is passed to AddNewWork in query-result order.
        /// Example: rows 12 and 30 give "RecordNo=12 or RecordNo=30".
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (GridView.SelectedRows == null) return;
            if (GridView.SelectedRows.Count <= 0) return;

            var recordnos = new StringWriter();
            int recordcnt = 0;
            for (int i = 0; i < GridView.SelectedRows.Count; i++)
            {
                DataGridViewRow selrow = GridView.SelectedRows[i];
                if (selrow != null)
                {
                    object obj2 = selrow.DataBoundItem;
                    var row = ((DataRowView)obj2).Row;
                    if (row != null)
                    {
                        long recordno;
                        if (long.TryParse(row["recordno"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out recordno))
                        {
                            recordcnt++;
                            recordnos.Write(" RecordNo=" + recordno.ToString(CultureInfo.InvariantCulture) + " or");
                        }
                    }
                }
            }

            // Strips the trailing " or". No parsed recordno leaves an empty string and returns.
            string wh = ExtensionString.RemoveRight(recordnos.ToString(), " or");
            if (wh == "") return;

            var fres = Fill("select * from " + ixlaVel.GetDBH(DBType, DataBaseName) + TableName + " where " + wh,true,false);
            if (fres.Result == null) return;
            var dt = fres.Result;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                AddNewWork(dr);
            }
        }

        #endregion "DB 제어"

        #region "ETC"

        /// <summary>
        /// Copies image, font, alignment and spacing from btnView, so new buttons look like the
        /// built-in ones.
        /// </summary>
        public ButtonEx MakeButtonEx(string name, string title, Image btnImage)
        {
            var mb = new ButtonEx();
            mb.Name = name;
            mb.Text = title;
            mb.BackgroundImage = btnView.BackgroundImage;
            mb.Font = btnView.Font;
            mb.ButtonImage = btnImage;
            mb.ImageAlign = btnView.ImageAlign;
            mb.TextAlign = btnView.TextAlign;
            mb.ImgWidth = btnView.ImgWidth;
            mb.LeftSpace = btnView.LeftSpace;
            mb.TopSpace = btnView.TopSpace;
            mb.UseVisualStyleBackColor = true;
            return mb;
        }

        /// <summary>
        /// Resizes each ButtonEx to its measured text. Width is text + 20, centred, without an
        /// image. With an image it is text + ImgWidth + 9 when shortcuts show, or + 17 when not;
        /// text 50 and ImgWidth 16 give 75. Visible controls of any type add to the panel width,
        /// which is the sum plus 2.
        /// </summary>
        public void RefreshBtnPanSize(Panel pp)
        {
            if (pp == null) return;
            Graphics g = CreateGraphics();
            int calWidth = 0;
            for (int i = 0; i < pp.Controls.Count; i++)
            {
                if (pp.Controls[i].GetType() == typeof(ButtonEx))
                {
                    ButtonEx button = (ButtonEx)pp.Controls[i];

                    // ShowShortcutKey 의 값을 확인해서 체크한다. 기본 처리에 필요.
                    if (!ShowShortcutKey)
                    {
                        string btnText = button.Text;
                        // With shortcuts hidden, "Save(&S)" becomes "Save". The button's Text is
                        // changed for good, not only for measuring.
                        if (btnText.IndexOf("(&") >= 0)
                        {
                            btnText = btnText.Substring(0, btnText.IndexOf("(&"));
                            button.Text = btnText;
                        }
                    }

                    SizeF strsz = g.MeasureString(button.Text, button.Font);
                    if (button.ButtonImage == null)
                    {
                        button.Width = (int)strsz.Width + 20;
                        button.TextAlign = ContentAlignment.MiddleCenter;
                    }
                    else
                    {
                        if (ShowShortcutKey)
                        {
                            button.Width = (int)strsz.Width + button.ImgWidth + 9;
                        }
                        else
                        {
                            button.Width = (int)strsz.Width + button.ImgWidth + 17;
                        }
                        button.ImageAlign = ContentAlignment.MiddleLeft;
                        button.TextAlign = ContentAlignment.MiddleRight;
                    }
                }
                if (pp.Controls[i].VisibleREAL())
                {
                    calWidth = calWidth + pp.Controls[i].Width;
                }
            }
            pp.Width = calWidth + 2;
        }

        #endregion "ETC"

        #region "Methods"

        /// <summary>
        /// Visible when the panel holds any controls. Enabled when any row or cell is selected.
        /// </summary>
        public void CheckPanEditButton()
        {
            PanEditBtns.Visible = PanEditBtns.Controls.Count > 0;
            PanEditBtns.Enabled = (GridView.SelectedRows != null && GridView.SelectedRows.Count > 0) || (GridView.SelectedCells != null && GridView.SelectedCells.Count > 0);
        }

        #endregion "Methods"
    }
}
