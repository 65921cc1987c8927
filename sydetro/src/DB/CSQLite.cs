/*
 * Wraps one SQLite connection for a desktop program. It builds connection strings from a file
 * path, version and optional password, then opens, tests and closes the connection and passes
 * queries on to ixlaVel.Base helpers. Fill, FillRow, FillPaging, ExecuteNoneQuery and
 * ExecuteScalar each call the parameterless OpenDataBase when the connection is not open. That
 * call reuses the stored ConnectionString, so a successful open with a string must come first. The
 * table helpers build SQL over sqlite_master and sqlite_temp_master and run it through those same
 * query methods. Static counters total the opens and closes across all instances.
 */
using System;
using System.Data.SQLite;
using sydetro.Type;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace sydetro.DB
{
    public class CSQLite : CBase
    {
        /// <summary>
        /// Shared by all instances; it rises only after DBConn.Open succeeds in
        /// OpenDataBase(string, bool).
        /// </summary>
        public static int OpenCount;
        /// <summary>
        /// Rises only when Close is called on a connection whose state is not Closed, so closing
        /// twice counts once.
        /// </summary>
        public static int CloseCount;

        /// <summary>
        /// Created on the first open and then reused; later opens only replace its
        /// ConnectionString.
        /// </summary>
        public SQLiteConnection DBConn = null;
        /// <summary>
        /// Remembered by OpenDataBase(string, bool) and reused by the parameterless OpenDataBase;
        /// while it is empty that overload returns false.
        /// </summary>
        public String ConnectionString = "";

      public CSQLite()
      {

      }

      ~CSQLite()
      {

      }

      /// <summary>
      /// States other than Open, such as Connecting or Broken, count as not open, so the query
      /// methods try to reopen.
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
      /// Builds the string and delegates, e.g. SQLDB "a.db" gives "Data Source=a.db;Version=3;".
      /// </summary>
      public bool OpenConnectionTest(string SQLDB, string Version = "3", bool ShowError = true)
      {
         //Data Source=sydetro.db;Version=3;
         string conStr = "Data Source=" + SQLDB + ";" +
                          "Version=" + Version + ";";
         return OpenConnectionTest(conStr, ShowError);
      }

      /// <summary>
      /// Uses a separate connection that is opened and closed at once; DBConn and ConnectionString
      /// are left untouched.
      /// </summary>
      public bool OpenConnectionTest(string ConStr, bool ShowMessage)
      {

          // A bare path is accepted, so "sydetro.db" becomes "Data Source=sydetro.db;" before the
          // connection is built.
          if (ConStr.indexOfEx("Data Source=") < 0) ConStr = "Data Source=" + ConStr.AddRight(";");

          bool result = false;

         SQLiteConnection conn = new SQLiteConnection(ConStr);

         try
         {
            conn.Open();
            conn.Close();

            // Reached only if Open and Close did not throw, so true means the file could be opened
            // with that string.
            result = true;
            if (ShowMessage) System.Windows.Forms.MessageBox.Show("Connection Test Successed.", "DB Open", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         }
         catch (Exception ex)
         {
            // The exception text goes through ixlaVel.OpenErrorTrans before it is shown; with
            // ShowMessage false a failure just returns false.
            if (ShowMessage) System.Windows.Forms.MessageBox.Show(ixlaVel.OpenErrorTrans(ex.ToString()), "DB Open Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
         }

         return result;
      }


      public bool CreateDataBase(string file)
      {
         bool result = false;

         try
         {
            SQLiteConnection.CreateFile(file);
            // The result reflects whether the file exists afterwards; any exception leaves it
            // false.
            result = iasm.File.FileExist(file, false);
         }
         catch (Exception)
         {

         }

         return result;
      }

      public bool OpenDataBase(bool ShowError = true)
      {
         if (ConnectionString == "") return false;
         return OpenDataBase(ConnectionString, ShowError);
      }

      public bool OpenDataBase(string SQLDB, string Version = "3", String Passwords = "", bool ShowError = true)
      {
         //Data Source=sydetro.db;Version=3;
         string conStr = "Data Source=" + SQLDB + ";" +
                          "Version=" + Version + ";";
         // A password is added only when non-empty, e.g. "Data Source=a.db;Version=3;Password=x;".
         if(Passwords != "") conStr = conStr + "Password=" + Passwords + ";"; // 비밀번호
         return OpenDataBase(conStr, ShowError);
      }

      /// <summary>
      /// Works only on an open connection; when closed it returns false and changes nothing.
      /// </summary>
      public bool ChangePassword(string Passwords)
      {
         bool result = false;

         if (this.isOpen)
         {
            DBConn.ChangePassword(""); // 기존 비밀번호 제거
            DBConn.ChangePassword(Passwords);  // 변경된 비밀번호 설정
            result = true;
         }

         return result;
      }

      public bool OpenDataBase(string DBConnectionString, bool ShowError)
      {
         bool result = false;

         if (DBConnectionString.indexOfEx("Data Source=") < 0) DBConnectionString = "Data Source=" + DBConnectionString.AddRight(";");

         // The new string is stored before the open is tried, so even a failed open changes what
         // later parameterless reopens use.
         if (DBConnectionString != "") ConnectionString = DBConnectionString;

         // An open connection returns true at once, even if the string just stored names another
         // database. Otherwise CloseDataBase(true) closes any non-closed state quietly before
         // reopening.
         if (DBConn != null && DBConn.State == ConnectionState.Open) return true;

         //Close
         CloseDataBase(true);

         try
         {
            if (DBConn == null)
            {
               DBConn = new SQLiteConnection(ConnectionString);
            }
            else
            {
               DBConn.ConnectionString = ConnectionString;
            }


            DBConn.Open();
             
            // Marks the shared database type as SQLite, but only after a successful open.
            ixlaVel.DBType = sydetro.Type.DataBaseType.DBSQLite;

            result = true;

            OpenCount++;
         }
         catch (Exception ex)
         {
            // With ShowError false, failures are silent and Error_DBOpen is not updated.
            if (ShowError)
            {
               ixlaVel.Base.Error_DBOpen = ex.ToString();

               // Interactive sessions get a message box; otherwise the error is appended to a text
               // file, and any failure to write it is ignored.
               if(Environment.UserInteractive)
               {
                  System.Windows.Forms.MessageBox.Show(ixlaVel.OpenErrorTrans(ixlaVel.Base.Error_DBOpen), "DB Open Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
               }
               else
               {
                  try
                  {
                     iasm.File.AppendText("c:\\DaldeRex.txt", ixlaVel.Base.Error_DBOpen);
                  }
                  catch
                  {

                  }


               }
            }
         }

         return result;
      }

      /// <summary>
      /// OpenBefore true suppresses the debug line; OpenDataBase uses this before reopening.
      /// </summary>
      public void CloseDataBase(bool OpenBefore = false)
      {

         bool bol = false;
         ConnectionState state = ConnectionState.Closed;

         try
         {
            if (DBConn != null && DBConn.State != ConnectionState.Closed)
            {
               // Captures the state before closing so the log can show the change, e.g.
               // Open->Closed.
               state = DBConn.State;

               DBConn.Close();

               bol = true;

               CloseCount++;
            }
         }
         catch
         {

         }

         if (!OpenBefore)
         {
            if (bol)
            {
               // Reports the open and close totals and whether they are equal.
               System.Diagnostics.Debug.WriteLine(state.ToString() + "->" + DBConn.State.ToString() + "  ㆍ" + OpenCount.FormatNumber() + " , " + CloseCount.FormatNumber() + " == " + (OpenCount == CloseCount).ToString());
            }
            else
            {
               System.Diagnostics.Debug.WriteLine(OpenCount.FormatNumber() + " , " + CloseCount.FormatNumber() + " == " + (OpenCount == CloseCount).ToString());
            }
         }
      }

      public DataRow FillRow(string sqlQuere, bool showError = false, bool fillSchema = false)
      {
         if (!isOpen) OpenDataBase();
         // Same reopen-then-delegate pattern as the other query methods; the row comes from
         // ixlaVel.Base.FillRow.
         return ixlaVel.Base.FillRow(DBConn, sqlQuere, showError, fillSchema, 0);
      }

      public FillResult Fill(string sqlQuere, bool showError = false, bool FillSchema = false)
      {
         if (!isOpen) OpenDataBase();

         return ixlaVel.Base.Fill(DBConn, sqlQuere, showError, FillSchema, false, 0);
      }

      public FillPagingResult FillPaging(string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool showSqlError = false, bool FillSchema = false)
      {
         if (!isOpen) OpenDataBase();

         return ixlaVel.Base.FillPaging(DBConn, sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, showSqlError, FillSchema);
      }

      public ExecuteNoneQueryResult ExecuteNoneQuery(string sqlQuere)
      {
         if (!isOpen) OpenDataBase();

         return ixlaVel.Base.ExecuteNoneQuery(DBConn, sqlQuere, false);
      }

      public ExecuteScalarResult ExecuteScalar(String sqlQuere)
      {
         if (!isOpen) OpenDataBase();

         return ixlaVel.Base.ExecuteScalar(DBConn, sqlQuere, false);
      }

      public String[] GetAllListTableArray(bool IncludeViewList = false)
      {
         DataTable dt = GetAllListTable(IncludeViewList);
         int k = 0;

         // Sized to the row count, or zero when the listing is null, so the result is never null;
         // k always equals i.
         string[] rtn = new string[dt != null ? dt.Rows.Count : 0];

         if (dt != null)
         {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
               // Reads the single "name" column produced by ListTableSQL.
               String name = dt.Rows[i]["name"].ToTrim();
               rtn[k++] = name;
            }
         }

         return rtn;
      }


      public bool ExistTable(String TableName)
      {
         bool result = false;

         sydetro.Type.ExecuteScalarResult dt = ExecuteScalar(ExistTableSQL(TableName));
         // True only when the query succeeded and the count is above zero; an SQL error counts as
         // not existing.
         if (!dt.SqlError && dt.ResultInt > 0)
         {
            result = true;
         }

         return result;
      }



      public bool CreateTable(string SqlText, string tableName)
      {
         bool result = false;

         // An existing table returns true without running SqlText.
         if (ExistTable(tableName))
         {
            return true;
         }
         else
         {
            ExecuteNoneQuery(CreateTableSQL(SqlText, tableName));

            // Success is judged by checking again that the table exists, not by the
            // ExecuteNoneQuery result.
            if (ExistTable(tableName))
            {
               result = true;
            }


            return result;
         }
      }

      /// <summary>
      /// Counts matching tables and views in the main and temp schemas. Quotes in the name are
      /// doubled and null is treated as empty, e.g. O'Neil becomes 'O''Neil'.
      /// </summary>
      public string ExistTableSQL(String TableName)
      {
         StringWriter sw = new StringWriter();
         sw.WriteLine("select count(*) from (");
         sw.WriteLine("SELECT name FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite_%' UNION ALL SELECT name FROM sqlite_temp_master WHERE type IN ('table', 'view') ORDER BY 1)");
         sw.WriteLine("where name = '" + (TableName ?? "").Replace("'", "''") + "'");

         return sw.ToTrim();
      }





      /// <summary>
      /// SqlText의 테이블 이름 자리표시자를 tableName으로 바꾸어 테이블 생성 SQL을 만듦
      /// </summary>
      public String CreateTableSQL(string SqlText, string tableName)
      {
         // Removes GO lines ending in CRLF, then fills each placeholder form, e.g. "CREATE TABLE
         // {TableName} (id int)" with "Users" gives "CREATE TABLE Users (id int)".
         SqlText = SqlText.ReplaceEx("GO\r\n", "\r\n");
         SqlText = SqlText.ReplaceEx("{TableName}", tableName);
         SqlText = SqlText.ReplaceEx("[TableName]", tableName);
         SqlText = SqlText.ReplaceEx("*TableName*", tableName);
         SqlText = SqlText.ReplaceEx("@TableName@", tableName);
         return SqlText;
      }

      public bool DropTable(string TableName)
      {
         string sqlQ = "Drop TABLE " + TableName;

         sydetro.Type.ExecuteNoneQueryResult q = ExecuteNoneQuery(sqlQ);

         // True whenever the statement ran without an SQL error.
         return !q.SqlError;
      }

      public int CountData(String TableName, String Where = "")
      {
         string sqlQ = "select count(*) from " + TableName;
         // The filter is added only when non-empty, e.g. ("Users", "age>3") gives "select count(*)
         // from Users where age>3".
         if (Where != "") sqlQ = sqlQ + " where " + Where;

         return this.ExecuteScalar(sqlQ).ResultInt;
      }

      public string ListTableSQL(bool IncludeTableList, bool IncludeViewList)
      {

         string ExtText = "";
         // With both flags false, ExtText stays empty, the IN list is empty and no names are
         // returned.
         if ((IncludeTableList) & (IncludeViewList))
         {
            ExtText = "'table', 'view'";
         }
         else if ((IncludeTableList) && (!IncludeViewList))
         {
            ExtText = "'table'";
         }
         else if ((!IncludeTableList) & (IncludeViewList))
         {
            ExtText = "'view'";
         }

         StringWriter sw = new StringWriter();
         sw.WriteLine("select * from (");
         sw.WriteLine("SELECT name FROM sqlite_master WHERE type IN (" + ExtText + ") AND name NOT LIKE 'sqlite_%' UNION ALL SELECT name FROM sqlite_temp_master WHERE type IN (" + ExtText + ") ORDER BY 1)");
         sw.WriteLine("order by name");

         return sw.ToTrim();
      }

      /// <summary>
      /// Returns the names of the tables and/or views, ordered by name.
      /// </summary>
      /// <param name="IncludeTableList">Table list including</param>
      /// <param name="IncludeViewList">View or including list</param>
      DataTable ListTable(bool IncludeTableList, bool IncludeViewList)
      {
         FillResult fr = Fill(ListTableSQL(IncludeTableList, IncludeViewList));

         // Returns only the DataTable; the error flag in FillResult is dropped here.
         return fr.Result;
      }

     DataTable GetAllListTable(bool IncludeViewList = false)
     {

        // Tables are always included; views only on request.
        return ListTable(true, IncludeViewList);
     }



   }



}
