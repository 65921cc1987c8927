/*
 * A static facade that holds one shared instance of each data-access helper and sends every query
 * call to the helper picked by the DBType field, or by a forcedType argument that overrides it for
 * a single call. Each dispatcher walks a fixed if/else chain over the engines. When the engine is
 * not one it handles, it returns a fallback: an empty result object, null, false or
 * ConnectionState.Broken. Because DBType and the helpers are static, setting DBType once changes
 * where every later call from any caller goes. Alongside routing, it raises the SQL-executed and
 * connection-check events, builds a column-description query against SQL Server catalog views,
 * pulls table names out of T-SQL text, handles Delete and clipboard keys in a grid, and rewrites
 * some provider error messages.
 */
using sydetro;
using sydetro.Type;
using sydetro.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Windows.Forms;
using sydetro.Events;

namespace sydetro
{
    /// <summary>
    /// velrania 클래스화 - Database 관련
    /// </summary>
    public static class ixlaVel
    {
        #region public - Variables
        /// <summary>
        /// Each helper is created once, when the class is first used, and is public and
        /// reassignable, so replacing a field changes the target of every dispatcher below that
        /// reads it.
        /// </summary>
        public static CBigData BigData = new CBigData();
        public static CExcel Excel = new CExcel();
        public static CCsv Csv = new CCsv();
        public static COdbc Odbc = new COdbc();
        public static CMySql MySql = new CMySql();
        public static CAccess Access = new CAccess();
        public static CDBBase Base = new CDBBase();
        public static CMsSql MsSql = new CMsSql();
        public static CDaldeRex DaldeRex = new CDaldeRex();
        public static CSQLite SQLite = new CSQLite();
        public static CSocket Socket = new CSocket();
        public static CSms Sms = new CSms();
        public static CChart Chart = new CChart();

        public static object TagData1 = null; //사용자가 자유롭게 설정하여 사용할 수 있음
        public static object TagData2 = null; //사용자가 자유롭게 설정하여 사용할 수 있음

        /// <summary>
        /// DB종류중 하나를 지정함
        /// </summary>
        public static DataBaseType DBType = DataBaseType.MsSql;
        #endregion

        #region Init,Main,Init,GetQueryString...

        /// <summary>
        /// Setting에 program파일 정보를 설정함.
        /// </summary>
        /// <param name="_PGMINFO"></param>
        public static void SetProgram(ProgramInfo _PGMINFO)
        {
            // Overwrites the shared iasm.PGMINFO value, so the most recent call wins.
            iasm.PGMINFO = _PGMINFO;
        }
        #endregion

        #region DataBaseEvent

        /// <summary>
        /// SQL문이 실행된 후 발생되는 이벤트입니다.
        /// </summary>
        public static event SqlExecutedEventHandler SqlExecuted;

        /// <summary>
        /// SQL문이 실행된 후 발생되는 이벤트입니다.
        /// </summary>
        /// <param name="e"></param>
        public static void OnSqlExecuted(SqlExecutedEventArgs e)
        {
            // Handlers are not called directly but from a delegate passed to iasm.TaskEx, so when
            // and on which thread they run depends on TaskEx; the sender is always null.
            iasm.TaskEx(() =>
            {
                // The null check sits inside the delegate, so it sees the subscriber list as it is
                // when the delegate runs, not when OnSqlExecuted was called.
                if (SqlExecuted != null)
                    SqlExecuted(null, e);
            });
        }

        /// <summary>
        /// SQL문이 실행되기 전에 발생되는 이벤트입니다. ( Connection 체크용 )
        /// </summary>
        public static event SqlConnectionCheckEventHandler SqlConnectionCheck;

        /// <summary>
        /// SQL문이 실행되기 전에 발생되는 이벤트입니다. ( Connection 체크용 )
        /// </summary>
        /// <param name="e"></param>
        public static void OnSqlConnectionCheck(SqlConnectionCheckEventArgs e)
        {
            // Unlike OnSqlExecuted, this raises the event on the caller's thread, so every handler
            // finishes before this method returns and the caller continues; the sender is null.
            if (SqlConnectionCheck != null)
                SqlConnectionCheck(null, e);
        }
        #endregion

        #region DataBase 기본 method
        /// <summary>
        /// 현재 설정된 DBType의 Isopen상태를 체크한다.
        /// </summary>
        public static bool isOpen
        {
            get
            {
                // Only seven engines are checked; any other DBType value, DataBaseType.None
                // included, reports false rather than throwing.
                if (DBType == DataBaseType.MsSql)
                {
                    return MsSql.isOpen;
                }
                else if (DBType == DataBaseType.MySql)
                {
                    return MySql.isOpen;
                }
                else if (DBType == DataBaseType.Access)
                {
                    return Access.isOpen;
                }
                else if (DBType == DataBaseType.Excel)
                {
                    return Excel.isOpen;
                }
                else if (DBType == DataBaseType.Csv)
                {
                    return Csv.isOpen;
                }
                else if (DBType == DataBaseType.DaldeRex)
                {
                    return DaldeRex.isOpen;
                }
                else if (DBType == DataBaseType.SQLite)
                {
                    return SQLite.isOpen;
                }

                return false;
            }
        }

        /// <summary>
        /// 현재 설정된 DBType의 ConnectionState 값을 체크한다.
        /// </summary>
        public static ConnectionState States
        {
            get
            {
                // Same seven-way chain as isOpen, but it reads State from the helper's DBConn
                // object; an unhandled engine yields Broken, which callers see the same way as a
                // real broken connection.
                if (DBType == DataBaseType.MsSql)
                {
                    return MsSql.DBConn.State;
                }
                else if (DBType == DataBaseType.MySql)
                {
                    return MySql.DBConn.State;
                }
                else if (DBType == DataBaseType.Access)
                {
                    return Access.DBConn.State;
                }
                else if (DBType == DataBaseType.Excel)
                {
                    return Excel.DBConn.State;
                }
                else if (DBType == DataBaseType.Csv)
                {
                    return Csv.DBConn.State;
                }
                else if (DBType == DataBaseType.DaldeRex)
                {
                    return DaldeRex.DBConn.State;
                }
                else if (DBType == DataBaseType.SQLite)
                {
                    return SQLite.DBConn.State;
                }

                return ConnectionState.Broken;
            }
        }

        /// <summary>
        /// DB종류에 따라 DB연결을 닫습니다.
        /// </summary>
        public static void CloseDataBase(DataBaseType forcedType = DataBaseType.None)
        {
            // DataBaseType.None means "use the current DBType". Passing an engine explicitly, e.g.
            // CloseDataBase(DataBaseType.SQLite) while DBType is MsSql, closes only the SQLite
            // helper and leaves DBType unchanged; every forcedType parameter below follows this
            // rule.
            if (forcedType == DataBaseType.None)
                forcedType = DBType;

            if (forcedType == DataBaseType.MsSql)
            {
                // MsSql, DaldeRex and SQLite are closed with false. MySql, Access, Excel and Csv
                // take no argument.
                MsSql.CloseDataBase(false);
            }
            else if (forcedType == DataBaseType.MySql)
            {
                MySql.CloseDataBase();
            }
            else if (forcedType == DataBaseType.Access)
            {
                Access.CloseDataBase();
            }
            else if (forcedType == DataBaseType.Excel)
            {
                Excel.CloseDataBase();
            }
            else if (forcedType == DataBaseType.Csv)
            {
                Csv.CloseDataBase();
            }
            else if (forcedType == DataBaseType.DaldeRex)
            {
                DaldeRex.CloseDataBase(false);
            }
            else if (forcedType == DataBaseType.SQLite)
            {
                SQLite.CloseDataBase(false);
            }
        }

        /// <summary>
        /// ServerAddr 속성에 local ServerAddr=(127.0.0.1)인지 체크
        /// </summary>
        /// <returns></returns>
        public static bool isServerLocal(string ServerAddr)
        {
            // Starts as false, so an address that matches none of the prefixes is reported as
            // remote.
            bool ff = false;
            string _ServerAddr = ServerAddr.ToTrimLower();
            if (_ServerAddr.Left("127.0.0.1".Length) == "127.0.0.1" || _ServerAddr.Left("local".Length) == "local" || _ServerAddr.Left("localhost".Length) == "localhost" || _ServerAddr.Left(2) == ".\\")
            {
                //127.0.0.1 : 1433 or local : 1433
                ff = true;
            }
            return ff;
        }
        #endregion

        #region SQL문 실행 method ( FillPaging, FillRow, Fill, ExecuteNoneQuery, ExecuteScalar )

        /// <summary>
        /// SQL 문을 실행합니다. 추후 반드시 닫아줘야 함
        /// </summary>
        /// <param name="sqlField"></param>
        /// <param name="sqlTable"></param>
        /// <param name="sqlWhere"></param>
        /// <param name="sqlOrderby"></param>
        /// <param name="PageSize"></param>
        /// <param name="CurPage"></param>
        /// <param name="FillSchema"></param>
        /// <param name="SearchText">검색어</param>
        /// <param name="SearchColumn">검색Column</param>
        /// <param name="keyField"></param>
        /// <param name="SearchOrderBy">검색 시 문장 앞에 정렬할 Column</param>
        /// <param name="isContains"></param>
        /// <param name="isAndSearch"></param>
        /// <param name="showSqlError"></param>
        /// <returns></returns>
        public static FillPagingResult FillPaging(string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool FillSchema, string SearchText = "", string SearchColumn = "", string keyField = "", string SearchOrderBy = "", FullTextMode isContains = FullTextMode.And, bool isAndSearch = true, bool showSqlError = false)
        {
            // Only MsSql receives the search, key and full-text arguments. MySql and DaldeRex page
            // without them, and all other engines get an empty FillPagingResult.
            if (DBType == DataBaseType.MsSql)
            {
                // The helper takes showSqlError before FillSchema, the reverse of this method's
                // signature, so the order must be kept when either signature changes.
                return MsSql.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema, SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
            }
            else if (DBType == DataBaseType.MySql)
            {
                return MySql.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
            }
            else if (DBType == DataBaseType.DaldeRex)
            {
                return DaldeRex.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
            }

            return new FillPagingResult();
        }

        /// <summary>
        /// SQL 문을 실행해서 결과가 있으면 Row를 반환합니다.
        /// </summary>
        /// <param name="sqlQuere"></param>
        /// <returns></returns>
        public static DataRow FillRow(string sqlQuere, DataBaseType forcedType = DataBaseType.None)
        {
            // This overload hands false, false to the Access, Excel, Csv, DaldeRex and SQLite
            // helpers, while MsSql and MySql receive only the query and use their own defaults.
            if (forcedType == DataBaseType.None)
                forcedType = DBType;

            if (forcedType == DataBaseType.MsSql)
            {
                return MsSql.FillRow(sqlQuere);
            }
            if (forcedType == DataBaseType.MySql)
            {
                return MySql.FillRow(sqlQuere);
            }
            else if (forcedType == DataBaseType.Access)
            {
                return Access.FillRow(sqlQuere, false, false);
            }
            else if (forcedType == DataBaseType.Excel)
            {
                return Excel.FillRow(sqlQuere, false, false);
            }
            else if (forcedType == DataBaseType.Csv)
            {
                return Csv.FillRow(sqlQuere, false, false);
            }
            else if (forcedType == DataBaseType.DaldeRex)
            {
                return DaldeRex.FillRow(sqlQuere, false, false);
            }
            else if (forcedType == DataBaseType.SQLite)
            {
                return SQLite.FillRow(sqlQuere, false, false);
            }

            // An engine outside the seven gives null, so callers must check for null before
            // reading columns.
            return null;
        }

        /// <summary>
        /// Same routing as the overload above, but both flags are passed to every engine, MsSql and
        /// MySql included.
        /// </summary>
        public static DataRow FillRow(string sqlQuere, bool showError, bool fillSchema, DataBaseType forcedType = DataBaseType.None)
        {
            if (forcedType == DataBaseType.None)
                forcedType = DBType;

            if (forcedType == DataBaseType.MsSql)
            {
                return MsSql.FillRow(sqlQuere, showError, fillSchema);
            }
            if (forcedType == DataBaseType.MySql)
            {
                return MySql.FillRow(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.Access)
            {
                return Access.FillRow(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.Excel)
            {
                return Excel.FillRow(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.Csv)
            {
                return Csv.FillRow(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.DaldeRex)
            {
                return DaldeRex.FillRow(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.SQLite)
            {
                return SQLite.FillRow(sqlQuere, showError, fillSchema);
            }
            return null;
        }

        /// <summary>
        /// SQL 문을 실행해서 결과가 있으면 기타 다른차이점이 있으면 DataTable로 반환합니다.
        /// </summary>
        /// <param name="sqlQuere"></param>
        /// <returns></returns>
        public static FillResult Fill(string sqlQuere, DataBaseType forcedType = DataBaseType.None)
        {
            // Built before the chain but returned only when no branch matches, so an unhandled
            // engine gets a fresh empty FillResult.
            FillResult ResultClass = new FillResult();
            if (forcedType == DataBaseType.None)
                forcedType = DBType;

            if (forcedType == DataBaseType.MsSql)
            {
                return MsSql.Fill(sqlQuere);
            }
            else if (forcedType == DataBaseType.MySql)
            {
                return MySql.Fill(sqlQuere);
            }
            else if (forcedType == DataBaseType.Access)
            {
                return Access.Fill(sqlQuere, false, false);
            }
            else if (forcedType == DataBaseType.Excel)
            {
                return Excel.Fill(sqlQuere, false, false);
            }
            else if (forcedType == DataBaseType.Csv)
            {
                return Csv.Fill(sqlQuere, false, false);
            }
            else if (forcedType == DataBaseType.DaldeRex)
            {
                return DaldeRex.Fill(sqlQuere, false, false);
            }
            else if (forcedType == DataBaseType.SQLite)
            {
                return SQLite.Fill(sqlQuere, false, false);
            }

            return ResultClass;
        }

        /// <summary>
        /// SQL 문을 실행해서 결과가 있으면 기타 다른차이점이 있으면 DataTable로 반환합니다.
        /// </summary>
        /// <param name="sqlQuere"></param>
        /// <returns></returns>
        public static FillResult Fill(string sqlQuere, bool showError, bool fillSchema, DataBaseType forcedType = DataBaseType.None)
        {
            if (forcedType == DataBaseType.None)
                forcedType = DBType;

            // Same fallback as the one-argument Fill: this object is returned only for an engine
            // the chain does not handle.
            FillResult ResultClass = new FillResult();

            if (forcedType == DataBaseType.MsSql)
            {
                return MsSql.Fill(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.MySql)
            {
                return MySql.Fill(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.Access)
            {
                return Access.Fill(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.Excel)
            {
                return Excel.Fill(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.Csv)
            {
                return Csv.Fill(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.DaldeRex)
            {
                return DaldeRex.Fill(sqlQuere, showError, fillSchema);
            }
            else if (forcedType == DataBaseType.SQLite)
            {
                return SQLite.Fill(sqlQuere, showError, fillSchema);
            }

            return ResultClass;
        }

        /// <summary>
        /// DB종류별 SQL문을 실행하고 Identify값과 실패성공여부를 반환.
        /// </summary>
        /// <param name="sqlQuere"></param>
        /// <returns></returns>
        public static ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere, DataBaseType forcedType = DataBaseType.None)
        {
            // Default result for an unhandled engine. Only the MsSql branch below passes a second
            // argument (false); the other helpers get the query alone.
            ExecuteNoneQueryResult ResultClass = new ExecuteNoneQueryResult();

            if (forcedType == DataBaseType.None)
                forcedType = DBType;

            if (forcedType == DataBaseType.MsSql)
            {
                return MsSql.ExecuteNoneQuery(sqlQuere, false);
            }
            if (forcedType == DataBaseType.MySql)
            {
                return MySql.ExecuteNoneQuery(sqlQuere);
            }
            else if (forcedType == DataBaseType.Access)
            {
                return Access.ExecuteNoneQuery(sqlQuere);
            }
            else if (forcedType == DataBaseType.Excel)
            {
                return Excel.ExecuteNoneQuery(sqlQuere);
            }
            else if (forcedType == DataBaseType.Csv)
            {
                return Csv.ExecuteNoneQuery(sqlQuere);
            }
            else if (forcedType == DataBaseType.DaldeRex)
            {
                return DaldeRex.ExecuteNoneQuery(sqlQuere);
            }
            else if (forcedType == DataBaseType.SQLite)
            {
                return SQLite.ExecuteNoneQuery(sqlQuere);
            }

            return ResultClass;
        }

        /// <summary>
        /// DB 종류별 SQL문을 실행하고 컬럼수는 1개인 값을 반환합니다.(Count4(*), Max, Min등)
        /// </summary>
        /// <param name="sqlQuere"></param>
        /// <returns></returns>
        public static ExecuteScalarResult ExecuteScalar(string sqlQuere, DataBaseType forcedType = DataBaseType.None)
        {
            // Routes the same way as ExecuteNoneQuery; an unhandled engine gets a new empty
            // ExecuteScalarResult rather than null.
            if (forcedType == DataBaseType.None)
                forcedType = DBType;

            if (forcedType == DataBaseType.MsSql)
            {
                return MsSql.ExecuteScalar(sqlQuere);
            }
            if (forcedType == DataBaseType.MySql)
            {
                return MySql.ExecuteScalar(sqlQuere);
            }
            else if (forcedType == DataBaseType.Access)
            {
                return Access.ExecuteScalar(sqlQuere);
            }
            else if (forcedType == DataBaseType.Excel)
            {
                return Excel.ExecuteScalar(sqlQuere);
            }
            else if (forcedType == DataBaseType.Csv)
            {
                return Csv.ExecuteScalar(sqlQuere);
            }
            else if (forcedType == DataBaseType.DaldeRex)
            {
                return DaldeRex.ExecuteScalar(sqlQuere);
            }
            else if (forcedType == DataBaseType.SQLite)
            {
                return SQLite.ExecuteScalar(sqlQuere);
            }

            return new ExecuteScalarResult();
        }
        #endregion

        #region SchemaTable 가져오기
        /// <summary>
        /// MS-SQL의 경우
        /// DBConn.GetSchema("Tables", new string[] { "velraniaTest" }), [TABLE_CATALOG] = "velraniaTest" 이조건의 SchemaTable 가져오기
        /// [TABLE_CATALOG]== DB명.   [TABLE_SCHEMA]  [TABLE_NAME] == 테이블명 [TABLE_TYPE] =="BASE TABLE"== Table, "VIEW"=View
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSchemaTables(DataBaseType forcedType = DataBaseType.None)
        {
            // Calls the ADO.NET GetSchema("Tables") on the helper's connection object directly.
            // That call needs an open connection, so the helper must be connected first, and each
            // provider returns its own set of columns.
            if (forcedType == DataBaseType.None)
                forcedType = DBType;

            DataTable dt = new DataTable();
            if (forcedType == DataBaseType.MsSql)
            {
                return MsSql.DBConn.GetSchema("Tables");
            }
            if (forcedType == DataBaseType.MySql)
            {
                return MySql.DBConn.GetSchema("Tables");
            }
            else if (forcedType == DataBaseType.Access)
            {
                return Access.DBConn.GetSchema("Tables");
            }
            else if (forcedType == DataBaseType.Excel)
            {
                return Excel.DBConn.GetSchema("Tables");
            }
            else if (forcedType == DataBaseType.Csv)
            {
                return Csv.DBConn.GetSchema("Tables");
            }
            else if (forcedType == DataBaseType.DaldeRex)
            {
                return DaldeRex.DBConn.GetSchema("Tables");
            }
            else if (forcedType == DataBaseType.SQLite)
            {
                return SQLite.DBConn.GetSchema("Tables");
            }

            // An empty DataTable with no columns, returned only for an unhandled engine.
            return dt;
        }
        #endregion

        #region DB 접근을 위한 기타 Custom함수
        /// <summary>
        /// DataBase 명을 접근 하기 위한 접두어를 반환 MySql => Cc.Table MsSql => Cc..Table
        /// </summary>
        /// <param name="DbType">현재 사용중인 DB타입</param>
        /// <param name="DataBaseName">Cc라는 데이터베이스명</param>
        /// <returns></returns>
        public static string GetDBH(DataBaseType DbType, string DataBaseName)
        {
            string returnVal = "";
            // A blank or whitespace-only name yields "", so callers can always concatenate the
            // prefix even when no database is named.
            if (DataBaseName.ToTrim() == "")
                return returnVal;
            else
            {
                // Only MySql and MsSql get a prefix. For DataBaseName "Cc", MySql gives "Cc." and
                // MsSql gives "Cc.."; any other engine returns "" even with a name. The prefix is
                // built from DataBaseName as passed, not from the trimmed text.
                if (DbType == DataBaseType.MySql)
                {
                    returnVal = DataBaseName + ".";
                }
                else if (DbType == DataBaseType.MsSql)
                {
                    returnVal = DataBaseName + "..";
                }
                return returnVal;
            }
        }

        /// <summary>
        /// 컬럼 명세서 SQL문 반환
        /// </summary>
        /// <param name="DBType"></param>
        /// <param name="DataBaseName"></param>
        /// <param name="TableName"></param>
        /// <param name="SiteKey"></param>
        /// <returns></returns>
        public static string GetFieldDEscSql(DataBaseType DBType, string DataBaseName, string TableName, string SiteKey)
        {
            // The GetDBH prefix is given RemoveRight(".") and then placed directly before each sys
            // catalog view below, so those views are read from the named database. With a blank
            // DataBaseName the prefix is empty and the connection's current database is used.
            string ttemp = GetDBH(DBType, DataBaseName);
            ttemp = ttemp.RemoveRight(".");

            // Single quotes are doubled so each value can sit inside a T-SQL string literal:
            // O'Neil becomes 'O''Neil'. A null value becomes an empty literal.
            string dbLiteral = (DataBaseName ?? "").Replace("'", "''");
            string tableLiteral = (TableName ?? "").Replace("'", "''");
            string siteLiteral = (SiteKey ?? "").Replace("'", "''");

            StringWriter sw = new StringWriter();
            // The aliases become the column names of the DataTable that callers read, so renaming
            // any of them changes the shape of the result.
            sw.WriteLine("SELECT    c.name AS '필드', t.name AS '타입', c.max_length AS '길이', c.is_nullable as 'isNull', c.is_identity as '증가열', p.value AS '설명', TableDesc.DefDescDev as '개발설명', u.name as owner");
            sw.WriteLine("FROM         " + ttemp + "sys.columns AS c INNER JOIN");
            sw.WriteLine("                      " + ttemp + "sys.types AS t ON c.user_type_id = t.user_type_id INNER JOIN");
            sw.WriteLine("                      " + ttemp + "sys.objects AS tb ON tb.object_id = c.object_id INNER JOIN");
            sw.WriteLine("                      " + ttemp + "sys.schemas AS u ON u.schema_id = tb.schema_id LEFT OUTER JOIN");
            // A LEFT OUTER JOIN on the MS_Description extended property of class 1 keeps columns
            // that have no description; their p.value comes back null.
            sw.WriteLine("                      " + ttemp + "sys.extended_properties AS p ON p.major_id = c.object_id AND p.minor_id = c.column_id AND p.class = 1 AND p.name = 'MS_Description'");
            sw.WriteLine("   Left Outer Join");
            // TableDesc has no prefix, so it is read from the connection's current database and
            // matched on column name plus the DB, table and site values. The closing quote ends
            // the literal, so the missing space before ANd still parses.
            sw.WriteLine("    TableDesc ON c.name = TableDesc.DefField AND TableDesc.DefDB = '" + dbLiteral + "' AND TableDesc.DefTable = '" + tableLiteral + "'ANd TableDesc.SiteKey='" + siteLiteral + "'");
            sw.WriteLine("WHERE     (tb.name = '" + tableLiteral + "')");
            // column_id order returns the columns in the order they were declared in the table.
            sw.WriteLine("ORDER BY c.column_id");

            return sw.ToString();
        }


        /// <summary>
        /// 서버 셋팅창 DataGridView의 SQL 문작성시 KeySet
        /// </summary>
        /// <param name="dv"></param>
        /// <param name="e"></param>
        public static void DEscSqlKeyUp(DataGridView dv, KeyEventArgs e)
        {
            // ProcessKey is the code reported while an IME is composing input, so those key-ups
            // are ignored and do not trigger the actions below.
            if (e.KeyCode == Keys.ProcessKey)
                return;

            // Delete clears only writable cells whose column ValueType is string. Other writable
            // cells and read-only cells keep their values.
            if (e.KeyCode == Keys.Delete)
            {
                if (dv.SelectedCells != null)
                {
                    for (int i = 0; i < dv.SelectedCells.Count; i++)
                    {
                        if (dv.SelectedCells[i].ReadOnly == false)
                        {
                            if (dv.SelectedCells[i].ValueType == typeof(String) || dv.SelectedCells[i].ValueType == typeof(string))
                            {
                                // Sets an empty string rather than null, so the cell keeps a
                                // string value.
                                dv.SelectedCells[i].Value = "";
                            }
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.V && e.Control)
            {
                if (dv.SelectedCells != null)
                {
                    for (int i = 0; i < dv.SelectedCells.Count; i++)
                    {
                        if (dv.SelectedCells[i].ReadOnly == false)
                        {
                            // Unlike the Delete branch, this check also takes a cell of another
                            // column type whose value is a string.
                            if (dv.SelectedCells[i].ValueType == typeof(String) || dv.SelectedCells[i].Value is string)
                            {
                                // The clipboard is read again for each cell, so every qualifying
                                // selected cell gets the same full clipboard text; multi-line text
                                // is not split across cells.
                                string str = Clipboard.GetText();
                                dv.SelectedCells[i].Value = str;
                            }
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.C && e.Control)
            {
                if (dv.SelectedCells != null)
                {
                    for (int i = 0; i < dv.SelectedCells.Count; i++)
                    {
                        if (dv.SelectedCells[i].ReadOnly == false)
                        {
                            // Each selected cell with text overwrites the clipboard in turn. Only the
                            // last such cell in SelectedCells order is left on the clipboard.
                            if (dv.SelectedCells[i].ValueType == typeof(String) || dv.SelectedCells[i].Value is string)
                            {
                                // A null or database-null cell has no text, and the clipboard refuses empty text.
                                string text = Convert.ToString(dv.SelectedCells[i].Value);
                                if (text != "") Clipboard.SetText(text);
                            }
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.X && e.Control)
            {
                if (dv.SelectedCells != null)
                {
                    for (int i = 0; i < dv.SelectedCells.Count; i++)
                    {
                        if (dv.SelectedCells[i].ReadOnly == false)
                        {
                            if (dv.SelectedCells[i].ValueType == typeof(String) || dv.SelectedCells[i].Value is string)
                            {
                                // Cut copies before clearing. Reversing the order would leave the
                                // cell's text off the clipboard.
                                string text = Convert.ToString(dv.SelectedCells[i].Value);
                                if (text != "") Clipboard.SetText(text);
                                dv.SelectedCells[i].Value = "";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SQL문에서 테이블 명을 추출하여 배열로 반환
        /// </summary>
        /// <param name="fullSQL"></param>
        /// <param name="onlyTABLE"></param>
        /// <returns></returns>
        public static string[] GetTableName(string fullSQL, bool onlyTABLE = true)
        {
            // TSql100Parser uses the SQL Server 2008 grammar; passing true turns on quoted
            // identifiers. The parser is used here only to split text into tokens.
            Microsoft.SqlServer.TransactSql.ScriptDom.TSql100Parser parser = new Microsoft.SqlServer.TransactSql.ScriptDom.TSql100Parser(true);
            IList<Microsoft.SqlServer.TransactSql.ScriptDom.ParseError> errors = new List<Microsoft.SqlServer.TransactSql.ScriptDom.ParseError>();
            using (TextReader reader = new StringReader(fullSQL))
            {
                // Tokenizing does not require valid SQL, so partial or broken text still produces
                // a token stream.
                var tokens = parser.GetTokenStream(reader, out errors);
                // For each FROM token it takes the token two positions later, which assumes one
                // whitespace token between FROM and the name. For example, in "select a from
                // Orders o" the tokens after From are WhiteSpace and then "Orders", so "Orders" is
                // collected. Only names after FROM are gathered.
                string[] tokensSel = tokens.Select((i, index) => i.TokenType == Microsoft.SqlServer.TransactSql.ScriptDom.TSqlTokenType.From ? tokens[index + 2].Text : null).Where(i => i != null).ToArray();
                // Copied into a List so that entries can be removed while scanning.
                var tokenList = tokensSel.ToArray().ToList();

                // Every removal below is followed by a-- so that the element which shifts into
                // slot a is checked next. For example, removing index 1 of [x, dbo, y] makes y the
                // new index 1, and it is checked on the next pass.
                for (int a = 0; a < tokenList.Count; a++)
                {
                    // Only this lowercased copy is compared, so the names that are returned keep
                    // their original case.
                    string ss = tokenList[a].ToTrimLower();
                    // A fixed stop-list of words compared after lowercasing; a token equal to any
                    // of them is dropped.
                    if (ss == "" || ss == "dbo" || ss == "@usingtables" || ss == "@usingtablestxt" || ss == "on" || ss == "the" || ss == "om" || ss == "like" || ss == "sysobjects" || ss == "dtproperties" || ss == "to"
                        || ss == "byteeventargs" || ss == "dbfields" || ss == "frange" || ss == "inside" || ss == "nedata" || ss == "point" || ss == "stringcollection" || ss == "web" || ss == "fenbemex")
                    {
                        tokenList.RemoveAt(a);
                        a--;
                    }
                    else if (onlyTABLE && ss.Left("vw_".Length) == "vw_")
                    {
                        tokenList.RemoveAt(a);
                        a--;
                    }
                    else if (ss.indexOfEx("<") >= 0 || ss.indexOfEx(">") >= 0 || ss.indexOfEx("(") >= 0 || ss.indexOfEx(")") >= 0 || ss.indexOfEx("'") >= 0 || ss.indexOfEx(",") >= 0 || ss.indexOfEx("{") >= 0 || ss.indexOfEx("}") >= 0 || ss.indexOfEx(" ") >= 0 || ss.indexOfEx("eventargs") >= 0)
                    {
                        tokenList.RemoveAt(a);
                        a--;
                    }
                }
                // Names appear in the order of their FROM clauses, and a table read twice appears
                // twice.
                return tokenList.ToArray();
            }
        }

        /// <summary>
        /// 기본 localize되지 않는 dbProvider 메시지를  localize 지원
        /// </summary>
        /// <param name="mes"></param>
        /// <returns></returns>
        public static string OpenErrorTrans(string mes)
        {
            // The message is matched against fixed Korean substrings; only three outcomes exist:
            // an extracted phrase, resource text, or the message unchanged.
            string returnVal = "";

            // A message containing the first login marker always contains "로그인" too, so the inner
            // test turns only on whether "못했습니다" is also present.
            if (mes.IndexOf("로그인하지") >= 0)
            {
                if (mes.IndexOf("로그인") >= 0 && mes.IndexOf("못했습니다") >= 0)
                {
                    // Cuts from the first "로그인" through the end of "못했습니다"; +5 is that word's
                    // length in characters. For example, "X 로그인하지 못했습니다. Y" becomes "로그인하지 못했습니다".
                    returnVal = mes.Substring(mes.IndexOf("로그인"), mes.IndexOf("못했습니다") - mes.IndexOf("로그인") + 5);
                }
                else
                {
                    // The resource key and its default text are passed to GetIasmResource; this
                    // branch is reached when the login marker appears without "못했습니다".
                    returnVal = iasm.Module.GetIasmResource("__IAS_0066", "DB 계정 정보가 일치하지 않습니다.");
                }
            }
            else if (mes.IndexOf("액세스할") >= 0)
            {
                // A second marker maps to a separate resource key that reports wrong connection
                // details or a server that is not running.
                returnVal = iasm.Module.GetIasmResource("__IAS_0067", "DB접속정보가 일치하지 않거나 DB 서버가 동작중이지 않습니다.");
            }
            else
            {
                // A message with neither marker is returned exactly as given.
                returnVal = mes;
            }
            return returnVal;
        }
        #endregion
    }
}
