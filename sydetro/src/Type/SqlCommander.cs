/*
 * Builds and runs SQL for one table on several database back ends, either through local
 * connections taken from ixlaVel or through a socket handler when a Manager is supplied. A
 * commander is set up by a constructor or Create, which picks the connection for the DB type and
 * loads the table's column schema into a process-wide cache shared by all instances. Add overloads
 * then stage values in SqlWorkData, keyed by trimmed lower-case field name, each holding the raw
 * value and its SQL text. AddWhereField or Where defines the filter. MakeSql turns the staged
 * values into one insert, update, delete or count statement. For Save and InsertIfNot it first
 * runs a count query to decide between insert and update, and it fills in the audit fields.
 * ExecuteEx and Execute call MakeSql and send the text to the matching ixlaVel.Base or
 * ixlaVel.Socket method, while New clears the staged state so one instance can be reused.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

using MySql.Data.MySqlClient;
using Dalderex.Data.ZalnoNex;

namespace sydetro.Type
{
    /// <summary>
    /// 각종 Sql문을 자동으로 처리해 주는 클래스입니다.
    /// </summary>
    public class SqlCommander : CBase
    {
        /// <summary>
        /// DBType selects which connection field the dispatch methods use and which dialect
        /// branches ToDateString and GetCheckData take; it is set by every Create path.
        /// </summary>
        public DataBaseType DBType; // 설정된 DB타입
        /// <summary>
        /// CMDType is the command the caller asked for. MakeSql changes it from Save to Insert when
        /// no WHERE clause could be built, and that change stays for later calls on the same
        /// instance.
        /// </summary>
        public CommanderType CMDType; // 설정된 Command 타입
        /// <summary>
        /// ExeType starts equal to CMDType. For Save, MakeSql rewrites it to Update when a matching
        /// row exists and to Insert otherwise; for InsertIfNot it becomes Insert. ExecuteEx reads
        /// it to choose between scalar and non-query execution.
        /// </summary>
        public CommanderType ExeType; // 설정될 Command 타입

        /// <summary>
        /// Create assigns only the connection field that matches DBType, taken from the shared
        /// ixlaVel objects. In socket mode none of these fields is set, because every query goes
        /// through Manager instead.
        /// </summary>
        public System.Data.OleDb.OleDbConnection DBConn_Access = null;
        public MySqlConnection DBConn_MySql = null;
        public SqlConnection DBConn_MsSql = null;
        public OdbcConnection DBConn_Csv = null;
        public OleDbConnection DBConn_Excel = null;
        public SQLiteConnection DBConn_SQLite = null;
        public DalderexConnection DBConn_DaldeRex = null;

        /// <summary>
        /// 생성된 SQL(MakeSql후)
        /// </summary>
        public string SQL {
            // Holds the last text built by MakeSql, including any IDENTITY_INSERT wrapper and
            // DECLARE header. ExecuteEx may append a trailing SELECT to it before running it.
            get;
            set;
        }

        /// <summary>
        /// 사용자 설정 WHERE 절 미리 지정 가능(Execute또는 MakeSQL전에 지정 필요)
        /// </summary>
        public string Where {
            // When this is non-empty, MakeSql uses it verbatim as the WHERE clause and ignores
            // every AddWhereField entry. The exact value "count(1)" is turned into an empty
            // clause, but it also lets Save skip the missing-WHERE check.
            get;
            set;
        }
        /// <summary>
        /// A null Manager means local execution through the connection fields. When it is set,
        /// Fill, ExecuteScalar and ExecuteNoneQuery route every statement through ixlaVel.Socket,
        /// together with SQLCommTimeOut and dispCtrl.
        /// </summary>
        private sydetro.Base.Socket.CommHandler Manager = null;
        /// <summary>
        /// Passed only to the socket calls; local calls do not receive it.
        /// </summary>
        private int SQLCommTimeOut = 10;
        private Control dispCtrl = null;
        /// <summary>
        /// Concatenated directly into every generated statement and into the schema cache key, so
        /// it must already be a valid table reference for the target database.
        /// </summary>
        public string DBTable = "";

        /// <summary>
        /// Staged values keyed by trimmed lower-case field name. Because it is a SortedList,
        /// MakeSql emits columns in sorted key order, not in the order the Add calls were made.
        /// Adding a key that is already present throws, which is why most Add overloads update an
        /// existing entry instead.
        /// </summary>
        public SortedList<string, sqlData> SqlWorkData = new SortedList<string, sqlData>();
        /// <summary>
        /// Field names registered by AddWhereField. MakeSql lowers each name and looks up its value
        /// in SqlWorkData, so a where field must also be staged with an Add call, or an error box
        /// appears and the condition is left out.
        /// </summary>
        private StringCollection WhereCol = new StringCollection();
        /// <summary>
        /// Maps a field to the extra WHERE text used to compute max+1 for it on insert.
        /// NameValueCollection compares keys case-insensitively by default, so "SeqNo" and "seqno"
        /// refer to the same entry. New does not clear this collection.
        /// </summary>
        private NameValueCollection AutoUpdateFields = new NameValueCollection();

        /// <summary>
        /// 만든 SQL 문법 오류시 리턴됨
        /// </summary>
        public string SQLERR {
            // Execute and ExecuteEx set this to the placeholder "SQL문생성오류" before calling MakeSql.
            // It then becomes the provider's exception text on failure or "" on success, so it
            // keeps the placeholder when MakeSql returned empty SQL.
            get;
            set;
        }

        /// <summary>
        /// When non-empty, MakeSql writes this into RegUserID on inserts and into UpdateUserID on
        /// updates; UserName is handled the same way.
        /// </summary>
        public string UserID = ""; // 사용자 아이디 필드에 넣을 내용
        public string UserName = ""; // 사용자 이름 필드에 넣을 내용

        /// <summary>
        /// 만든 SQL의 Where를 조사할 수 있는 속성 (MakeSQL 호출후 확인)
        /// </summary>
        public string MakedSQLWhere {
            // Copy of the final WHERE text from the last MakeSql call. ExecuteEx checks whether it
            // is empty to choose between SELECT @@IDENTITY and a separate RecordNo lookup.
            get;
            set;
        }

        /// <summary>
        /// Prefixed to DBTable in the schema cache key, so the same table name opened on different
        /// connections gets separate cache entries.
        /// </summary>
        public string OpenDBKey = ""; // 스키마 캐시 키 구분문자

        /// <summary>
        /// The column layout of DBTable, read from a query that returns no rows (one row for
        /// DaldeRex). The same DataTable object sits in HashSch, so every commander opened on the
        /// same key shares it.
        /// </summary>
        public DataTable SchemaTable = null; // 오픈당시 테이블의 스키마(구조)정보
        public bool CheckPrimaryKey = true; // 삽입 시 프라이머리 키 체크여부 인수

        /// <summary>
        /// Insert ~ Select문 사용 시 max키로 넣을 필드명 InsertSQL 생성후 사용 가능
        /// </summary>
        public string MaxTableField = "";

        /// <summary>
        /// MakeSql resets this to false on each call and sets it only for InsertIfNot when the
        /// count query finds a row. Execute and ExecuteEx then return without running anything.
        /// </summary>
        public bool BlockExecute = false; // 이미 있는 지 확인하기 위해 Execute 실행 차단 여부

        /// <summary>
        ///  삽입/수정 될 데이터 중 바이너리 데이터 존재 여부
        /// </summary>
        public bool HaveBinaryField = false;

        /// <summary>
        /// 셀프 인크리먼트 필드의 값을 강제로 정하고 싶을 때의 모드(Access에서는 적용 안됨 - 쓰기 전용)
        /// </summary>
        public bool IDENTITY_INSERT = false;

        /// <summary>
        /// 강제로 지정하는 디비 설정
        /// </summary>
        public DataBaseType ForecedDBType = DataBaseType.None;
        /// <summary>
        /// Guards HashSch across all instances and threads. GetSchema holds it while running the
        /// schema query, so concurrent first opens of a table wait for each other.
        /// </summary>
        public static object HashSchLock = new object();
        /// <summary>
        /// Process-wide schema cache keyed by lower-case OpenDBKey + DBTable. Nothing in this class
        /// removes entries, so a table whose columns change after its first load keeps the schema
        /// it had then.
        /// </summary>
        public static SortedList<string, DataTable> HashSch = new SortedList<string, DataTable>();
        /// <summary>
        /// Per-instance index from lower-case column name to schema column. MakeHashColList
        /// rebuilds it after every GetSchema; isValidField and GetSchemaField read it.
        /// </summary>
        private SortedList<string, DataColumn> SchemaTableList = new SortedList<string, DataColumn>();

        /// <summary>
        /// Leaves table, DB type, connections and schema unset; one of the Create overloads is
        /// needed before staging values or building SQL.
        /// </summary>
        public SqlCommander() { }

        /// <summary>
        /// 필요한 테이블명, Command 타입, Login Key를 입력하여 Instance합니다.(이전 DB기반)
        /// </summary>
        /// <param name="Dbtable"></param>
        /// <param name="cmdType"></param>
        ///<param name="m_UserID">사용자 아이디</param>
        /// <param name="m_UserName">사용자 이름</param>
        public SqlCommander(string Dbtable, CommanderType cmdType, string m_UserID = "", string m_UserName = "")
        {
            // Delegates to Create, which takes the DB type from ixlaVel.DBType.
            Create(Dbtable, cmdType, m_UserID, m_UserName);
        }

        /// <summary>
        /// 필요한 테이블명, Command 타입, Login Key를 입력하여 Instance합니다.
        /// </summary>
        /// <param name="Dbtable"></param>
        /// <param name="cmdType"></param>
        /// <param name="dbType">DB Type</param>
        ///<param name="m_UserID">사용자 아이디</param>
        /// <param name="m_UserName">사용자 이름</param>
        public SqlCommander(string Dbtable, CommanderType cmdType, DataBaseType dbType, string m_UserID = "", string m_UserName = "")
        {
            Create(Dbtable, cmdType, dbType, m_UserID, m_UserName);
        }

        /// <summary>
        /// Shortcut for the full Create that uses the process default DB type.
        /// </summary>
        public void Create(string Dbtable, CommanderType cmdType, string m_UserID = "", string m_UserName = "")
        {
            Create(Dbtable, cmdType, ixlaVel.DBType, m_UserID, m_UserName);
        }

        /// <summary>
        /// Resets the instance, binds the table and the shared connection for the DB type, stores
        /// the audit user values and then loads the schema.
        /// </summary>
        public void Create(string Dbtable, CommanderType cmdType, DataBaseType dbType, string m_UserID = "", string m_UserName = "")
        {
            // Clearing Manager makes the GetSchema call below, and all later queries, use the
            // local connections.
            Manager = null;
            // Discards staged values, WHERE state and SQL from any previous use before the table
            // is switched.
            New(false);
            DBTable = Dbtable;
            DBType = dbType;
            // Only the matching connection field is assigned; the others keep whatever they held
            // before.
            if (DBType == DataBaseType.MsAccess)
            {
                DBConn_Access = ixlaVel.Access.DBConn;
            }
            else if (DBType == DataBaseType.MySql)
            {
                DBConn_MySql = ixlaVel.MySql.DBConn;
            }
            else if (DBType == DataBaseType.MsSql)
            {
                DBConn_MsSql = ixlaVel.MsSql.DBConn;
            }
            else if (DBType == DataBaseType.CSVFile)
            {
                DBConn_Csv = ixlaVel.Csv.DBConn;
            }
            else if (DBType == DataBaseType.MsExcel)
            {
                DBConn_Excel = ixlaVel.Excel.DBConn;
            }
            else if (DBType == DataBaseType.SQLite)
            {
                DBConn_SQLite = ixlaVel.SQLite.DBConn;
            }
            else if (DBType == DataBaseType.DaldeRex)
            {
                DBConn_DaldeRex = ixlaVel.DaldeRex.DBConn;
            }
            CMDType = cmdType;
            ExeType = cmdType;
            UserID = m_UserID;
            UserName = m_UserName;
            // Runs last because the schema query needs DBTable, DBType and the connection that
            // were just set.
            GetSchema();
        }

        /// <summary>
        /// Binds a caller-supplied SQL Server connection instead of the shared one. The OpenDBKey
        /// keeps its schema cache entry apart from those of other connections that use the same
        /// table name.
        /// </summary>
        public SqlCommander(string _OpenDBKey, SqlConnection _DBConn_MsSql, string Dbtable, CommanderType cmdType, string m_UserID = "", string m_UserName = "")
        {
            Manager = null;
            New(false);
            DBTable = Dbtable;
            DBType = DataBaseType.MsSql;
            OpenDBKey = _OpenDBKey;
            DBConn_MsSql = _DBConn_MsSql;
            ForecedDBType = DataBaseType.MsSql;
            CMDType = cmdType;
            ExeType = cmdType;
            UserID = m_UserID;
            UserName = m_UserName;
            GetSchema();
        }

        /// <summary>
        /// 필요한 테이블명, Command 타입, Login Key를 입력하여 Instance합니다.
        /// </summary>
        /// <param name="dManager">Socket Communicator</param>
        /// <param name="dSQLCommTimeOut">Socket SQL Comm Time Out</param>
        /// <param name="dbType">DB Type</param>
        /// <param name="ddispCtrl">Form1.ActiveForm.ActiveControl(Socket SQL진행 상태창을 운영자가 확인할수 있는 Control지정 없을시 null)</param>
        /// <param name="Dbtable">테이블명</param>
        /// <param name="cmdType">Command 타입</param>
        ///<param name="_CheckPrimaryKey">Insert문 만들때 PrimaryKEy여부 체크할지 여부</param>
        public SqlCommander(sydetro.Base.Socket.CommHandler dManager, int dSQLCommTimeOut, DataBaseType dbType
            , Control ddispCtrl, string Dbtable, CommanderType cmdType, bool _CheckPrimaryKey = true)
        {
            // Forwards to the socket-aware Create.
            Create(dManager, dSQLCommTimeOut, dbType, ddispCtrl, Dbtable, cmdType, true);
        }

        /// <summary>
        /// Chooses local or socket mode from dManager. A null handler falls back to the local
        /// Create with empty user values.
        /// </summary>
        public void Create(sydetro.Base.Socket.CommHandler dManager, int dSQLCommTimeOut, DataBaseType dbType
            , Control ddispCtrl, string Dbtable, CommanderType cmdType, bool _CheckPrimaryKey = true)
        {
            Manager = dManager;
            // In the local branch the nested Create sets Manager back to null, and SQLCommTimeOut
            // and dispCtrl are not stored.
            if (Manager == null)
            {
                //Local
                Create(Dbtable, cmdType, dbType, "", "");
            }
            else
            {
                //Socket
                SQLCommTimeOut = dSQLCommTimeOut;
                dispCtrl = ddispCtrl;
                CheckPrimaryKey = _CheckPrimaryKey;
                New(false);
                DBTable = Dbtable;
                DBType = dbType;
                CMDType = cmdType;
                ExeType = cmdType;
                GetSchema();
            }
        }

        /// <summary>
        /// 미리만든 SQL을 비워줌
        /// </summary>
        public void New(bool PreventDef = false)
        {
            //설정되어 있은 필드 모두 해제
            HaveBinaryField = false; // 바이너리 필드 존재 여부
            // With PreventDef true, the entries for sitekey, servicekey and recordgroup survive
            // and every other staged entry is removed.
            if (PreventDef)
            {
                //사이트키, 서비스키 제외하고 삭제 (자동 로그인 폼 재활성화시 Where조건 제외시키기 위해)

                for (int i = 0; i < SqlWorkData.Count; i++)
                {
                    // The name is trimmed and lowered before the comparison, so "SiteKey " is also
                    // kept.
                    string fieldName = SqlWorkData.Values[i].Field.ToTrimLower();
                    if (fieldName == "sitekey" || fieldName == "servicekey" || fieldName == "recordgroup") continue;
                    // RemoveAt shifts the following items down, so i-- makes the loop look at the
                    // same index again. Example: with [a, sitekey, b], a is removed at index 0,
                    // sitekey then sits at index 0 and is kept, and b is removed at index 1.
                    SqlWorkData.RemoveAt(i);
                    i--;
                }
            }
            else
            {
                // Replacing the list drops every staged entry, including the only-insert and
                // only-update marks.
                SqlWorkData = new SortedList<string, sqlData>();
            }
            // WHERE fields, Where and SQL are reset. AutoUpdateFields, MaxTableField, user values
            // and the schema are left untouched.
            WhereCol = new StringCollection();
            Where = "";
            SQL = "";
        }

        /// <summary>
        /// Loads the column schema for DBTable, from the shared cache when possible and otherwise
        /// with a query, then rebuilds the per-instance column index.
        /// </summary>
        public void GetSchema()
        {
            // Example: OpenDBKey "" and DBTable "Orders" give the key "orders".
            string CheckKey = (OpenDBKey + DBTable).ToTrimLower();
            // "top 0" returns the columns with no rows on SQL Server-style back ends. SQLite and
            // MySQL use "Limit 0" instead, and DaldeRex asks for one row.
            string fillSql = "select top 0 * from " + DBTable;
            if (DBType == DataBaseType.SQLite || DBType == DataBaseType.MySql)
            {
                fillSql = "select * from " + DBTable + " Limit 0";
            }
            else if (DBType == DataBaseType.DaldeRex)
            {
                fillSql = "select * from " + DBTable + " Limit 1";
            }

            #region 스키마 찾기

            lock (HashSchLock)
            {
                // On a cache hit, the shared DataTable object is reused and no query runs.
                if (HashSch.ContainsKey(CheckKey))
                {
                    SchemaTable = HashSch[CheckKey];
                }
                else
                {
                    // When the query gives no table, SchemaTable stays null and nothing is cached,
                    // so the next GetSchema for this key queries again.
                    FillResult res = Fill(fillSql);
                    SchemaTable = res.Result;
                    // Sets the DataTable's TableName to DBTable on the object that is about to be
                    // cached.
                    if (SchemaTable != null) SchemaTable.TableName = DBTable;
                    try
                    {
                        // A failing Add is swallowed; this instance still keeps the SchemaTable it
                        // just loaded.
                        if (SchemaTable != null) HashSch.Add(CheckKey, SchemaTable);
                    }
                    catch (Exception ex) { }
                }
            }
            // Runs on both cache hits and misses, so every instance gets its own name index; a
            // null schema leaves the index empty.
            MakeHashColList(SchemaTable);

            #endregion 스키마 찾기
        }

        /// <summary>
        /// Fills SchemaTableList from the schema columns, keyed by trimmed lower-case column name.
        /// </summary>
        public void MakeHashColList(DataTable table)
        {
            SchemaTableList = new SortedList<string, DataColumn>();
            // A null table leaves the index empty. isValidField then sees SchemaTable as null and
            // accepts any field name.
            if (table == null) return;
            // Iterates SchemaTable's columns; GetSchema passes SchemaTable itself as the argument.
            for (int i = 0; i < SchemaTable.Columns.Count; i++)
            {
                var dataColumn = SchemaTable.Columns[i];
                string fieldName = dataColumn.ColumnName.ToTrimLower();
                // SortedList.Add throws when two columns become the same key after trimming and
                // lowering, for example "Name" and "name ".
                SchemaTableList.Add(fieldName, dataColumn);
            }
        }

        /// <summary>
        /// Returns the schema column for a name, compared after trimming and lowering, or null when
        /// the name is absent or no schema was loaded.
        /// </summary>
        public DataColumn GetSchemaField(string fieldName)
        {
            // All staging and lookup methods lock on this instance, so calls from several threads
            // on one commander are serialized.
            lock (this)
            {
                DataColumn res = null;
                fieldName = ExtensionString.ToTrimLower(fieldName);
                if (SchemaTableList.ContainsKey(fieldName)) return SchemaTableList[fieldName];
                return res;
            }
        }

        /// <summary>
        /// Checks staged values, not the schema. Example: after Add("RegDate", ...),
        /// HaveField("regdate ") is true.
        /// </summary>
        public bool HaveField(string fieldName)
        {
            bool res = false;
            lock (this)
            {
                fieldName = fieldName.ToTrimLower();
                res = SqlWorkData.ContainsKey(fieldName);
            }
            return res;
        }

        /// <summary>
        /// Removes a staged entry by its trimmed lower-case name; a missing name is ignored.
        /// </summary>
        public void RemovePrevios(string fieldName)
        {
            lock (this)
            {
                fieldName = fieldName.ToTrimLower();
                if (SqlWorkData.ContainsKey(fieldName)) SqlWorkData.Remove(fieldName);
            }
        }

        /// <summary>
        /// Decides whether a field may be staged. It returns false when CheckExist is set and the
        /// field is already staged, true when no schema is loaded, and otherwise true only when the
        /// name is a schema column.
        /// </summary>
        public bool isValidField(string fieldName, bool CheckExist)
        {
            lock (this)
            {
                bool result = false;
                // The name is trimmed and lowered, so " UserName" and "username" match the same
                // schema column.
                fieldName = fieldName.ToTrimLower();
                bool isInsert = false;

                if (isInsert && ExtensionString.ToTrim(AutoUpdateFields.Get(fieldName)) != "") return result;
                if (CheckExist && SqlWorkData.ContainsKey(fieldName)) return false;
                // Without a schema every name is accepted, so misspelled fields reach the SQL
                // unchecked.
                if (SchemaTable == null) return true;
                // A name not in the schema returns false. Every Add overload then drops it
                // silently, which is how audit fields such as Deleted disappear on tables that
                // lack them.
                if (SchemaTableList.ContainsKey(fieldName))
                {
                    var fieldSchema = SchemaTableList[fieldName];
                    if (isInsert && !IDENTITY_INSERT && fieldSchema.AutoIncrement)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Form이나 GroupBox에 있는 컨트롤들을 모두 Insert 또는 Update에 추가시킴
        /// </summary>
        /// <param name="ctl">조사 할 Form이나 GroupBox</param>
        /// <returns>SQL 문서</returns>
        public void Add(Control ctl)
        {
            // Only direct children whose exact type is TextBoxEx are staged; nested containers are
            // not walked, and subclasses do not match the type test.
            if (ctl == null) return;
            for (int i = 0; i < ctl.Controls.Count; i++)
            {
                Control item = ctl.Controls[i];
                // The control's Name becomes the field name, so controls whose names are not table
                // columns are dropped by Add.
                string fieldName = item.Name;
                System.Type Tp = item.GetType();

                if (Tp == typeof(Win.Tool.UI.TextBoxEx))
                {
                    Win.Tool.UI.TextBoxEx tb = (Win.Tool.UI.TextBoxEx)item;
                    this.Add(fieldName, tb.Text);
                }
            }
        }

        /// <summary>
        /// 는 필드명을 추가시키는 FAST 클래스로 입력용과 다른 점은 해당필드와 MAX값을 Execute전에 구한 후 Insert 하는 방식을 사용합니다.
        /// </summary>
        /// <param name="Field">필드</param>
        /// <returns>SQL 문서</returns>
        public void AddUpField(string Field)
        {
            // Registers the field with no extra filter, so its max+1 is taken over the whole
            // table.
            AddUpField(Field, "");
        }

        /// <summary>
        /// 는 필드명을 추가시키는 FAST 클래스로 입력용과 다른 점은 해당필드와 MAX값을 Execute전에 구한 후 Insert 하는 방식을 사용합니다.
        /// </summary>
        /// <param name="Field">필드</param>
        /// <param name="MaxWhere">올리는 값의 Where 절</param>
        /// <returns>SQL 문서</returns>
        public void AddUpField(string Field, string MaxWhere)
        {
            // Registers a field whose insert value MakeSql computes as max(field)+1 under
            // MaxWhere. Example: AddUpField("SeqNo", "GroupId = 3") yields the header "DECLARE
            // @max_seqno int;" and "SELECT @max_seqno = isnull((select max(seqno) + 1 from T where
            // GroupId = 3), 1)", and the insert uses @max_seqno as the value.
            lock (this)
            {
                MaxWhere = MaxWhere.RemoveRight(" and ");
                MaxWhere = MaxWhere.RemoveRight(" or ");
                // Fields that fail the schema check are not registered.
                if (isValidField(Field, false) == false) return;
                // Set replaces any filter registered earlier for the same field.
                AutoUpdateFields.Set(Field, MaxWhere);
            }
        }

        /// <summary>
        /// 사용자 ID, 사용자 이름 등을 설정합니다.
        /// </summary>
        /// <param name="m_UserID">사용자 ID</param>
        /// <param name="m_UserName">사용자 이름</param>
        public void AddUserInfo(string m_UserID, string m_UserName)
        {
            // Unlike the constructors, this stores the user id only after passing it through
            // sydetro.iasm.Net.GetAutoHomeSourceID.
            UserID = sydetro.iasm.Net.GetAutoHomeSourceID(m_UserID);
            UserName = m_UserName;
        }

        /// <summary>
        /// Marks an already staged field as insert-only, so MakeSql leaves it out of the update SET
        /// list. It has no effect if called before the field is added.
        /// </summary>
        public void AddOnlyInsertField(string field)
        {
            lock (this)
            {
                field = field.ToTrimLower();
                if (field == "") return;
                if(SqlWorkData.ContainsKey(field)) SqlWorkData[field].onlyInsert = true;
            }
        }

        /// <summary>
        /// Marks an already staged field as update-only, so MakeSql leaves it out of the insert
        /// column list. The field must be staged first.
        /// </summary>
        public void AddOnlyUpdateField(string field)
        {
            lock (this)
            {
                field = field.ToTrimLower();
                if (field == "") return;
                if (SqlWorkData.ContainsKey(field)) SqlWorkData[field].onlyUpdate = true;
            }
        }
        /// <summary>
        /// Stages an unquoted NULL value; GetCheckData renders the DBNULL type as NULL on every
        /// back end.
        /// </summary>
        public void AddDBNULL(string Field)
        {
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(null, null, FieldType.DBNULL, null);
                }
                else
                    SqlWorkData.Add(Field.ToTrimLower(), new sqlData(Field, null, null, FieldType.DBNULL, null));
            }
        }

        /// <summary>
        /// Skips the schema check and keys the entry by the lowered name. SortedList.Add throws if
        /// the field is already staged, so this is meant for fields that are not yet present.
        /// </summary>
        public void AddForced(string Field, string Data)
        {
            lock (this)
                SqlWorkData.Add(Field.ToTrimLower(), new sqlData(Field, Data, ExtensionString.ToStringDB(Data), FieldType.String, null));
        }

        /// <summary>
        /// Stages an integer like Add(string,int), but passes Data again as the last argument where
        /// that overload passes null. MakeSql writes "field=field + n" or "field=field - n" in
        /// updates whenever an entry's UpValue is non-zero.
        /// </summary>
        public void AddPlusField(string Field, int Data = 1)
        {
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(Data, Data.ToString(), FieldType.Integer, Data);
                }
                else
                    SqlWorkData.Add(Field.ToTrimLower(), new sqlData(Field, Data, Data.ToString(), FieldType.Integer, Data));
            }
        }

        /// <summary>
        /// No lock and no lowering; duplicates are detected by exact string, so "Id" and "id" are
        /// both kept and produce the condition twice.
        /// </summary>
        public void AddWhereField(string fieldName)
        {
            if (WhereCol.Contains(fieldName) == false) WhereCol.Add(fieldName);
        }

        /// <summary>
        /// Stages every key of the collection as a quoted string value; keys that fail the schema
        /// check are skipped without notice.
        /// </summary>
        public void Add(NameValueCollection nvData)
        {
            lock (this)
            {
                for (int i = 0; i < nvData.Count; i++)
                {
                    string fieldName = nvData.GetKey(i);
                    fieldName = ExtensionString.ToTrimLower(fieldName);

                    // For a key added more than once, NameValueCollection.Get returns the values
                    // joined by commas, for example "a,b".
                    string Data = nvData.Get(i);

                    if (!isValidField(fieldName, false))
                    {
                    }
                    else if (SqlWorkData.ContainsKey(fieldName))
                    {
                        sqlData nvd = SqlWorkData[fieldName];
                        nvd.SetData(Data, ExtensionString.ToStringDB(Data), FieldType.String, null);
                    }
                    else
                        SqlWorkData.Add(fieldName.ToTrimLower(), new sqlData(fieldName, Data, ExtensionString.ToStringDB(Data), FieldType.String, null));
                }
            }
        }

        /// <summary>
        /// Stages every column of the row. The original object is kept as the source value, which
        /// MakeRowObject later returns, while the trimmed text becomes the SQL value.
        /// </summary>
        public void Add(DataRow nvData)
        {
            lock (this)
            {
                for (int i = 0; i < nvData.Table.Columns.Count; i++)
                {
                    string fieldName = nvData.Table.Columns[i].ColumnName;
                    fieldName = ExtensionString.ToTrimLower(fieldName);

                    object obj = nvData[i];
                    string Data = ExtensionObject.ToTrim(obj, "");
                    if (!isValidField(fieldName, false))
                    {
                    }
                    else if (SqlWorkData.ContainsKey(fieldName))
                    {
                        sqlData nvd = SqlWorkData[fieldName];
                        // Every value is typed String here, so numbers and dates from the row are
                        // written as quoted text.
                        nvd.SetData(obj, ExtensionString.ToStringDB(Data), FieldType.String, null);
                    }
                    else
                        SqlWorkData.Add(fieldName.ToTrimLower(), new sqlData(fieldName, obj, ExtensionString.ToStringDB(Data), FieldType.String, null));
                }
            }
        }

        /// <summary>
        /// Keeps the raw string as the source value and its ToStringDB form as the SQL text; an
        /// existing entry is overwritten in place.
        /// </summary>
        public void Add(string Field, string Data)
        {
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (!isValidField(Field, false)) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(Data, ExtensionString.ToStringDB(Data), FieldType.String, null);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, Data, ExtensionString.ToStringDB(Data), FieldType.String, null));
            }
        }

        /// <summary>
        /// Converts the point to text with ExtensionDrawing.ToPointString, using the separator and
        /// number format, and stages that text as both the source and the SQL value.
        /// </summary>
        public void Add(string Field, PointF Data, string AddDot = ", ", string FormatStr = "0.00")
        {
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                string res = ExtensionDrawing.ToPointString(Data, AddDot, FormatStr);
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(res, res, FieldType.String, null);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, res, res, FieldType.String, null));
            }
        }

        /// <summary>
        /// Same as the PointF overload, but without a number format.
        /// </summary>
        public void Add(string Field, Point Data, string AddDot = ", ")
        {
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                string res = ExtensionDrawing.ToPointString(Data, AddDot);
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(res, res, FieldType.String, null);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, res, res, FieldType.String, null));
            }
        }

        /// <summary>
        /// The binary flag is set before validation, so it stays true even when the field is
        /// rejected.
        /// </summary>
        public void Add(string Field, byte[] Data)
        {
            lock (this)
            {
                HaveBinaryField = true;
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    // Typed Bytes. GetCheckData writes Bytes unquoted for SQL Server, SQLite and
                    // DaldeRex; the other back ends have no Bytes branch, so the result keeps
                    // sqlCheckData's initial values.
                    nvd.SetData(Data, ExtensionByte.ToStringDB(Data), FieldType.Bytes, null);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, Data, ExtensionByte.ToStringDB(Data), FieldType.Bytes, null));
            }
        }

        /// <summary>
        /// 필드명과 Data를 입력해 입력할 SQL을 만드는 FAST 클래스입니다.
        /// </summary>
        /// <param name="Field">필드이름</param>
        /// <param name="Data">넣을 인수</param>
        /// <returns>SQL 문서</returns>
        public void Add(string Field, System.IO.StringWriter Data)
        {
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                // The writer's text is converted once, and that string is stored as both the
                // source and the SQL value, so the writer object itself is not kept.
                string strData = ExtensionString.ToStringDB(Data.ToString());
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(strData, strData, FieldType.String, null);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, strData, strData, FieldType.String, null));
            }
        }

        /// <summary>
        /// Typed Integer, so GetCheckData writes it without quotes.
        /// </summary>
        public void Add(string Field, int Data)
        {
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (!isValidField(Field, false)) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(Data, Data.ToString(), FieldType.Integer, null);
                }
                else
                    SqlWorkData.Add(Field, new sqlData(Field, Data, Data.ToString(), FieldType.Integer, null));
            }
        }

        /// <summary>
        /// 필드명과 Data를 입력해 입력할 SQL을 만드는 FAST 클래스입니다.
        /// </summary>
        /// <param name="Field">필드이름</param>
        /// <param name="Data">넣을 인수</param>
        /// <returns>SQL 문서</returns>
        public void Add(string Field, double Data)
        {
            // Also typed Integer, so the value is written unquoted using double.ToString().
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(Data, Data.ToString(), FieldType.Integer, null);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, Data, Data.ToString(), FieldType.Integer, null));
            }
        }

        /// <summary>
        /// 필드명과 Data를 입력해 입력할 SQL을 만드는 FAST 클래스입니다.
        /// </summary>
        /// <param name="Field">필드이름</param>
        /// <param name="Data">넣을 인수</param>
        /// <param name="type">날짜 자료 형식 enum</param>
        /// <returns>SQL 문서</returns>
        public void Add(string Field, DateTime Data, DateTimeType type = DateTimeType.DateTime)
        {
            // Needs a schema column for the field because the date text depends on the column's
            // .NET type. Without a loaded schema, GetSchemaField returns null and the value is
            // dropped silently.
            lock (this)
            {
                if (isValidField(Field, false) == false) return;
                DataColumn col = GetSchemaField(Field);
                if (col == null) return;
                System.Type tp = col.DataType;
                // ToDateString formats per back end; for DaldeRex the result is already a
                // TO_DATE(...) call, which GetCheckData leaves unquoted.
                string strData = ToDateString(Data, type, tp);
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(Data, strData, FieldType.DateTime, type);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, Data, strData, FieldType.DateTime, type));
            }
        }

        /// <summary>
        /// Stored as "true" or "false". GetCheckData turns it into 1/0, or into quoted 'Y'/'N' when
        /// the schema column passes the number-field check there.
        /// </summary>
        public void Add(string Field, bool Data)
        {
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(Data, Data.ToString().ToTrimLower(), FieldType.Boolean, null);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, Data, Data.ToString().ToTrimLower(), FieldType.Boolean, null));
            }
        }

        /// <summary>
        /// 필드명과 Data를 입력해 선택할 SQL을 만드는 FAST 클래스입니다.
        /// </summary>
        /// <param name="Field">필드이름</param>
        /// <param name="StartData">넣을 인수</param>
        /// <returns>SQL 문서</returns>
        public void AddRange(string Field, int StartData, int EndData)
        {
            // Stages a range that MakeSql uses only in the WHERE clause; range entries are skipped
            // in insert and update column lists. Example: AddRange("qty", 1, 5) plus
            // AddWhereField("qty") gives "(qty >= 1 and qty <= 5)".
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(StartData, StartData.ToString(), FieldType.Integer, EndData, EndData.ToString(), FieldRangeMode.Range);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, StartData, StartData.ToString(), FieldType.Integer, EndData, EndData.ToString(), FieldRangeMode.Range));
            }
        }

        /// <summary>
        /// 필드명과 Data를 입력해 선택할 SQL을 만드는 FAST 클래스입니다.
        /// </summary>
        /// <param name="Field">필드이름</param>
        /// <param name="StartData">넣을 인수</param>
        /// <returns>SQL 문서</returns>
        public void AddRange(string Field, double StartData, double EndData)
        {
            // Double range handled like the integer one, with the type Integer so both ends are
            // written unquoted.
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(StartData, StartData.ToString(), FieldType.Integer, EndData, EndData.ToString(), FieldRangeMode.Range);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, StartData, StartData.ToString(), FieldType.Integer, EndData, EndData.ToString(), FieldRangeMode.Range));
            }
        }

        /// <summary>
        /// 필드명과 Data를 입력해 선택할 SQL을 만드는 FAST 클래스입니다.
        /// </summary>
        /// <param name="Field">필드이름</param>
        /// <param name="StartData">넣을 인수</param>
        /// <param name="type">날짜 자료 형식 enum</param>
        /// <returns>SQL 문서</returns>
        public void AddRange(string Field, DateTime StartData, DateTime EndData, DateTimeType type = DateTimeType.DateTime)
        {
            // Both ends are formatted by ToDateString for the column's type; without a schema
            // column, nothing is staged.
            lock (this)
            {
                Field = ExtensionString.ToTrimLower(Field);
                if (isValidField(Field, false) == false) return;
                DataColumn col = GetSchemaField(Field);
                if (col == null) return;
                System.Type tp = col.DataType;
                string strData = ToDateString(StartData, type, tp);
                string strDataEnd = ToDateString(EndData, type, tp);
                if (SqlWorkData.ContainsKey(Field))
                {
                    sqlData nvd = SqlWorkData[Field];
                    nvd.SetData(StartData, strData, FieldType.DateTime, type, EndData, strDataEnd, FieldRangeMode.Range);
                }
                else
                    SqlWorkData.Add(ExtensionString.ToTrimLower(Field), new sqlData(Field, StartData, strData, FieldType.DateTime, type, EndData, strDataEnd, FieldRangeMode.Range));
            }
        }

        /// <summary>
        /// 필드명과 인수를 넣어 MaKeSql을 만든후 제거시킴
        /// </summary>
        /// <param name="fieldName">필드이름</param>
        public void RemoveField(string fieldName)
        {
            // Removing a field that is not staged does nothing. MakeSql uses this to drop RecordNo
            // and the Reg user fields from updates.
            lock (this)
            {
                fieldName = ExtensionString.ToTrimLower(fieldName);
                if (SqlWorkData.ContainsKey(fieldName)) SqlWorkData.Remove(fieldName);
            }
        }

        /// <summary>
        /// Lists every staged entry as "ㆍfield : data ㆍType:kind", one per line; it reads
        /// SqlWorkData without taking the lock.
        /// </summary>
        public string GetDebug()
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            for (int i = 0; i < SqlWorkData.Count; i++)
            {
                sqlData nvd = SqlWorkData.Values[i];
                sw.WriteLine("ㆍ" + nvd.Field + " : " + nvd.Data + " ㆍType:" + nvd.Type.ToString());
            }
            return ExtensionObject.ToTrim(sw, "");
        }

        /// <summary>
        /// Copies every staged entry using the field name as given to Add and the SQL text, not the
        /// source object.
        /// </summary>
        public NameValueCollection GetAllData()
        {
            lock (this)
            {
                NameValueCollection result = new NameValueCollection();
                for (int i = 0; i < SqlWorkData.Count; i++)
                {
                    sqlData nvd = SqlWorkData.Values[i];
                    result.Add(nvd.Field, nvd.Data);
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the staged SQL text, or NullString when the field is absent. PrimaryKeyCheck
        /// passes "#NULL#" to tell a missing field apart from an empty value.
        /// </summary>
        public string Get(string FieldName, string NullString = "")
        {
            lock (this)
            {
                string result = NullString;
                FieldName = ExtensionString.ToTrimLower(FieldName);
                if (SqlWorkData.ContainsKey(FieldName)) result = SqlWorkData[FieldName].Data;
                return result;
            }
        }

        /// <summary>
        /// 프라이머리키 체크함
        /// </summary>
        /// <param name="keys">테이블 키들</param>
        /// <returns>존재 여부</returns>
        public bool PrimaryKeyCheck(DataColumn[] keys)
        {
            // Returns false only when a count query finds a row matching the staged key values.
            // Null keys, no checkable key, or a failed query all give true.
            bool result = true;
            if (keys == null) return result;
            string where = "";
            for (int i = 0; i < keys.Length; i++)
            {
                DataColumn col = keys[i];
                string fieldName = col.ColumnName.ToTrimLower();
                // Auto-increment keys are skipped, as the database assigns them.
                if (col.AutoIncrement) continue;
                bool isDateValid = true;
                // Keys registered with AddUpField get their value only at insert time, so they are
                // not part of the check.
                if (AutoUpdateFields.Get(fieldName) == null) isDateValid = false;
                if (isDateValid) continue;
                // Keys that were not staged are left out of the condition rather than compared
                // with an empty value.
                string key = Get(fieldName, "#NULL#");
                if (key == "#NULL#") continue;
                string Quote = "'";
                // Numeric columns are compared unquoted, and everything else is quoted. Example:
                // staged sitekey 'A' and int seq 3 give "select count(*) from T where sitekey =
                // 'A' and seq = 3".
                bool isInt = ixlaVel.Base.isNumbericField(col.DataType);
                if (isInt) Quote = "";
                // DateTime keys are parsed back from the staged text and written again in SQL
                // Server format, whatever DBType is.
                if (col.DataType == typeof(DateTime)) key = ExtensionDateTime.ToStringDB(ExtensionString.ToDateTime(key), false, DataBaseType.MsSql);
                where += fieldName + " = " + Quote + key + Quote + " and ";
            }
            where = where.RemoveRight(" and ");
            // With no checkable key, no query is sent and the result stays true.
            if (where != "")
            {
                string psql = "select count(*) from " + DBTable + " where " + where;
                ExecuteScalarResult resConst = ExecuteScalar(psql);
                // A failed count query leaves the result true, the same as finding no duplicate.
                if (resConst.Error || resConst.SqlError)
                {
                    // 조회 실패
                }
                else
                {
                    if (resConst.ResultInt > 0) result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Produces the SQL date text for one back end and column type; combinations without a
        /// branch return "".
        /// </summary>
        private string ToDateString(DateTime Data, DateTimeType type, System.Type datatype)
        {
            string strData = "";
            // For Access only text columns are handled: DateTime gets a millisecond timestamp and
            // Date uses ToShortDateString under the current culture.
            if (DBType == DataBaseType.MsAccess)
            {
                if (datatype == typeof(string))
                {
                    if (type == DateTimeType.DateTime)
                    {
                        // 날짜 지원형식이 텍스트인 경우 : 밀리세컨드 타임 덧붙임
                        strData = ExtensionDateTime.ToStringDBMIL(Data, true, DataBaseType.MsSql);
                    }
                    else if (type == DateTimeType.Date)
                    {
                        strData = Data.ToShortDateString();
                    }
                }
                else
                {
                    // Access date or time columns reach this message box, and the method returns
                    // "".
                    MessageBox.Show("SQL Commander 경우의수 추가 필요(Access / AddDateTime)");
                }
            }
            else if (DBType == DataBaseType.MySql)
            {
                // MySQL DateTime uses the SQL Server-style text from ExtensionDateTime.ToStringDB.
                if (type == DateTimeType.DateTime)
                {
                    string strBeTween = ExtensionDateTime.ToStringDB(Data, false, DataBaseType.MsSql);
                    strData = strBeTween;
                }
                else if (type == DateTimeType.Date)
                {
                    // Writes the year, then the two-digit month and the two-digit day, with no
                    // separators; for example, month 3 and day 5 end in "0305".
                    strData = Data.Year.ToString() + Data.Month.ToString("00") + Data.Day.ToString("00");
                }
            }
            else if (DBType == DataBaseType.MsSql || DBType == DataBaseType.SQLite)
            {
                // SQL Server and SQLite use the same millisecond text for both DateTime and Date,
                // so the time part is kept even for Date.
                if (type == DateTimeType.DateTime)
                {
                    strData = ExtensionDateTime.ToStringDBMIL(Data, true, DataBaseType.MsSql);
                }
                else if (type == DateTimeType.Date)
                {
                    strData = ExtensionDateTime.ToStringDBMIL(Data, true, DataBaseType.MsSql);
                }
            }
            else if (DBType == DataBaseType.DaldeRex)
            {
                // Both types are wrapped in TO_DATE with a 'YYYY-MM-DD HH24:MI:SS' mask.
                // GetCheckData therefore leaves DaldeRex dates unquoted, because the text is
                // already an expression.
                if (type == DateTimeType.DateTime)
                {
                    strData = "TO_DATE('" + ExtensionDateTime.ToStringDB(Data, false, DataBaseType.MsSql) + "','YYYY-MM-DD HH24:MI:SS')";
                }
                else if (type == DateTimeType.Date)
                {
                    strData = "TO_DATE('" + ExtensionDateTime.ToStringDB(Data, false, DataBaseType.MsSql) + "','YYYY-MM-DD HH24:MI:SS')";
                }
            }
            else if (DBType == DataBaseType.CSVFile)
            {
                // For CSV and Excel, a message box is shown and "" is returned.
                MessageBoxEx.Show("CSV 일자형식 개발 필요", "", "", "", "", "", "", "");
            }
            else if (DBType == DataBaseType.MsExcel)
            {
                MessageBoxEx.Show("Excel 일자형식 개발 필요", "", "", "", "", "", "", "");
            }
            return strData;
        }

        /// <summary>
        /// 실제 SQL상에 저장되어질 Raw단위의 형태를 만들어 반환
        /// </summary>
        /// <param name="dType">지원DB타입</param>
        /// <param name="fType">데이터 형식</param>
        /// <param name="fieldName">필드명</param>
        /// <param name="sourceData">원본데이터</param>
        /// <returns>실제 적용될 쿼리 데이터</returns>
        public sqlCheckData GetCheckData(DataBaseType dType, FieldType fType, string fieldName, string sourceData)
        {
            // Builds the quote character, optional N prefix and final text for one value on one
            // back end, then cuts text that is too long for the column.
            sqlCheckData result = new sqlCheckData();
            result.Field = fieldName;

            //SQLite Boolean형 대체처리
            bool isSQLite_BoolNumField = false;
            // When the schema column passes ExtensionNumber.isNumberField on colSch.GetType(),
            // booleans below become quoted 'Y'/'N'; otherwise they become unquoted 1/0.
            if (SchemaTable != null)
            {
                DataColumn colSch = GetSchemaField(fieldName);
                if (colSch != null && ExtensionNumber.isNumberField(colSch.GetType())) isSQLite_BoolNumField = true;
            }

            // The same pattern repeats for each back end: String and DateTime are quoted, Integer
            // is not, and DBNULL becomes bare NULL. Back ends differ only in the N prefix, in
            // Bytes handling and in DaldeRex's unquoted dates.
            if (dType == DataBaseType.MsAccess)
            {
                if (fType == FieldType.String)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Integer)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DateTime)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DBNULL)
                {
                    result.QuoteTxt = "";
                    result.Data = "NULL";
                }
                else if (fType == FieldType.Boolean)
                {
                    if (isSQLite_BoolNumField)
                    {
                        result.QuoteTxt = "'";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "Y";
                        }
                        else
                        {
                            result.Data = "N";
                        }
                    }
                    else
                    {
                        result.QuoteTxt = "";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "1";
                        }
                        else
                        {
                            result.Data = "0";
                        }
                    }
                }
            }
            else if (dType == DataBaseType.MySql)
            {
                if (fType == FieldType.String)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DBNULL)
                {
                    result.QuoteTxt = "";
                    result.Data = "NULL";
                }
                else if (fType == FieldType.Integer)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DateTime)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Boolean)
                {
                    if (isSQLite_BoolNumField)
                    {
                        result.QuoteTxt = "'";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "Y";
                        }
                        else
                        {
                            result.Data = "N";
                        }
                    }
                    else
                    {
                        result.QuoteTxt = "";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "1";
                        }
                        else
                        {
                            result.Data = "0";
                        }
                    }
                }
            }
            else if (dType == DataBaseType.MsSql)
            {
                //문자인경우 N 추가
                if (fType == FieldType.String)
                {
                    // In SQL Server the N prefix makes N'...' a Unicode literal, so non-ASCII text
                    // keeps its characters in nvarchar columns.
                    result.N = "N";
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DBNULL)
                {
                    result.QuoteTxt = "";
                    result.Data = "NULL";
                }
                else if (fType == FieldType.Integer)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Bytes)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DateTime)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Boolean)
                {
                    if (isSQLite_BoolNumField)
                    {
                        result.QuoteTxt = "'";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "Y";
                        }
                        else
                        {
                            result.Data = "N";
                        }
                    }
                    else
                    {
                        result.QuoteTxt = "";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "1";
                        }
                        else
                        {
                            result.Data = "0";
                        }
                    }
                }
            }
            else if (dType == DataBaseType.SQLite)
            {
                if (fType == FieldType.String)
                {
                    // SQLite strings get no N prefix.
                    result.N = "";
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DBNULL)
                {
                    result.QuoteTxt = "";
                    result.Data = "NULL";
                }
                else if (fType == FieldType.Integer)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Bytes)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DateTime)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Boolean)
                {
                    if (isSQLite_BoolNumField)
                    {
                        result.QuoteTxt = "'";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "Y";
                        }
                        else
                        {
                            result.Data = "N";
                        }
                    }
                    else
                    {
                        result.QuoteTxt = "";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "1";
                        }
                        else
                        {
                            result.Data = "0";
                        }
                    }
                }
            }
            else if (dType == DataBaseType.DaldeRex)
            {
                if (fType == FieldType.String)
                {
                    result.N = "";
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DBNULL)
                {
                    result.QuoteTxt = "";
                    result.Data = "NULL";
                }
                else if (fType == FieldType.Integer)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Bytes)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DateTime)
                {
                    // Dates are unquoted here because ToDateString already produced a
                    // TO_DATE('...') call.
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Boolean)
                {
                    if (isSQLite_BoolNumField)
                    {
                        result.QuoteTxt = "'";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "Y";
                        }
                        else
                        {
                            result.Data = "N";
                        }
                    }
                    else
                    {
                        result.QuoteTxt = "";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "1";
                        }
                        else
                        {
                            result.Data = "0";
                        }
                    }
                }
            }
            else if (dType == DataBaseType.CSVFile)
            {
                if (fType == FieldType.String)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DBNULL)
                {
                    result.QuoteTxt = "";
                    result.Data = "NULL";
                }
                else if (fType == FieldType.Integer)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DateTime)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Boolean)
                {
                    if (isSQLite_BoolNumField)
                    {
                        result.QuoteTxt = "'";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "Y";
                        }
                        else
                        {
                            result.Data = "N";
                        }
                    }
                    else
                    {
                        result.QuoteTxt = "";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "1";
                        }
                        else
                        {
                            result.Data = "0";
                        }
                    }
                }
            }
            else if (dType == DataBaseType.MsExcel)
            {
                if (fType == FieldType.String)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DBNULL)
                {
                    result.QuoteTxt = "";
                    result.Data = "NULL";
                }
                else if (fType == FieldType.Integer)
                {
                    result.QuoteTxt = "";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.DateTime)
                {
                    result.QuoteTxt = "'";
                    result.Data = sourceData;
                }
                else if (fType == FieldType.Boolean)
                {
                    if (isSQLite_BoolNumField)
                    {
                        result.QuoteTxt = "'";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "Y";
                        }
                        else
                        {
                            result.Data = "N";
                        }
                    }
                    else
                    {
                        result.QuoteTxt = "";
                        if (sourceData.ToTrimLower() == "true")
                        {
                            result.Data = "1";
                        }
                        else
                        {
                            result.Data = "0";
                        }
                    }
                }
            }

            // Size 체크 , Var type에 대해서는 바이트 싸이즈를 측정한다.
            if (SchemaTable != null)
            {
                // Only text-like schema columns with a positive MaxLength are checked; numeric
                // columns and fields missing from the schema are never cut.
                DataColumn col = GetSchemaField(fieldName);
                if (col != null)
                {
                    if (!ixlaVel.Base.isNumbericField(col.DataType))
                    {
                        if (col.MaxLength > 0)
                        {
                            // Length is measured in UTF-8 bytes, not characters, so multibyte text
                            // reaches the limit sooner.
                            byte[] btAry = System.Text.Encoding.UTF8.GetBytes(result.Data);
                            if (btAry.Length > col.MaxLength)
                            {
                                // Starting at MaxLength, the loop steps back while the byte at the
                                // cut point is a UTF-8 continuation byte (10xxxxxx), so no
                                // character is split. Example: MaxLength 4 and "가나" (EA B0 80 EB
                                // 82 98): byte 4 is 0x82, so it steps back to 3, which is 0xEB,
                                // and the result is "가".
                                int trimLen = col.MaxLength;
                                while (trimLen > 0 && (btAry[trimLen] & 0xC0) == 0x80) trimLen--;
                                string trimmed = System.Text.Encoding.UTF8.GetString(btAry, 0, trimLen);
                                // For quoted values, a trailing run with an odd number of single
                                // quotes loses one, so the literal does not end in an unpaired
                                // quote. Example: "ab'''" becomes "ab''".
                                if (result.QuoteTxt == "'" && (trimmed.Length - trimmed.TrimEnd('\'').Length) % 2 == 1) trimmed = trimmed.Substring(0, trimmed.Length - 1);
                                result.Data = trimmed;
                            }
                        }
                    }
                }
            }
            // WHERE conditions use QuoteWhereTxt; when it was not set, it falls back to the value
            // quote.
            if (result.QuoteWhereTxt.ToTrim() == "") result.QuoteWhereTxt = result.QuoteTxt;

            return result;
        }

        /// <summary>
        /// 지정한 필드의 스키마 (Column) 찾아 반환
        /// </summary>
        /// <param name="colInfoData">찾을 DataColumn 목록</param>
        /// <param name="field">컬럼명</param>
        /// <returns>찾은 컬럼, 못찾으면 null</returns>
        private DataColumn GetDataColumn(DataColumnCollection colInfoData, string field)
        {
            // DataColumnCollection's string indexer returns null for an unknown name; the catch
            // covers any other failure and also yields null.
            DataColumn result = null;
            try
            {
                result = colInfoData[field];
            }
            catch (Exception ex) { }
            return result;
        }

        /// <summary>
        /// 필드명을 가지고 SQL을 만드는 FAST 클래스입니다.
        /// </summary>
        /// <param name="dtype">DB종류</param>
        /// <param name="cmdType">실행할 Type</param>
        /// <param name="Tbname">테이블명</param>
        ///<param name="updateWhere">addWhereField로 지정할 WHERE</param>
        /// <param name="SqlData">SQL을 만들 필드,인수 Collection</param>
        /// <param name="colInfoData">컬럼 정보</param>
        /// <returns>SQL 문서</returns>
        public string MakeSql(DataBaseType dtype, CommanderType cmdType, string Tbname, string updateWhere, NameValueCollection SqlData, DataColumnCollection colInfoData)
        {
            // A stand-alone builder that uses only its arguments, not the staged state. Commands
            // other than Insert and Update return "".
            System.IO.StringWriter f0 = new System.IO.StringWriter();
            if (cmdType == CommanderType.Insert || cmdType == CommanderType.Update)
            {
                //정상적
            }
            else
            {
                return "";
            }

            System.IO.StringWriter f1 = new System.IO.StringWriter();
            for (int i = 0; i < SqlData.Count; i++)
            {
                string Field = SqlData.GetKey(i);
                string Data = SqlData.Get(i);

                // Unknown columns are still written, quoted.
                DataColumn col = GetDataColumn(colInfoData, Field);
                string chr = "'";
                // Auto-increment columns are left out of both insert and update.
                if (col != null && col.AutoIncrement) continue;
                // Numeric columns are written without quotes. Example: name "A" and numeric qty
                // "3" give "insert into T(name,qty) values('A',3)".
                if (col != null)
                {
                    bool isInt = ixlaVel.Base.isNumbericField(col.DataType);
                    if (isInt) chr = "";
                }
                if (cmdType == CommanderType.Insert)
                {
                    f0.Write(Field + ",");
                    f1.Write(chr + Data + chr + ",");
                }
                else
                {
                    f0.Write(Field + " = " + chr + Data + chr + ",");
                }
            }
            string rtn = "";
            if (cmdType == CommanderType.Insert)
            {
                rtn = "insert into " + Tbname + "(" + f0.ToString().RemoveRight(",") + ") values(" + f1.ToString().RemoveRight(",") + ")";
            }
            else
            {
                // The update uses updateWhere as passed, with nothing added.
                rtn = "update " + Tbname + " set " + f0.ToString().RemoveRight(",") + " where " + updateWhere;
            }
            return rtn;
        }

        /// <summary>
        /// 데이터를 추가할 오브젝트 배열 반환 (신규 행 추가하고 데이터 추가하고 Update로 수정하기 용도 -> 프로그램 속도 향상이 주목적)
        /// </summary>
        /// <returns></returns>
        public object[] MakeRowObject()
        {
            // Returns one value per schema column, in schema order, for adding rows directly to a
            // DataTable; it requires a loaded schema and Insert mode.
            if (SchemaTable == null)
            {
                throw new ArgumentException("Schema Table does not Exist.", "");
            }
            if (CMDType != CommanderType.Insert)
            {
                throw new ArgumentException("Command Type Must Be Insert Mode.", "");
            }
            List<object> results = new List<object>();

            // RegDate is set to now when it is missing, when its text parses to a year below 1000,
            // or when the text begins with "1-". These Add calls also leave the audit values
            // staged in SqlWorkData.
            if (!HaveField("RegDate") || ExtensionString.ToDateTime(Get("RegDate", "")).Year < 1000 || ExtensionString.Left(Get("RegDate", ""), 2) == "1-") Add("RegDate", DateTime.Now);
            if (UserID != "") if (!HaveField("RegUserID") || ExtensionString.ToTrim(Get("RegUserID", "")) == "") Add("RegUserID", UserID);
            if (UserName != "") if (!HaveField("RegUserName") || ExtensionString.ToTrim(Get("RegUserName", "")) == "") Add("RegUserName", UserName);
            // Each default passes through isValidField, so on a table with a loaded schema but no
            // such column the default is dropped.
            if (!HaveField("Deleted")) Add("Deleted", 0);
            if (!HaveField("ReadInfo")) Add("ReadInfo", 0);
            if (!HaveField("UpdateUserID")) Add("UpdateUserID", "");
            if (!HaveField("UpdateUserName")) Add("UpdateUserName", "");

            for (int i = 0; i < SchemaTable.Columns.Count; i++)
            {
                var dataColumn = SchemaTable.Columns[i];
                string fieldName = dataColumn.ColumnName.ToTrimLower();

                // Auto-increment columns get 0 as a placeholder for the database to replace.
                if (dataColumn.AutoIncrement)
                {
                    //자동으로 처리함
                    results.Add(0);
                    continue;
                }

                if (SqlWorkData.ContainsKey(fieldName))
                {
                    sqlData nvd = SqlWorkData[fieldName];

                    // Uses the original typed object rather than the SQL text, so values keep
                    // their .NET types.
                    results.Add(nvd.SourceObject);
                }
                else
                {
                    // Columns that were not staged get the schema's DefaultValue, which DataColumn
                    // sets to DBNull.Value unless the schema gives one.
                    results.Add(dataColumn.DefaultValue);
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// Command 타입에 따라 SQL을 만들어줌 SQL 호출했을 때 SQL 문이 생성됨.
        /// </summary>
        /// <returns>SQL 문서</returns>
        public string MakeSql()
        {
            // Set to "count(1)" only when Where holds exactly that; it lets Save skip the
            // missing-WHERE checks further down.
            string tpPrefix = "";

            // Reset on every call, so only the InsertIfNot branch of this call can block
            // execution.
            BlockExecute = false;
            // Insert 문 생성 하였는지 체크
            bool isInsert = false;

            // 헤더 SQL
            System.IO.StringWriter headerSql = new System.IO.StringWriter();

            //Query parts
            System.IO.StringWriter selectSql = new System.IO.StringWriter();
            // All four statement forms are built at once; the command type later picks which one
            // becomes SQL.
            System.IO.StringWriter insertSql_col = new System.IO.StringWriter();
            System.IO.StringWriter insertSql_val = new System.IO.StringWriter();
            System.IO.StringWriter updateSql = new System.IO.StringWriter();
            System.IO.StringWriter deleteSql = new System.IO.StringWriter();

            //Select SQL
            selectSql.Write("select count(*) from " + DBTable);

            //Insert SQL쿼리
            insertSql_col.Write("insert into " + DBTable + "(");

            //Update SQL
            updateSql.Write("update " + DBTable + " set ");

            //Delete SQL
            deleteSql.Write("delete from " + DBTable);

            #region where

            string _whereReturn = "";
            // A caller-supplied Where overrides AddWhereField entirely.
            if (Where != "")
            {
                //사용자 쿼리문으로 지정된 경우
                _whereReturn = Where;
                if (_whereReturn == "count(1)") tpPrefix = _whereReturn;
                // count(1) 체크
            }
            else
            {
                #region AddWhereField에 대한 사항

                //사용자 지정이 아닌 기본 적용되어지는 경우
                if (WhereCol.Count > 0)
                {
                    // Each where field becomes "field = value" joined with " and ". Quoting
                    // follows GetCheckData, so a string id 'A' and an int seq 3 give "sitekey =
                    // 'A' and seq = 3".
                    for (int i = 0; i < WhereCol.Count; i++)
                    {
                        bool isExist = false;
                        sqlCheckData checkData = new sqlCheckData();
                        sqlData orgData = null;

                        // Where names are matched against the lower-case keys of staged values.
                        string fieldName = WhereCol[i].ToTrimLower();
                        if (SqlWorkData.ContainsKey(fieldName))
                        {
                            sqlData nvd = SqlWorkData[fieldName];
                            orgData = nvd;
                            isExist = true;
                            // Equality conditions use the checked value, which may have been
                            // shortened to the column's length.
                            checkData = GetCheckData(DBType, nvd.Type, nvd.Field, nvd.Data);
                        }
                        if (isExist)
                        {
                            // Range conditions use the staged start and end text directly rather
                            // than the checked value.
                            if (orgData.Mode == FieldRangeMode.Range)
                            {
                                _whereReturn += "(" + checkData.Field + " >= " +
                                    checkData.QuoteWhereTxt + orgData.Data + checkData.QuoteWhereTxt
                                + " and " + checkData.Field + " <= " +
                                    checkData.QuoteWhereTxt + orgData.DataEnd + checkData.QuoteWhereTxt + ") and ";
                            }
                            else if (orgData.Mode == FieldRangeMode.Not)
                            {
                                // Not mode only shows a message; no condition is added for that
                                // field.
                                MessageBox.Show("아니다의 표시로 쿼리문 작성 필요");
                            }
                            else
                            {
                                _whereReturn += checkData.Field + " = " + checkData.QuoteWhereTxt + checkData.Data + checkData.QuoteWhereTxt + " and ";
                            }
                        }
                        else
                        {
                            // A where field with no staged value shows an error box and is left
                            // out, while the remaining conditions are still used.
                            MessageBoxEx.Show(fieldName + "필드 자동 Where를 실패 하였습니다. 없는 필드인지 아니면 Insert와 Update에 따라 틀려지는 값인 경우 수동으로 Where를 지정하시기 바랍니다.", MessageBoxButtons.OK, MessageBoxIcon.Error, -1, "", "", "", "", "", "", "");
                        }
                    }
                    _whereReturn = _whereReturn.RemoveRight(" and ");
                }
                #endregion
            }
            // Trailing "and" is removed, whether or not it had surrounding spaces.
            _whereReturn = _whereReturn.RemoveRight(" and ").Trim();
            _whereReturn = _whereReturn.RemoveRight("and");
            // "count(1)" is not a real condition, so it is dropped here after it set tpPrefix.
            if (_whereReturn == "count(1)") _whereReturn = "";
            if (_whereReturn != "") selectSql.Write(" where " + _whereReturn);
            #endregion

            // Stored before any return so ExecuteEx can read the clause even for Exist.
            MakedSQLWhere = _whereReturn;

            // Exist returns only the count statement, with no audit fields, and it needs a WHERE
            // clause.
            if (CMDType == CommanderType.Exist)
            {
                if (_whereReturn == "")
                {
                    SQL = "";
                    MessageBoxEx.Show(CMDType.ToString() + " Command에는 Where 절이 필요한데 없습니다. AddWhereField 또는 Where에 값을 입력한후 다시 호출하십시요.", "", "", "", "", "", "", "");
                    return SQL;
                }
                else
                {
                    SQL = selectSql.ToString();
                    return SQL;
                }
            }
            // Only Save and InsertIfNot query the database inside MakeSql; the count decides
            // whether the row already exists. Without a WHERE clause, the count covers the whole
            // table.
            ExecuteScalarResult cnt = new ExecuteScalarResult();
            if (CMDType == CommanderType.Save || CMDType == CommanderType.InsertIfNot)
            {
                // DBType values without a case leave cnt as a new, empty result.
                switch (DBType)
                {
                    case DataBaseType.MsAccess:
                        string Sql1 = selectSql.ToString();
                        if (Manager == null)
                        {
                            cnt = ixlaVel.Base.ExecuteScalar(OLEDB_Type.Access, DBConn_Access, Sql1, false);
                        }
                        else
                        {
                            cnt = ixlaVel.Socket.ExecuteScalar(Manager, DBType, Sql1, SQLCommTimeOut, dispCtrl);
                        }
                        break;
                    case DataBaseType.MySql:
                        string Sql2 = selectSql.ToString();
                        if (Manager == null)
                        {
                            cnt = ixlaVel.Base.ExecuteScalar(DBConn_MySql, Sql2, false);
                        }
                        else
                        {
                            cnt = ixlaVel.Socket.ExecuteScalar(Manager, DBType, Sql2, SQLCommTimeOut, dispCtrl);
                        }
                        break;
                    case DataBaseType.MsSql:
                        string Sql3 = selectSql.ToString();
                        if (Manager == null)
                        {
                            cnt = ixlaVel.Base.ExecuteScalar(DBConn_MsSql, Sql3, false);
                        }
                        else
                        {
                            cnt = ixlaVel.Socket.ExecuteScalar(Manager, DBType, Sql3, SQLCommTimeOut, dispCtrl);
                        }
                        break;
                    case DataBaseType.CSVFile:
                        string Sql4 = selectSql.ToString();
                        if (Manager == null)
                        {
                            cnt = ixlaVel.Base.ExecuteScalar(ODBC_Type.CSVFile, DBConn_Csv, Sql4, false);
                        }
                        else
                        {
                            cnt = ixlaVel.Socket.ExecuteScalar(Manager, DBType, Sql4, SQLCommTimeOut, dispCtrl);
                        }
                        break;
                    case DataBaseType.MsExcel:
                        string Sql5 = selectSql.ToString();
                        if (Manager == null)
                        {
                            cnt = ixlaVel.Base.ExecuteScalar(OLEDB_Type.Excel, DBConn_Excel, Sql5, false);
                        }
                        else
                        {
                            cnt = ixlaVel.Socket.ExecuteScalar(Manager, DBType, Sql5, SQLCommTimeOut, dispCtrl);
                        }
                        break;
                    case DataBaseType.SQLite:
                        string Sql6 = selectSql.ToString();
                        if (Manager == null)
                        {
                            cnt = ixlaVel.Base.ExecuteScalar(DBConn_SQLite, Sql6, false);
                        }
                        else
                        {
                            cnt = ixlaVel.Socket.ExecuteScalar(Manager, DBType, Sql6, SQLCommTimeOut, dispCtrl);
                        }
                        break;
                    case DataBaseType.DaldeRex:
                        string Sql7 = selectSql.ToString();
                        if (Manager == null)
                        {
                            cnt = ixlaVel.Base.ExecuteScalar(DBConn_DaldeRex, Sql7, false);
                        }
                        else
                        {
                            cnt = ixlaVel.Socket.ExecuteScalar(Manager, DBType, Sql7, SQLCommTimeOut, dispCtrl);
                        }
                        break;
                }
            }

            // Inserts get the audit defaults: RegDate now, RegUserID and RegUserName when a user
            // is known and the field is blank, Deleted and ReadInfo 0, and empty UpdateUserID and
            // UpdateUserName.
            if (CMDType == CommanderType.Insert || CMDType == CommanderType.InsertIfNot)
            {
                if (!HaveField("RegDate") || ExtensionString.ToDateTime(Get("RegDate", "")).Year < 1000 || ExtensionString.Left(Get("RegDate", ""), 2) == "1-") Add("RegDate", DateTime.Now);
                if (UserID != "") if (!HaveField("RegUserID") || ExtensionString.ToTrim(Get("RegUserID", "")) == "") Add("RegUserID", UserID);
                if (UserName != "") if (!HaveField("RegUserName") || ExtensionString.ToTrim(Get("RegUserName", "")) == "") Add("RegUserName", UserName);
                if (!HaveField("Deleted")) Add("Deleted", 0);
                if (!HaveField("ReadInfo")) Add("ReadInfo", 0);
                if (!HaveField("UpdateUserID")) Add("UpdateUserID", "");
                if (!HaveField("UpdateUserName")) Add("UpdateUserName", "");
            }
            else if (CMDType == CommanderType.Save && cnt.ResultInt <= 0)
            {
                // Save with no matching row gets the same insert defaults.
                if (!HaveField("RegDate") || ExtensionString.ToDateTime(Get("RegDate", "")).Year < 1000 || ExtensionString.Left(Get("RegDate", ""), 2) == "1-") Add("RegDate", DateTime.Now);
                if (UserID != "") if (!HaveField("RegUserID") || ExtensionString.ToTrim(Get("RegUserID", "")) == "") Add("RegUserID", UserID);
                if (UserName != "") if (!HaveField("RegUserName") || ExtensionString.ToTrim(Get("RegUserName", "")) == "") Add("RegUserName", UserName);
                if (!HaveField("Deleted")) Add("Deleted", 0);
                if (!HaveField("ReadInfo")) Add("ReadInfo", 0);
                if (!HaveField("UpdateUserID")) Add("UpdateUserID", "");
                if (!HaveField("UpdateUserName")) Add("UpdateUserName", "");
            }
            else if (CMDType == CommanderType.Update || (CMDType == CommanderType.Save && cnt.ResultInt > 0))
            {
                // Updates always overwrite updatedate with now, and overwrite the Update user
                // fields when a user is known. These changes stay in SqlWorkData after this call.
                Add("updatedate", DateTime.Now);
                if (UserID != "") Add("UpdateUserID", UserID);
                if (UserName != "") Add("UpdateUserName", UserName);

                //Update 명령은 Insert 전용 Record No 필드는 넣지 않는다 (Auto Increment때문)
                if (DBType != DataBaseType.DaldeRex) RemoveField("RecordNo");
                // Reg user fields are removed so an update keeps the values written at insert
                // time.
                RemoveField("RegUserID");
                RemoveField("RegUserName");
            }

            // These flags decide whether a comma goes before the next column, so lists never start
            // with one.
            bool hasInsertField = false;
            bool hasUpdateField = false;
            // Entries come out in SqlWorkData's sorted key order, so the insert column order is
            // alphabetical by lower-case name.
            for (int i = 0; i < SqlWorkData.Count; i++)
            {
                sqlData nvd = SqlWorkData.Values[i];
                string Field = nvd.Field;
                bool onlyInsert = nvd.onlyInsert;
                bool onlyUpdate = nvd.onlyUpdate;

                sqlCheckData checkData = GetCheckData(DBType, nvd.Type, nvd.Field, nvd.Data);

                // Range and Not entries belong only to the WHERE clause and are never written as
                // column values.
                if (nvd.Mode == FieldRangeMode.Range)
                {
                    continue;
                }
                else if (nvd.Mode == FieldRangeMode.Not)
                {
                    continue;
                }
                DataColumn col = GetSchemaField(Field);
                // AutoUpdate fields with a non-empty filter are written later as @max_ values.
                // Auto-increment columns are skipped unless IDENTITY_INSERT is on.
                if (ExtensionString.ToTrim(AutoUpdateFields.Get(Field)) != "" ||
                    (col != null && col.AutoIncrement && IDENTITY_INSERT == false)
                )
                {
                    //AutoUpdateFields는 별도로 처리함
                    continue;
                }
                bool hardCheck = false;
                // A name starting with a digit is bracketed so it parses as an identifier.
                // Example: "2ndname" becomes "[2ndname]".
                string fStartWord = ExtensionString.Left(Field, 1);
                if (fStartWord == "0" || fStartWord == "1" || fStartWord == "2" || fStartWord == "3" || fStartWord == "4" || fStartWord == "5" ||
                    fStartWord == "6" || fStartWord == "7" || fStartWord == "8" || fStartWord == "9") hardCheck = true;
                string QField = Field;
                if (hardCheck) QField = "[" + Field + "]";

                // Update-only entries are left out of the insert lists; insert-only entries are
                // left out of the update list below.
                if (!onlyUpdate)
                {
                    if (hasInsertField)
                    {
                        insertSql_col.Write(",");
                        insertSql_val.Write(",");
                    }
                    hasInsertField = true;
                    insertSql_col.Write(QField);
                    insertSql_val.Write(checkData.N + checkData.QuoteTxt + checkData.Data + checkData.QuoteTxt);
                }
                if (!onlyInsert)
                {
                    if (hasUpdateField) updateSql.Write(",");
                    hasUpdateField = true;
                    // A non-zero UpValue produces a relative update. Example: UpValue -2 writes
                    // "qty=qty - 2", and 5 writes "qty=qty + 5".
                    if (nvd.UpValue != 0)
                    {
                        if (nvd.UpValue > 0)
                        {
                            updateSql.Write(QField + "=" + QField + " + " + nvd.UpValue.ToString());
                        }
                        else
                        {
                            updateSql.Write(QField + "=" + QField + " - " + (-nvd.UpValue).ToString());
                        }
                    }
                    else
                    {
                        updateSql.Write(QField + "=" + checkData.N + checkData.QuoteTxt + checkData.Data + checkData.QuoteTxt);
                    }
                }
            }
            // Auto max fields are appended after the regular columns, each with @max_<field> as
            // its value.
            if (AutoUpdateFields.Count > 0)
            {
                //Auto Field 우선 작성
                insertSql_col.Write(",");
                insertSql_val.Write(",");
                for (int i = 0; i < AutoUpdateFields.Count; i++)
                {
                    string Field = AutoUpdateFields.GetKey(i).ToTrimLower();
                    insertSql_col.Write(Field);
                    if (i != AutoUpdateFields.Count - 1) insertSql_col.Write(",");

                    // The first auto field becomes MaxTableField unless one was already set;
                    // ExecuteEx selects @max_ for that field when the table key is requested.
                    if (MaxTableField == "") MaxTableField = Field;
                    insertSql_val.Write("@max_" + Field);
                    if (i != AutoUpdateFields.Count - 1) insertSql_val.Write(",");
                }
            }
            // The insert text is complete here whichever command is later chosen.
            insertSql_col.Write(") values(" + insertSql_val + ")");

            // Update and delete share the WHERE clause built above.
            if (_whereReturn != "")
            {
                updateSql.Write(" where " + _whereReturn);
                deleteSql.Write(" where " + _whereReturn);
            }

            // Where = "count(1)" with Save bypasses both checks below.
            if (tpPrefix != "" && CMDType == CommanderType.Save)
            {
            }
            else
            {
                // Save with no WHERE clause becomes an Insert. CMDType itself is changed, so later
                // calls on this instance also insert.
                if (_whereReturn == "" && CMDType == CommanderType.Save)
                {
                    //There's No Primary Key. Change Mode To Insert
                    CMDType = CommanderType.Insert;
                }

                // Update and Delete without a WHERE clause show a message and return "", which
                // ExecuteEx treats as nothing to run.
                if (_whereReturn == "" && (CMDType == CommanderType.Save || CMDType == CommanderType.Update || CMDType == CommanderType.Delete))
                {
                    SQL = "";
                    MessageBoxEx.Show(CMDType.ToString() + " Command에는 Where 절이 필요한데 없습니다. AddWhereField 또는 Where에 값을 입력한후 다시 호출하십시요.", "", "", "", "", "", "", "");
                    return SQL;
                }
            }

            // isInsert marks that the auto max header below is needed.
            if (CMDType == CommanderType.Insert)
            {
                try
                {
                    SQL = insertSql_col.ToString();
                }
                catch { }
                isInsert = true;
            }
            else if (CMDType == CommanderType.Update)
            {
                try
                {
                    SQL = updateSql.ToString();
                }
                catch { }
            }
            else if (CMDType == CommanderType.Delete)
            {
                try
                {
                    SQL = deleteSql.ToString();
                }
                catch { }
            }
            else if (CMDType == CommanderType.Save)
            {
                // A count above zero turns Save into an update; otherwise it inserts.
                if (cnt.ResultInt > 0)
                {
                    //업데이트 모드로 변경
                    try
                    {
                        SQL = updateSql.ToString();
                    }
                    catch { }
                    ExeType = CommanderType.Update;
                }
                else
                {
                    isInsert = true;
                    //인서트 모드로 변경
                    try
                    {
                        SQL = insertSql_col.ToString();
                    }
                    catch { }
                    ExeType = CommanderType.Insert;
                }
            }
            else if (CMDType == CommanderType.InsertIfNot)
            {
                // The insert text is always built so it can be inspected, even when the row
                // already exists.
                try
                {
                    SQL = insertSql_col.ToString();
                }
                catch { }
                try
                {
                    ExeType = CommanderType.Insert;
                }
                catch { }
                // An existing row blocks execution; Execute and ExecuteEx then report success
                // without running anything.
                if (cnt.ResultInt > 0)
                {
                    BlockExecute = true;
                }
                else
                {
                    isInsert = true;
                }
            }
            // The max header is added only when an insert will actually run and auto fields exist.
            if (!BlockExecute)
            {
                if (isInsert && AutoUpdateFields.Count > 0)
                {
                    for (int i = 0; i < AutoUpdateFields.Count; i++)
                    {
                        string Field = AutoUpdateFields.GetKey(i).ToTrimLower();
                        string Where = AutoUpdateFields.Get(i).ToTrim();
                        // isnull makes the first value 1 on an empty table or empty filter,
                        // because max() is NULL then. Example: an existing max of 7 gives 8.
                        string MaxSql = "select max(" + Field + ") + 1 from " + DBTable;
                        if (Where != "") MaxSql = MaxSql + " where " + Where.RemoveLeft(" and ").RemoveRight(" and ");
                        // Uses T-SQL variable syntax, and the variable is declared as int.
                        headerSql.WriteLine("DECLARE @max_" + Field + " int; ");
                        headerSql.WriteLine("SELECT @max_" + Field + " = isnull((" + MaxSql + "), 1) ");
                    }
                }
            }

            string iID = "";
            string iIDRev = "";
            // IDENTITY_INSERT ON before and OFF after lets explicit values be written into an
            // identity column in T-SQL.
            if (this.IDENTITY_INSERT)
            {
                iID = "SET IDENTITY_INSERT [" + this.DBTable + "] ON\r\n";
                iIDRev = "\r\nSET IDENTITY_INSERT [" + this.DBTable + "] OFF";
            }
            // Final order: identity switch, max header, statement, identity switch off.
            SQL = iID + headerSql.ToString() + SQL + iIDRev;
            return SQL;
        }

        /// <summary>
        /// 실제 실행이 되지 않고 테스트에 의해 만들어진 SQL문서만 반환함[삭제예정]
        /// </summary>
        /// <returns>SQL 문서</returns>
        public string ShowSQL()
        {
            // Returns the SQL without executing it, but MakeSql still runs the Save/InsertIfNot
            // count query and adds the audit fields to the staged data.
            MakeSql();
            return SQL;
        }

        /// <summary>
        /// Runs a query that returns rows, on the connection for DBType or through the socket, and
        /// shows the error text in a box only when a debugger is attached.
        /// </summary>
        FillResult Fill(string fillSQL)
        {
            FillResult retDataTable = null;
            if (Manager == null)
            {
                if (DBType == DataBaseType.MsAccess)
                {
                    retDataTable = ixlaVel.Base.Fill(OLEDB_Type.Access, DBConn_Access, fillSQL, false, true, false);
                }
                else if (DBType == DataBaseType.MySql)
                {
                    retDataTable = ixlaVel.Base.Fill(DBConn_MySql, fillSQL, false, true, false);
                }
                else if (DBType == DataBaseType.MsSql)
                {
                    retDataTable = ixlaVel.Base.Fill(DBConn_MsSql, fillSQL, false, true, false, 0);
                }
                else if (DBType == DataBaseType.CSVFile)
                {
                    retDataTable = ixlaVel.Base.Fill(ODBC_Type.CSVFile, DBConn_Csv, fillSQL, false, true, false);
                }
                else if (DBType == DataBaseType.MsExcel)
                {
                    retDataTable = ixlaVel.Base.Fill(OLEDB_Type.Excel, DBConn_Excel, fillSQL, false, true, false);
                }
                else if (DBType == DataBaseType.SQLite)
                {
                    retDataTable = ixlaVel.Base.Fill(DBConn_SQLite, fillSQL, false, true, false, 0);
                }
                else if (DBType == DataBaseType.DaldeRex)
                {
                    retDataTable = ixlaVel.Base.Fill(DBConn_DaldeRex, fillSQL, false, true, false, 0);
                }
            }
            else
            {
                retDataTable = ixlaVel.Socket.Fill(Manager, this.DBType, fillSQL, true, this.SQLCommTimeOut, this.dispCtrl);
            }
            if (retDataTable.Error)
            {
                if (System.Diagnostics.Debugger.IsAttached)
                    MessageBox.Show(retDataTable.SqlException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retDataTable;
        }
        /// <summary>
        /// Runs a single-value query on the connection for DBType or through Manager. For a DBType
        /// with no branch, it returns a new, empty result without running anything.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(string tSQL, bool showSqlError = false)
        {
            ExecuteScalarResult result;
            result = new ExecuteScalarResult();
            if (Manager == null)
            {
                if (DBType == DataBaseType.MsAccess)
                {
                    result = ixlaVel.Base.ExecuteScalar(OLEDB_Type.Access, DBConn_Access, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.MySql)
                {
                    result = ixlaVel.Base.ExecuteScalar(DBConn_MySql, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.MsSql)
                {
                    result = ixlaVel.Base.ExecuteScalar(DBConn_MsSql, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.CSVFile)
                {
                    result = ixlaVel.Base.ExecuteScalar(ODBC_Type.CSVFile, DBConn_Csv, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.MsExcel)
                {
                    result = ixlaVel.Base.ExecuteScalar(OLEDB_Type.Excel, DBConn_Excel, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.SQLite)
                {
                    result = ixlaVel.Base.ExecuteScalar(DBConn_SQLite, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.DaldeRex)
                {
                    result = ixlaVel.Base.ExecuteScalar(DBConn_DaldeRex, tSQL, showSqlError);
                }
            }
            else
            {
                result = ixlaVel.Socket.ExecuteScalar(Manager, this.DBType, tSQL, this.SQLCommTimeOut, this.dispCtrl);
            }
            return result;
        }
        /// <summary>
        /// SQL을 수집하여 바로 실행시킴(리턴값:데이터베이스에 영향을 받은 결과갯수), * 데이터가 넘어 오지 않음 *
        /// </summary>
        /// <returns>결과 갯수</returns>
        public ExecuteNoneQueryResult ExecuteNoneQuery(string tSQL, bool showSqlError = false)
        {
            // Runs a statement that returns no rows, dispatching the same way as ExecuteScalar.
            ExecuteNoneQueryResult result = new ExecuteNoneQueryResult();
            if (Manager == null)
            {
                if (DBType == DataBaseType.MsAccess)
                {
                    result = ixlaVel.Base.ExecuteNoneQuery(OLEDB_Type.Access, DBConn_Access, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.MySql)
                {
                    result = ixlaVel.Base.ExecuteNoneQuery(DBConn_MySql, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.MsSql)
                {
                    result = ixlaVel.Base.ExecuteNoneQuery(DBConn_MsSql, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.CSVFile)
                {
                    result = ixlaVel.Base.ExecuteNoneQuery(ODBC_Type.CSVFile, DBConn_Csv, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.MsExcel)
                {
                    result = ixlaVel.Base.ExecuteNoneQuery(OLEDB_Type.Excel, DBConn_Excel, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.SQLite)
                {
                    result = ixlaVel.Base.ExecuteNoneQuery(DBConn_SQLite, tSQL, showSqlError);
                }
                else if (DBType == DataBaseType.DaldeRex)
                {
                    result = ixlaVel.Base.ExecuteNoneQuery(DBConn_DaldeRex, tSQL, showSqlError);
                }
            }
            else
            {
                result = ixlaVel.Socket.ExecuteNoneQuery(Manager, this.DBType, tSQL, this.SQLCommTimeOut, this.dispCtrl);
            }
            return result;
        }

        /// <summary>
        /// Builds and runs the count statement through ExecuteEx; the count arrives in IDENTITY, so
        /// a value above 0 means a matching row exists. This relies on CMDType being Exist.
        /// </summary>
        public ExistResult Exist(bool doExecute = true)
        {
            ExistResult result;
            result = new ExistResult();
            ExecuteResult exRet = ExecuteEx(doExecute, false, false);
            result.ExistCount = exRet.IDENTITY;
            result.isExist = exRet.IDENTITY > 0;
            result.isSuccess = exRet.isSuccess;
            result.ExRet = exRet;
            return result;
        }

        /// <summary>
        /// 만들어진 SQL을 수행합니다.(synchronized)
        /// </summary>
        /// <param name="doExecute">false이면 SQL만 만들고 실행하지 않음</param>
        /// <param name="useIDENTITY">IDENTITY 값 리턴 여부(true로 할 경우 SELECT @@IDENTITY를 보내기 때문에 성능이 다소 떨어짐)</param>
        /// <param name="useTableKey">Insert 후 Max키 필드 값 리턴 여부</param>
        /// <returns>실행 결과</returns>
        public ExecuteResult ExecuteEx(bool doExecute = true, bool useIDENTITY = false, bool useTableKey = false)
        {
            // Main entry point: builds the SQL with MakeSql, optionally appends an identity or
            // max-key SELECT, runs it, and fills an ExecuteResult with success, identity, table
            // key and translated error.
            string sqlWhere = "";
            ExecuteResult result;
            result = new ExecuteResult();
            result.isExectued = doExecute;
            result.IDENTITY = -1;
            result.TableKey = -1;

            bool showSqlError = false;

            // The placeholder stays as the error text if MakeSql produces no SQL.
            SQLERR = "SQL문생성오류";
            // ExeType and CMDType are read after MakeSql because it can change both.
            MakeSql();
            result.ExeType = ExeType;
            result.SettingType = CMDType;
            // Empty SQL, for example from a missing WHERE clause, returns at once without running
            // anything.
            if (SQL == "") return result;
            else if (BlockExecute)
            {
                // The existing row is reported as PK_DUP with isSuccess true and isExectued false,
                // so callers can tell a skipped insert from a failure.
                result.ERROR = "이미 존재 합니다";
                result.ERRORN = result.ERROR;
                result.ERRORTYPE = SQLExceptionType.PK_DUP;
                result.isExectued = false;
                result.isSuccess = true;
                return result;
            }
            result.SQL = SQL;
            bool isScalar = false;
            // Exist returns its count as a scalar.
            if (ExeType == CommanderType.Exist) isScalar = true;

            // @@IDENTITY
            if (useIDENTITY)
            {
                // Asking for the identity forces scalar execution.
                isScalar = true;
                // For inserts, "; SELECT @@IDENTITY" is appended so the same call returns the new
                // identity value.
                if (ExeType == CommanderType.Insert || CMDType == CommanderType.Insert)
                {
                    SQL += "; SELECT @@IDENTITY";
                }
                else
                {
                    // An update with no WHERE clause still appends SELECT @@IDENTITY.
                    if (MakedSQLWhere == "")
                    {
                        //데이터삽입요청
                        SQL += "; SELECT @@IDENTITY";
                    }
                    else
                    {
                        // An update with a WHERE clause instead looks up RecordNo of the matching
                        // row with a second query after the update.
                        sqlWhere = "select RecordNo from " + DBTable + " where " + MakedSQLWhere;
                        // Strips a dangling "where" from the end of the text.
                        sqlWhere = sqlWhere.ToTrim().RemoveRight("where");
                    }
                }
            }
            else
            {
                // MaxKey
                if (useTableKey)
                {
                    // The table key is read from the @max_ variable declared in the header, in the
                    // same batch as the insert.
                    if (ExeType == CommanderType.Insert)
                    {
                        SQL = SQL + "; SELECT @max_" + MaxTableField;
                        isScalar = true;
                    }
                }
            }

            // With doExecute false, SQL is filled in and nothing runs; isSuccess is not set on
            // this path.
            if (doExecute == false)
            {
                return result;
            }

            ExecuteScalarResult cnt1;
            cnt1 = new ExecuteScalarResult();

            ExecuteNoneQueryResult cnt3 = null;
            // Identity and Exist requests go through the scalar path.
            if (useIDENTITY || ExeType == CommanderType.Exist)
            {
                cnt1 = ExecuteScalar(SQL, showSqlError);
                if (cnt1.Error || cnt1.SqlError)
                {
                    SQLERR = cnt1.SqlException;
                    result.isSuccess = false;
                }
                else
                {
                    SQLERR = "";
                    result.isSuccess = true;
                    // For inserts the scalar is the new identity; for Exist it is the row count.
                    if (ExeType == CommanderType.Insert || CMDType == CommanderType.Insert || CMDType == CommanderType.Exist)
                    {
                        result.IDENTITY = cnt1.ResultInt;
                    }
                    else
                    {
                        // For updates with a WHERE clause, IDENTITY is the first RecordNo returned
                        // by the follow-up query.
                        if (sqlWhere != "")
                        {
                            cnt1 = ExecuteScalar(sqlWhere, showSqlError);
                            if (cnt1.Error || cnt1.SqlError)
                            {
                                SQLERR = cnt1.SqlException;
                                result.isSuccess = false;
                            }
                            else
                            {
                                result.IDENTITY = cnt1.ResultInt;
                            }
                        }
                        else if (MakedSQLWhere == "")
                        {
                            // An update without a WHERE clause takes the value from the SELECT
                            // @@IDENTITY appended earlier.
                            result.IDENTITY = cnt1.ResultInt;
                        }
                    }
                }
                // Exist stops here; the table-key step and error translation below are not run.
                if (ExeType == CommanderType.Exist) return result;
            }
            else
            {
                // isScalar is true here only when a max table key was requested for an insert.
                if (isScalar)
                {
                    cnt1 = ExecuteScalar(SQL, showSqlError);
                    if (cnt1.Error || cnt1.SqlError)
                    {
                        SQLERR = cnt1.SqlException;
                        result.isSuccess = false;
                    }
                    else
                    {
                        SQLERR = "";
                        result.isSuccess = true;
                    }
                }
                else
                {
                    // Plain statements run as non-query; the affected row count is not copied into
                    // the result.
                    cnt3 = ExecuteNoneQuery(SQL, showSqlError);
                    if (cnt3.Error || cnt3.SqlError)
                    {
                        SQLERR = cnt3.SqlException;
                        result.isSuccess = false;
                    }
                    else
                    {
                        SQLERR = "";
                        result.isSuccess = true;
                    }
                }
            }
            // UseTableKey
            if (useTableKey)
            {
                // A table key is fetched only after a successful insert.
                if (result.isSuccess && ExeType == CommanderType.Insert)
                {
                    // When an identity is known, the key is read from the row with that RecordNo.
                    // Example: IDENTITY 42 gives "select TableKey From T where RecordNo=42" when
                    // no max field was set.
                    if (result.IDENTITY > 0)
                    {
                        // "TableKey" is the default column when no auto max field set
                        // MaxTableField.
                        if (MaxTableField == "") MaxTableField = "TableKey";
                        string sql = "select " + MaxTableField + " From " + DBTable + " where RecordNo=" + result.IDENTITY.ToString();
                        cnt1 = ExecuteScalar(sql, showSqlError);
                        if (cnt1.Error || cnt1.SqlError)
                        {
                            SQLERR = cnt1.SqlException;
                            result.isSuccess = false;
                        }
                        else
                        {
                            SQLERR = "";
                            result.isSuccess = true;
                            result.TableKey = cnt1.ResultInt;
                        }
                    }
                    else
                    {
                        // Without an identity, the key is the scalar returned by the appended
                        // "SELECT @max_" in the same batch.
                        if (cnt1.Error || cnt1.SqlError)
                        {
                            SQLERR = cnt1.SqlException;
                            result.isSuccess = false;
                        }
                        else
                            result.TableKey = cnt1.ResultInt;
                    }
                }
            }

            // ERROR keeps the raw provider text, and TransSQLException returns translated text in
            // ERRORN while setting ERRORTYPE by reference.
            if (result.isSuccess == false)
            {
                result.ERROR = SQLERR;
                result.ERRORN = ixlaVel.Base.TransSQLException(result.ERROR, ref result.ERRORTYPE);
            }

            return result;
        }

        /// <summary>(Old Sync Sql Execute Prototype -> ExecuteEx Method가 주력 Method로 실행됩니다.)
        /// 만들어진 SQL을 수행합니다.(synchronized)
        /// </summary>
        /// <returns>성공 여부</returns>
        public bool Execute(bool showSqlError)
        {
            // Simpler form of ExecuteEx that returns only success; it always runs as a non-query,
            // so no identity or key is returned.
            bool result = false;

            // The placeholder error remains when MakeSql returns empty SQL, and the method returns
            // false.
            SQLERR = "SQL문생성오류";
            MakeSql();
            if (SQL == "") return result;
            else if (BlockExecute)
            {
                // A blocked InsertIfNot counts as success here, with nothing executed.
                result = true;
                return result;
            }
            ExecuteNoneQueryResult cnt = new ExecuteNoneQueryResult();
            // Dispatches like ExecuteNoneQuery, but with its own per-DB branches.
            if (Manager == null)
            {
                if (DBType == DataBaseType.MsAccess)
                {
                    cnt = ixlaVel.Base.ExecuteNoneQuery(OLEDB_Type.Access, DBConn_Access, SQL, showSqlError);
                }
                else if (DBType == DataBaseType.MySql)
                {
                    cnt = ixlaVel.Base.ExecuteNoneQuery(DBConn_MySql, SQL, showSqlError);
                }
                else if (DBType == DataBaseType.MsSql)
                {
                    cnt = ixlaVel.Base.ExecuteNoneQuery(DBConn_MsSql, SQL, showSqlError);
                }
                else if (DBType == DataBaseType.CSVFile)
                {
                    cnt = ixlaVel.Base.ExecuteNoneQuery(ODBC_Type.CSVFile, DBConn_Csv, SQL, showSqlError);
                }
                else if (DBType == DataBaseType.MsExcel)
                {
                    cnt = ixlaVel.Base.ExecuteNoneQuery(OLEDB_Type.Access, DBConn_Excel, SQL, showSqlError);
                }
                else if (DBType == DataBaseType.SQLite)
                {
                    cnt = ixlaVel.Base.ExecuteNoneQuery(DBConn_SQLite, SQL, showSqlError);
                }
                else if (DBType == DataBaseType.DaldeRex)
                {
                    cnt = ixlaVel.Base.ExecuteNoneQuery(DBConn_DaldeRex, SQL, showSqlError);
                }
            }
            else
            {
                cnt = ixlaVel.Socket.ExecuteNoneQuery(Manager, this.DBType, SQL, this.SQLCommTimeOut, this.dispCtrl);
            }
            // SQLERR gets the provider text on failure and "" on success.
            if (cnt.Error || cnt.SqlError)
            {
                SQLERR = cnt.SqlException;
                result = false;
            }
            else
            {
                SQLERR = "";
                result = true;
            }
            return result;
        }
    }
}
