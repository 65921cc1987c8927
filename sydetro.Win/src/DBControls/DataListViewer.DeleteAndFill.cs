/*
 * Handles deleting, refreshing, uploading and querying for the grid viewer, and formats its cells.
 * A delete collects record numbers from the data-manage selection or from the selected grid rows.
 * It raises BeforeDelete for each row so a handler can veto it, ORs the remaining record numbers
 * into one where clause and sends a single delete through ExecuteNoneQuery. It then raises
 * completion events and refreshes the page. Every query method goes to sydetro.ixlaVel.Base when
 * sock_hand is null and to sydetro.ixlaVel.Socket otherwise. CellFormatting rewrites each cell's
 * text and style, lets CellValue handlers override both, and keeps row-wide overrides in RowStyles
 * keyed by row index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Linq;

using sydetro.Type;
using sydetro.Base.Socket;
using sydetro.Win.Forms;
using sydetro.Win.Tool.UI;
using sydetro.Events;

namespace sydetro.Win.DBControls
{
    public partial class DataListViewer : UserControl
    {
        #region 삭제
        /// <summary>
        /// Deletes one known row by its recordno and returns true only when the statement ran
        /// without error. Unlike toolMDelete_Click it ignores SkipDeleteConfirm and always shows
        /// its own prompt. On success it runs, in order: DataChanged, AfterDelete, the optional
        /// message, a page refresh, then AfterDeleteComplete.
        /// </summary>
        public bool DoDelete(DataRow drow, DataGridViewRow Selitem, Control DataControl)
        {
            bool result = false;

            // Answering No returns false before any event is raised.
            if (MessageBox.Show(strMsgQSSelectedData, strMsgConfirmDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return result;

            // The fourth argument carries the record number on the data-manage path; here it is 0
            // because the DataRow itself is supplied.
            BeforeDeleteEventArgs be = new BeforeDeleteEventArgs(Selitem, DataControl, drow, 0);
            OnBeforeDelete(be);
            // A handler that sets Cancel ends the call with false and no query is sent.
            if (be.Cancel) return result;

            // 실제 삭제작업 구현 
            string sql = "delete from " + sydetro.ixlaVel.GetDBH(DBType, DataBaseName) + TableName + " where recordno=" + ExtensionObject.ToInteger(drow["recordno"]).ToString();

            // The statement built above targets one record, for example recordno 42 gives a clause
            // ending in recordno=42; failure is reported through Error on the result.
            ExecuteNoneQueryResult ExeNoneResult = new ExecuteNoneQueryResult();
            ExeNoneResult = ExecuteNoneQuery(sql);
            if (ExeNoneResult.Error)
            {
                // On failure no flag is set and no further event is raised, so the method returns
                // false.
                MessageBox.Show(strMsgFailedDelete, strMsgFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // AnyDeleted feeds AnyDataChanged and stays set until ClearDataChanged resets it.
                AnyDeleted = true;
                OnDataChanged(DBDataChanged.Delete);

                // The two 1s mark this as position 1 of a total of 1, the same total/position pair
                // the multi-row path passes.
                AfterDeleteEventArgs ae = new AfterDeleteEventArgs(Selitem, DataControl, drow, 1, 1);
                OnAfterDelete(ae);

                // Both the control-wide ShowDeleteMessage and the handler's ae.ShowMessage must be
                // true for the confirmation box to appear.
                if (ShowDeleteMessage)
                    if (ae.ShowMessage)
                        MessageBox.Show(strMsgDeletedData, strMsgDelete, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // The refresh runs before AfterDeleteComplete is raised.
                RefreshCurPage();
                result = true;

                // 삭제 완료후 이벤트 
                AfterDeleteCompleteEventArgs DoneE = new AfterDeleteCompleteEventArgs(Selitem, drow, 1, 1);
                OnAfterDeleteComplete(DoneE);
            }

            return result;
        }

        /// <summary>
        /// Ignores its argument and hands off to DoDeleteOneData.
        /// </summary>
        public void DoDeleteOneDataFnc(int DummyRecordno)
        {

            DoDeleteOneData();
        }


        /// <summary>
        /// Ignores its argument and deletes the current selection, or the data-manage selection,
        /// without the Yes/No prompt. While SkipDeleteConfirm is set, toolMDelete_Click also skips
        /// its page refresh, so no refresh follows this call.
        /// </summary>
        public void DoDelete(int DummyRecordno)
        {
            SkipDeleteConfirm = true;
            toolMDelete_Click(null, null);
            SkipDeleteConfirm = false;
        }


        /// <summary>
        /// Selects only row 0 and runs the shared delete with the prompt and the refresh
        /// suppressed. An empty grid does nothing. In data-manage mode the shared delete reads
        /// DataManageSel rather than the grid selection, so selecting row 0 has no effect on what
        /// is deleted there.
        /// </summary>
        public void DoDeleteOneData()
        {
            if (GridView.Rows.Count > 0)
            {
                GridView.ClearSelection();
                GridView.Rows[0].Selected = true;
                SkipDeleteConfirm = true;
                toolMDelete_Click(null, null);
                SkipDeleteConfirm = false;
            }
        }

        /// <summary>
        /// The button is disabled while the synchronous delete runs, so it cannot be clicked again
        /// until the delete returns.
        /// </summary>
        private void btnmDelete_Click(object sender, EventArgs e)
        {
            btnmDelete.Enabled = false;
            toolMDelete_Click(null, null);
            btnmDelete.Enabled = true;
        }

        /// <summary>
        /// Shared Yes/No prompt for the multi-row delete; the single-row DoDelete shows its own
        /// prompt with a different caption.
        /// </summary>
        public DialogResult DeleteASK()
        {
            return MessageBox.Show(strMsgQSSelectedData, "QUESTiON", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        /// <summary>
        /// Deletes a batch with one statement. In data-manage mode the record numbers come from the
        /// MergeCode entries of each selected item; otherwise they come from the recordno column of
        /// each selected grid row. Every candidate gets BeforeDelete, where a cancel skips only
        /// that row, and then AfterDelete with its running position. Both events fire before the
        /// SQL executes. If no record survives, nothing is sent.
        /// </summary>
        private void toolMDelete_Click(object sender, EventArgs e)
        {
            // These four lists go together into AfterDeleteCompleteEventArgs. DelRows stays empty
            // on the data-manage path because no grid rows are collected there.
            List<DataGridViewRow> DelRows = new List<DataGridViewRow>();
            List<DataRow> DelDrows = new List<DataRow>();
            int DelRowCount = 0;
            List<int> DelRecordNo = new List<int>();

            if (isDataManageMode)
            {
                // A missing selection object or an empty selection (HaveCount 0) returns quietly
                // before the prompt.
                if (this.DataManageSel == null) return;
                if (this.DataManageSel.HaveCount == 0) return;

                // SkipDeleteConfirm is set by the programmatic DoDelete and DoDeleteOneData entry
                // points.
                if (!SkipDeleteConfirm)
                {
                    if (DeleteASK() == DialogResult.No) return;
                }

                // Each accepted row overwrites this flag, so only the ShowMessage from the last
                // AfterDelete call decides whether the result box appears.
                bool showDeleteResult = true;
                System.IO.StringWriter sWhere = new System.IO.StringWriter();

                // 1-based position among accepted records, reported with HaveCount as the total.
                int BasedRowCounting = 1;
                int DelOkCount = 0;
                for (int n = 0; n < DataManageSel.SelectedItems.Count; n++)
                {
                    sydetro.Type.DataManageSelect SelectRowUnit = DataManageSel.SelectedItems[n];
                    // One selected item can hold several MergeCode entries, each with an array of
                    // record numbers; a null array is skipped.
                    for (int i = 0; i < SelectRowUnit.MergeCode.Count; i++)
                    {
                        if (SelectRowUnit.MergeCode[i].spRecordNo == null) continue;
                        for (int k = 0; k < SelectRowUnit.MergeCode[i].spRecordNo.Length; k++)
                        {
                            int recordno = SelectRowUnit.MergeCode[i].spRecordNo[k];
                            // Zero or negative record numbers are skipped without raising any
                            // event.
                            if (recordno <= 0) continue;
                            // No DataRow exists on this path, so handlers receive null for the row
                            // and must work from the record number argument.
                            DataRow drow = null;
                            BeforeDeleteEventArgs be = new BeforeDeleteEventArgs(null, null, drow, recordno);
                            OnBeforeDelete(be);
                            if (be.Cancel) continue;

                            DelOkCount++;
                            // Each accepted record appends " RecordNo=n or". For example, records
                            // 5 and 9 give " RecordNo=5 or RecordNo=9 or" before RemoveRight is
                            // applied below.
                            sWhere.Write(" RecordNo=" + recordno.ToString() + " or");
                            DelRowCount++;
                            DelDrows.Add(drow);
                            DelRecordNo.Add(recordno);
                            AfterDeleteEventArgs ae = new AfterDeleteEventArgs(null, null, drow, DataManageSel.HaveCount, BasedRowCounting);
                            OnAfterDelete(ae);
                            BasedRowCounting++;
                            showDeleteResult = ae.ShowMessage;
                        }
                    }
                }


                string strWhere = sWhere.ToString().RemoveRight(" or");
                // An empty clause means every candidate was cancelled or skipped, so the method
                // returns with no query, no message and no completion event.
                if (strWhere == "") return;

                // 실제 삭제
                string sql = "delete " + sydetro.ixlaVel.GetDBH(DBType, DataBaseName) + TableName + " where " + strWhere;

                // One statement covers the whole batch, so a single Error flag reports on all of
                // it, and RowEffected gives the count the backend reported.
                ExecuteNoneQueryResult ExeNoneResult = new ExecuteNoneQueryResult();
                ExeNoneResult = ExecuteNoneQuery(sql);
                if (ExeNoneResult.Error)
                {
                    // On failure AfterDelete has already fired for every accepted row, but
                    // AfterDeleteComplete is not raised.
                    MessageBox.Show(strMsgFailedDelete, "FAIL", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    AnyDeleted = true;

                    // Non-short-circuit & on two bools; both must be true for the message to show.
                    if (ShowDeleteMessage & showDeleteResult)
                        MessageBox.Show(strMsgDeletedData, ExeNoneResult.RowEffected.ToString() + " DELETED", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                    // Programmatic deletes skip the refresh. On this path the refresh comes before
                    // AfterDeleteComplete, while the grid path below raises the event first.
                    if (!SkipDeleteConfirm) RefreshCurPage();
                    AfterDeleteCompleteEventArgs DoneE = new AfterDeleteCompleteEventArgs(DelRows, DelDrows, DelRowCount, DelRecordNo);
                    OnAfterDeleteComplete(DoneE);
                }
            }

            else
            {

                // Grid mode: when no rows are selected the method returns quietly before the
                // prompt.
                if (GridView.SelectedRows == null) return;
                if (GridView.SelectedRows.Count == 0) return;

                if (!SkipDeleteConfirm)
                {
                    if (DeleteASK() == DialogResult.No) return;
                }


                // The first pass counts selected rows that have a bound DataRow, which gives the
                // total reported in each AfterDelete. Rows a handler later cancels still count
                // toward this total.
                int DataRowTotalCount = 0;
                for (int i = 0; i < GridView.SelectedRows.Count; i++)
                {
                    DataGridViewRow CurSelRow = GridView.SelectedRows[i];
                    DataRow drow = (DataRow)((DataRowView)CurSelRow.DataBoundItem).Row;
                    if (drow != null)
                    {
                        DataRowTotalCount++;
                    }
                }

                // As on the data-manage path, only the last AfterDelete handler's ShowMessage
                // decides whether the result box appears.
                bool showDeleteResult = true;
                System.IO.StringWriter sWhere = new System.IO.StringWriter();

                int BasedRowCounting = 1;
                int DelOkCount = 0;
                // The second pass records each accepted row in all four lists and in the where
                // clause, reading recordno through ExtensionObject.ToInteger.
                for (int i = 0; i < GridView.SelectedRows.Count; i++)
                {
                    DataGridViewRow CurSelRow = GridView.SelectedRows[i];
                    DataRow drow = (DataRow)((DataRowView)CurSelRow.DataBoundItem).Row;
                    if (drow != null)
                    {
                        BeforeDeleteEventArgs be = new BeforeDeleteEventArgs(CurSelRow, null, drow, 0);
                        OnBeforeDelete(be);
                        if (be.Cancel) continue;

                        DelOkCount++;
                        // Record numbers are not range-checked on this path, unlike the
                        // data-manage path, which skips values of zero or below.
                        sWhere.Write(" RecordNo=" + ExtensionObject.ToInteger(drow["recordno"]).ToString() + " or");

                        DelRows.Add(CurSelRow);
                        DelRowCount++;
                        DelDrows.Add(drow);
                        DelRecordNo.Add(ExtensionObject.ToInteger(drow["recordno"]));
                        // Example: with three selected rows and the second cancelled, the accepted
                        // rows report positions 1 and 2 against a total of 3.
                        AfterDeleteEventArgs ae = new AfterDeleteEventArgs(CurSelRow, null, drow, DataRowTotalCount, BasedRowCounting);
                        OnAfterDelete(ae);
                        BasedRowCounting++;
                        showDeleteResult = ae.ShowMessage;
                    }
                }


                string strWhere = sWhere.ToString().RemoveRight(" or");
                if (strWhere == "") return;

                // 실제 삭제
                string sql = "delete " + sydetro.ixlaVel.GetDBH(DBType, DataBaseName) + TableName + " where " + strWhere;

                ExecuteNoneQueryResult ExeNoneResult = new ExecuteNoneQueryResult();
                ExeNoneResult = ExecuteNoneQuery(sql);
                if (ExeNoneResult.Error)
                {
                    MessageBox.Show(strMsgFailedDelete, "FAIL", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    AnyDeleted = true;

                    if (ShowDeleteMessage & showDeleteResult)
                        MessageBox.Show(strMsgDeletedData, ExeNoneResult.RowEffected.ToString() + " DELETED", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // On the grid path AfterDeleteComplete is raised before the refresh.
                    AfterDeleteCompleteEventArgs DoneE = new AfterDeleteCompleteEventArgs(DelRows, DelDrows, DelRowCount, DelRecordNo);
                    OnAfterDeleteComplete(DoneE);

                    if (!SkipDeleteConfirm) RefreshCurPage();
                }

            }
        }
        #endregion
        #region 새로고침

        /// <summary>
        /// The button is disabled while the page reload runs.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            btnRefresh.Enabled = false;
            toolRefrsh_Click(null, null);
            btnRefresh.Enabled = true;
        }
        private void toolRefrsh_Click(object sender, EventArgs e)
        {
            RefreshCurPage();
        }
        #endregion
        #region 상세보기, 수정
        private void btnView_Click(object sender, EventArgs e)
        {
            toolView_Click(null, null);
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            toolEdit_Click(null, null);
        }

        #endregion

        #region 업로드
        /// <summary>
        /// Opens the upload form for the first selected row. The form's title is the table's
        /// display name plus the row's TitleField value, and the form is keyed by the row's
        /// RecordNo.
        /// </summary>
        private void toolAttach_Click(object sender, EventArgs e)
        {
            DataGridViewRow CurRow = null;
            if (GridView.SelectedRows != null && GridView.SelectedRows.Count > 0) CurRow = GridView.SelectedRows[0];
            if (CurRow == null) return;

            DataRow srwdata = (DataRow)((DataRowView)CurRow.DataBoundItem).Row;
            if (srwdata == null) return;
            string recTitle = "";
            // If the TitleField lookup throws, the exception is swallowed and the title suffix
            // stays empty.
            try
            {
                recTitle = ExtensionObject.ToTrim(srwdata[TitleField], "");
            }
            catch { }
            FrmUpload frm = new FrmUpload(
                _TopHeaderImage, 
                OnNeedFileWork,
                SiteKey, NetSystemDomain, CachePath, TableName, TableDisplayName+" "+ recTitle, ExtensionObject.ToInteger(srwdata["RecordNo"]), ""
                , UploadGubunData);


            // ShowFormConfirm handlers receive the form and the DoMoal flag, and DoShow is then
            // called on the same args.
            ShowFormConfirmEventArgs be = new ShowFormConfirmEventArgs(frm, DoMoal);
            OnShowFormConfirm(be);
            be.DoShow();

            // When DoMoal is set, AnyChanged is read right after DoShow returns; otherwise the
            // check waits for the FormClosed handler.
            if (DoMoal)
            {
                if (frm.AnyChanged) RefreshCurPage();
            }
            else
            {
                frm.FormClosed += new FormClosedEventHandler(frm_FormClosed_Upload);
            }
        }
        /// <summary>
        /// The page is reloaded only when the upload form reports a change.
        /// </summary>
        private void frm_FormClosed_Upload(object sender, FormClosedEventArgs e)
        {
            FrmUpload frm = (FrmUpload)sender;
            if (frm.AnyChanged) RefreshCurPage();
        }

        #endregion


        #region 페이지설정&SQL실행

        /// <summary>
        /// Fetches one page of rows from the table named by GetDBH plus GetTableName() through the
        /// local or socket backend. It then records the request in result.Argument as name/value
        /// pairs, with Var.spField between a name and its value and Var.spRecord2 after each pair.
        /// </summary>
        public sydetro.Type.FillPagingResult FillPaging(
            string sqlField, string sqlWhere, string sqlOrderby,
            int PageSize, int CurPage,
            string SearchText = "", string SearchColumn = "", string keyField = "RecordNo", string SearchOrderBy = "Rank Desc",
            sydetro.Type.FullTextMode isContains = FullTextMode.FULLTEXT, bool isAndSearch = true
        )
        {

            FillPagingResult result = new FillPagingResult();

            // The local path sets the static sydetro.ixlaVel.DBType before calling, while the
            // socket path passes DBType as an argument. The two boolean flags also differ: false
            // and false locally, true plus SQLTimeOut and null on the socket.
            if (sock_hand == null)
            {
                sydetro.ixlaVel.DBType = DBType;
                result = sydetro.ixlaVel.Base.FillPaging(sqlField, sydetro.ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName(), sqlWhere, sqlOrderby, PageSize, CurPage, false, false
                    , SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
            }
            else
            {
                result = sydetro.ixlaVel.Socket.FillPaging(sock_hand, DBType, sqlField, sydetro.ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName(), sqlWhere, sqlOrderby, PageSize, CurPage, true, SQLTimeOut, null,
                    SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
            }

            // The recorded showSqlError and FillSchema entries are fixed "false" strings, and
            // isContains is stored as its integer value via ExtensionObject.ToInteger.
            System.IO.StringWriter sw = new System.IO.StringWriter();
            sw.Write("sqlField" + Var.spField + sqlField + Var.spRecord2);
            sw.Write("sqlTable" + Var.spField + sydetro.ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName() + Var.spRecord2);
            sw.Write("sqlWhere" + Var.spField + sqlWhere + Var.spRecord2);
            sw.Write("sqlOrderby" + Var.spField + sqlOrderby + Var.spRecord2);
            sw.Write("PageSize" + Var.spField + PageSize.ToString() + Var.spRecord2);
            sw.Write("CurPage" + Var.spField + CurPage.ToString() + Var.spRecord2);
            sw.Write("showSqlError" + Var.spField + "false" + Var.spRecord2);
            sw.Write("FillSchema" + Var.spField + "false" + Var.spRecord2);
            sw.Write("SearchText" + Var.spField + SearchText + Var.spRecord2);
            sw.Write("SearchColumn" + Var.spField + SearchColumn + Var.spRecord2);
            sw.Write("keyField" + Var.spField + keyField + Var.spRecord2);
            sw.Write("SearchOrderBy" + Var.spField + SearchOrderBy + Var.spRecord2);
            sw.Write("isContains" + Var.spField + ExtensionObject.ToInteger(isContains).ToString() + Var.spRecord2);
            sw.Write("isAndSearch" + Var.spField + isAndSearch.ToString() + Var.spRecord2);
            result.Argument = sw.ToString();

            return result;
        }



        /// <summary>
        /// Fill, FillRow, ExecuteNoneQuery and ExecuteScalar share one shape. With no socket handle
        /// they set the static DBType from the m_DBType field and call ixlaVel.Base with ShowError.
        /// With a handle they call ixlaVel.Socket with the DBType property and SQLTimeOut, and
        /// ShowError is not passed.
        /// </summary>
        public sydetro.Type.FillResult Fill(string Sql, bool FillSchema = true, bool ShowError = false)
        {
            sydetro.Type.FillResult result = new sydetro.Type.FillResult();

            if (sock_hand == null)
            {
                sydetro.ixlaVel.DBType = m_DBType;
                // Base.Fill takes ShowError before FillSchema, the reverse of this method's
                // parameter order.
                result = sydetro.ixlaVel.Base.Fill(Sql, ShowError, FillSchema);
            }
            else
            {
                result = sydetro.ixlaVel.Socket.Fill(sock_hand, DBType, Sql, FillSchema, SQLTimeOut);
            }

            return result;
        }

        public DataRow FillRow(string Sql, bool FillSchema = false, bool ShowError = false)
        {
            DataRow result = null;

            if (sock_hand == null)
            {
                sydetro.ixlaVel.DBType = m_DBType;
                result = sydetro.ixlaVel.Base.FillRow(Sql, ShowError, FillSchema);
            }
            else
            {
                // The socket variant receives neither FillSchema nor ShowError.
                result = sydetro.ixlaVel.Socket.FillRow(sock_hand, DBType, Sql, SQLTimeOut);
            }

            return result;
        }

        public ExecuteNoneQueryResult ExecuteNoneQuery(string Sql, bool ShowError = false)
        {
            ExecuteNoneQueryResult result = new ExecuteNoneQueryResult();

            if (sock_hand == null)
            {
                sydetro.ixlaVel.DBType = m_DBType;
                result = sydetro.ixlaVel.Base.ExecuteNoneQuery(Sql, ShowError);
            }
            else
            {
                result = sydetro.ixlaVel.Socket.ExecuteNoneQuery(sock_hand, DBType, Sql, SQLTimeOut);
            }

            return result;
        }

        public ExecuteScalarResult ExecuteScalar(string Sql, bool ShowError = false)
        {
            ExecuteScalarResult result = new ExecuteScalarResult();

            if (sock_hand == null)
            {
                sydetro.ixlaVel.DBType = m_DBType;
                result = sydetro.ixlaVel.Base.ExecuteScalar(Sql, ShowError);
            }
            else
            {
                result = sydetro.ixlaVel.Socket.ExecuteScalar(sock_hand, DBType, Sql, SQLTimeOut);
            }

            return result;
        }

        /// <summary>
        /// Dispatches by type to the four query methods, always with ShowError left false. fillSCH
        /// matters only for the two fill types, and Conn or any unlisted type returns null.
        /// </summary>
        public object DoExecuteSQL(ProjectSqlExecuteType type, string SQL, bool fillSCH = false, CommanderType Mode = CommanderType.None)
        {
            object result = null;
            if (type == ProjectSqlExecuteType.FillDataSet)
            {
                result = Fill(SQL, fillSCH);
            }
            else if (type == ProjectSqlExecuteType.FillDataRow)
            {
                result = FillRow(SQL, fillSCH);
            }
            else if (type == ProjectSqlExecuteType.ExecuteScalar)
            {
                result = this.ExecuteScalar(SQL);
            }

            else if (type == ProjectSqlExecuteType.ExecuteNoneQuery)
            {
                result = this.ExecuteNoneQuery(SQL);
            }
            else if (type == ProjectSqlExecuteType.Conn)
            {

            }

            return result;
        }

        #endregion

        #region 자료 변경

        /// <summary>
        /// True when any of the add, edit, delete or manual-data flags is set; the
        /// non-short-circuit | evaluates all four.
        /// </summary>
        public bool AnyDataChanged() {
            return AnyAdded | AnyEdited | AnyDeleted | AnyManualData;
        }
        public bool AnyDataAddModify() {
            return AnyAdded | AnyEdited;
        }
        /// <summary>
        /// Clears only the add and edit flags, leaving AnyDeleted and AnyManualData unchanged.
        /// </summary>
        public void ClearDataAddModify() {
            AnyAdded = false;
            AnyEdited = false;
        }

        public void OnDataChanged(DBDataChanged changeFlag)
        {
            if (changeFlag == DBDataChanged.Add)
            {

            }
            else if (changeFlag == DBDataChanged.Edit)
            {

            }
        }
        /// <summary>
        /// Resets the add, edit and delete flags but not AnyManualData, so AnyDataChanged can still
        /// return true afterwards.
        /// </summary>
        public void ClearDataChanged()
        {
            AnyAdded = false;
            AnyEdited = false;
            AnyDeleted = false;
        }


        #endregion


        /// <summary>
        /// Linear search of RowStyles that returns the first style whose RowIndex matches, or null.
        /// If one row has several entries, the one added earliest wins.
        /// </summary>
        DataGridRowStyle GetRowStyle(int RowIndex)
        {
            DataGridRowStyle result = null;
            for (int i = 0; i < RowStyles.Count; i++)
            {
                if (RowStyles[i].RowIndex == RowIndex)
                {
                    result = RowStyles[i];
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// When checkboxes are shown, any column-0 cell without a value gets false, so its checkbox
        /// shows unchecked.
        /// </summary>
        private void GridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (this.ShowCheckBox)
            {
                if (e.ColumnIndex == 0)
                {
                    if (e.Value == null)
                    {
                        e.Value = false;
                    }
                }
            }
        }

        private void GridView_Paint(object sender, PaintEventArgs e)
        {

        }

        private void GridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

        }

        /// <summary>
        /// Runs for each cell being formatted. In data-manage mode, rows whose MoreType holds the
        /// registration-date or user-name display text are greyed and the method returns early. A
        /// column without FieldData in its Tag is handled only if it is a button column. A
        /// FieldData column goes through value formatting, CellValue handler overrides, date
        /// trimming, Transer mapping, unit text and alignment padding.
        /// </summary>
        private void GridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            string sp1 = "  ";
            FieldData fdata = null;
            // Exceptions raised during these column checks are swallowed, which leaves fdata null.
            try
            {
                if (isDataManageMode) {

                    // Here the moretype column itself is checked and its cells are left-aligned;
                    // the FieldData branch below checks the row's MoreType value and centers the
                    // text instead.
                    if (GridView.Columns[e.ColumnIndex] != null && GridView.Columns[e.ColumnIndex].DataPropertyName.ToTrimLower()== "moretype") {
                        string mData = ExtensionObject.ToTrim(e.Value, "");
                        if (mData == this.dmconfig.DisplayRegDateText || mData == this.dmconfig.DisplayUserNameText) {
                            if (e.CellStyle.ForeColor != Color.Silver) e.CellStyle.ForeColor = Color.Silver;
                            if (e.CellStyle.Font != dmconfig.MoreDataAreaFont) e.CellStyle.Font = dmconfig.MoreDataAreaFont;
                            e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            return;
                        }
                    }
                }
                else {


                }

                if (GridView.Columns[e.ColumnIndex] != null && GridView.Columns[e.ColumnIndex].Tag != null) {
                    if (GridView.Columns[e.ColumnIndex].Tag.GetType() == typeof(FieldData))
                        fdata = (FieldData)GridView.Columns[e.ColumnIndex].Tag;
                }
            }
            catch { }

            object cSrc = GridView.Rows[e.RowIndex].DataBoundItem;
            // The row must be bound to a DataRowView; its DataRow is passed to the CellValue
            // handlers.
            DataRow drow = (DataRow)((DataRowView)cSrc).Row;

            if (fdata == null)
            {
                if (GridView.Columns[e.ColumnIndex].CellType == typeof(GridViewButtonCellEx))
                {
                    GridViewButtonCellEx cbtn = (GridViewButtonCellEx)GridView[e.ColumnIndex, e.RowIndex];
                    for (int i = 0; i < Btns.Count; i++)
                    {
                        // Button columns are matched to Btns entries by trimmed, lower-cased Name,
                        // and only the first match is used.
                        if (((DataGridViewColumn)Btns[i]).Name.ToTrimLower() == GridView.Columns[e.ColumnIndex].Name.ToTrimLower())
                        {
                            // Both text arguments start as the button's HeaderText, and the last
                            // two arguments mark the cell as a button so handlers can tell it
                            // apart from data cells.
                            CellValueEventArgs cve = new CellValueEventArgs(GridView.Columns[e.ColumnIndex], drow, ((DataGridViewColumn)Btns[i]).Name.ToTrimLower(), ((DataGridViewColumn)Btns[i]).HeaderText, ((DataGridViewColumn)Btns[i]).HeaderText, true, "button");
                            OnCellValue(cve);
                            // DisableButton turns the cell off; in either case the handler's Value
                            // becomes the displayed text.
                            if (cve.DisableButton)
                            {
                                cbtn.Enabled = false;
                                e.Value = cve.Value;
                            }
                            else
                            {
                                cbtn.Enabled = true;
                                e.Value = cve.Value;
                            }
                            break;
                        }
                    }
                }
            }
            else
            {
                Font fntMore = null;

                if (isDataManageMode) {
                    // fntMore stays null outside data-manage mode. It is copied into cve.Font, so
                    // in data-manage mode DataAreaFont is applied to the cell unless a handler
                    // clears it.
                    fntMore = dmconfig.DataAreaFont;

                    if (drow.Table.Columns.Contains("MoreType")) {
                        string mData = ExtensionObject.ToTrim(drow["MoreType"], "");
                        if (mData == this.dmconfig.DisplayRegDateText || mData == this.dmconfig.DisplayUserNameText) {
                            if (e.CellStyle.ForeColor != Color.Silver) e.CellStyle.ForeColor = Color.Silver;
                            if (e.CellStyle.Font != dmconfig.MoreDataAreaFont) e.CellStyle.Font = dmconfig.MoreDataAreaFont;
                            e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            return;
                        }
                    }
                    else {

                    }
                }



                // The value is read through ToString; DBNull gives an empty string.
                string rData = e.Value.ToString();
                string fieldname = fdata.Field.ToTrimLower();
                if (fieldname == "regdate")
                {
                    // regdate is shown as two-digit month.day hour:minute, so month 3, day 7,
                    // 14:05 displays as 03.07 14:05.
                    DateTime dd = Convert.ToDateTime(rData);
                    rData = dd.Month.ToString("00") + "." + dd.Day.ToString("00") + " " + dd.Hour.ToString("00") + ":" + dd.Minute.ToString("00");
                }
                else if (fieldname == "rank")
                {
                    // rank is scaled so that 1000 maps to 100%: for example, 275 gives 275 / 1000
                    // * 100 = 27.50%.
                    rData = (ExtensionObject.ToInteger(e.Value) / 1000.0 * 100.0).ToString("0.00") + "%";
                }

                // The handler receives the formatted text and the raw text separately. If
                // cve.Value differs from rData afterwards, it is shown as is; otherwise the date,
                // transfer, unit and padding steps below run.
                CellValueEventArgs cve = new CellValueEventArgs(GridView.Columns[e.ColumnIndex], drow, fieldname, rData, e.Value.ToString(), false, "");
                cve.Font = fntMore;
                OnCellValue(cve);
                // The base style is the FieldData font, or CellFnt when the field sets none, plus
                // the field's text colour.
                DataGridRowStyle rStyle = new DataGridRowStyle(); ;
                if (fdata.TextFont != null)
                {
                    rStyle.RowFont = fdata.TextFont;
                }
                else
                {
                    rStyle.RowFont = CellFnt;
                }
                rStyle.RowForeColor = fdata.TextColor;
                // A row-level colour or font from the handler replaces the base style and is added
                // to RowStyles under this row index; an entry is added each time this branch runs.
                // Otherwise any stored style for the row replaces the base style, so one cell's
                // handler can restyle cells of the same row formatted later.
                if (cve.RowBackColor != Color.Empty || cve.RowForeColor != Color.Empty || cve.RowFont != null)
                {
                    rStyle = new DataGridRowStyle();
                    rStyle.RowIndex = e.RowIndex;
                    rStyle.RowFont = cve.RowFont;
                    rStyle.RowBackColor = cve.RowBackColor;
                    rStyle.RowForeColor = cve.RowForeColor;
                    RowStyles.Add(rStyle);
                }
                else
                {
                    DataGridRowStyle rStyle2 = GetRowStyle(e.RowIndex);
                    if (rStyle2 != null) rStyle = rStyle2;
                }

                // Cell-level overrides are applied one property at a time on top of whichever
                // style was chosen above.
                if (cve.BackColor != Color.Empty || cve.ForeColor != Color.Empty || cve.Font != null)
                {
                    if (rStyle == null) rStyle = new DataGridRowStyle();
                    if (cve.BackColor != Color.Empty) rStyle.RowBackColor = cve.BackColor;
                    if (cve.ForeColor != Color.Empty) rStyle.RowForeColor = cve.ForeColor;
                    if (cve.Font != null) rStyle.RowFont = cve.Font;
                }

                // Empty colours and null fonts leave the existing cell style as it is.
                if (rStyle != null)
                {
                    if (rStyle.RowBackColor != Color.Empty)
                    {
                        e.CellStyle.BackColor = rStyle.RowBackColor;
                    }
                    if (rStyle.RowForeColor != Color.Empty)
                    {
                        e.CellStyle.ForeColor = rStyle.RowForeColor;
                    }
                    if (rStyle.RowFont != null)
                    {
                        e.CellStyle.Font = rStyle.RowFont;
                    }
                }


                if (rData != cve.Value)
                {
                    e.Value = cve.Value;
                }
                else
                {
                    // For DateTime columns in dvData the text is cut by the field's
                    // DateDisplayMode: DateDate keeps the first 10 characters, YearMonth the first
                    // 7, and MonthDay the 5 characters from index 5 when at least 10 exist.
                    if (dvData != null && dvData.Table.Columns[fdata.Field].DataType == typeof(DateTime)) {
                        DateDisplayMode dMode = GetDateDisplay(fdata.Field);
                        if (dMode == DateDisplayMode.DateDate) {
                            rData = rData.Left(10);
                        } else if (dMode == DateDisplayMode.YearMonth) {
                            rData = rData.Left(7);
                        } else if (dMode == DateDisplayMode.MonthDay) {
                            if (rData.Length >= 10) rData = rData.Substring(5, 5);
                        }
                    }

                    // A Transer registered for the field maps the text through GetTransferedData.
                    Transer tr = GetTransfer(fdata.Field);
                    if (tr != null)
                    {
                        rData = GetTransferedData(tr, rData);
                    }

                    // GetDataUnit is called with and without the second argument; the first result
                    // is placed before the value and the second after it.
                    string sp4 = GetDataUnit(fdata.Field);
                    string sp5 = GetDataUnit(fdata.Field, false);
                    string result = "";
                    // Columns with a positive width get no padding spaces. Otherwise two spaces
                    // (sp1) go on the aligned side: before the text for Left, after it for Right,
                    // and on both sides for Center.
                    if (fdata.ColumnWidth > 0)
                    {
                        result = sp4 + rData + sp5;
                    }
                    else
                    {
                        if (fdata.TextAlign == HorizontalAlignment.Left)
                        {
                            result = sp1 + sp4 + rData + sp5;
                        }
                        else if (fdata.TextAlign == HorizontalAlignment.Center)
                        {
                            result = sp1 + sp4 + rData + sp5 + sp1;
                        }
                        else if (fdata.TextAlign == HorizontalAlignment.Right)
                        {
                            result = sp4 + rData + sp5 + sp1;
                        }
                    }
                    e.Value = result;
                }

                // Alignment is updated only when it differs, and Left or Right alignment also gets
                // a padding of 5 on that side.
                int trimPadding = 5;
                if (fdata.TextAlign == HorizontalAlignment.Left)
                {
                    if (e.CellStyle.Alignment != DataGridViewContentAlignment.MiddleLeft)
                    {
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    if (e.CellStyle.Padding.Left != trimPadding)
                        e.CellStyle.Padding = new Padding(trimPadding, e.CellStyle.Padding.Top, e.CellStyle.Padding.Right, e.CellStyle.Padding.Bottom);
                }
                else if (fdata.TextAlign == HorizontalAlignment.Center)
                {
                    if (e.CellStyle.Alignment != DataGridViewContentAlignment.MiddleCenter)
                    {
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
                else if (fdata.TextAlign == HorizontalAlignment.Right)
                {
                    if (e.CellStyle.Alignment != DataGridViewContentAlignment.MiddleRight)
                    {
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    if (e.CellStyle.Padding.Right != trimPadding)
                        e.CellStyle.Padding = new Padding(e.CellStyle.Padding.Left, e.CellStyle.Padding.Top, trimPadding, e.CellStyle.Padding.Bottom);
                }

            }
        }


        /// <summary>
        /// Right-clicking an unselected row makes it the only selected row, while right-clicking a
        /// row inside the selection keeps the selection. Either way CheckGridViewBtns runs
        /// afterwards.
        /// </summary>
        private void GridView_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            bool rowUnSel = false;
            // Comparing row objects amounts to checking whether row e.RowIndex is selected,
            // despite the name rowUnSel.
            for (int i = 0; i < GridView.Rows.Count; i++)
            {
                if (GridView.Rows[i] == GridView.Rows[e.RowIndex])
                {
                    if (GridView.Rows[i].Selected)
                    {
                        rowUnSel = true;
                        break;
                    }
                }
            }
            if (!rowUnSel)
            {
                for (int i = 0; i < GridView.Rows.Count; i++)
                {
                    if (GridView.Rows[i] == GridView.Rows[e.RowIndex])
                    {
                        GridView.Rows[i].Selected = true;
                    }
                    else
                    {
                        GridView.Rows[i].Selected = false;
                    }
                }
            }


            CheckGridViewBtns();
        }


    }
}
