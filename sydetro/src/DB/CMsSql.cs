/*
 * Holds one SqlClient SqlConnection in DBConn and opens it lazily. Each query method checks
 * isOpen, falls back to the parameterless OpenDataBase that reuses the stored ConnectionString,
 * and then passes DBConn to the matching ixlaVel.Base method. CloseDataBase disposes the
 * connection and drops it, so the next open builds a new SqlConnection. Catalog helpers query
 * sysobjects by xType (U for tables, V for views, P for procedures) and sysdatabases for
 * databases. The maintenance methods shrink a database through ixlaVel.ExecuteNoneQuery and read
 * per-table sizes from sysindexes through ixlaVel.MsSql rather than this instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.IO;

using System.IO.Compression;

using sydetro.Type;

namespace sydetro.DB
{
    public class CMsSql : sydetro.CBase
    {
        /// <summary>
        /// These counters are static and shared by all instances. OpenCount rises on each
        /// successful open, and CloseCount rises on each close of a connection that was not already
        /// closed.
        /// </summary>
        public static int OpenCount = 0;
        public static int CloseCount = 0;
        /// <summary>
        /// Null until the first open, and null again after each effective close, because
        /// CloseDataBase disposes the connection and clears this field.
        /// </summary>
        public System.Data.SqlClient.SqlConnection DBConn = null;
        public string ConnectionString = "";
        public bool UseGlobal = true;
        /// <summary>
        /// Keeps the outcome of the latest OpenConnectionTest call after that call returns.
        /// </summary>
        public bool OpenTestResult = false;
        public string OpenDBKey = "";
        /// <summary>
        /// Only the address-based OpenDataBase overload sets these two fields. Opening from a raw
        /// string leaves their earlier values in place.
        /// </summary>
        public string Opened_ServerAddr = "";      // 오픈시 커넥션에서 설정된 서버주소 저장
        public string Opened_DataBase = "";      // 오픈시 커넥션에서 설정된 데이터베이스 저장


        #region 초기화, 소멸
        public CMsSql()
        {
        }
        ~CMsSql()
        {
        }
        #endregion

        #region 연결
        /// <summary>
        /// True only for an existing connection in the Open state. Any other state makes the query
        /// methods attempt a reopen.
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
        /// With isExpressLocal true, UID and Pwd are dropped and integrated security is used.
        /// Otherwise PWD is always written, even when empty, as PWD=;.
        /// </summary>
        public bool OpenConnectionTest(string ServerAddr, string DataBase, string UID, string Pwd, bool ShowError, bool isExpressLocal)
        {
            string strConn = "Server=" + ServerAddr + ";Database=" + DataBase + ";UID=" + UID + ";PWD=" + Pwd + ";";
            if (isExpressLocal)
                strConn = "Server=" + ServerAddr + ";Database=" + DataBase + ";Integrated Security=True;Trusted_Connection=True;";
            return OpenConnectionTest(strConn, ShowError);
        }
        /// <summary>
        /// Uses a throwaway connection, so DBConn and the counters stay untouched. ret is set
        /// before Close, so an exception from Close still returns true but shows the error box.
        /// </summary>
        public bool OpenConnectionTest(string ConStr, bool ShowMessage)
        {
            bool ret = false;
            System.Data.SqlClient.SqlConnection ConnTry = new System.Data.SqlClient.SqlConnection(ConStr);
            try
            {
                ConnTry.Open();
                ret = true;
                ConnTry.Close();
                if (ShowMessage)
                    MessageBox.Show("Connection Test Successed.", "DB Open", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                if (ShowMessage)
                    MessageBox.Show(ixlaVel.OpenErrorTrans(ex.ToString()), "DB Open Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            OpenTestResult = ret;
            return ret;
        }

        /// <summary>
        /// Returns false without trying when no connection string has been stored yet.
        /// </summary>
        public bool OpenDataBase()
        {
            if (ConnectionString == "")
                return false;
            else
                return OpenDataBase(ConnectionString);
        }

        /// <summary>
        /// Static; it only builds a string and opens nothing. The PWD key is left out for an empty
        /// password, so server s, database d, user sa and an empty password give
        /// Server=s;Database=d;UID=sa;. With isLocalExpress true the string uses integrated
        /// security and ignores UID and Pwd.
        /// </summary>
        public static string MakeConnectionString(string ServerAddr, string DataBase, string UID, string Pwd, bool isLocalExpress = false)
        {
            string strConn = "Server=" + ServerAddr + ";Database=" + DataBase + ";UID=" + UID + ";";
            if (Pwd != "")
                strConn += "PWD=" + Pwd + ";";

            if (isLocalExpress)
                strConn = "Server=" + ServerAddr + ";Database=" + DataBase + ";Integrated Security=SSPI;Trusted_Connection=True;";

            return strConn;
        }
        /// <summary>
        /// Unlike MakeConnectionString, this overload always writes PWD, even when it is empty. It
        /// records ServerAddr and DataBase before opening, so these fields hold the attempted
        /// values even when the open fails.
        /// </summary>
        public bool OpenDataBase(string ServerAddr, string DataBase, string UID, string Pwd, bool ShowError, bool isLocalExpress = false)
        {
            string strConn = "Server=" + ServerAddr + ";Database=" + DataBase + ";UID=" + UID + ";PWD=" + Pwd + ";";
            if (isLocalExpress)
                strConn = "Server=" + ServerAddr + ";Database=" + DataBase + ";Integrated Security=SSPI;Trusted_Connection=True;";

            Opened_ServerAddr = ServerAddr;
            Opened_DataBase = DataBase;

            return OpenDataBase(strConn, ShowError);
        }

        /// <summary>
        /// An empty argument keeps the stored string. An already open connection returns true at
        /// once, so a new string passed while open is stored but only used after a close.
        /// </summary>
        public bool OpenDataBase(string DBConnectionString, bool ShowError = true)
        {
            bool ret = false;
            if (DBConnectionString != "") ConnectionString = DBConnectionString;

            if (DBConn != null && DBConn.State == System.Data.ConnectionState.Open)
                return true;

            // A leftover connection that is not closed is closed, disposed and nulled here, so a
            // new SqlConnection is created below. An existing connection that is already closed is
            // kept and only gets the new string.
            CloseDataBase(true);
            try
            {
                if (DBConn == null)
                {
                    DBConn = new System.Data.SqlClient.SqlConnection(ConnectionString);
                }
                else
                {
                    DBConn.ConnectionString = ConnectionString; // connection string 변경
                }

                DBConn.StatisticsEnabled = false;   // 통계정보 OFF

                DBConn.Open();
                if (UseGlobal) ixlaVel.DBType = sydetro.Type.DataBaseType.MsSql;
                ret = true;

                // Counted only when Open succeeded.
                OpenCount++;
            }
            catch (Exception e)
            {
                // With ShowError false the failure is silent. Otherwise an interactive session
                // gets a message box, while a non-interactive process appends the error text to a
                // fixed file and ignores any write failure.
                if (ShowError)
                {
                    ixlaVel.Base.Error_DBOpen = e.ToString();
                    if (Environment.UserInteractive)
                    {
                        MessageBox.Show(ixlaVel.OpenErrorTrans(ixlaVel.Base.Error_DBOpen), "DB Open Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        try
                        {
                            iasm.File.AppendText(@"c:\Mssql.txt", ixlaVel.Base.Error_DBOpen);
                        }
                        catch { }

                    }
                        
                }
            }

            return ret;
        }

        /// <summary>
        /// Only a connection that is not already Closed is closed, disposed and set to null, and
        /// only that case raises CloseCount. Close and Dispose are guarded separately, so Dispose
        /// still runs when Close throws.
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
                    try { DBConn.Close(); } catch { }

                    try { DBConn.Dispose(); } catch { }
                    DBConn = null;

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
        }
        #endregion

        #region 데이터베이스 생성, 제거

        /// <summary>
        /// Reopens lazily and returns false if the connection is still not open. The name is looked
        /// up in master.dbo.sysdatabases with single quotes doubled; a null name becomes an empty
        /// literal.
        /// </summary>
        public bool ExistDataBase(string DBName)
        {
            bool result = false;
            if (!isOpen) OpenDataBase();
            if (!isOpen) return result;

            if (ExecuteScalar("select count(*) from master.dbo.sysdatabases where name='" + (DBName ?? "").Replace("'", "''") + "'").ResultInt > 0)
                result = true;

            return result;
        }


        /// <summary>
        /// Checks existence first, so a missing database returns false without running DROP. The
        /// name is bracket-quoted with ] doubled, so a]b becomes [a]]b].
        /// </summary>
        public bool DropDataBase(string DBName)
        {
            bool result = false;
            if (!ExistDataBase(DBName)) return result;

            if (!ExecuteNoneQuery("DROP DATABASE [" + (DBName ?? "").Replace("]", "]]") + "]").SqlError)
                result = true;

            return result;
        }
        #endregion

        #region Fill
        /// <summary>
        /// Uses ixlaVel.Base defaults for error display and schema loading.
        /// </summary>
        public DataRow FillRow(string sqlQuere)
        {
            if (!isOpen) OpenDataBase();

            return ixlaVel.Base.FillRow(DBConn, sqlQuere);
        }

        /// <summary>
        /// Uses the caller's connection exactly as given, with no open check. The parameter shadows
        /// the DBConn field.
        /// </summary>
        public DataRow FillRow(System.Data.SqlClient.SqlConnection DBConn, string sqlQuere, bool showError = false, bool fillSchema = false)
        {
            return ixlaVel.Base.FillRow(DBConn, sqlQuere, showError, fillSchema);
        }

        public DataRow FillRow(string sqlQuere, bool showError, bool fillSchema)
        {
            if (!isOpen) OpenDataBase();

            return ixlaVel.Base.FillRow(DBConn, sqlQuere, showError, fillSchema);
        }

        public FillResult Fill(string sqlQuere)
        {
            if (!isOpen) OpenDataBase();

            return ixlaVel.Base.Fill(DBConn, sqlQuere);
        }

        public FillResult Fill(string sqlQuere, bool showError, bool FillSchema)
        {
            if (!isOpen) OpenDataBase();

            return ixlaVel.Base.Fill(DBConn, sqlQuere, showError, FillSchema);
        }

        /// <summary>
        /// All search and paging options go straight to ixlaVel.Base.FillPaging in the same order.
        /// The defaults are an empty search, FullTextMode.Like, isAndSearch true and MaxTimeOut 0.
        /// </summary>
        public sydetro.Type.FillPagingResult FillPaging(string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool showSqlError, bool FillSchema, string SearchText = "", string SearchColumn = "", string keyField = "", string SearchOrderBy = "", sydetro.Type.FullTextMode isContains = sydetro.Type.FullTextMode.Like, bool isAndSearch = true, int MaxTimeOut = 0)
        {
            if (!isOpen) OpenDataBase();

            return ixlaVel.Base.FillPaging
                (DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema, SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch, MaxTimeOut);
        }

        #endregion

        #region ExecuteNoneQuery
        public ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere, bool showSqlError = false)
        {
            if (!isOpen) OpenDataBase();

            return ixlaVel.Base.ExecuteNoneQuery(DBConn, sqlQuere, showSqlError);
        }
        #endregion

        #region ExecuteReader
        /// <summary>
        /// ProcessRow receives the SqlDataReader; how and how often it is invoked is decided by
        /// ixlaVel.Base.ExecuteReader.
        /// </summary>
        public ExecuteReaderResult ExecuteReader(string sqlQuere, Func<SqlDataReader, sydetro.Type.ActionResult> ProcessRow, bool showSqlError = false)
        {
            if (!isOpen) OpenDataBase();

            return ixlaVel.Base.ExecuteReader(DBConn, sqlQuere, ProcessRow, showSqlError);
        }
        #endregion

        #region Execute Scalar
        public ExecuteScalarResult ExecuteScalar(string sqlQuere)
        {
            if (!isOpen) OpenDataBase();

            return ixlaVel.Base.ExecuteScalar(DBConn, sqlQuere);
        }
        #endregion

        #region 테이블 생성 , 제거

        /// <summary>
        /// Reads the matching name back and compares it with TableName after trimming and
        /// lower-casing both. A missing row or an SQL error therefore gives false. Only the current
        /// database's sysobjects is searched, for user tables (U) and views (V).
        /// </summary>
        public bool ExistTable(string TableName)
        {
            bool result = false;

            string sqlQuere;
            sqlQuere = "select name from sysobjects where name='" + (TableName ?? "").Replace("'", "''") + "' and (xType='U' or xType='V')";

            ExecuteScalarResult eSRes = ExecuteScalar(sqlQuere);
            if (!eSRes.SqlError && ExtensionString.ToTrimLower(eSRes.ResultString) == ExtensionString.ToTrimLower(TableName))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// DBName only fills placeholders in the script; both existence checks still look in the
        /// current database. The create result is ignored, and success comes from the second check.
        /// </summary>
        public bool CreateTable(string SqlText, string tableName, string DBName)
        {
            bool result = false;

            if (ExistTable(tableName))
            {
                return true;
            }

            string sqlQuere = CreateTableSQL(SqlText, tableName, DBName);
            ExecuteNoneQueryResult eNQRes = ExecuteNoneQuery(sqlQuere);

            if (ExistTable(tableName))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns a fresh result with Error false when the object already exists, without running
        /// the script. Otherwise it returns the create statement's own result, with no check
        /// afterwards.
        /// </summary>
        public ExecuteNoneQueryResult CreateTableWithResult(string SqlText, string tableName, string DBName)
        {
            if (ExistTable(tableName))
            {
                ExecuteNoneQueryResult eNQRes2 = new ExecuteNoneQueryResult();
                eNQRes2.Error = false;
                return eNQRes2;
            }

            string sqlQuere = CreateTableSQL(SqlText, tableName, DBName);
            return ExecuteNoneQuery(sqlQuere);
        }

        public string[] GetAllListTableArray(bool IncludeViewList = false, bool includePROCEDURE = false)
        {
            // Procedures are included only when includePROCEDURE is true. A null DataTable gives
            // an empty array, and each entry is the trimmed name column.
            DataTable dt = GetAllListTable(IncludeViewList, includePROCEDURE);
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


        public bool DropTable(string TableName)
        {
            bool result = false;
            // TableName is inserted exactly as given. True only means no SQL error was reported.
            string sqlQuere = "Drop TABLE " + TableName;

            ExecuteNoneQueryResult eNQRes = ExecuteNoneQuery(sqlQuere);
            result = !eNQRes.SqlError;

            return result;
        }


        public int CountData(string TableName, string Where = "")
        {
            // Where is appended after the keyword, so CountData("T", "A = 1") runs select count(*)
            // from T where A = 1. Only ResultInt is returned.
            string sqlQuere = "select count(*) from " + TableName;
            if (Where != "")
                sqlQuere += " where " + Where;

            ExecuteScalarResult eSRes = ExecuteScalar(sqlQuere);
            return eSRes.ResultInt;
        }


        #region Internal_Table
        /// <summary>
        /// A non-empty DBName prefixes sysobjects as DBName..sysobjects to search that database; an
        /// empty one searches the current database. Only the table name is quote-escaped.
        /// </summary>
        public string ExistTableSQL(string TableName, string DBName)
        {
            string dbH = "sysobjects";
            if (DBName != "") dbH = DBName + "..sysobjects";

            string sqlQuere;
            sqlQuere = "select name from " + dbH + " where name='" + (TableName ?? "").Replace("'", "''") + "' and (xType='U' or xType='V')";

            return sqlQuere;
        }

        /// <summary>
        /// Takes DBName first, in the opposite order from ExistTableSQL, and applies the same
        /// trimmed, case-insensitive name comparison as the public ExistTable.
        /// </summary>
        private bool ExistTable(string DBName, string TableName)
        {
            bool result = false;

            ExecuteScalarResult eSRes = ExecuteScalar(ExistTableSQL(TableName, DBName));
            if (!eSRes.SqlError && ExtensionString.ToTrimLower(eSRes.ResultString) == ExtensionString.ToTrimLower(TableName))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// DBName placeholders are replaced before table placeholders, and only for a non-empty
        /// DBName; otherwise they stay in the text. The table name is inserted as given, with no
        /// trim or case change. For example, create table {DBName}..{TableName} with Shop and
        /// Orders becomes create table Shop..Orders.
        /// </summary>
        public string CreateTableSQL(string SqlText, string tableName, string DBName)
        {
            SqlText = ExtensionString.ReplaceEx(SqlText, "GO\r\n", "\r\n");
            if (DBName != "")
            {
                SqlText = ExtensionString.ReplaceEx(SqlText, "{DBName}", DBName);
                SqlText = ExtensionString.ReplaceEx(SqlText, "[DBName]", DBName);
                SqlText = ExtensionString.ReplaceEx(SqlText, "*DBName*", DBName);
                SqlText = ExtensionString.ReplaceEx(SqlText, "@DBName@", DBName);
            }

            SqlText = ExtensionString.ReplaceEx(SqlText, "{TableName}", tableName);
            SqlText = ExtensionString.ReplaceEx(SqlText, "[TableName]", tableName);
            SqlText = ExtensionString.ReplaceEx(SqlText, "*TableName*", tableName);
            SqlText = ExtensionString.ReplaceEx(SqlText, "@TableName@", tableName);

            return SqlText;
        }

        /// <summary>
        /// dbH goes directly before sysobjects, so it must carry its own dots; Sales.. gives select
        /// name from Sales..sysobjects. The trailing " and " is cut from the filter. The procedure
        /// clause is joined with OR outside the parentheses. With all three flags true the query
        /// reads where (xType='U' or xType='V') or (xType='P') order by name. With both type flags
        /// false, no WHERE is written and includePROCEDURE has no effect, so every object is
        /// listed.
        /// </summary>
        public string ListTableSQL(bool IncludeTableList, bool IncludeViewList, string dbH = "", bool includePROCEDURE = false)
        {
            string sqlQuere;
            sqlQuere = "select name from " + dbH + "sysobjects";

            string str = "";
            if (IncludeTableList & IncludeViewList)
            {
                str += "(xType='U' or xType='V') and ";
            }
            else if (IncludeTableList && !IncludeViewList)
            {
                str += "(xType='U') and ";
            }
            else if (!IncludeTableList & IncludeViewList)
            {
                str += "(xType='V') and ";
            }

            if (str != "")
            {
                sqlQuere = sqlQuere + " where " + ExtensionString.RemoveRight(str, " and ");
                if (includePROCEDURE) sqlQuere += " or (xType='P')";
            } 

            sqlQuere += " order by name";

            return sqlQuere;
        }

        private DataTable ListTable(bool IncludeTableList, bool IncludeViewList, bool includePROCEDURE)
        {
            FillResult fRes = Fill(ListTableSQL(IncludeTableList, IncludeViewList, "", includePROCEDURE));
            return fRes.Result;
        }

        /// <summary>
        /// Tables are always included; views and procedures follow the flags.
        /// </summary>
        private DataTable GetAllListTable(bool IncludeViewList = false, bool includePROCEDURE = false)
        {
            return ListTable(true, IncludeViewList, includePROCEDURE);
        }
        #endregion
        #endregion

        #region Active DB Sql

        /// <summary>
        /// Runs two batches through ixlaVel.ExecuteNoneQuery with DataBaseType.None instead of
        /// DBConn. Only the result of the last batch is returned to the caller.
        /// </summary>
        public ExecuteNoneQueryResult CompactDB(string dbName)
        {
            DriveInfoResult dRes = iasm.ComputerInfo.GetMaxSpaceDrive();

            StringWriter sw = new StringWriter();
            bool noAttach = false;

            ExecuteNoneQueryResult eNQRes = new ExecuteNoneQueryResult();

            if (noAttach)
            {
                sw.WriteLine("DBCC LOGINFO ");      
                sw.WriteLine("EXEC SP_HELPFILE "); 
                sw.WriteLine("DBCC SHRINKFILE(" + dbName + "_log, TRUNCATEONLY)");
                sw.WriteLine("dbcc shrinkdatabase (" + dbName + ")");
                sw.WriteLine("DBCC SHRINKFILE(" + dbName + "_log, 1)");
                sw.WriteLine("use " + dbName);

                eNQRes = ixlaVel.ExecuteNoneQuery(sw.ToString(), sydetro.Type.DataBaseType.None);
                if (eNQRes.Error)
                {
                }

                sw = new StringWriter();
                sw.WriteLine("use " + dbName); 
                sw.WriteLine("dbcc shrinkdatabase (" + dbName + ")");
                eNQRes = ixlaVel.ExecuteNoneQuery(sw.ToString(), sydetro.Type.DataBaseType.None);
                if (eNQRes.Error)
                {
                }
            }
            else
            {
                // The backup file goes in the root of the drive chosen by
                // iasm.ComputerInfo.GetMaxSpaceDrive; for example, drive D and dbName Shop give
                // D:\Shop.bak. The script deletes any old file, backs up the log to it, shrinks
                // the database, then deletes the file again.
                string dbbackupfile = dRes.Drive.Letter + @":\" + dbName + ".bak";
                sw.WriteLine("use " + dbName);
                sw.WriteLine("EXECUTE master.dbo.xp_delete_file 0,N'" + dbbackupfile + "'");
                sw.WriteLine("backup log " + dbName + " TO DISK='" + dbbackupfile + "'");
                sw.WriteLine("dbcc shrinkdatabase (" + dbName + ")");
                sw.WriteLine("EXECUTE master.dbo.xp_delete_file 0,N'" + dbbackupfile + "'");

                eNQRes = ixlaVel.ExecuteNoneQuery(sw.ToString(), sydetro.Type.DataBaseType.None);
                if (eNQRes.Error)
                {
                }

                // The shrink runs again in its own batch, and eNQRes is replaced, so the returned
                // result reflects only this batch.
                sw = new StringWriter();
                sw.WriteLine("use " + dbName);
                sw.WriteLine("dbcc shrinkdatabase (" + dbName + ")");
                eNQRes = ixlaVel.ExecuteNoneQuery(sw.ToString(), sydetro.Type.DataBaseType.None);
                if (eNQRes.Error)
                {
                }
            }

            return eNQRes;
        }

        /// <summary>
        /// Sums reserved pages from sysindexes per user table (indid 0, 1 and 255), converts
        /// 8192-byte pages to whole MB, and takes the row count from the row with indid below 2.
        /// Rows come back largest first.
        /// </summary>
        public List<sydetro.Type.Name2LongValue> GetTableSize_MB()
        {
            List<sydetro.Type.Name2LongValue> r = new List<sydetro.Type.Name2LongValue>();
            StringWriter sw = new StringWriter();

            sw.WriteLine("SELECT CONVERT(VARCHAR(30), MIN(o.name)) AS t_name");
            sw.WriteLine("  , LTRIM(STR(SUM(reserved) * 8192.0 / 1024.0 / 1024.0, 15, 0) + ' MB') AS t_size");
            sw.WriteLine("  , (select rows from sysindexes where sysindexes.id = i.id and sysindexes.indid < 2) as t_count");
            sw.WriteLine("FROM   sysindexes i");
            sw.WriteLine("           INNER JOIN sysobjects o ON o.id = i.id");
            sw.WriteLine("WHERE  i.indid IN (0, 1, 255)");
            sw.WriteLine("   AND o.xtype = 'U'");
            sw.WriteLine("GROUP BY");
            sw.WriteLine("       i.id");
            sw.WriteLine("ORDER BY");
            sw.WriteLine("       -- t_name ASC");
            sw.WriteLine("       SUM(reserved) * 8192.0 / 1024.0 DESC");

            // A fill error or a null table gives an empty list rather than null.
            FillResult fRes = ixlaVel.MsSql.Fill(sw.ToTrim());

            if (fRes.Error || fRes.Result == null) return r;

            for (int loop = 0; loop < fRes.Result.Rows.Count; loop++)
            {
                DataRow row = fRes.Result.Rows[loop];
                sydetro.Type.Name2LongValue d = new sydetro.Type.Name2LongValue();

                d.Name = row["t_name"].ToTrim();
                // Strips the MB suffix and multiplies by 1024, so Value1 is in KB but only to
                // whole-MB precision, because STR rounds to 0 decimals. For example, 1536 pages
                // (12 MB) give 12288, while 100 pages (0.78 MB) round to 1 and give 1024.
                d.Value1 = row["t_size"].ToTrim().RemoveRight("MB").ToTrim().ToDouble().ToLong() * 1024;
                d.Value2 = row["t_count"].ToLong();

                r.Add(d);
            }

            return r;
        }

        /// <summary>
        /// Same query at KB resolution: pages times 8192 / 1024, so 100 pages give 800 KB and
        /// Value1 800.
        /// </summary>
        public List<sydetro.Type.Name2LongValue> GetTableSize_KB()
        {
            List<sydetro.Type.Name2LongValue> r = new List<sydetro.Type.Name2LongValue>();
            StringWriter sw = new StringWriter();

            sw.WriteLine("SELECT CONVERT(VARCHAR(30), MIN(o.name)) AS t_name");
            sw.WriteLine("  , LTRIM(STR(SUM(reserved) * 8192.0 / 1024.0, 15, 0) + ' KB') AS t_size");
            sw.WriteLine("  , (select rows from sysindexes where sysindexes.id = i.id and sysindexes.indid < 2) as t_count");
            sw.WriteLine("FROM   sysindexes i");
            sw.WriteLine("           INNER JOIN sysobjects o ON o.id = i.id");
            sw.WriteLine("WHERE  i.indid IN (0, 1, 255)");
            sw.WriteLine("   AND o.xtype = 'U'");
            sw.WriteLine("GROUP BY");
            sw.WriteLine("       i.id");
            sw.WriteLine("ORDER BY");
            sw.WriteLine("       -- t_name ASC");
            sw.WriteLine("       SUM(reserved) * 8192.0 DESC");

            FillResult fRes = ixlaVel.MsSql.Fill(sw.ToTrim());

            // A fill error or a null table gives an empty list.
            if (fRes.Error || fRes.Result == null) return r;


            for (int loop = 0; loop < fRes.Result.Rows.Count; loop++)
            {
                DataRow row = fRes.Result.Rows[loop];
                sydetro.Type.Name2LongValue d = new sydetro.Type.Name2LongValue();

                d.Name = row["t_name"].ToTrim();
                // The KB suffix is stripped and the number kept as it is, with no scaling.
                d.Value1 = row["t_size"].ToTrim().RemoveRight("KB").ToTrim().ToDouble().ToLong();
                d.Value2 = row["t_count"].ToLong();

                r.Add(d);
            }

            return r;
        }
        #endregion
    }
}
