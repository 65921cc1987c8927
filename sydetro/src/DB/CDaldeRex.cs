/*
 * Wraps one DalderexConnection held in DBConn and opens it lazily. Each query method checks
 * isOpen, falls back to the parameterless OpenDataBase (which reuses the ConnectionString saved by
 * an earlier open), and then hands DBConn and the SQL to the matching ixlaVel.Base method.
 * OpenDataBase and CloseDataBase update the static OpenCount and CloseCount, which all instances
 * share, and CloseDataBase writes them to the debug output as a balance check. The table helpers
 * build catalog queries on system_.sys_tables_ joined to system_.sys_users_, narrowed by
 * DatabaseName when it is set, and CreateTable checks existence before and after running a
 * templated script.
 */
using Dalderex.Data.ZalnoNex;

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.DB
{
    public class CDaldeRex : sydetro.CBase
    {
        /// <summary>
        /// These counters are static, so every instance shares them and they keep growing for the
        /// life of the process. Each successful OpenDataBase adds one to OpenCount, and each close
        /// of a connection that was not already closed adds one to CloseCount.
        /// </summary>
        public static int OpenCount = 0;
        public static int CloseCount = 0;

        /// <summary>
        /// The one connection object reused across opens. OpenDataBase creates it on first use and
        /// later only swaps its connection string, so it stays null until the first open attempt.
        /// </summary>
        public DalderexConnection DBConn = null;
        /// <summary>
        /// Stored by OpenDataBase(string, bool) whenever a non-empty string is passed. The
        /// parameterless OpenDataBase reads it, and every query method calls that overload for lazy
        /// reopening.
        /// </summary>
        public string ConnectionString = "";
        /// <summary>
        /// Set by both address-based open methods. When it is non-empty, ExistTableSQL and
        /// ListTableSQL restrict catalog queries to objects whose owner user_name equals this
        /// value.
        /// </summary>
        public string DatabaseName = "";
        /// <summary>
        /// When true, a successful open records the database type in ixlaVel.DBType.
        /// </summary>
        public bool UseGlobal = true;

        public CDaldeRex()
        {
        }

        ~CDaldeRex()
        {
        }

        #region 연결
        /// <summary>
        /// True only when a connection object exists and reports Open. Any other state counts as
        /// not open, which makes the query methods attempt a reopen.
        /// </summary>
        public bool isOpen
        {
            get
            {
                if (DBConn != null && DBConn.State == System.Data.ConnectionState.Open)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Builds a key=value string and tests it without touching DBConn or ConnectionString,
        /// although DatabaseName is still overwritten. PORT is appended only for a port above zero.
        /// For example, server db1, port 0, database SALES, user u and password p give
        /// DSN=db1;Database=SALES;UID=u;PWD=p;NLS_USE=MS949; with no PORT key.
        /// </summary>
        public bool OpenConnectionTest(string ServerAddr, int ServerPort, string DbName, string UID, string Pwd, bool ShowError, string NLS_USE = "MS949")
        {
            DatabaseName = DbName;
            string strConn = "DSN=" + ServerAddr + ";Database=" + DbName + ";UID=" + UID + ";PWD=" + Pwd + ";" + "NLS_USE=" + NLS_USE + ";" + (ServerPort > 0 ? "PORT=" + ServerPort.ToString() + ";" : "");
            return OpenConnectionTest(strConn, ShowError);
        }

        /// <summary>
        /// Opens and closes a throwaway connection, so the shared DBConn and the counters stay
        /// untouched, and the result only says whether Open and Close succeeded. Message boxes
        /// appear only when ShowMessage is true, and error text passes through
        /// ixlaVel.OpenErrorTrans first.
        /// </summary>
        public bool OpenConnectionTest(string ConStr, bool ShowMessage)
        {
            bool ret = false;
            DalderexConnection ConnTry = new DalderexConnection(ConStr);
            try
            {
                ConnTry.Open();
                ConnTry.Close();
                ret = true;
                if (ShowMessage)
                    MessageBox.Show("Connection Test Successed.", "DB Open", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                if (ShowMessage)
                    MessageBox.Show(sydetro.ixlaVel.OpenErrorTrans(ex.ToString()), "DB Open Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Returns false without trying when no connection string has been stored yet. Query
        /// methods that call this before any open attempt then proceed with DBConn still null.
        /// </summary>
        public bool OpenDataBase()
        {
            if (ConnectionString == "")
                return false;
            else
                return OpenDataBase(ConnectionString);
        }

        /// <summary>
        /// Uses the same string layout as the test overload, but the result becomes the stored
        /// ConnectionString and is opened on DBConn.
        /// </summary>
        public bool OpenDataBase(string ServerAddr, int ServerPort, string DbName, string UID, string Pwd, bool ShowError, string NLS_USE = "MS949")
        {
            DatabaseName = DbName;
            string strConn = "DSN=" + ServerAddr + ";Database=" + DbName + ";UID=" + UID + ";PWD=" + Pwd + ";" + "NLS_USE=" + NLS_USE + ";" + (ServerPort > 0 ? "PORT=" + ServerPort.ToString() + ";" : "");
            return OpenDataBase(strConn, ShowError);
        }

        /// <summary>
        /// An empty argument keeps the stored ConnectionString, so OpenDataBase("") reopens with
        /// the last string. An already open connection returns true at once; a different string
        /// passed then is stored but only takes effect on the next open after a close.
        /// </summary>
        public bool OpenDataBase(string DBConnectionString, bool ShowError = true)
        {
            bool ret = false;
            if (DBConnectionString != "") ConnectionString = DBConnectionString;

            if (DBConn != null && DBConn.State == System.Data.ConnectionState.Open)
                return true;

            // Closes any leftover non-closed state before reuse, because the connection string
            // below can only be changed on a closed connection. OpenBefore true keeps this
            // internal close out of the debug log.
            CloseDataBase(true);
            try
            {
                if (DBConn == null)
                {
                    DBConn = new DalderexConnection(ConnectionString);
                }
                else
                {
                    DBConn.ConnectionString = ConnectionString; // connection string 변경
                }

                DBConn.Open();
                if (UseGlobal) sydetro.ixlaVel.DBType = DataBaseType.AltiDB;
                ret = true;

                // Counted only after Open succeeds, so failed attempts leave OpenCount unchanged.
                OpenCount++;
            }
            catch (Exception e)
            {
                // With ShowError false the failure is silent and Error_DBOpen keeps its previous
                // text. Otherwise an interactive session gets a message box, while a
                // non-interactive process appends the text to a fixed file and ignores any write
                // failure.
                if (ShowError)
                {
                    sydetro.ixlaVel.Base.Error_DBOpen = e.ToString();
                    if (Environment.UserInteractive)
                    {
                        MessageBox.Show(sydetro.ixlaVel.OpenErrorTrans(sydetro.ixlaVel.Base.Error_DBOpen), "DB Open Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        try
                        {
                            iasm.File.AppendText(@"c:\DaldeRex.txt", sydetro.ixlaVel.Base.Error_DBOpen);
                        }
                        catch { }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Any exception from Close is swallowed and leaves Flag false. DBConn is neither disposed
        /// nor set to null, so the next OpenDataBase reuses the same object.
        /// </summary>
        public void CloseDataBase(bool OpenBefore = false)
        {
            bool Flag = false;
            ConnectionState oldsta = ConnectionState.Closed;
            try
            {

                if (DBConn != null && DBConn.State != ConnectionState.Closed)
                {
                    oldsta = DBConn.State;

                    DBConn.Close();
                    Flag = true;
                    CloseCount++;
                }
                else
                {
                }
            }
            catch
            {
            }

            if (!OpenBefore)
            {
                if (Flag)
                {
                    // Logs the state change and both counters. For example, Open->Closed with 3
                    // opens and 3 closes ends in True; a False shows that an open was not matched
                    // by a close.
                    System.Diagnostics.Debug.WriteLine(oldsta.ToString() + "->" + DBConn.State.ToString() + "  ㆍ" + ExtensionNumber.FormatNumber(OpenCount) + " , " + ExtensionNumber.FormatNumber(CloseCount) + " == " + (OpenCount == CloseCount).ToString());
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine(ExtensionNumber.FormatNumber(OpenCount) + " , " + ExtensionNumber.FormatNumber(CloseCount) + " == " + (OpenCount == CloseCount).ToString());
                }
            }

        }
        #endregion

        #region Fill
        /// <summary>
        /// Each Fill and Execute method tries a lazy reopen first. If that open fails, the call
        /// still goes ahead with DBConn as it stands, and the caller gets whatever ixlaVel.Base
        /// returns for it.
        /// </summary>
        public DataRow FillRow(string sqlQuere, bool showError = false, bool fillSchema = false)
        {
            if (!isOpen) OpenDataBase();

            return sydetro.ixlaVel.Base.FillRow(DBConn, sqlQuere, showError, fillSchema);
        }

        public FillResult Fill(string sqlQuere, bool showError = false, bool FillSchema = false)
        {
            if (!isOpen) OpenDataBase();

            return sydetro.ixlaVel.Base.Fill(DBConn, sqlQuere, showError, FillSchema);
        }

        /// <summary>
        /// All paging arguments are passed unchanged, in the same order, to
        /// ixlaVel.Base.FillPaging.
        /// </summary>
        public FillPagingResult FillPaging(string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool showSqlError = false, bool FillSchema = false)
        {
            if (!isOpen) OpenDataBase();

            return sydetro.ixlaVel.Base.FillPaging(DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
        }

        #endregion

        #region ExecuteNoneQuery
        public ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere)
        {
            if (!isOpen) OpenDataBase();

            return sydetro.ixlaVel.Base.ExecuteNoneQuery(DBConn, sqlQuere);
        }
        #endregion

        #region Execute Scalar
        public ExecuteScalarResult ExecuteScalar(string sqlQuere)
        {
            if (!isOpen) OpenDataBase();
            return sydetro.ixlaVel.Base.ExecuteScalar(DBConn, sqlQuere);
        }
        #endregion

        #region Execute Method

        /// <summary>
        /// Returns list of table
        /// </summary>
        /// <param name="IncludeViewList">When true 'Views' is included in return value</param>
        public string[] GetAllListTableArray(bool IncludeViewList = false)
        {
            // Lists tables only, plus views when asked. A null DataTable gives an empty array
            // rather than null. Each entry is the trimmed name column, already sorted by the
            // query.
            DataTable dt = GetAllListTable(IncludeViewList);
            int i = 0;
            string[] strs = new string[dt != null ? dt.Rows.Count : 0];
            if (dt != null)
            {
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    string str = ExtensionObject.ToTrim(dt.Rows[row]["name"]);
                    strs[i++] = str;
                }
            }
            return strs;
        }
        #endregion

        #region 테이블 생성 , 제거

        /// <summary>
        /// Any count above zero means a table or view of that name exists, and an SQL error is
        /// treated as absent. ExistTableSQL trims and upper-cases the name before it goes into the
        /// query.
        /// </summary>
        public bool ExistTable(string TableName)
        {
            bool result = false;

            ExecuteScalarResult eSRes = ExecuteScalar(ExistTableSQL(TableName));
            if (!eSRes.SqlError && eSRes.ResultInt > 0)
                result = true;

            return result;
        }

        /// <summary>
        /// TableName goes into the statement exactly as given, not quoted or upper-cased. True only
        /// means the statement raised no SQL error.
        /// </summary>
        public bool DropTable(string TableName)
        {
            string sqlQuere = "Drop TABLE " + TableName;
            ExecuteNoneQueryResult eNQRes = ExecuteNoneQuery(sqlQuere);
            return !eNQRes.SqlError;
        }

        /// <summary>
        /// Where is appended after the keyword, so it must not contain "where" itself. For example,
        /// CountData("T", "A = 1") runs select count(*) from T where A = 1. Only ResultInt is
        /// returned, with no error flag.
        /// </summary>
        public int CountData(string TableName, string Where = "")
        {
            string sqlQuere = "select count(*) from " + TableName;
            if (Where != "")
                sqlQuere += " where " + Where;

            ExecuteScalarResult eSRes = ExecuteScalar(sqlQuere);
            return eSRes.ResultInt;
        }

        /// <summary>
        /// Returns true early when an object of that name already exists, so an existing one is
        /// never replaced. The result of the create call is ignored; success is judged only by a
        /// second existence check, so a script that creates a differently named object returns
        /// false.
        /// </summary>
        public bool CreateTable(string SqlText, string tableName)
        {
            bool result = false;

            tableName = ExtensionObject.ToTrimUpper(tableName);
            if (ExistTable(tableName))
            {
                return true;
            }

            ExecuteNoneQuery(CreateTableSQL(SqlText, tableName));

            if (ExistTable(tableName))
            {
                result = true;
            }


            return result;
        }

        #region Internal_Table
        /// <summary>
        /// Single quotes in both names are doubled so each value stays inside its SQL literal.
        /// Without a DatabaseName the owner filter is skipped, so a matching table owned by any
        /// user counts.
        /// </summary>
        public string ExistTableSQL(string TableName)
        {
            TableName = ExtensionObject.ToTrimUpper(TableName);

            StringWriter sw = new StringWriter();
            sw.WriteLine("select ");
            sw.WriteLine("count(*)");
            sw.WriteLine("from system_.sys_tables_ a,system_.sys_users_ b ");
            sw.WriteLine("where table_name = '" + (TableName ?? "").Replace("'", "''") + "'");
            if (DatabaseName != "") sw.WriteLine(" and user_name='" + (DatabaseName ?? "").Replace("'", "''") + "'");
            sw.WriteLine("and (table_type = 'T' or  table_type = 'V')");
            sw.WriteLine("and a.user_id = b.user_id; ");

            return ExtensionObject.ToTrim(sw);
        }

        /// <summary>
        /// Turns a script template into statement text. A GO line ending becomes a plain line
        /// ending, then all four placeholder spellings receive the trimmed upper-case name. For
        /// example, create table {TableName} (...) with " orders " becomes create table ORDERS
        /// (...).
        /// </summary>
        public string CreateTableSQL(string SqlText, string tableName)
        {
            tableName = ExtensionObject.ToTrimUpper(tableName);

            SqlText = ExtensionString.ReplaceEx(SqlText, "GO\r\n", "\r\n");
            SqlText = ExtensionString.ReplaceEx(SqlText, "{TableName}", tableName);
            SqlText = ExtensionString.ReplaceEx(SqlText, "[TableName]", tableName);
            SqlText = ExtensionString.ReplaceEx(SqlText, "*TableName*", tableName);
            SqlText = ExtensionString.ReplaceEx(SqlText, "@TableName@", tableName);
            
            return SqlText;
        }

        /// <summary>
        /// T selects tables and V selects views. The owner clause appears only when DatabaseName is
        /// set, and rows are ordered by the aliased name column that GetAllListTableArray reads.
        /// </summary>
        public string ListTableSQL(bool IncludeTableList, bool IncludeViewList)
        {
            string str = "";
            if (IncludeTableList & IncludeViewList)
            {
                str = "table_type = 'T' or  table_type = 'V'";
            }
            else if (IncludeTableList && !IncludeViewList)
            {
                str = "table_type = 'T'";
            }
            else if (!IncludeTableList & IncludeViewList)
            {
                str = "table_type = 'V'";
            }

            StringWriter sw = new StringWriter();
            sw.WriteLine("select ");
            sw.WriteLine("table_name as name");
            sw.WriteLine("from system_.sys_tables_ a,system_.sys_users_ b ");
            sw.WriteLine("where");
            if (DatabaseName != "") sw.WriteLine("b.user_name = '" + (DatabaseName ?? "").Replace("'", "''") + "' and ");
            sw.WriteLine("(" + str + ") and ");
            sw.WriteLine("a.user_id = b.user_id ");
            sw.WriteLine("order by name");

            return ExtensionObject.ToTrim(sw);
        }

        /// <summary>
        /// Returns Fill's DataTable, which GetAllListTableArray treats as empty when it is null.
        /// </summary>
        private DataTable ListTable(bool IncludeTableList, bool IncludeViewList)
        {
            FillResult fRes = Fill(ListTableSQL(IncludeTableList, IncludeViewList));
            return fRes.Result;
        }

        private DataTable GetAllListTable(bool IncludeViewList = false)
        {
            return ListTable(true, IncludeViewList);
        }
        #endregion
        #endregion
    }
}
