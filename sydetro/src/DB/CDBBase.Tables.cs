/*
 * Builds and runs table-level SQL for several database back ends. Most methods switch on a
 * DataBaseType and forward to the matching engine object on ixlaVel (MsSql, SQLite, DaldeRex,
 * MySql, Access); a listed but unsupported type gets a message box and a null, empty or false
 * result. FillPaging works directly on an OleDb connection for Access and Excel: it counts the
 * matching rows, works out page numbers and a ten-page navigation block, then fetches one page
 * with nested TOP queries over the RecordNo column. The insert and delete builders join SQL text
 * from pieces, and string values are escaped through ValidateDBValue and GetSqlValuesQuote. The
 * bulk deletes first read each table's columns with a zero-row query, so only tables that hold the
 * target field are touched. TransSQLException turns raw duplicate-key error text into a shorter
 * message and an SQLExceptionType.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using sydetro.Events;
using sydetro.Type;

namespace sydetro.DB
{
  public partial class CDBBase : CBase
  {
    /// <summary>
    /// Returns one page of rows from sqlTable and fills in paging figures in the result. For
    /// example, PageSize 20, CurPage 3 and 45 matching rows give StartRow 41, EndRow 60, PageCount
    /// 3 and navigation pages 1 to 3. The table needs a RecordNo column, because the page is picked
    /// by RecordNo membership. sqlOrderby must be a single column of sqlTable, optionally followed
    /// by asc or desc, since "sqlTable." is put in front of it.
    /// </summary>
    public FillPagingResult FillPaging(OLEDB_Type dbType, OleDbConnection DBConn, string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool showSqlError = false, bool FillSchema = false)
    {
      // A zero page size becomes 1, so the PageCount division below never divides by zero.
      if (PageSize == 0)
        PageSize = 1;
      // For the events, every OleDb type except EXCEL is reported as Access.
      DataBaseType dbType1 = DataBaseType.Access;
      if (dbType == OLEDB_Type.EXCEL)
        dbType1 = DataBaseType.EXCEL;
      FillPagingResult fillPagingResult;
      fillPagingResult = default(FillPagingResult);
      fillPagingResult.DBConnection = false;
      fillPagingResult.Result = new DataTable();
      fillPagingResult.SqlError = false;
      fillPagingResult.SqlException = "";
      // Error starts true and is cleared only after a successful Fill, so every early return
      // reports failure.
      fillPagingResult.Error = true;
      fillPagingResult.PageSize = PageSize;
      fillPagingResult.CurPage = CurPage;
      fillPagingResult.StartRow = fillPagingResult.PageSize * (fillPagingResult.CurPage - 1) + 1;
      fillPagingResult.EndRow = fillPagingResult.StartRow + fillPagingResult.PageSize - 1;
      fillPagingResult.TotalCount = 0;
      // Listeners are notified before the connection is checked. The query text has not been built
      // yet at this point.
      ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(dbType1, SqlExecuteType.FillPaging, fillPagingResult.Sql));
      if (DBConn == null)
      {
        fillPagingResult.SqlError = true;
        fillPagingResult.SqlException = "Db Not Opened(db con is null)";
        return fillPagingResult;
      }
      // A closed connection gets one attempt to open. Any exception is swallowed here, and the
      // state check that follows turns the failure into a SqlError result.
      if (DBConn.State != ConnectionState.Open)
      {
        try
        {
          DBConn.Open();
        }
        catch (Exception)
        {
        }
      }
      if (DBConn.State != ConnectionState.Open)
      {
        fillPagingResult.SqlError = true;
        fillPagingResult.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
        return fillPagingResult;
      }
      fillPagingResult.DBConnection = true;
      // Locks the connection object so the count query and the page fill run as one unit against a
      // connection other threads may share.
      lock (DBConn)
      {
        // The count uses only the table and filter, not sqlField, so TotalCount is the number of
        // rows matching sqlWhere.
        string cmdText = "SELECT count(*) from  " + sqlTable;
        if (sqlWhere != null && sqlWhere != "")
          cmdText = cmdText + " where " + sqlWhere;
        ExecuteScalarResult executeScalarResult = this.ExecuteScalar(dbType, DBConn, cmdText, false);
        if (executeScalarResult.Error)
        {
          fillPagingResult.Sql = cmdText;
          fillPagingResult.SqlError = true;
          fillPagingResult.SqlException = executeScalarResult.SqlException;
          fillPagingResult.Result = (DataTable) null;
          return fillPagingResult;
        }
        fillPagingResult.TotalCount = executeScalarResult.ResultInt;
        // Rounds up so a partial last page counts: 45 rows at 20 per page give 3 pages.
        fillPagingResult.PageCount = (int) Math.Ceiling((decimal) fillPagingResult.TotalCount / (decimal) fillPagingResult.PageSize);
        int num = 10;
        // Navigation pages come in blocks of ten. CurPage 13 gives floor(12/10)*10+1 = 11, so the
        // block shows pages 11 to 20 before clamping.
        fillPagingResult.PagingStart = (int) Math.Floor((decimal) (fillPagingResult.CurPage - 1) / new Decimal(10L)) * num + 1;
        fillPagingResult.PagingEnd = fillPagingResult.PagingStart + num - 1;
        // Clamps the block to the real page count. With no rows, PageCount is 0, so both ends
        // first drop to 0 and the checks below lift them to 1.
        if (fillPagingResult.PagingStart > fillPagingResult.PageCount)
          fillPagingResult.PagingStart = fillPagingResult.PageCount;
        if (fillPagingResult.PagingEnd > fillPagingResult.PageCount)
          fillPagingResult.PagingEnd = fillPagingResult.PageCount;
        if (fillPagingResult.PagingStart <= 0)
          fillPagingResult.PagingStart = 1;
        if (fillPagingResult.PagingEnd <= 0)
          fillPagingResult.PagingEnd = 1;
        StringWriter output = new StringWriter();
        // When no order clause is given, the page is ordered by RecordNo, ascending outside and
        // descending in the reversing subquery.
        string str1 = "RecordNo";
        string str2 = str1 + " ASC";
        string str3 = str1 + " DESC";
        // Builds the reverse of the caller's order for the middle query. If the clause contains
        // the word desc, every desc becomes asc; otherwise every asc becomes desc; with neither
        // word, desc is appended, so "Name" gives "Name desc".
        if (sqlOrderby != "")
        {
          str2 = sqlOrderby;
          if (Regex.IsMatch(str2, @"\bdesc\b", RegexOptions.IgnoreCase))
          {
            str3 = Regex.Replace(str2, @"\bdesc\b", "asc", RegexOptions.IgnoreCase);
          }
          else
          {
            if (Regex.IsMatch(str2, @"\basc\b", RegexOptions.IgnoreCase))
            {
              str3 = Regex.Replace(sqlOrderby, @"\basc\b", "desc", RegexOptions.IgnoreCase);
            }
            else
            {
              str3 = sqlOrderby + " desc";
            }
          }
        }
        // The query has three levels. The innermost takes the first EndRow rows in the requested
        // order; the middle one reverses that set and keeps the last num2 of them; the outer one
        // returns those rows' full records in the requested order again.
        output.WriteLine("SELECT " + sqlTable + ".*");
        output.WriteLine("FROM " + sqlTable);
        output.WriteLine("WHERE " + sqlTable + "." + str1 + " In ");
        output.WriteLine("      (");
        // Limits the middle TOP to the rows that really exist on this page. With 45 rows and
        // StartRow 41 this gives 5; TOP 20 would instead reach back to rows 26 to 45.
        int num2 = Math.Min(fillPagingResult.PageSize, fillPagingResult.TotalCount - fillPagingResult.StartRow + 1);
        // When CurPage is past the end, the count is zero or less and falls back to PageSize. The
        // query then returns the last PageSize rows that the inner TOP reaches.
        if (num2 <= 0)
          num2 = fillPagingResult.PageSize;
        output.WriteLine("        SELECT TOP " + num2.ToString() + " A." + str1);
        // The square-bracket derived table followed by a period and AS A is the Jet/Access form of
        // a subquery in FROM. The alias A is used by the middle SELECT and ORDER BY.
        output.WriteLine("        FROM [");
        output.WriteLine("               SELECT TOP " + fillPagingResult.EndRow.ToString() + " " + sqlField);
        output.WriteLine("               FROM " + sqlTable);
        if (sqlWhere != null && sqlWhere != "")
          output.Write(" where " + sqlWhere);
        output.WriteLine("               ORDER BY " + sqlTable + "." + str2);
        output.WriteLine("             ]. AS A");
        output.WriteLine("        ORDER BY A." + str3);
        output.WriteLine("      )");
        output.WriteLine("ORDER BY " + sqlTable + "." + str2);
        output.WriteLine("");
        fillPagingResult.Sql = output.ToString();
        OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(output.ToString(), DBConn);
        // An adapter built from query text has only a SelectCommand, so the null checks skip the
        // other three. The select gets the class-wide CommandTimeout.
        if (oleDbDataAdapter.DeleteCommand != null)
          oleDbDataAdapter.DeleteCommand.CommandTimeout = CDBBase.CommandTimeout;
        if (oleDbDataAdapter.InsertCommand != null)
          oleDbDataAdapter.InsertCommand.CommandTimeout = CDBBase.CommandTimeout;
        if (oleDbDataAdapter.UpdateCommand != null)
          oleDbDataAdapter.UpdateCommand.CommandTimeout = CDBBase.CommandTimeout;
        if (oleDbDataAdapter.SelectCommand != null)
          oleDbDataAdapter.SelectCommand.CommandTimeout = CDBBase.CommandTimeout;
        try
        {
          // When requested, the column schema is loaded before the data, using this instance's
          // schType setting.
          if (FillSchema)
          {
            oleDbDataAdapter.FillSchema(fillPagingResult.Result, this.schType);
          }
          oleDbDataAdapter.Fill(fillPagingResult.Result);
          // The table name is built from the current second, the millisecond and a random number,
          // so separate results rarely share a name.
          fillPagingResult.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
          fillPagingResult.Error = false;
        }
        catch (Exception ex)
        {
          string s1 = "";
          // The SQL text is put in front of the error text only while a debugger is attached.
          // Otherwise callers get the exception text alone.
          if (Debugger.IsAttached)
            s1 = fillPagingResult.Sql + "\r\n\r\n";
          fillPagingResult.SqlError = true;
          fillPagingResult.SqlException = s1 + ex.ToString();
          fillPagingResult.Result = (DataTable) null;
          if (showSqlError)
            MessageBoxEx.Show(s1 + ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // Per-type counters count successes and failures. Every type other than ACCESS is counted
        // under EXCEL.
        if (fillPagingResult.SqlError)
        {
          if (dbType == OLEDB_Type.ACCESS)
          {
            ++CntACCESS.ErrCntFillPaging;
          }
          else
          {
            ++CntEXCEL.ErrCntFillPaging;
          }
        }
        else
        {
          if (dbType == OLEDB_Type.ACCESS)
          {
            ++CntACCESS.CntFillPaging;
          }
          else
          {
            ++CntEXCEL.CntFillPaging;
          }
        }
        int num1 = 0;
        if (fillPagingResult.Result != null)
          num1 = fillPagingResult.Result.Rows.Count;
        // Reports the number of rows returned (0 when Result is null), whether the call succeeded,
        // and any error text.
        ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(dbType1, SqlExecuteType.FillPaging, fillPagingResult.Sql, num1.ToString(), !fillPagingResult.Error, fillPagingResult.SqlException));
        return fillPagingResult;
      }
    }

    /// <summary>
    /// Ignores the row itself and forwards its owning DataTable to GetInsertSQLfromTable with no
    /// skip list.
    /// </summary>
    public string GetInsertSQLfromRow(DataBaseType dbType, string DataBaseName, string Table, DataRow DataRow) => this.GetInsertSQLfromTable(dbType, DataBaseName, Table, DataRow.Table);

    /// <summary>행에서 Insert SQL 문을 가져옵니다.</summary>
    /// <param name="Table">테이블 이름 필수</param>
    /// <param name="sourceRow">DataRow 필수</param>
    /// <param name="dbType">기본값 : ixlaVel.DBType</param>
    /// <param name="DataBaseName">데이타베이스 이름, 기본값 : "" </param>
    /// <param name="UseIdent">기본값 : false</param>
    public string GetInsertSQLfromRow(string Table, DataRow sourceRow, DataBaseType dbType = DataBaseType.Default, string DataBaseName = "", bool UseIdent = false)
    {
      // Default means the application-wide type in ixlaVel.DBType.
      if (dbType == DataBaseType.Default)
        dbType = ixlaVel.DBType;
      StringWriter output1 = new StringWriter();
      StringWriter output2 = new StringWriter();
      StringWriter output3 = new StringWriter();
      // Column names and quoted values are collected in two parallel writers, so the names and
      // values stay in the same order.
      for (int index = 0; index < sourceRow.Table.Columns.Count; ++index)
      {
        DataColumn column = sourceRow.Table.Columns[index];
        string trimLower = column.ColumnName.ToTrimLower();
        // Leaves out a column named row, any name starting with three underscores, and, unless
        // UseIdent is set, RecordNo and auto-increment columns. With RecordNo (auto), Name and
        // ___tmp, only [Name] is written.
        if ((UseIdent || !(trimLower == "recordno")) && !(trimLower == "row") && !(trimLower.Left(3) == "___") && (UseIdent || !column.AutoIncrement))
        {
          output2.Write("[" + sourceRow.Table.Columns[index].ColumnName + "],");
          // The value is formatted and quoted according to the column's .NET DataType, not the
          // database's own type.
          output3.Write(this.GetSqlValuesQuote(dbType, sourceRow.Table.Columns[index].DataType, sourceRow[index]) + ",");
        }
      }
      output1.Write("insert into ");
      // With a database name, the prefix from GetDBH is put in front of the table name without
      // brackets. Without one, the table name is bracketed.
      if (DataBaseName != "")
      {
        output1.Write(ixlaVel.GetDBH(dbType, DataBaseName) + Table);
      }
      else
      {
        output1.Write("[" + Table + "]");
      }
      output1.Write("(");
      // Each column added a trailing comma, and RemoveRight(",") is applied to the list before it
      // is closed.
      output1.Write(((object) output2).ToString().RemoveRight(","));
      output1.Write(")");
      output1.Write(" values(");
      output1.Write(((object) output3).ToString().RemoveRight(","));
      output1.WriteLine(")");
      return ((object) output1).ToTrim("");
    }

    public string GetInsertSQLfromTable(
      DataBaseType dbType,
      string DataBaseName,
      string Table,
      DataTable sourceTable,
      string[] SkipField = null)
    {
      StringWriter stringWriter = new StringWriter();
      for (int index = 0; index < sourceTable.Rows.Count; ++index)
      {
        DataRow dataRow = sourceTable.Rows[index];
      }
      return ((object) stringWriter).ToString();
    }

    /// <summary>
    /// Uses the application-wide database type.
    /// </summary>
    public string[] GetTableList(bool IncludeViewList)
    {
      return this.GetTableList(ixlaVel.DBType, IncludeViewList);
    }

    /// <summary>
    /// Returns null for Access, EXCEL and MariaMySql after a message box, and returns null with no
    /// message for any type not listed, such as Default. Callers must check for null.
    /// </summary>
    public string[] GetTableList(DataBaseType dbType, bool IncludeViewList)
    {
      string[] strArray = (string[]) null;
      switch (dbType)
      {
        case DataBaseType.SqlServer:
          strArray = ixlaVel.MsSql.GetAllListTableArray(IncludeViewList, false);
          break;
        case DataBaseType.SQLite:
          strArray = ixlaVel.SQLite.GetAllListTableArray(IncludeViewList);
          break;
        case DataBaseType.DaldeRex:
          strArray = ixlaVel.DaldeRex.GetAllListTableArray(IncludeViewList);
          break;
        case DataBaseType.MySql:
          strArray = ixlaVel.MySql.GetAllListTableArray(IncludeViewList);
          break;
        case DataBaseType.Access:
        case DataBaseType.EXCEL:
        case DataBaseType.MariaMySql:
          MessageBox.Show("ixlaVel.Base.GetTableList() - " + dbType.ToString() + " 개발 필요");
          break;
      }
      return strArray;
    }

    public string GetTableListSQL(bool IncludeViewList, string dbH = "") => this.GetTableListSQL(ixlaVel.DBType, IncludeViewList, dbH);

    /// <summary>
    /// Only the SQL Server branch passes the dbH prefix; the other engines ignore it.
    /// </summary>
    public string GetTableListSQL(DataBaseType dbType, bool IncludeViewList, string dbH = "")
    {
      string ls = "";
      switch (dbType)
      {
        case DataBaseType.SqlServer:
          ls = ixlaVel.MsSql.ListTableSQL(true, IncludeViewList, dbH);
          break;
        case DataBaseType.SQLite:
          ls = ixlaVel.SQLite.ListTableSQL(true, IncludeViewList);
          break;
        case DataBaseType.DaldeRex:
          ls = ixlaVel.DaldeRex.ListTableSQL(true, IncludeViewList);
          break;
        case DataBaseType.MySql:
          ls = ixlaVel.MySql.ListTableSQL(true, IncludeViewList);
          break;
        case DataBaseType.Access:
        case DataBaseType.EXCEL:
        case DataBaseType.MariaMySql:
          // The message text names GetTableList, although this is the SQL-text variant.
          MessageBox.Show("ixlaVel.Base.GetTableList() - " + dbType.ToString() + " 개발 필요");
          break;
      }
      return ls;
    }

    public string[] GetAllListTableArray(bool IncludeViewList = false, bool includePROCEDURE = false) => this.GetAllListTableArray(ixlaVel.DBType, IncludeViewList, includePROCEDURE);

    /// <summary>
    /// Unlike GetTableList, this overload handles Access, through a call that takes no view or
    /// procedure flags. Every other type not listed falls to default, shows a message and returns
    /// null.
    /// </summary>
    public string[] GetAllListTableArray(DataBaseType dbType, bool IncludeViewList = false, bool includePROCEDURE = false)
    {
      string[] strArray = (string[]) null;
      switch (dbType)
      {
        case DataBaseType.Access:
          strArray = ixlaVel.Access.GetAllListTableArray();
          break;
        case DataBaseType.SQLite:
          strArray = ixlaVel.SQLite.GetAllListTableArray(IncludeViewList);
          break;
        case DataBaseType.SqlServer:
          strArray = ixlaVel.MsSql.GetAllListTableArray(IncludeViewList, includePROCEDURE);
          break;
        case DataBaseType.DaldeRex:
          strArray = ixlaVel.DaldeRex.GetAllListTableArray(IncludeViewList);
          break;
        case DataBaseType.MySql:
          strArray = ixlaVel.MySql.GetAllListTableArray(IncludeViewList);
          break;
        default:
          MessageBox.Show("ixlaVel.Base.GetAllListTableArray() - " + dbType.ToString() + " 개발 필요");
          break;
      }
      return strArray;
    }

    public bool DropTable(string TableName) => this.DropTable(ixlaVel.DBType, TableName);

    /// <summary>
    /// Returns false when the type has no branch, after showing a message.
    /// </summary>
    public bool DropTable(DataBaseType dbType, string TableName)
    {
      bool flag = false;
      switch (dbType)
      {
        case DataBaseType.Access:
          flag = ixlaVel.Access.DropTable(TableName);
          break;
        case DataBaseType.SQLite:
          flag = ixlaVel.SQLite.DropTable(TableName);
          break;
        case DataBaseType.SqlServer:
          flag = ixlaVel.MsSql.DropTable(TableName);
          break;
        case DataBaseType.DaldeRex:
          flag = ixlaVel.DaldeRex.DropTable(TableName);
          break;
        case DataBaseType.MySql:
          flag = ixlaVel.MySql.DropTable(TableName);
          break;
        default:
          MessageBox.Show("ixlaVel.Base.DropTable() - " + dbType.ToString() + " 개발 필요");
          break;
      }
      return flag;
    }

    public int CountData(string TableName, string Where = "") => this.CountData(ixlaVel.DBType, TableName, Where);

    /// <summary>
    /// Returns 0 for an unhandled type after a message. A 0 result therefore does not prove that
    /// the table is empty.
    /// </summary>
    public int CountData(DataBaseType dbType, string TableName, string Where = "")
    {
      int num = 0;
      switch (dbType)
      {
        case DataBaseType.Access:
          num = ixlaVel.Access.CountData(TableName, Where);
          break;
        case DataBaseType.SQLite:
          num = ixlaVel.SQLite.CountData(TableName, Where);
          break;
        case DataBaseType.SqlServer:
          num = ixlaVel.MsSql.CountData(TableName, Where);
          break;
        case DataBaseType.DaldeRex:
          num = ixlaVel.DaldeRex.CountData(TableName, Where);
          break;
        case DataBaseType.MySql:
          num = ixlaVel.MySql.CountData(TableName, Where);
          break;
        default:
          MessageBox.Show("ixlaVel.Base.CountData() - " + dbType.ToString() + " 개발 필요");
          break;
      }
      return num;
    }

    public bool ExistTable(string TableName) => this.ExistTable(ixlaVel.DBType, TableName);

    /// <summary>
    /// Types that match no branch, such as Default, return false with no message.
    /// </summary>
    public bool ExistTable(DataBaseType dbType, string TableName)
    {
      bool flag = false;
      if (dbType == DataBaseType.SqlServer)
      {
        flag = ixlaVel.MsSql.ExistTable(TableName);
      }
      else if (dbType == DataBaseType.SQLite)
      {
        flag = ixlaVel.SQLite.ExistTable(TableName);
      }
      else if (dbType == DataBaseType.DaldeRex)
      {
        flag = ixlaVel.DaldeRex.ExistTable(TableName);
      }
      else if (dbType == DataBaseType.MySql)
      {
        flag = ixlaVel.MySql.ExistTable(TableName);
      }
      else if (dbType == DataBaseType.Access)
      {
        flag = ixlaVel.Access.ExistTable(TableName);
      }
      else if (dbType == DataBaseType.EXCEL || dbType == DataBaseType.MariaMySql)
        MessageBox.Show("ixlaVel.Base.GetTableList() - " + dbType.ToString() + " 개발 필요");
      return flag;
    }

    public string ExistTableSQL(string TableName, string DBName = "") => this.ExistTableSQL(ixlaVel.DBType, TableName, DBName);

    /// <summary>
    /// Only SQL Server receives DBName. The other engines build their SQL from the table name
    /// alone.
    /// </summary>
    public string ExistTableSQL(DataBaseType dbType, string TableName, string DBName = "")
    {
      string s = "";
      if (dbType == DataBaseType.SqlServer)
      {
        s = ixlaVel.MsSql.ExistTableSQL(TableName, DBName);
      }
      else if (dbType == DataBaseType.SQLite)
      {
        s = ixlaVel.SQLite.ExistTableSQL(TableName);
      }
      else if (dbType == DataBaseType.DaldeRex)
      {
        s = ixlaVel.DaldeRex.ExistTableSQL(TableName);
      }
      else if (dbType == DataBaseType.MySql)
      {
        s = ixlaVel.MySql.ExistTableSQL(TableName);
      }
      else if (dbType == DataBaseType.Access || dbType == DataBaseType.EXCEL || dbType == DataBaseType.MariaMySql)
      {
        MessageBox.Show("ixlaVel.Base.ExistTableSQL() - " + dbType.ToString() + " 개발 필요");
      }
      return s;
    }

    public bool CreateTable(string SqlText, string tableName, string DBName) => this.CreateTable(ixlaVel.DBType, SqlText, tableName, DBName);

    /// <summary>
    /// The MySql, SQLite and DaldeRex calls ignore DBName. Access, EXCEL and MariaMySql warn and
    /// return false.
    /// </summary>
    public bool CreateTable(DataBaseType dbtype, string SqlText, string tableName, string DBName)
    {
      bool flag = false;
      switch (dbtype)
      {
        case DataBaseType.SqlServer:
          flag = ixlaVel.MsSql.CreateTable(SqlText, tableName, DBName);
          break;
        case DataBaseType.MySql:
          flag = ixlaVel.MySql.CreateTable(SqlText, tableName);
          break;
        case DataBaseType.SQLite:
          flag = ixlaVel.SQLite.CreateTable(SqlText, tableName);
          break;
        case DataBaseType.DaldeRex:
          flag = ixlaVel.DaldeRex.CreateTable(SqlText, tableName);
          break;
        case DataBaseType.Access:
          MessageBox.Show("CreateTable- " + dbtype.ToString() + "기능이 구현되어 있지 않습니다.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          break;
        case DataBaseType.EXCEL:
          MessageBox.Show("CreateTable- " + dbtype.ToString() + "기능이 구현되어 있지 않습니다.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          break;
        case DataBaseType.MariaMySql:
          MessageBox.Show("CreateTable- " + dbtype.ToString() + "기능이 구현되어 있지 않습니다.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          break;
      }
      return flag;
    }

    public string CreateTableSQL(string SqlText, string tableName, string DBName = "") => this.CreateTableSQL(ixlaVel.DBType, SqlText, tableName, DBName);

    /// <summary>
    /// Same dispatch as CreateTable, but returns the SQL text instead of running it, and an empty
    /// string for unhandled types.
    /// </summary>
    public string CreateTableSQL(DataBaseType dbtype, string SqlText, string tableName, string DBName = "")
    {
      string s = "";
      switch (dbtype)
      {
        case DataBaseType.SqlServer:
          s = ixlaVel.MsSql.CreateTableSQL(SqlText, tableName, DBName);
          break;
        case DataBaseType.MySql:
          s = ixlaVel.MySql.CreateTableSQL(SqlText, tableName);
          break;
        case DataBaseType.SQLite:
          s = ixlaVel.SQLite.CreateTableSQL(SqlText, tableName);
          break;
        case DataBaseType.DaldeRex:
          s = ixlaVel.DaldeRex.CreateTableSQL(SqlText, tableName);
          break;
        case DataBaseType.Access:
          MessageBox.Show("CreateTable- " + dbtype.ToString() + "기능이 구현되어 있지 않습니다.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          break;
        case DataBaseType.EXCEL:
          MessageBox.Show("CreateTable- " + dbtype.ToString() + "기능이 구현되어 있지 않습니다.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          break;
        case DataBaseType.MariaMySql:
          MessageBox.Show("CreateTable- " + dbtype.ToString() + "기능이 구현되어 있지 않습니다.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          break;
      }
      return s;
    }

    /// <summary>
    /// Builds one delete statement per listed table that has a column whose caption equals
    /// TargetField, ignoring case and surrounding spaces. MatchDelete picks = or &lt;&gt;. With
    /// field UserId, value O'Neil and MatchDelete true, the line ends in UserId='O''Neil'. Tables
    /// without the field produce no line.
    /// </summary>
    public string DeleteRecordAllTableSQL(
      string[] TablesName,
      DataBaseType dbType,
      string DataBaseName,
      string TargetField,
      string TargetValue,
      bool MatchDelete)
    {
      StringWriter stringWriter1 = new StringWriter();
      string trimLower = TargetField.ToTrimLower();
      StringWriter stringWriter2 = stringWriter1;
      string dbH = ixlaVel.GetDBH(dbType, DataBaseName);
      for (int index1 = 0; index1 < TablesName.Length; ++index1)
      {
        string index2 = TablesName[index1];
        // TOP 0 returns no rows, only the column structure, which is enough for the field check.
        // The query runs through ixlaVel.Fill with DataBaseType.Default, not the dbType argument.
        string str1 = "select top 0 * from " + dbH + index2;
        DataTable result = ixlaVel.Fill(str1, false, true, DataBaseType.Default).Result;
        bool flag = false;
        if (result != null)
        {
          for (int index3 = 0; index3 < result.Columns.Count; ++index3)
          {
            if (result.Columns[index3].Caption.ToTrimLower() == trimLower)
            {
              flag = true;
              break;
            }
          }
        }
        if (flag)
        {
          string str2 = "delete " + dbH + index2 + " where ";
          // TargetField is put into the SQL as given; only the value goes through quote escaping.
          string text = !MatchDelete ? str2 + " " + TargetField + " <> '" + this.ValidateDBValue(TargetValue) + "'" : str2 + " " + TargetField + "='" + this.ValidateDBValue(TargetValue) + "'";
          stringWriter2.WriteLine(text);
        }
      }
      return ((object) stringWriter1).ToString();
    }

    /// <summary>
    /// Sends every generated delete statement in a single ExecuteNoneQuery call and returns its
    /// RowEffected. It returns 0 at once when the table list is null.
    /// </summary>
    public int DeleteRecordAllTable(
      DataBaseType dbType,
      string DataBaseName,
      string TargetField,
      string TargetValue,
      bool MatchDelete)
    {
      int num = 0;
      string[] tableList = this.GetTableList(dbType, false);
      if (tableList == null)
        return num;
      string str = this.DeleteRecordAllTableSQL(tableList, dbType, DataBaseName, TargetField, TargetValue, MatchDelete);
      num = ixlaVel.ExecuteNoneQuery(str).RowEffected;
      return num;
    }

    /// <summary>
    /// Deletes from every table, except those named in TargetTable, that has a column named
    /// TargetField whose .NET type is tp. Where is added as raw SQL. Rows affected are summed table
    /// by table.
    /// </summary>
    public int DeleteRecordAllTable(
      string TargetField,
      System.Type tp,
      string Where,
      StringCollection TargetTable = null)
    {
      TargetField = TargetField.ToTrimLower();
      int num = 0;
      string[] tableListArray = ixlaVel.Base.GetTableList(false);
      if (tableListArray != null)
      {
        for (int index1 = 0; index1 < tableListArray.Length; ++index1)
        {
          string str1 = tableListArray[index1];
          string trimLower = str1.ToTrimLower();
          // TargetTable is a list of tables to skip. Table names are trimmed and lowercased before
          // the check, so entries must be stored that way to match.
          if (TargetTable == null || !TargetTable.Contains(trimLower))
          {
            string str2 = "select top 0 * from " + str1;
            DataTable result = ixlaVel.Fill(str2, false, true, DataBaseType.Default).Result;
            bool flag = false;
            if (result != null)
            {
              for (int index2 = 0; index2 < result.Columns.Count; ++index2)
              {
                if (result.Columns[index2].Caption.ToTrimLower() == TargetField && result.Columns[index2].DataType == tp)
                {
                  flag = true;
                  break;
                }
              }
            }
            if (flag)
            {
              string str3 = "delete " + str1 + " where " + Where;
              num += ixlaVel.ExecuteNoneQuery(str3).RowEffected;
            }
          }
        }
      }
      return num;
    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted SQL literal: O'Neil becomes
    /// O''Neil. A null value becomes an empty string.
    /// </summary>
    public string ValidateDBValue(string value)
    {
      if (value == null)
        value = "";
      return value.Replace("'", "''");
    }

    /// <summary>
    /// Turns a value into SQL literal text based on its .NET type. A null type gives an empty
    /// string. The dbType argument is not consulted, and dates always use the SQL Server format.
    /// </summary>
    public string GetSqlValuesQuote(DataBaseType dbType, System.Type type, object Value)
    {
      string str1 = "";
      if (type == null)
        return str1;
      string str2 = "";
      string str3;
      // Integer and floating types are written without quotes. decimal, sbyte and bool are not in
      // this list, so they take the quoted string branch: decimal 1.5 becomes '1.5'.
      if (type == typeof (ushort) || type == typeof (short) || (type == typeof (uint) || type == typeof (int)) || (type == typeof (ulong) || type == typeof (long) || type == typeof (double) || type == typeof (float)) || type == typeof (byte))
      {
        str2 = "";
        str3 = Value.ToString();
      }
      else if (type == typeof (DateTime))
      {
        str2 = "'";
        str3 = Value.ToDateTime().ToStringDB(false, DataBaseType.SqlServer);
      }
      else if (type == typeof (byte[]))
      {
        str2 = "";
        // Byte arrays are unquoted. A null or DBNull value becomes the keyword null; otherwise
        // ToStringDB formats the bytes.
        str3 = Value == null || Value.GetType() == typeof (DBNull) ? "null" : ((byte[]) Value).ToStringDB();
      }
      else
      {
        str2 = "'";
        str3 = this.ValidateDBValue(Value.ToString());
      }
      return str2 + str3 + str2;
    }

    /// <summary>
    /// Uses the same type list as the unquoted branch of GetSqlValuesQuote. dbType is not used.
    /// </summary>
    public bool isNumbericField(DataBaseType dbType, System.Type type) => type != null && (type == typeof (ushort) || type == typeof (short) || (type == typeof (uint) || type == typeof (int)) || (type == typeof (ulong) || type == typeof (long) || type == typeof (double) || type == typeof (float)) || type == typeof (byte));

    public bool isDateTimeField(DataBaseType dbType, System.Type type) => type != null && type == typeof (DateTime);

    /// <summary>
    /// Recognizes two duplicate-key messages by substring and sets erType. Any other text comes
    /// back trimmed with UnKnown, and empty input returns empty.
    /// </summary>
    public string TransSQLException(string sourceSTR, ref SQLExceptionType erType)
    {
      erType = SQLExceptionType.UnKnown;
      sourceSTR = sourceSTR.ToTrim();
      if (sourceSTR == "")
        return sourceSTR;
      string str = sourceSTR;
      string trimLower = sourceSTR.ToTrimLower();
      // The primary-key test runs first, so a message containing both pk_ and ix_ with the Korean
      // keywords maps to PK_DUP.
      if (trimLower.IndexOf("pk_") >= 0 && trimLower.IndexOf("위반") >= 0 && trimLower.IndexOf("중복") >= 0)
      {
        str = "데이타가 중복되어 추가 또는 수정 할 수 없습니다. \r\n(Primary Key-DB 개념적키가 위반되었습니다.)";
        // The message comes from the resource key __IAS_0056, with the given Korean default if the
        // key is missing, followed by the key kind in parentheses.
        str = iasm.Module.GetIasmResource("__IAS_0056", "자료가 중복되어 추가/수정 할 수 없습니다.") + "(Primary Key)";
        erType = SQLExceptionType.PK_DUP;
      }
      else if (trimLower.IndexOf("ix_") >= 0 && trimLower.IndexOf("중복") >= 0)
      {
        str = "Unique Key(물리적키,Index)가 위반되었습니다.";
        str = iasm.Module.GetIasmResource("__IAS_0056", "자료가 중복되어 추가/수정 할 수 없습니다.") + "(Unique Key)";
        erType = SQLExceptionType.IX_DUP;
      }
      return str;
    }
  }
}
