/*
 * Runs SQL against whichever backend the caller picks: MS SQL, MySQL, SQLite, Dalderex, Access,
 * Excel or CSV. The overloads that take no DataBaseType forward ixlaVel.DBType to the overloads
 * that do. Those dispatchers pass the matching ixlaVel connection to a connection-typed overload.
 * The ExecuteScalar overloads here follow one sequence: raise OnSqlConnectionCheck, open the
 * connection if it is closed, lock on the connection while the command runs, fill an
 * ExecuteScalarResult, bump this instance's Cnt* counters, and raise OnSqlExecuted. Failures are
 * reported through the result's Error, SqlError and SqlException fields rather than thrown.
 */
using System;
using sydetro;
using sydetro.Type;
using System.Data.SqlClient;


using System.Data;
using System.Windows.Forms;
using System.IO;

namespace sydetro.DB
{
    public partial class CDBBase : sydetro.CBase
    {
        public string DBConnectionString;
        public bool isGlobalUse = false;

        private System.Data.SchemaType schType = System.Data.SchemaType.Mapped;

        public CDBBase()
        {
        }

        public string Error_DBOpen = "";
        public string Error_DBOpen_Simple = "";

        /// <summary>
        /// Per-backend tallies. The scalar paths below add one to CntSclar when a call succeeds and
        /// to ErrCntSclar when it fails once the connection is open. Access and Excel share the
        /// OLEDB overload but keep separate counters.
        /// </summary>
        public DBSqlExecCount CntACCESS = new DBSqlExecCount();
        public DBSqlExecCount CntEXCEL = new DBSqlExecCount();
        public DBSqlExecCount CntCSV = new DBSqlExecCount();
        public DBSqlExecCount CntMYSQL = new DBSqlExecCount();
        public DBSqlExecCount CntMSSQL = new DBSqlExecCount();
        public DBSqlExecCount CntSQLITE = new DBSqlExecCount();
        public DBSqlExecCount CntDALDEREX = new DBSqlExecCount();

        #region SQL구문 실행 관련 함수들
        /// <summary>
        /// Turns a batch script into a single statement string. Each "GO" that ends a line is
        /// dropped, and RemoveRight is then applied with "GO" to the remaining text.
        /// </summary>
        public string SQLScriptToSQLState(string source)
        {
            string retStr = source;

            // Only "GO" immediately followed by CRLF is replaced, so a "GO" line ending in a bare
            // LF passes through the first call unchanged.
            retStr = retStr.ReplaceEx("GO\r\n", "\r\n").RemoveRight("GO");

            return retStr;
        }

        /// <summary>
        /// Runs against the database type currently configured on ixlaVel. Use the overload taking a
        /// DataBaseType to target another connection.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(string sqlQuere, bool showSqlError = false)
        {
            return ExecuteScalar(ixlaVel.DBType, sqlQuere, showSqlError);
        }

        /// <summary>
        /// Dispatches by backend to the connection-typed overload. An OLEDB or ODBC backend also
        /// passes its OLEDB_Type or ODBC_Type so that overload knows which counters and event type
        /// to use.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(DataBaseType dbtype, string sqlQuere, bool showSqlError = false)
        {
            ExecuteScalarResult Result = new ExecuteScalarResult();
            // Preset so that a DataBaseType matching none of the branches below returns a result
            // with Error set and all other fields at their defaults.
            Result.Error = true;

            if (dbtype == DataBaseType.MS_SQL) {
                Result = ExecuteScalar(ixlaVel.MsSql.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.MY_SQL) {
                Result = ExecuteScalar(ixlaVel.MySql.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.SQLITE) {
                Result = ExecuteScalar(ixlaVel.SQLite.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.DALDEREX) {
                Result = ExecuteScalar(ixlaVel.DaldeRex.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.ACCESS) {
                // Access and Excel share the OleDbConnection overload, and the OLEDB_Type argument
                // separates them.
                Result = ExecuteScalar(OLEDB_Type.ACCESS, ixlaVel.Access.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.EXCEL) {
                Result = ExecuteScalar(OLEDB_Type.EXCEL, ixlaVel.Excel.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.CSV) {
                // CSV goes through an ODBC_Type overload rather than the OLEDB one.
                Result = ExecuteScalar(ODBC_Type.CSV, ixlaVel.Csv.DBConn, sqlQuere, showSqlError);
            }

            return Result;
        }

        public ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere, bool showSqlError = false)
        {
            return ExecuteNoneQuery(ixlaVel.DBType, sqlQuere, showSqlError);
        }

        /// <summary>
        /// Same dispatch as ExecuteScalar but for statements whose row count matters rather than a
        /// value. An unmatched DataBaseType falls through to the preset result with Error true.
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQuery(DataBaseType dbtype, string sqlQuere, bool showSqlError = false)
        {
            ExecuteNoneQueryResult Result = new ExecuteNoneQueryResult();
            Result.Error = true;

            if (dbtype == DataBaseType.MS_SQL) {
                Result = ExecuteNoneQuery(ixlaVel.MsSql.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.MY_SQL) {
                Result = ExecuteNoneQuery(ixlaVel.MySql.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.SQLITE) {
                Result = ExecuteNoneQuery(ixlaVel.SQLite.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.DALDEREX) {
                Result = ExecuteNoneQuery(ixlaVel.DaldeRex.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.ACCESS) {
                Result = ExecuteNoneQuery(OLEDB_Type.ACCESS, ixlaVel.Access.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.EXCEL) {
                Result = ExecuteNoneQuery(OLEDB_Type.EXCEL, ixlaVel.Excel.DBConn, sqlQuere, showSqlError);
            } else if (dbtype == DataBaseType.CSV) {
                Result = ExecuteNoneQuery(ODBC_Type.CSV, ixlaVel.Csv.DBConn, sqlQuere, showSqlError);
            }

            return Result;
        }

        public DataRow FillRow(string sqlQuere, bool showError = false, bool fillSchema = false)
        {
            return FillRow(ixlaVel.DBType, sqlQuere, showError, fillSchema);
        }

        /// <summary>
        /// Returns the row produced by the connection-typed FillRow for the chosen backend, or null
        /// when dbtype matches no branch.
        /// </summary>
        public DataRow FillRow(DataBaseType dbtype, string sqlQuere, bool showError = false, bool fillSchema = false)
        {
            DataRow dr = null;

            if (dbtype == DataBaseType.MS_SQL)
            {
                dr = FillRow(ixlaVel.MsSql.DBConn, sqlQuere, showError, fillSchema);
            }
            else if (dbtype == DataBaseType.MY_SQL) // MySql
            {
                dr = FillRow(ixlaVel.MySql.DBConn, sqlQuere, showError, fillSchema);
            }
            else if (dbtype == DataBaseType.SQLITE)
            {
                dr = FillRow(ixlaVel.SQLite.DBConn, sqlQuere, showError, fillSchema);
            }
            else if (dbtype == DataBaseType.DALDEREX)
            {
                dr = FillRow(ixlaVel.DaldeRex.DBConn, sqlQuere, showError, fillSchema);
            }
            else if (dbtype == DataBaseType.ACCESS)
            {
                dr = FillRow(OLEDB_Type.ACCESS, ixlaVel.Access.DBConn, sqlQuere, showError, fillSchema);
            }
            else if (dbtype == DataBaseType.EXCEL)
            {
                dr = FillRow(OLEDB_Type.EXCEL, ixlaVel.Excel.DBConn, sqlQuere, showError, fillSchema);
            }
            else if (dbtype == DataBaseType.CSV)
            {
                dr = FillRow(ODBC_Type.CSV, ixlaVel.Csv.DBConn, sqlQuere, showError, fillSchema);
            }

            return dr;
        }

        public FillResult Fill(string sqlQuere, bool showSqlError = false, bool FillSchema = false)
        {
            return Fill(ixlaVel.DBType, sqlQuere, showSqlError, FillSchema);
        }

        /// <summary>
        /// Dispatches a query that loads a result set. The returned FillResult keeps Error true if
        /// dbtype matches none of the branches.
        /// </summary>
        public FillResult Fill(DataBaseType dbtype, string sqlQuere, bool showSqlError = false, bool FillSchema = false)
        {
            FillResult recordset = new FillResult();
            recordset.Error = true;

            if (dbtype == DataBaseType.MS_SQL)
            {
                recordset = Fill(ixlaVel.MsSql.DBConn, sqlQuere, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.MY_SQL) // MySql
            {
                recordset = Fill(ixlaVel.MySql.DBConn, sqlQuere, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.SQLITE)
            {
                recordset = Fill(ixlaVel.SQLite.DBConn, sqlQuere, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.DALDEREX)
            {
                recordset = Fill(ixlaVel.DaldeRex.DBConn, sqlQuere, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.ACCESS)
            {
                recordset = Fill(OLEDB_Type.ACCESS, ixlaVel.Access.DBConn, sqlQuere, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.EXCEL)
            {
                recordset = Fill(OLEDB_Type.EXCEL, ixlaVel.Excel.DBConn, sqlQuere, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.CSV)
            {
                recordset = Fill(ODBC_Type.CSV, ixlaVel.Csv.DBConn, sqlQuere, showSqlError, FillSchema);
            }

            return recordset;
        }

        public FillPagingResult FillPaging
        (
          string sqlField,
          string sqlTable,
          string sqlWhere,
          string sqlOrderby,
          int PageSize,
          int CurPage,
          bool showSqlError = false,
          bool FillSchema = false,
          string SearchText = "",
          string SearchColumn = "",
          string keyField = "RecordNo",
          string SearchOrderBy = "Rank Desc",
          FullTextMode isContains = FullTextMode.Equal,
          bool isAndSearch = true
        )
        {
            return FillPaging(ixlaVel.DBType, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError,
                FillSchema, SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
        }

        /// <summary>
        /// Builds a description of the paging request, runs it on the chosen backend, and attaches
        /// that description to the result as Argument. The Argument is attached even when the
        /// backend branch does nothing.
        /// </summary>
        public FillPagingResult FillPaging
        (
          DataBaseType dbtype,
          string sqlField,
          string sqlTable,
          string sqlWhere,
          string sqlOrderby,
          int PageSize,
          int CurPage,
          bool showSqlError = false,
          bool FillSchema = false,
          string SearchText = "",
          string SearchColumn = "",
          string keyField = "RecordNo",
          string SearchOrderBy = "Rank Desc",
          FullTextMode isContains = FullTextMode.Equal,
          bool isAndSearch = true
        )
        {
            // Guards only against zero; a negative PageSize or CurPage is passed through as given.
            if (PageSize == 0) PageSize = 1;

            FillPagingResult recordset = new FillPagingResult();
            recordset.Error = true;

            // Argument is a flat string of name/value pairs. Each pair is written as name,
            // Var.spField, value, Var.spRecord2, in the fixed order below.
            StringWriter argument = new StringWriter();
            argument.Write("sqlField" + Var.spField + sqlField + Var.spRecord2);
            argument.Write("sqlTable" + Var.spField + sqlTable + Var.spRecord2);
            argument.Write("sqlWhere" + Var.spField + sqlWhere + Var.spRecord2);
            argument.Write("sqlOrderby" + Var.spField + sqlOrderby + Var.spRecord2);
            argument.Write("PageSize" + Var.spField + PageSize.ToString() + Var.spRecord2);
            argument.Write("CurPage" + Var.spField + CurPage.ToString() + Var.spRecord2);
            // These two entries are written as the literal "false" regardless of the showSqlError
            // and FillSchema values passed in.
            argument.Write("showSqlError" + Var.spField + "false" + Var.spRecord2);
            argument.Write("FillSchema" + Var.spField + "false" + Var.spRecord2);

            argument.Write("SearchText" + Var.spField + SearchText + Var.spRecord2);
            argument.Write("SearchColumn" + Var.spField + SearchColumn + Var.spRecord2);
            argument.Write("keyField" + Var.spField + keyField + Var.spRecord2);
            argument.Write("SearchOrderBy" + Var.spField + SearchOrderBy + Var.spRecord2);
            // The FullTextMode is stored as its integer value, so FullTextMode.Equal appears as
            // whatever number that enum member has.
            argument.Write("isContains" + Var.spField + ((int)isContains).ToString() + Var.spRecord2);
            // Written as "True" or "False" to match the capitalisation of bool.ToString.
            argument.Write("isAndSearch" + Var.spField + (isAndSearch ? "True" : "False") + Var.spRecord2);

            // Only the MS SQL path receives the full-text search arguments. The MySQL, SQLite,
            // Dalderex and Access paths page by sqlWhere and sqlOrderby alone, and SearchText is
            // ignored there.
            if (dbtype == DataBaseType.MS_SQL)
            {
                recordset = FillPaging(ixlaVel.MsSql.DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError,
                    FillSchema, SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch);
            }
            else if (dbtype == DataBaseType.MY_SQL) // MySql
            {
                recordset = FillPaging(ixlaVel.MySql.DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.SQLITE)
            {
                recordset = FillPaging(ixlaVel.SQLite.DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.DALDEREX)
            {
                recordset = FillPaging(ixlaVel.DaldeRex.DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.ACCESS)
            {
                // Access is the only OLEDB backend with a paging branch; it passes the OLEDB_Type
                // like the other Access calls.
                recordset = FillPaging(OLEDB_Type.ACCESS, ixlaVel.Access.DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
            }
            else if (dbtype == DataBaseType.EXCEL)
            {
                // For Excel and CSV no query runs. A warning box is shown, and the caller gets the
                // preset result with Error true plus the Argument string.
                MessageBox.Show("FillPaging- " + dbtype.ToString() + " 기능이 구현되어 있지 않습니다.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (dbtype == DataBaseType.CSV)
            {
                MessageBox.Show("FillPaging- " + dbtype.ToString() + " 기능이 구현되어 있지 않습니다.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Set after dispatch so it overwrites whatever Argument the backend overload returned.
            recordset.Argument = argument.ToString();

            return recordset;
        }

        /// <summary>
        /// Like the helpers that follow, forwards with the configured ixlaVel.DBType so the SQL
        /// text is built with that backend's quoting and type rules.
        /// </summary>
        public string GetInsertSQLfromRow(string DataBaseName, string Table, DataRow DataRow)
        {
            return GetInsertSQLfromRow(ixlaVel.DBType, DataBaseName, Table, DataRow);
        }

        public string GetInsertSQLfromTable(string DataBaseName, string Table, DataTable sourceTable)
        {
            // The extra null goes to the last parameter of the dbtype overload.
            return GetInsertSQLfromTable(ixlaVel.DBType, DataBaseName, Table, sourceTable, null);
        }

        public string GetSqlValuesQuote(System.Type type, object Value)
        {
            return GetSqlValuesQuote(ixlaVel.DBType, type, Value);
        }

        public bool isNumbericField(System.Type type)
        {
            return isNumbericField(ixlaVel.DBType, type);
        }

        public bool isDateTimeField(System.Type type)
        {
            return isDateTimeField(ixlaVel.DBType, type);
        }

        public int DeleteRecordAllTable(string DataBaseName, string TargetField, string TargetValue, bool MatchDelete)
        {
            return DeleteRecordAllTable(ixlaVel.DBType, DataBaseName, TargetField, TargetValue, MatchDelete);
        }
        #endregion

        #region ExecuteScalar 함수들 - 값돌려주기
        /// <summary>
        /// Runs a scalar query on an OLE DB connection as a single attempt, without retry. DbType
        /// decides which of CntACCESS or CntEXCEL is updated. Any other OLEDB_Type value updates
        /// neither counter.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(OLEDB_Type DbType, System.Data.OleDb.OleDbConnection DBConn, string sqlQuere, bool showSqlError = false)
        {
            // Every field is reset so a caller can read the result safely on every return path.
            // ResultInt is 0, ResultString is empty and Error stays true until the command
            // succeeds.
            ExecuteScalarResult result = new ExecuteScalarResult();

            result.Result = null;
            result.ResultInt = 0;
            result.ResultString = "";
            result.SqlError = false;
            result.SqlException = "";
            result.DBConnection = false;
            result.Error = true;

            // Raised before the null and open checks, so listeners see the attempt even when it
            // fails straight away. The OLEDB_Type is cast numerically to DataBaseType for the
            // event.
            ixlaVel.OnSqlConnectionCheck(new sydetro.Events.SqlConnectionCheckEventArgs((DataBaseType)DbType, SqlExecuteType.ExecuteSclar, sqlQuere));

            // A null connection returns before any counter is touched or OnSqlExecuted is raised.
            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";

                return result;
            }
            else
            {

                // Opens a closed connection here and leaves it open after the call.
                if (DBConn.State != System.Data.ConnectionState.Open)
                {
                    try
                    {
                        // An open failure is swallowed. The state check below turns it into
                        // SqlException "Db Not Opened(...)" with the state name, for example Db
                        // Not Opened(Closed), and the exception detail is not kept.
                        DBConn.Open();
                    }
                    catch 
                    {
                    }
                }

                if (DBConn.State != System.Data.ConnectionState.Open)
                {
                    result.SqlError = true;
                    result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";

                    return result;
                }
                else
                {
                    // DBConnection only says the connection was open; Error still tells whether
                    // the query ran.
                    result.DBConnection = true;

                    // Serialises commands that use the same connection object across callers. The
                    // open step above runs before the lock is taken.
                    lock (DBConn)
                    {

                        System.Data.OleDb.OleDbCommand sqlComm = new System.Data.OleDb.OleDbCommand(sqlQuere, DBConn);
                        // Uses the shared CommandTimeout value for every command built by these
                        // overloads.
                        sqlComm.CommandTimeout = CommandTimeout;

                        try
                        {
                            // 실행
                            result.Result = sqlComm.ExecuteScalar();

                            try
                            {
                                // Each conversion is tried separately so one failure leaves the
                                // others intact. A string "abc" keeps ResultInt at 0 but still
                                // sets ResultString. A value of 2.5 gives ResultInt 2, because
                                // Convert rounds half to even, and ResultFloat 2.5. A DBNull
                                // result fails both numeric conversions and yields an empty
                                // ResultString.
                                result.ResultInt = System.Convert.ToInt32(result.Result);
                            }
                            catch { }
                            try
                            {
                                result.ResultFloat = System.Convert.ToSingle(result.Result);
                            }
                            catch { }
                            try
                            {
                                // Convert.ToString maps null, which ExecuteScalar returns when
                                // there are no rows, to an empty string.
                                result.ResultString = System.Convert.ToString(result.Result);
                            }
                            catch 
                            {
                            }
                            // Reached only when ExecuteScalar itself did not throw. Failed
                            // conversions above do not affect Error.
                            result.Error = false;

                        }
                        catch (Exception ex)
                        {
                            string allErr = "";
                            // The SQL text is prepended to the error only while a debugger is
                            // attached. Otherwise SqlException holds just the exception text.
                            if (System.Diagnostics.Debugger.IsAttached) allErr = sqlQuere + "\r\n\r\n";
                            // On failure Result becomes an empty string rather than null.
                            result.Result = "";
                            result.SqlError = true;
                            result.SqlException = allErr + ex.ToString();

                            if (showSqlError) MessageBoxEx.Show(allErr + ex.ToString());
                        }

                        // Counters are updated only on this path, after the connection is open;
                        // the early returns above leave them unchanged.
                        if (result.Error)
                        {
                            if (DbType == OLEDB_Type.ACCESS) CntACCESS.ErrCntSclar++;
                            else if (DbType == OLEDB_Type.EXCEL) CntEXCEL.ErrCntSclar++;
                        }
                        else
                        {
                            if (DbType == OLEDB_Type.ACCESS) CntACCESS.CntSclar++;
                            else if (DbType == OLEDB_Type.EXCEL) CntEXCEL.CntSclar++;
                        }

                        // This call is not wrapped in try/catch, so an exception from an
                        // OnSqlExecuted handler propagates to the caller after the counters have
                        // already been updated.
                        ixlaVel.OnSqlExecuted(new sydetro.Events.SqlExecutedEventArgs((DataBaseType)DbType, SqlExecuteType.ExecuteSclar, sqlQuere, result.Result.ToTrim(), !result.Error, result.SqlException));

                        return result;
                    }

                }
            }
        }

        /// <summary>
        /// Same single-attempt sequence as the OLE DB overload, with events tagged MY_SQL and only
        /// CntMYSQL updated.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(MySql.Data.MySqlClient.MySqlConnection DBConn, string sqlQuere, bool showSqlError = false)
        {
            ExecuteScalarResult result = new ExecuteScalarResult();

            result.Result = null;
            result.ResultInt = 0;
            result.ResultString = "";
            result.SqlError = false;
            result.SqlException = "";
            result.DBConnection = false;
            result.Error = true;

            ixlaVel.OnSqlConnectionCheck(new sydetro.Events.SqlConnectionCheckEventArgs(DataBaseType.MY_SQL, SqlExecuteType.ExecuteSclar, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";

                return result;
            }
            else
            {

                // A closed connection is opened and left open. Open failures are swallowed and
                // reported through the state check that follows.
                if (DBConn.State != System.Data.ConnectionState.Open)
                {
                    try
                    {
                        DBConn.Open();
                    }
                    catch { }
                }

                if (DBConn.State != System.Data.ConnectionState.Open)
                {
                    result.SqlError = true;
                    result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";

                    return result;
                }
                else
                {
                    result.DBConnection = true;

                    lock (DBConn)
                    {
                        MySql.Data.MySqlClient.MySqlCommand sqlComm = new MySql.Data.MySqlClient.MySqlCommand(sqlQuere, DBConn);
                        sqlComm.CommandTimeout = CommandTimeout;

                        try
                        {
                            // 실행
                            result.Result = sqlComm.ExecuteScalar();

                            try
                            {
                                result.ResultInt = System.Convert.ToInt32(result.Result);
                            }
                            catch { }
                            try
                            {
                                result.ResultFloat = System.Convert.ToSingle(result.Result);
                            }
                            catch { }
                            try
                            {
                                result.ResultString = System.Convert.ToString(result.Result);
                            }
                            catch 
                            {
                            }

                            result.Error = false;

                        }
                        catch (Exception ex)
                        {
                            string allErr = "";
                            if (System.Diagnostics.Debugger.IsAttached) allErr = sqlQuere + "\r\n\r\n";
                            result.Result = "";
                            result.SqlError = true;
                            result.SqlException = allErr + ex.ToString();

                            if (showSqlError) MessageBoxEx.Show(allErr + ex.ToString());
                        }

                        // Counts only outcomes after the connection was open; a null or unopenable
                        // connection returns earlier without counting.
                        if (result.Error)
                        {
                            CntMYSQL.ErrCntSclar++;
                        }
                        else
                        {
                            CntMYSQL.CntSclar++;
                        }

                        // Not guarded by try/catch here, unlike the MS SQL and SQLite overloads,
                        // so a handler exception escapes this method.
                        ixlaVel.OnSqlExecuted(new sydetro.Events.SqlExecutedEventArgs(DataBaseType.MY_SQL, SqlExecuteType.ExecuteSclar, sqlQuere, result.Result.ToTrim(), !result.Error, result.SqlException));

                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// MS SQL scalar execution. It differs from the OLE DB and MySQL overloads in three ways:
        /// the query is retried on failure, numeric conversion is gated by iasm.Identify.IsNumber,
        /// and a DateTime result is also exposed as ResultDateTime.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(SqlConnection DBConn, string sqlQuere, bool showSqlError = false)
        {
            ExecuteScalarResult result = new ExecuteScalarResult();

            result.Result = null;
            result.ResultInt = 0;
            result.ResultString = "";
            result.SqlError = false;
            result.SqlException = "";
            result.DBConnection = false;
            result.Error = true;

            ixlaVel.OnSqlConnectionCheck(new sydetro.Events.SqlConnectionCheckEventArgs(DataBaseType.MS_SQL, SqlExecuteType.ExecuteSclar, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";

                return result;
            }
            else
            {

                if (DBConn.State != System.Data.ConnectionState.Open)
                {
                    try
                    {
                        DBConn.Open();
                    }
                    catch { }
                }

                if (DBConn.State != System.Data.ConnectionState.Open)
                {
                    result.SqlError = true;
                    result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";

                    return result;
                }
                else
                {
                    result.DBConnection = true;


                    lock (DBConn)
                    {
                        System.Data.SqlClient.SqlCommand sqlComm = new System.Data.SqlClient.SqlCommand(sqlQuere, DBConn);
                        sqlComm.CommandTimeout = CommandTimeout;

                        // Counts failed attempts for the retry loop. It is local to the call and
                        // starts at zero each time.
                        int execCnt = 0;

                        // Each pass re-runs the same command with no delay. A success breaks out
                        // at once. A failure continues until the sixth failed attempt: failures 1
                        // to 5 leave execCnt at 1 to 5, and the sixth makes it 6, which is greater
                        // than 5, so the error is reported.
                        while (true)
                        {
                            try
                            {
                                // 실행
                                result.Result = sqlComm.ExecuteScalar();
                                // Reset on every attempt so values from an earlier pass cannot
                                // survive into the result.
                                result.ResultInt = 0;
                                result.ResultFloat = 0;
                                // Numeric fields are filled only when IsNumber accepts the value;
                                // otherwise they stay 0 even if Convert could have parsed a
                                // numeric string.
                                if (iasm.Identify.IsNumber(result.Result))
                                {
                                    try
                                    {
                                        result.ResultInt = System.Convert.ToInt32(result.Result);
                                    }
                                    catch { }
                                    try
                                    {
                                        result.ResultFloat = System.Convert.ToSingle(result.Result);
                                    }
                                    catch { }
                                }
                                try
                                {
                                    result.ResultString = System.Convert.ToString(result.Result);
                                }
                                catch { }
                                // Result is null when the query returns no rows, so the null check
                                // must come before GetType. Only an exact DateTime type fills
                                // ResultDateTime.
                                if (result.Result != null)
                                {
                                    if (result.Result.GetType() == typeof(DateTime))
                                    {
                                        result.ResultDateTime = (DateTime)result.Result;
                                    }
                                }

                                result.Error = false;
                                break;
                            }
                            catch (Exception ex)
                            {
                                // Earlier failures are discarded; only the exception from the last
                                // attempt reaches SqlException and the message box.
                                ++execCnt;
                                // The message box for showSqlError appears at most once per call,
                                // after all attempts have failed.
                                if (!(execCnt > 5))
                                {
                                    continue;
                                }

                                string allErr = "";
                                if (System.Diagnostics.Debugger.IsAttached) allErr = sqlQuere + "\r\n\r\n";
                                result.Result = "";
                                result.SqlError = true;
                                result.SqlException = allErr + ex.ToString();

                                if (showSqlError) MessageBoxEx.Show(allErr + ex.ToString());
                                break;
                            }
                        }

                        if (result.Error)
                        {
                            CntMSSQL.ErrCntSclar++;
                        }
                        else
                        {
                            CntMSSQL.CntSclar++;
                        }

                        // The event is wrapped so a failing handler cannot discard a result that
                        // has already been computed and counted.
                        try
                        {
                            ixlaVel.OnSqlExecuted(new sydetro.Events.SqlExecutedEventArgs(DataBaseType.MS_SQL, SqlExecuteType.ExecuteSclar, sqlQuere, result.Result.ToTrim(), !result.Error, result.SqlException));
                        }
                        catch
                        {
                        }

                        return result;
                    }

                }
            }
        }

        /// <summary>
        /// SQLite counterpart of the MS SQL overload. It uses the same six-attempt retry and
        /// IsNumber-gated conversions, but sets no ResultDateTime and updates CntSQLITE.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(System.Data.SQLite.SQLiteConnection DBConn, string sqlQuere, bool showSqlError = false)
        {
            ExecuteScalarResult result = new ExecuteScalarResult();

            result.Result = null;
            result.ResultInt = 0;
            result.ResultString = "";
            result.SqlError = false;
            result.SqlException = "";
            result.DBConnection = false;
            result.Error = true;

            ixlaVel.OnSqlConnectionCheck(new sydetro.Events.SqlConnectionCheckEventArgs(DataBaseType.SQLITE, SqlExecuteType.ExecuteSclar, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";

                return result;
            }
            else
            {

                if (DBConn.State != System.Data.ConnectionState.Open)
                {
                    try
                    {
                        DBConn.Open();
                    }
                    catch { }
                }

                if (DBConn.State != System.Data.ConnectionState.Open)
                {
                    result.SqlError = true;
                    result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";

                    return result;
                }
                else
                {
                    result.DBConnection = true;

                    lock (DBConn)
                    {

                        System.Data.SQLite.SQLiteCommand sqlComm = new System.Data.SQLite.SQLiteCommand(sqlQuere, DBConn);
                        sqlComm.CommandTimeout = CommandTimeout;

                        // Same retry budget as the MS SQL path: one initial try plus up to five
                        // retries before the error is recorded.
                        int execCnt = 0;

                        while (true)
                        {
                            try
                            {
                                // 실행
                                result.Result = sqlComm.ExecuteScalar();
                                result.ResultInt = 0;
                                result.ResultFloat = 0;
                                // When IsNumber rejects the value, ResultInt and ResultFloat stay
                                // at the 0 set just above for this attempt.
                                if (iasm.Identify.IsNumber(result.Result))
                                {
                                    try
                                    {
                                        result.ResultInt = System.Convert.ToInt32(result.Result);
                                    }
                                    catch { }
                                    try
                                    {
                                        result.ResultFloat = System.Convert.ToSingle(result.Result);
                                    }
                                    catch { }
                                }
                                try
                                {
                                    result.ResultString = System.Convert.ToString(result.Result);
                                }
                                catch { }
                                result.Error = false;
                                break;
                            }
                            catch (Exception ex)
                            {
                                ++execCnt;
                                if (!(execCnt > 5))
                                {
                                    continue;
                                }

                                string allErr = "";
                                if (System.Diagnostics.Debugger.IsAttached) allErr = sqlQuere + "\r\n\r\n";
                                result.Result = "";
                                result.SqlError = true;
                                result.SqlException = allErr + ex.ToString();

                                if (showSqlError) MessageBoxEx.Show(allErr + ex.ToString());
                                break;
                            }
                        }

                        if (result.Error)
                        {
                            CntSQLITE.ErrCntSclar++;
                        }
                        else
                        {
                            CntSQLITE.CntSclar++;
                        }

                        // Exceptions from OnSqlExecuted handlers are swallowed here, so the caller
                        // always receives the result.
                        try
                        {
                            ixlaVel.OnSqlExecuted(new sydetro.Events.SqlExecutedEventArgs(DataBaseType.SQLITE, SqlExecuteType.ExecuteSclar, sqlQuere, result.Result.ToTrim(), !result.Error, result.SqlException));
                        }
                        catch
                        {
                        }

                        return result;
                    }
                }
            }
        }
        #endregion
    }
}
