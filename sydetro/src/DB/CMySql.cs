/*
 * Manages one MySQL connection and builds schema queries on it. OpenDataBase stores the connection
 * string and opens DBConn. Every Fill, FillRow, FillPaging and Execute call first reopens DBConn
 * from the stored string when it is not open, then hands it to ixlaVel.Base. The table helpers
 * build SQL against information_schema, filtered by DataBaseName when it is set, and run it
 * through those same methods, so they depend on a usable stored connection string.
 * OpenConnectionTest only probes a connection string and never touches DBConn.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using sydetro;
using sydetro.Type;
using MySql.Data.MySqlClient;

namespace sydetro.DB
{
    public class CMySql : CBase
    {
        public MySqlConnection DBConn = null;
        /// <summary>
        /// Kept from the last OpenDataBase call that had a non-empty string, and reused by the
        /// parameterless OpenDataBase whenever a query finds the connection closed.
        /// </summary>
        public string ConnectionString = "";
        /// <summary>
        /// When non-empty, ListTableSQL and ExistTableSQL are limited to this schema. It is set by
        /// the server-address overloads of OpenConnectionTest and OpenDataBase.
        /// </summary>
        public string DataBaseName = "";
        public bool UseGlobal = true;

        public CMySql()
        {
 
        }
        public bool isOpen
        {
            get
            {
                if ((DBConn != null) && (DBConn.State == ConnectionState.Open))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public bool OpenConnectionTest(string ServerAddr, string DataBase, string UID, string Pwd, bool ShowMessage)
        {
            // DataBaseName is set even if the test fails, which changes the schema that later
            // table queries use.
            DataBaseName = DataBase;
            string DBConnectionString = "Server=" + ServerAddr + ";Database=" + DataBase + ";Uid=" + UID + ";Pwd=" + Pwd + ";";

            return OpenConnectionTest(DBConnectionString, ShowMessage);
        }
        public bool OpenConnectionTest(string ConStr, bool ShowMessage)
        {
            bool result = false;

            // Uses a separate connection, so a test never replaces or closes DBConn; after a
            // successful open it is closed at once.
            MySqlConnection pDBConn = new MySqlConnection(ConStr);

            try
            {
                pDBConn.Open();
                result = true;
                pDBConn.Close();

                if (ShowMessage) MessageBox.Show("Connection Test Successed.", "DB Open", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                // Unless ShowMessage is set, a failure shows only in the return value. The error
                // text goes through ixlaVel.OpenErrorTrans before display.
                if (ShowMessage) MessageBox.Show(ixlaVel.OpenErrorTrans(e.ToString()), "DB Open Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            return result;
        }
        public bool OpenDataBase()
        {
            // Reopens from the stored string and always shows errors. With no stored string it
            // returns false, and the calling query method continues with the unopened connection.
            if (ConnectionString == "") return false;
            else return OpenDataBase(ConnectionString, true);
        }
        public bool OpenDataBase(string ServerAddr, string DataBase, string UID, string Pwd, bool ShowError = true)
        {
            DataBaseName = DataBase;
            // Allow User Variables=True lets statements use @variables without the connector
            // treating them as parameters.
            string DBConnectionString = "Server=" + ServerAddr + ";Database=" + DataBase + ";Uid=" + UID + ";Pwd=" + Pwd + ";Allow User Variables=True;";

            return OpenDataBase(DBConnectionString, ShowError);
        }
        public bool OpenDataBase(string DBConnectionString, bool ShowError)
        {
            bool result = false;

            // An empty argument keeps the previously stored string, so OpenDataBase("", false)
            // quietly reopens with the last settings.
            if (DBConnectionString != "")
                ConnectionString = DBConnectionString;

            // The previous connection is closed before DBConn is replaced.
            CloseDataBase();
            try
            {
                DBConn = new MySqlConnection(ConnectionString);
                DBConn.StateChange += DBConn_StateChange;
                DBConn.Open();
                if (UseGlobal)
                    ixlaVel.DBType = DataBaseType.MYSQL;

                result = true;
            }
            catch (Exception ex)
            {
                // Both the full exception text and its short message are kept for later use;
                // ShowError only controls the message box.
                ixlaVel.Base.Error_DBOpen = ex.ToString();
                ixlaVel.Base.Error_DBOpen_Simple = ex.Message;

                if (ShowError) MessageBoxEx.Show(ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            
            return result;
        }
        public bool ExistDataBase(string DBName)
        {
            // The target name and each listed name both go through ToTrimLower before being
            // compared.
            DBName = DBName.ToTrimLower();
            bool result = false;

            if (!isOpen) OpenDataBase();
            if (!isOpen) return result;

            // SHOW DATABASES returns one row per database visible to the account, with the name in
            // the first column.
            var res = Fill("show DataBases");
            if (res.Error)
            {
                return result;
            }

            for (int i = 0; i < res.Result.Rows.Count; i++)
            {
                string s1 = (res.Result.Rows[i][0]).ToTrim("");
                string s2 = s1.ToTrimLower();
                if (s2 == DBName)
                {
                    result = true;
                    break;
                }
            }
            
            return result;
        }
        void DBConn_StateChange(object sender, StateChangeEventArgs e)
        {
            if (e.OriginalState == ConnectionState.Open && e.CurrentState != ConnectionState.Open)
            {
            }
        }
        public void CloseDataBase()
        {
            // Any exception from Close is swallowed, including the one raised when DBConn was
            // never created.
            try
            {
                DBConn.Close();
            }
            catch
            {
            }
        }
        public DataRow FillRow(string sqlQuere)
        {
            // Each query method reopens from the stored ConnectionString when the connection is
            // not open, so a dropped connection is restored on the next call.
            if (!isOpen) OpenDataBase();
            return ixlaVel.Base.FillRow(DBConn, sqlQuere, false, false);
        }
        public DataRow FillRow(string sqlQuere, bool showError)
        {
            if (!isOpen) OpenDataBase();
            return ixlaVel.Base.FillRow(DBConn, sqlQuere, showError, false);
        }
        public DataRow FillRow(string sqlQuere, bool showError, bool FillSchem)
        {
            if (!isOpen) OpenDataBase();
            return ixlaVel.Base.FillRow(DBConn, sqlQuere, showError, FillSchem);
        }
        public FillResult Fill(string sqlQuere)
        {
            if (!isOpen) OpenDataBase();
            return ixlaVel.Base.Fill(DBConn, sqlQuere, false, false);
        }
        public FillResult Fill(string sqlQuere, bool showError, bool FillSchema)
        {
            if (!isOpen) OpenDataBase();
            return ixlaVel.Base.Fill(DBConn, sqlQuere, showError, FillSchema);
        }
        /// <summary>
        /// PageSize and CurPage are passed through unchanged; their range and base are handled by
        /// ixlaVel.Base.
        /// </summary>
        public FillPagingResult FillPaging(string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool showSqlError = false, bool FillSchema=false)
        {
            if (!isOpen) OpenDataBase();
            return ixlaVel.Base.FillPaging(DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
        }
        public ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere)
        {
            if (!isOpen) OpenDataBase();
            return ixlaVel.Base.ExecuteNoneQuery(DBConn, sqlQuere, false);
        }
        public ExecuteScalarResult ExecuteScalar(string sqlQuere)
        {
            if (!isOpen) OpenDataBase();
            return ixlaVel.Base.ExecuteScalar(DBConn, sqlQuere, false);
        }
        public string[] GetAllListTableArray(bool IncludeViewList = false)
        {
            var dsTable = GetAllListTable(IncludeViewList);

            int n = 0;
            // When the list query yields no table, the result is an empty array rather than null.
            string[] rdata = new string[dsTable != null ? dsTable.Rows.Count : 0];
            if (dsTable != null)
            {
                for (int i = 0; i < dsTable.Rows.Count; i++)
                {
                    // The column is "name" because ListTableSQL aliases TABLE_NAME to it.
                    string s1 = (dsTable.Rows[i]["name"]).ToTrim("");
                    rdata[n++] = s1;
                }
            }

            return rdata;
        }
        public bool ExistTable(string TableName)
        {
            bool result = false;

            var res = ExecuteScalar(ExistTableSQL(TableName));
            // A failed query counts as "does not exist", the same as a zero count.
            if (!res.SqlError && res.ResultInt > 0) result = true;

            return result;
        }
        public bool CreateTable(string SqlText, string tableName)
        {
            bool result = false;

            // An existing table counts as success, and the script is not run.
            if (ExistTable(tableName))
            {
                return true;
            }

            ExecuteNoneQuery(CreateTableSQL(SqlText, tableName));

            // Success is judged by checking for the table again, not by the script's result, so a
            // script that creates the table under another name returns false.
            if (ExistTable(tableName))
            {
                result = true;
            }

            return result;
        }
        public string CreateTableSQL(string SqlText, string tableName)
        {
            // GO lines, which are batch separators and not MySQL syntax, become plain line breaks.
            // Then four placeholder spellings are replaced by tableName, e.g. "CREATE TABLE
            // {TableName} (id int)" with tableName log becomes "CREATE TABLE log (id int)".
            SqlText = SqlText.ReplaceEx("GO\r\n", "\r\n");
            SqlText = SqlText.ReplaceEx("{TableName}", tableName);
            SqlText = SqlText.ReplaceEx("[TableName]", tableName);
            SqlText = SqlText.ReplaceEx("*TableName*", tableName);
            SqlText = SqlText.ReplaceEx("@TableName@", tableName);

            return SqlText;
        }
        public bool DropTable(string TableName)
        {
            string sql = "Drop TABLE " + TableName;
            var res = ExecuteNoneQuery(sql);

            // True when the statement ran without an SQL error.
            return !res.SqlError;
        }
        public int CountData(string TableName, string Where="")
        {
            string sql = "select count(*) from " + TableName;

            // Where is appended as raw SQL, e.g. CountData("users", "age > 30") runs select
            // count(*) from users where age > 30; with an empty Where every row is counted.
            if (Where != "") sql += " where " + Where;

            return ExecuteScalar(sql).ResultInt;
        }
        public string ListTableSQL(bool IncludeTableList, bool IncludeViewList)
        {
            string filter = "";

            // The two flags choose BASE TABLE, VIEW or both. For example, with DataBaseName shop
            // and only tables requested, the query reads WHERE table_schema = 'shop' and
            // (TABLE_TYPE='BASE TABLE') order by name.
            if (IncludeTableList & IncludeViewList)
            {
                filter = "TABLE_TYPE='BASE TABLE' or TABLE_TYPE='VIEW'";
            }
            else if (IncludeTableList && !IncludeViewList)
            {
                filter = "TABLE_TYPE='BASE TABLE'";
            }
            else if (!IncludeTableList && IncludeViewList)
            {
                filter = "TABLE_TYPE='VIEW'";
            }

            StringWriter sql = new StringWriter();

            sql.WriteLine("SELECT TABLE_NAME as name");
            sql.WriteLine("");
            sql.WriteLine("FROM information_schema.tables");
            sql.WriteLine("");
            sql.WriteLine("WHERE ");
            if (DataBaseName != "")
            sql.WriteLine("table_schema = '" + SqlLiteral(DataBaseName) + "' and ");
            sql.WriteLine("(" + filter + ")");

            return sql.ToString().RemoveRight(" and ") + " order by name";
        }
        DataTable ListTable(bool IncludeTableList, bool IncludeViewList)
        {
            var res = Fill(ListTableSQL(IncludeTableList, IncludeViewList));
            return res.Result;
        }
        DataTable GetAllListTable(bool IncludeViewList = false)
        {
            return ListTable(true, IncludeViewList);
        }

        public string ExistTableSQL(string TableName) 
        {
            StringWriter sql = new StringWriter();

            sql.WriteLine("SELECT count(*)");
            sql.WriteLine("");
            sql.WriteLine("FROM information_schema.tables");
            sql.WriteLine("");
            sql.WriteLine("WHERE");
            if (DataBaseName != "")
            sql.WriteLine("table_schema = '" + SqlLiteral(DataBaseName) + "' and ");
            // The table name goes through SqlLiteral, so a name containing a quote still forms a
            // single literal.
            sql.WriteLine("table_name = '" + SqlLiteral(TableName) + "'");

            return sql.ToTrim("");
        }
        /// <summary>
        /// Doubles backslashes and single quotes so the value fits inside a quoted MySQL literal,
        /// e.g. O'Brien becomes O''Brien; null becomes an empty string.
        /// </summary>
        static string SqlLiteral(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
