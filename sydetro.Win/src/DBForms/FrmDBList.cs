/*
 * A reusable list form finds a ListView named "ListData" and a Panel named "PanEditor" among its
 * own controls, and hands list loading, deleting, editor setup and saving to subscribers through
 * events. InitForm picks the data path: with no CommHandler, queries go straight through
 * ixlaVel.Base; otherwise they go through ixlaVel.Socket with sock_hand, and every query helper
 * branches the same way. On Load, the connection state decides whether p_LoadList runs or the gray
 * PanNo overlay covers the form. Add, Modify and View each build a FrmDBEditor, let BeforeEditor
 * cancel it, show it modally and reload the list when it returns Yes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using sydetro.Base;
using sydetro.Base.Socket;
using sydetro.Win;
using sydetro.DB;
using sydetro.Type;
using System.IO;

namespace sydetro.Win.DBForms
{
    public partial class FrmDBList : Form
    {
        /// <summary>
        /// Carries no data, so a LoadList handler works only from the sender form, for example
        /// filling p_ListData.
        /// </summary>
        public class LoadListArgs : EventArgs
        {
            public LoadListArgs()
            {

            }
        }

        /// <summary>
        /// Raised only through p_LoadList, which runs on connect, on Refresh, after an editor
        /// returns Yes and after a confirmed delete.
        /// </summary>
        public event EventHandler<LoadListArgs> LoadList;

        public void OnLoadList(LoadListArgs e)
        {
            // With no subscriber, loading the list does nothing, and p_LoadList then only clears
            // the selection.
            if (LoadList != null) LoadList(this, e);
        }


        /// <summary>
        /// The handler reports how many rows it deleted in RowEffected, or sets AutoProcess so that
        /// p_DeleteData runs its own delete by RecordNo.
        /// </summary>
        public class DeleteDataArgs : EventArgs
        {
            public int RecordNo = 0;
            public DataRow drow = null;
            public int RowEffected = 0;
            public bool AutoProcess = false;

            /// <summary>
            /// RecordNo is read from the row's "RecordNo" column; a null row, a missing column or a
            /// failed conversion leaves it at 0, because the exception is swallowed.
            /// </summary>
            public DeleteDataArgs(DataRow m_drow)
            {
                drow = m_drow;

                if (drow != null)
                {
                    try
                    {
                        RecordNo = ExtensionObject.ToInteger(drow["RecordNo"]);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// When nothing subscribes, p_DeleteData deletes the row itself.
        /// </summary>
        public event EventHandler<DeleteDataArgs> DeleteData;

        public void OnDeleteData(DeleteDataArgs e)
        {
            if (DeleteData != null) DeleteData(this, e);
        }


        /// <summary>
        /// ProcessNext starts true; a handler sets it to false to make p_InitEditor return false.
        /// </summary>
        public class InitEditorArgs : EventArgs
        {
            public FrmDBEditor Editor = null;
            public bool ProcessNext = true;
            
                        
            public InitEditorArgs(FrmDBEditor m_Editor)
            {
                Editor = m_Editor;
            }
        }

        public event EventHandler<InitEditorArgs> InitEditor;

        public void OnInitEditor(InitEditorArgs e)
        {
            if (InitEditor != null) InitEditor(this, e);
        }

        /// <summary>
        /// Raised by Add, Modify and View after the editor is built but before it is shown; setting
        /// ProcessNext to false drops the editor without showing it, and Mode tells the handler
        /// which button was used.
        /// </summary>
        public class BeforeEditorArgs : EventArgs
        {
            public FrmDBEditor Editor = null;
            public bool ProcessNext = true;
            public DBWriteMode Mode = default(DBWriteMode);

            public BeforeEditorArgs(FrmDBEditor m_Editor, DBWriteMode m_Mode)
            {
                Editor = m_Editor;
                Mode = m_Mode;
            }
        }

        public event EventHandler<BeforeEditorArgs> BeforeEditor;

        public void OnBeforeEditor(BeforeEditorArgs e)
        {
            if (BeforeEditor != null) BeforeEditor(this, e);
        }


        /// <summary>
        /// Pairs the editor with the row handed to p_LoadEditor.
        /// </summary>
        public class LoadEditorArgs : EventArgs
        {
            public FrmDBEditor Editor = null;
            public DataRow drow = null;

            public LoadEditorArgs(FrmDBEditor m_Editor, DataRow m_drow)
            {
                Editor = m_Editor;
                drow = m_drow;
            }
        }

        public event EventHandler<LoadEditorArgs> LoadEditor;

        public void OnLoadEditor(LoadEditorArgs e)
        {
            if (LoadEditor != null) LoadEditor(this, e);
        }


        /// <summary>
        /// A SaveData handler either supplies cmd, which p_SaveData then runs, or leaves cmd null
        /// and sets Success itself; the same object then goes to SaveComplete.
        /// </summary>
        public class SaveDataArgs : EventArgs
        {
            public FrmDBEditor Editor = null;
            public SqlCommander cmd = null;
            public bool Success = false;
            
            public SaveDataArgs(FrmDBEditor m_Editor)
            {
                Editor = m_Editor;
            }
        }

        public event EventHandler<SaveDataArgs> SaveData;

        public void OnSaveData(SaveDataArgs e)
        {
            if (SaveData != null) SaveData(this, e);
        }

        /// <summary>
        /// Raised after SaveData on every call of p_SaveData, with Success already final.
        /// </summary>
        public event EventHandler<SaveDataArgs> SaveComplete;

        public void OnSaveComplete(SaveDataArgs e)
        {
            if (SaveComplete != null) SaveComplete(this, e);
        }


        /// <summary>
        /// Becomes true only in the Shown handler, so it is still false while the Load handler
        /// runs.
        /// </summary>
        public bool LoadComplete = false;
        /// <summary>
        /// True when no CommHandler was given; only the Load handler reads it, while the query
        /// helpers test sock_hand directly.
        /// </summary>
        public bool isDirectDB = false;
        /// <summary>
        /// Both are found by name in InitForm and stay null if no matching control exists;
        /// SelectedRow then returns null.
        /// </summary>
        public ListView p_ListData = null;
        public Panel p_PanEditor = null;
        /// <summary>
        /// When set, every resize passes this column to talroRo.Forms.FlexColumnWidth.
        /// </summary>
        public ColumnHeader AutoColumns = null;
        /// <summary>
        /// Pixel gap used as the left margin and between bottom buttons, and as the right margin of
        /// the Close button.
        /// </summary>
        public int ButtonSpace = 5;
        /// <summary>
        /// Filled from the editor panel's size only while still 0, so a value set before InitForm
        /// is kept.
        /// </summary>
        public int EditorWidth = 0;
        public int EditorHeight = 0;

        CommHandler sock_hand = null;
        public string DataBaseName = "";
        public DataBaseType DBType = DataBaseType.NONE;
        /// <summary>
        /// Passed only on the socket path; direct calls do not receive it.
        /// </summary>
        public int SQLTimeOut = 30;
        /// <summary>
        /// Read only by the automatic delete in p_DeleteData.
        /// </summary>
        public bool ShowDBError = true;
        public string TableName;
        public string ViewTableName;
        /// <summary>
        /// Set from the current selection by Modify, View and Delete; it is null when the selection
        /// was not exactly one row.
        /// </summary>
        public DataRow LoadedRow = null;
        public DataTable LoadedTable = null;

        public Image TitleImage
        {
            set
            {
                // Unlike InitForm, this setter changes only the header picture and leaves the
                // window icon as it is.
                picIcon.Image = value;
            }
        }

        /// <summary>
        /// Leaves sock_hand null until InitForm is called, so queries take the direct path.
        /// </summary>
        public FrmDBList()
        {
            InitializeComponent();
        }

        public FrmDBList(CommHandler m_sock_hand, DataBaseType m_DBType, string m_DataBaseName,
            string m_TableName, string m_ViewTableName,
            string Title, string Desc1, string Desc2,
            Image topImage = null, Image backimage = null)
        {
            InitializeComponent();
            InitForm(m_sock_hand, m_DBType, m_DataBaseName, m_TableName, m_ViewTableName, Title, Desc1, Desc2, topImage, backimage);
        }

        /// <summary>
        /// Can be called after the parameterless constructor; it must run before Load, because the
        /// Load handler relies on the connection fields and the list it finds.
        /// </summary>
        public void InitForm(CommHandler m_sock_hand, DataBaseType m_DBType, string m_DataBaseName,
            string m_TableName, string m_ViewTableName,
            string Title, string Desc1, string Desc2,
            Image topImage = null, Image backimage = null)
        {
            sock_hand = m_sock_hand;
            DBType = m_DBType;
            DataBaseName = m_DataBaseName;
            TableName = m_TableName;
            ViewTableName = m_ViewTableName;

            // An empty view name falls back to the table, e.g. TableName "Member" with
            // ViewTableName "" makes reads use "Member".
            if (ViewTableName == "") ViewTableName = TableName;

            lblTitle.Text = Title;
            lblDesc1.Text = Desc1;
            lblDesc2.Text = Desc2;

            if (topImage != null)
            {
                picIcon.Image = topImage;
                // The top image also becomes the window icon.
                this.Icon = topImage.ToIcon();
            }

            if (backimage != null) TopHeader.ImageBack = backimage;

            if (sock_hand == null)
            {
                isDirectDB = true;
            }
            else
            {
                isDirectDB = false;
            }

            // Only direct children of the form are searched, with names trimmed and compared in
            // lower case, so " ListData" matches; a matching control of another type makes the
            // cast throw.
            for (int i = 0; i < this.Controls.Count; ++i)
            {
                Control c = this.Controls[i];

                if (c.Name.Trim().ToLower() == "listdata")
                {
                    p_ListData = (ListView)c;
                    p_ListData.MouseDoubleClick += new MouseEventHandler(ListData_MouseDoubleClick);
                    p_ListData.SelectedIndexChanged += new EventHandler(ListData_SelectedIndexChanged);
                    // Fill docking makes the list take the client area left over by the other
                    // docked controls.
                    p_ListData.Dock = DockStyle.Fill;
                }
                else if (c.Name.Trim().ToLower() == "paneditor")
                {
                    p_PanEditor = (Panel)c;
                    // The editor panel stays hidden on the list form; its design size is kept as
                    // the default editor size.
                    p_PanEditor.Visible = false;
                    if (EditorWidth == 0) EditorWidth = p_PanEditor.Width;
                    if (EditorHeight == 0) EditorHeight = p_PanEditor.Height;
                }
            }
        }
        
        private void FrmDBList_Load(object sender, EventArgs e)
        {
            // Buttons are laid out first, so the order holds even when the form is not connected.
            ArrangeBottom();

            // 디자인 모드에서는 DB에 연결 할 필요가 없다.
            if (DesignMode)
            {
                // In the designer no connection is checked and the overlay stays hidden.
                PanNo.Visible = false;
            }
            else
            {

                bool IsConnected = false;

                if (isDirectDB)
                {
                    // The direct path checks ixlaVel.isOpen; the socket path checks the client's
                    // connected flag.
                    IsConnected = ixlaVel.isOpen;
                }
                else
                {
                    IsConnected = sock_hand.Client.DATA.isConnected;
                }

                if (IsConnected)
                {
                    MakeConnected();
                }
                else
                {
                    MakeDisConnected();
                }


                // A borderless form hides the Close button; every other border style shows it.
                if (this.FormBorderStyle == FormBorderStyle.None)
                {
                    btnClose.Visible = false;
                }
                else
                {
                    btnClose.Visible = true;
                }

                // Index 0 puts PanNo at the top of the z-order, so it covers the list when
                // visible.
                this.Controls.SetChildIndex(PanNo, 0);
            }
        }

        private void FrmDBList_Shown(object sender, EventArgs e)
        {
            LoadComplete = true;
        }

        /// <summary>
        /// E.g. a client area of 800x600 with the header's bottom at 80 puts PanNo at (0,80) with
        /// size 800x520; a 90-pixel Close button with ButtonSpace 5 gets Left = 800-90-5 = 705.
        /// </summary>
        private void FrmDBList_Resize(object sender, EventArgs e)
        {
            Rectangle clientRect = this.ClientRectangle;
            PanNo.Left = 0;
            PanNo.Top = TopHeader.Bottom;
            PanNo.Width = clientRect.Width;
            PanNo.Height = clientRect.Height - PanNo.Top;


            btnClose.Left = clientRect.Width - btnClose.Width - ButtonSpace;


            if (AutoColumns != null) talroRo.Forms.FlexColumnWidth(AutoColumns);
        }

        /// <summary>
        /// The list is loaded before the overlay is hidden.
        /// </summary>
        public void MakeConnected()
        {
            p_LoadList();
            PanNo.Visible = false;
        }

        /// <summary>
        /// Only shows the overlay; the list is not cleared or loaded.
        /// </summary>
        public void MakeDisConnected()
        {
            PanNo.Visible = true;
        }


        /// <summary>
        /// Places the buttons left to right in a fixed order; Close is placed separately in the
        /// Resize handler.
        /// </summary>
        public void ArrangeBottom()
        {
            int curLeft = ButtonSpace;
            ArrangeBottom(btnAdd, ref curLeft);
            ArrangeBottom(btnModify, ref curLeft);
            ArrangeBottom(btnView, ref curLeft);
            ArrangeBottom(btnDelete, ref curLeft);
            ArrangeBottom(btnRefresh, ref curLeft);
        }

        /// <summary>
        /// 하단 버튼들 위치 맞춰 놓기
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="curLeft"></param>
        public void ArrangeBottom(Control ctl, ref int curLeft)
        {
            // Buttons for which VisibleREAL is false are skipped and leave no gap. E.g. with
            // ButtonSpace 5, Add 80 wide, Modify hidden and View 80 wide, Add goes to 5, View to
            // 90, and curLeft ends at 175.
            if (ctl.VisibleREAL())
            {
                ctl.Left = curLeft;
                curLeft = curLeft + ctl.Width + ButtonSpace;
            }
        }


        /// <summary>
        /// 선택한 리스트 항목 반환
        /// </summary>
        /// <returns></returns>
        public DataRow SelectedRow()
        {
            // Returns the DataRow stored in the Tag of the one selected item; a Tag that is not a
            // DataRow makes the cast fail, and the swallowed exception leaves null.
            DataRow ret = null;

            // 단순 리스트 뷰일 경우는 null 반환
            if (p_ListData == null) return ret;

            // 선택된 항목이 없거나 2개 이상일 경우에는 null
            if (p_ListData.SelectedItems == null || p_ListData.SelectedItems.Count != 1) return ret;

            DataRow aRow = null;
            try { aRow = (DataRow)p_ListData.SelectedItems[0].Tag; }
            catch
            { }

            return aRow;
        }

        /// <summary>
        /// 리스트 상에서 마우스 더블 클릭시, 상세 보기 폼 호출
        /// </summary>
        private void ListData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click reuses the View handler, so it gets the same selection check and editor
            // flow.
            btnView_Click(null, null);
        }
                
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new record is opened with record number 0.
            FrmDBEditor editor = new FrmDBEditor(this, DBWriteMode.Add, 0);

            BeforeEditorArgs arg = new BeforeEditorArgs(editor, DBWriteMode.Add);
            OnBeforeEditor(arg);
            // A cancelled editor is never shown, and the list is not reloaded.
            if (!arg.ProcessNext) return;

            // Only a Yes result reloads the list; any other dialog result leaves it unchanged.
            if (editor.ShowDialog() == DialogResult.Yes)
            {
                p_LoadList();
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            LoadedRow = SelectedRow();
            if (LoadedRow == null) return;

            // The editor gets the selected row's RecordNo; with zero or several rows selected, the
            // method has already returned.
            FrmDBEditor editor = new FrmDBEditor(this, DBWriteMode.Modify, ExtensionObject.ToInteger(LoadedRow["RecordNo"]));

            BeforeEditorArgs arg = new BeforeEditorArgs(editor, DBWriteMode.Modify);
            OnBeforeEditor(arg);
            if (!arg.ProcessNext) return;

            if (editor.ShowDialog() == DialogResult.Yes)
            {
                p_LoadList();
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            LoadedRow = SelectedRow();
            if (LoadedRow == null) return;

            // Same flow as Modify, but in View mode.
            FrmDBEditor editor = new FrmDBEditor(this, DBWriteMode.View, ExtensionObject.ToInteger(LoadedRow["RecordNo"]));

            BeforeEditorArgs arg = new BeforeEditorArgs(editor, DBWriteMode.View);
            OnBeforeEditor(arg);
            if (!arg.ProcessNext) return;

            if (editor.ShowDialog() == DialogResult.Yes)
            {
                p_LoadList();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            LoadedRow = SelectedRow();
            if (LoadedRow == null) return;

            // Confirmation and the actual delete happen in p_DeleteData.
            p_DeleteData(LoadedRow);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            p_LoadList();
        }

        /// <summary>
        /// Modify, View and Delete are enabled only with exactly one selected item, the same rule
        /// SelectedRow uses.
        /// </summary>
        public void CheckSelected()
        {
            bool IsSelected = false;

            if (p_ListData.SelectedItems != null && p_ListData.SelectedItems.Count == 1) IsSelected = true;

            btnModify.Enabled = btnView.Enabled = btnDelete.Enabled = IsSelected;
        }


        private void ListData_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckSelected();
        }

        /// <summary>
        /// A non-empty ViewTableName wins over TableName.
        /// </summary>
        public string GetTableName()
        {
            if (ViewTableName == "")
            {
                return TableName;
            }
            else
            {
                return ViewTableName;
            }
        }

        /// <summary>
        /// Runs a paged query against the table name that ixlaVel.GetDBH(DBType, DataBaseName)
        /// returns, prefixed to GetTableName(), then records the call's parameters in
        /// FRes.Argument.
        /// </summary>
        public FillPagingResult FillPaging(string sqlField, string sqlWhere, string sqlOrderby,
            Int32 PageSize, Int32 CurPage,
            string SearchText = "", string SearchColumn = "", string keyField = "RecordNo",
            string SearchOrderBy = "Rank Desc", FullTextMode isContains = FullTextMode.Normal, bool isAndSearch = true)
        {
            FillPagingResult FRes = new FillPagingResult();

            // 소켓이 아닌경우 Direct 연결
            if (sock_hand == null)
            {
                // The DB type is written to the shared ixlaVel before each direct call, because
                // other lists may have set a different type.
                ixlaVel.DBType = DBType;
                // The direct call passes two false flags, matching the showSqlError and FillSchema
                // entries written into Argument below.
                FRes = ixlaVel.Base.FillPaging(sqlField, ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName(), sqlWhere, sqlOrderby, PageSize, CurPage, false, false,
                    SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
            }
            else
            {
                FRes = ixlaVel.Socket.FillPaging(sock_hand, DBType, sqlField, ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName(), sqlWhere, sqlOrderby, PageSize, CurPage, true, SQLTimeOut, null,
                    SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
            }

            // Each parameter is written as name, Var.spField, value, Var.spRecord2, in a fixed
            // order; e.g. PageSize 20 yields "PageSize" + spField + "20" + spRecord2. isContains
            // is written as its integer value.
            StringWriter sw = new StringWriter();
            sw.Write("sqlField" + Var.spField + sqlField + Var.spRecord2);
            sw.Write("sqlTable" + Var.spField + ixlaVel.GetDBH(DBType, DataBaseName) + GetTableName() + Var.spRecord2);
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

            FRes.Argument = sw.ToString();
            return FRes;
        }



        /// <summary>
        /// ShowError reaches only the direct call; the socket call gets SQLTimeOut instead. Like
        /// every helper here, it writes DBType into ixlaVel before a direct call.
        /// </summary>
        public FillResult Fill(string Sql, bool FillSchema, bool ShowError = false)
        {
            FillResult FRes = new FillResult();

            // 소켓이 아닌경우 Direct 연결
            if (sock_hand == null)
            {
                ixlaVel.DBType = DBType;
                FRes = ixlaVel.Base.Fill(Sql, ShowError, FillSchema);
            }
            else
            {
                FRes = ixlaVel.Socket.Fill(sock_hand, DBType, Sql, FillSchema, SQLTimeOut, null);
            }

            return FRes;
        }

        /// <summary>
        /// FillSchema and ShowError affect only the direct path; the socket call takes just the SQL
        /// and the timeout.
        /// </summary>
        public DataRow FillRow(string Sql, bool FillSchema = false, bool ShowError = false)
        {
            DataRow drow = null;

            // 소켓이 아닌경우 Direct 연결
            if (sock_hand == null)
            {
                ixlaVel.DBType = DBType;
                drow = ixlaVel.Base.FillRow(Sql, ShowError, FillSchema);
            }
            else
            {
                drow = ixlaVel.Socket.FillRow(sock_hand, DBType, Sql, SQLTimeOut, null);
            }

            return drow;
        }

        /// <summary>
        /// Returns the call's result object; p_DeleteData reads RowEffected from it.
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQuery(string Sql, bool ShowError = false)
        {
            ExecuteNoneQueryResult ret = new ExecuteNoneQueryResult();
            
                        // 소켓이 아닌경우 Direct 연결
            if (sock_hand == null)
            {
                ixlaVel.DBType = DBType;
                ret = ixlaVel.Base.ExecuteNoneQuery(Sql, ShowError);
            }
            else
            {
                ret = ixlaVel.Socket.ExecuteNoneQuery(sock_hand, DBType, Sql, SQLTimeOut, null);
            }

            return ret;
        }

        public ExecuteScalarResult ExecuteScalar(string Sql, bool ShowError = false)
        {
            ExecuteScalarResult ret = new ExecuteScalarResult();

            // 소켓이 아닌경우 Direct 연결
            if (sock_hand == null)
            {
                ixlaVel.DBType = DBType;
                ret = ixlaVel.Base.ExecuteScalar(Sql, ShowError);
            }
            else
            {
                ret = ixlaVel.Socket.ExecuteScalar(sock_hand, DBType, Sql, SQLTimeOut, null);
            }

            return ret;
        }

        #region Project_Method

        /// <summary>
        /// Project/SQL 런타임의 Project MI클릭시 해당 SQL을 실행하기 위한 함수
        /// List 폼을 리로드해야 할 경우 다시 호출해서 쓰면 됨
        /// </summary>
        /// <param name="SQL"></param>
        public object DoExecuteSQL(ProjectSqlExecuteType type, string SQL, bool fillSCH = false, CommanderType Mode = CommanderType.None)
        {
            // The result type depends on type: FillDt gives a FillResult, FillDr a DataRow, SELECT
            // an ExecuteScalarResult and UPDATE an ExecuteNoneQueryResult; EDITOR and any other
            // value give null.
            object ret = null;

            if (type == ProjectSqlExecuteType.FillDt)
            {
                ret = Fill(SQL, fillSCH);
            }
            else if (type == ProjectSqlExecuteType.FillDr)
            {
                ret = FillRow(SQL, fillSCH);
            }
            else if (type == ProjectSqlExecuteType.SELECT)
            {
                ret = ExecuteScalar(SQL);
            }
            else if (type == ProjectSqlExecuteType.UPDATE)
            {
                ret = ExecuteNoneQuery(SQL);
            }
            else if (type == ProjectSqlExecuteType.EDITOR)
            {
            }


            return ret;
        }

        #endregion

        /// <summary>
        /// 리스트를 로드한다.
        /// </summary>
        public void p_LoadList()
        {
            // After the handler runs, the selection is cleared and CheckSelected recomputes the
            // button states.
            LoadListArgs arg = new LoadListArgs();
            OnLoadList(arg);
            p_ListData.SelectedItems.Clear();
            CheckSelected();
        }


        /// <summary>
        /// drow가 null이 아닌경우 해당 데이터를 삭제 하며, 반드시 RecordNo 필드가 필요하다.
        /// drow가 null인 경우는 리스트 상에서 선택한 항목을 삭제하며
        /// drow가 null이 아니고 RecordNo 에 있는 값을 검색해서 삭제를 하는 경우는 다음과 같다.
        /// -> 리스트 상에서 삭제 할때는 RecordNo 필드가 그냥 하나 존재하기 때문이다.
        /// </summary>
        /// <param name="drow"></param>
        public void p_DeleteData(DataRow drow)
        {
            // Any answer other than Yes returns before the event is raised or the list is
            // reloaded.
            if (MessageBox.Show("선택한 데이터를 삭제 하시겠습니까?", "삭제확인",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            DeleteDataArgs arg = new DeleteDataArgs(drow);
            OnDeleteData(arg);

            // 자동 처리에서 제외시킬 경우
            if (DeleteData != null && !arg.AutoProcess)
            {
                // 삭제시킨 RowEffected 가 0 보다 크면 성공
                if (arg.RowEffected > 0)
                {
                    // This branch trusts the handler's count: above 0 shows the success message.
                    System.Windows.Forms.MessageBox.Show("선택한 데이터가 삭제 되었습니다.", "삭제완료",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // 0 이하면 삭제된게 없음
                else
                {
                    string Temp = "";
                    // The "(RowEffected=0)" suffix is added only while a debugger is attached.
                    if (System.Diagnostics.Debugger.IsAttached) Temp = "(RowEffected=0)";

                    System.Windows.Forms.MessageBox.Show("삭제된 데이터가 없습니다." + Temp, "삭제없음",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // 아니면 자동 처리함
            // 이벤트 등록 해놓지 않은 경우
            else if (DeleteData == null || arg.AutoProcess)
            {
                // 삭제시킨 RowEffected 가 0 보다 크면 성공
                int ret = ExecuteNoneQuery("delete from " + GetTableName() + " where Recordno=" + ExtensionObject.ToInteger(drow["Recordno"]).ToString(), ShowDBError).RowEffected; ;
                // ret is the row count from a delete built from GetTableName() and the row's
                // "Recordno" value, e.g. "delete from Member where Recordno=42"; when it is 0, no
                // message is shown.
                if (ret > 0)
                {
                    System.Windows.Forms.MessageBox.Show("선택한 데이터가 삭제 되었습니다.", "삭제완료",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Once the delete is confirmed, the list is reloaded on every path, even if nothing
            // was deleted.
            p_LoadList();
        }

        /// <summary>
        /// 에디터를 초기화 한다.
        /// </summary>
        /// <param name="editor"></param>
        public bool p_InitEditor(FrmDBEditor editor)
        {
            // With no subscriber, ProcessNext keeps its default, so this returns true.
            InitEditorArgs arg = new InitEditorArgs(editor);
            OnInitEditor(arg);
            return arg.ProcessNext;
        }

        /// <summary>
        /// 에디터에 데이터를 로드한다.
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="drow"></param>
        public void p_LoadEditor(FrmDBEditor editor, DataRow drow)
        {
            LoadEditorArgs arg = new LoadEditorArgs(editor, drow);
            OnLoadEditor(arg);
        }

        /// <summary>
        /// 신규/수정을 저장한다.
        /// </summary>
        /// <param name="editor"></param>
        /// <returns></returns>
        public bool p_SaveData(FrmDBEditor editor)
        {
            bool Result = false;

            SaveDataArgs arg = new SaveDataArgs(editor);
            OnSaveData(arg);

            if (arg.cmd != null)
            {
                // The editor panel is passed to cmd.Add, and the command is limited to the
                // editor's record, e.g. RecordNo 42 gives Where "RecordNo=42".
                arg.cmd.Add(p_PanEditor);
                arg.cmd.Where = "RecordNo=" + editor.RecordNo;
                ExecuteResult ret = arg.cmd.ExecuteEx();
                if (ret.isSuccess)
                {
                    System.Windows.Forms.MessageBox.Show("입력하신 자료가 저장 되었습니다.", "완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Failures show the returned ERROR text under the same caption and icon as
                    // success.
                    System.Windows.Forms.MessageBox.Show("오류가 발생 하였습니다.\r\n" + ret.ERROR, "완료", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Success is overwritten only when cmd was supplied; otherwise the value the
                // handler set is returned.
                arg.Success = ret.isSuccess;
            }
            Result = arg.Success;
            // SaveComplete is raised after any message, whether the save succeeded or not.
            OnSaveComplete(arg);

            return Result;
        }
    }
}
