/*
 * Runs a query through a data adapter into a DataTable and returns a result object: the whole
 * result for ODBC, or one page at a time for SQL Server, MySQL, SQLite and Dalderex connections.
 * Each method raises ixlaVel.OnSqlConnectionCheck, opens the connection if it is not open, and
 * returns early with SqlError set if it still is not open. Each paging overload then takes a lock
 * on the connection and runs a count query through ExecuteScalar. It then works out the page and
 * page-link numbers, builds and fills the page query, updates its engine's counters and raises
 * ixlaVel.OnSqlExecuted. Every result keeps Error true until a fill succeeds.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using sydetro.Type;
using sydetro.Events;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Diagnostics;

using System.Data.SQLite;
using Dalderex.Data.ZalnoNex;

namespace sydetro.DB
{
	public partial class CDBBase :CBase
	{
		#region public FillResult Fill(ODBC_Type DbType, OdbcConnection DBConn, string sqlQuere, bool showSqlError, bool FillSchema = false, bool callFromInside = false)
		/// <summary>
		/// Fills a DataTable from an ODBC query. When callFromInside is true, the CSV counters and
		/// the OnSqlExecuted event are skipped. Only OdbcException is caught, so any other
		/// exception from FillSchema or Fill leaves this method.
		/// </summary>
		public FillResult Fill(ODBC_Type DbType, OdbcConnection DBConn, string sqlQuere, bool showSqlError, bool FillSchema = false, bool callFromInside = false)
		{
			// Error starts true and is cleared only after Fill succeeds. DBConnection turns true
			// once the connection is seen open. SqlError marks every failure, including a failed
			// connection.
			FillResult Res = new FillResult();
			Res.DBConnection = false;
			Res.Result = new DataTable();
			Res.SqlError = false;
			Res.SqlException = "";
			Res.Error = true;

			// The check event is raised before the null test, so listeners see every call, even
			// one with no connection. The cast to DataBaseType maps by the enum's underlying
			// numeric value.
			ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs((DataBaseType)DbType, SqlExecuteType.Fill, sqlQuere));
			if (DBConn == null)
			{
				Res.SqlError = true;
				Res.SqlException = "Db Not Opened(db con is null)";
				return Res;

			}
			if (DBConn.State != ConnectionState.Open)
			{
				// Any exception from Open is swallowed. The state check below decides the outcome,
				// and the error text then carries the state name, for example "Db Not
				// Opened(Closed)".
				try
				{
					DBConn.Open();
				}
				catch { }
			}

			if (DBConn.State != ConnectionState.Open)
			{
				Res.SqlError = true;
				Res.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
				return Res;
			}
			Res.DBConnection = true;



			// Locking the connection object keeps callers that lock the same object from using it
			// at once. The return sits inside the lock, which is released when the method returns.
			lock (DBConn)
			{

				// This string constructor builds only a SelectCommand, so of the four guarded
				// timeouts only the select one is normally set. CommandTimeout is the class-wide
				// value.
				OdbcDataAdapter da = new OdbcDataAdapter(sqlQuere, DBConn);
                if (da.DeleteCommand != null) da.DeleteCommand.CommandTimeout = CommandTimeout;
                if (da.InsertCommand != null) da.InsertCommand.CommandTimeout = CommandTimeout;
                if (da.UpdateCommand != null) da.UpdateCommand.CommandTimeout = CommandTimeout;
                if (da.SelectCommand != null) da.SelectCommand.CommandTimeout = CommandTimeout;

				try
				{
					if (FillSchema)
					{
						// When asked, the source schema is applied according to the schType field
						// before rows are loaded, so keys and column constraints exist while Fill
						// runs.
						da.FillSchema(Res.Result, schType);
					}
					da.Fill(Res.Result);
					// The name is the current second and millisecond plus a random number. For
					// example, second 7, millisecond 45 and random 1234 give "FillTable_745_1234".
					// Nothing checks the name for uniqueness.
					Res.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
					Res.Error = false;
				}
				catch (OdbcException ex)
				{
					string debugmsg = "";
					// When a debugger is attached, the SQL text and a blank line are placed before
					// the stored and displayed error.
					if (Debugger.IsAttached)
						debugmsg = sqlQuere + "\r\n\r\n";
					Res.SqlError = true;
					Res.SqlException = debugmsg + ex.ToString();
					// Result becomes null on failure, so callers must test SqlError or Error
					// before reading rows.
					Res.Result = null;
					// When the driver message contains the exclusive-use-mode text, a fixed notice
					// that the source file is in use is shown instead of the raw exception.
					if (ex.Message.IndexOf("단독 사용 모드") >= 0)
					{
						if (showSqlError) MessageBoxEx.Show("원본 데이타가 사용중입니다. 사용중인 파일을 닫고 프로그램을 다시 구동하십시요.");
					}
					else
					{
						if (showSqlError) MessageBoxEx.Show(debugmsg + ex.ToString());
					}
				}

				// Only CSV connections update a counter here; other ODBC types only raise the
				// event. The reported row count is 0 when Result is null.
				if (callFromInside == false)
				{
					if (Res.SqlError)
					{
						if (DbType == ODBC_Type.CSV) CntCSV.ErrCntFill++;
					}
					else
					{
						if (DbType == ODBC_Type.CSV) CntCSV.CntFill++;
					}
					int rowCount = 0;
					if (Res.Result != null) rowCount = Res.Result.Rows.Count;
					// The success flag passed on is Error == false, which is true only when Fill
					// finished.
					ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)DbType, SqlExecuteType.Fill, sqlQuere, rowCount.ToString(), (Res.Error == false), Res.SqlException, false, false));
				}

				return Res;
			}
		}
		#endregion


		#region public FillPagingResult FillPaging(SqlConnection DBConn, string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool showSqlError, bool FillSchema, string SearchText = "", string SearchColumn = "", string keyField = "RecordNo", string SearchOrderBy = "Rank Desc", FullTextMode isContains = FullTextMode.None, bool isAndSearch = true, int MaxTimeOut = 0)
		/// <summary>
		/// Pages SQL Server rows, with an optional full-text branch. Every string argument is
		/// joined into the SQL as it stands, so sqlField, sqlTable, sqlWhere, sqlOrderby and
		/// SearchColumn must already be valid T-SQL fragments.
		/// </summary>
		public FillPagingResult FillPaging(SqlConnection DBConn, string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool showSqlError, bool FillSchema,
										 string SearchText = "", string SearchColumn = "", string keyField = "RecordNo", string SearchOrderBy = "Rank Desc",
										 FullTextMode isContains = FullTextMode.None, bool isAndSearch = true, int MaxTimeOut = 0)
		{
			// A page size of zero becomes 1 so the page-count division below cannot divide by
			// zero. Negative values are left as they are.
			if (PageSize == 0) PageSize = 1;
			bool isFullTextSearch = false;

			// Full-text mode is turned on only by a non-empty SearchText. isContains only picks
			// the table function, and with FullTextMode.None ftSearchMethod stays empty.
			if (SearchText != "") isFullTextSearch = true;

			string ftSearchMethod = "";
			// CONTAINSTABLE accepts a boolean search condition such as the and/or terms built
			// below. FREETEXTTABLE matches the text by meaning rather than by exact terms.
			if (isContains == FullTextMode.FullTextOnly)
			{
				ftSearchMethod = "CONTAINSTABLE";
			}
			else if (isContains == FullTextMode.ContainedInclude)
			{
				ftSearchMethod = "FREETEXTTABLE";
			}

			//SearchOrderBy 없지만 sqlOrderby가 있다면 probandb에서 보낸 값이 빠진것임으로 sqlOrderby을 할당한다.
			if (SearchOrderBy == "" && sqlOrderby != "") SearchOrderBy = sqlOrderby;



			FillPagingResult Res = new FillPagingResult();
			Res.DBConnection = false;
			Res.Result = new DataTable();
			Res.SqlError = false;
			Res.SqlException = "";
			Res.Error = true;

			Res.PageSize = PageSize;
			Res.CurPage = CurPage;
			// StartRow and EndRow are 1-based and inclusive. For example, PageSize 20 and CurPage
			// 3 give StartRow 41 and EndRow 60.
			Res.StartRow = Res.PageSize * (Res.CurPage - 1) + 1;
			Res.EndRow = Res.StartRow + Res.PageSize - 1;

			Res.TotalCount = 0;
			Res.isFullTextSearch = isFullTextSearch;
			Res.SearchText = SearchText;


			if (SearchText != "")
			{
				// Each space becomes a quoted and/or join, so every word becomes its own term once
				// the outer double quotes are added. For example, "red car" with isAndSearch
				// becomes red" and "car, which is later wrapped as '"red" and "car"'.
				if (SearchText.indexOfEx(" ") >= 0)
				{
					if (isAndSearch)  //and
					{
						SearchText = SearchText.Replace(" ", "\" and \"");
					}
					else //or
					{
						SearchText = SearchText.Replace(" ", "\" or \"");
					}
				}
				// Single quotes are doubled so the search text stays inside the single-quoted SQL
				// literal it is placed in.
				if (SearchText != null) SearchText = SearchText.Replace("'", "''");
			}

			ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.Mssql, SqlExecuteType.FillPaging, Res.Sql));
			if (DBConn == null)
			{
				Res.SqlError = true;
				Res.SqlException = "Db Not Opened(db con is null)";
				return Res;

			}
			if (DBConn.State != ConnectionState.Open)
			{
				try
				{
					DBConn.Open();
				}
				catch
				{
				}
			}

			if (DBConn.State != ConnectionState.Open)
			{
				Res.SqlError = true;
				Res.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
				return Res;
			}
			Res.DBConnection = true;

			#region lock(DBConn)

			// The count query and the page query run under one lock on the connection, so another
			// caller locking it cannot run between them.
			lock (DBConn)
			{
				if (isFullTextSearch)
				{
					//Total 데이타 수를 구한다.
					StringWriter Couwriter = new StringWriter();
					// The count joins the base table, aliased m, to the full-text table function
					// on m.keyField = KEY_TBL.[Key], so only matching rows are counted. sqlWhere
					// may refer to the m alias.
					Couwriter.WriteLine("SELECT count(*) as tcount from  " + sqlTable + " as m");
					Couwriter.WriteLine("inner join " + ftSearchMethod + "(" + sqlTable + ", (" + SearchColumn + "), '\"" + SearchText + "\"') AS KEY_TBL");
					Couwriter.WriteLine("on m." + keyField + " = KEY_TBL.[Key]");
					if (sqlWhere != null && sqlWhere != "")
					{
						Couwriter.WriteLine(" where " + sqlWhere);
					}
					string Couxsql = Couwriter.ToString();
					ExecuteScalarResult Couresult = this.ExecuteScalar(DBConn, Couxsql, false);
					// If the count fails, the method returns with Result null, Error still true
					// and Res.Sql set to the count query. The counters and OnSqlExecuted are not
					// touched. The message prefix asks the user to check that SearchColumn is in
					// the full-text index.
					if (Couresult.Error)
					{
						Res.Sql = Couxsql;
						Res.SqlError = true;
						Res.SqlException = "SqlException(필드:" + SearchColumn + " FullText에 추가되었는지 확인 하시기 바랍니다.)\r\n" + Couresult.SqlException;
						Res.Result = null;
						return Res;
					}
					Res.TotalCount = Couresult.ResultInt;
				}
				else
				{
					//Total 데이타 수를 구한다.
					string Couxsql = "SELECT count(*) from  " + sqlTable;

					if (sqlWhere != null && sqlWhere != "")
					{
						Couxsql = Couxsql + " where " + sqlWhere;
					}
					ExecuteScalarResult Couresult = this.ExecuteScalar(DBConn, Couxsql, false);
					if (Couresult.Error)
					{
						Res.Sql = Couxsql;
						Res.SqlError = true;
						Res.SqlException = Couresult.SqlException;
						Res.Result = null;
						return Res;
					}
					Res.TotalCount = Couresult.ResultInt;
				}

				//총페이지 수
				Res.PageCount = (int)Math.Ceiling((decimal)Res.TotalCount / (decimal)Res.PageSize);

				//페이지 리스트를 반환한다.
				int blockCount = 10; //현재화면에 출력할 페이지 리스트개수
				// PageCount uses decimal division so a partial page still counts: 95 rows at 20
				// per page give ceiling(4.75) = 5. PagingStart and PagingEnd give the block of 10
				// page links that holds CurPage. CurPage 13 gives 11..20, which is trimmed to
				// 11..15 when PageCount is 15.
				Res.PagingStart = ((int)Math.Floor((decimal)(Res.CurPage - 1) / blockCount)) * blockCount + 1;
				Res.PagingEnd = Res.PagingStart + blockCount - 1;

				if (Res.PagingStart > Res.PageCount) Res.PagingStart = Res.PageCount;
				if (Res.PagingEnd > Res.PageCount) Res.PagingEnd = Res.PageCount;
                
				// With zero rows PageCount is 0, so both ends are first clamped to 0 and then
				// raised to 1, giving the single link 1..1.
				if (Res.PagingStart <= 0) Res.PagingStart = 1;
				if (Res.PagingEnd <= 0) Res.PagingEnd = 1;

                StringWriter writer = new StringWriter();

				if (isFullTextSearch)
				{
					writer.WriteLine("SELECT *");
					writer.WriteLine(" FROM ( ");
					// Rows are numbered by SearchOrderBy, which defaults to "Rank Desc" and can
					// use the rank column taken from KEY_TBL. The outer BETWEEN then keeps rows
					// StartRow..EndRow.
					writer.WriteLine(" SELECT Row_Number() OVER (ORDER BY " + SearchOrderBy + ") AS Row, Rank, " + sqlField);
					writer.WriteLine(" FROM  ");
					writer.WriteLine("    (");
					writer.WriteLine("       select KEY_TBL.rank, m.* from " + sqlTable + " as m ");
					writer.WriteLine("	   inner join " + ftSearchMethod + "(" + sqlTable + ", (" + SearchColumn + ") , '\"" + SearchText + "\"') AS KEY_TBL");
					writer.WriteLine("       on m." + keyField + " = KEY_TBL.[Key]");

					if (sqlWhere != null && sqlWhere != "")
						writer.Write("       where " + sqlWhere);

					writer.WriteLine("	) as ResultTable");
					writer.WriteLine(") LogWithRowNumbers");

					writer.WriteLine(" WHERE Row BETWEEN " + Res.StartRow.ToString() + " AND " + Res.EndRow.ToString());

					// The row numbering does not order the outer result, so the ORDER BY is
					// repeated outside to return the page in order.
					if (SearchOrderBy != "") writer.WriteLine(" ORDER BY " + SearchOrderBy); //FullText는 두가지를 한줄에 보내지 못함.
				}
				else
				{
					// The major version is read from the ServerVersion of ixlaVel.MsSql.DBConn.
					// For example, "12.0.2000.8" gives 12. Version 12 and above take the
					// OFFSET/FETCH path, and older servers take the ROW_NUMBER path.
					int versionNo = ixlaVel.MsSql.DBConn.ServerVersion.Split('.')[0].ToInteger();

					if (versionNo >= 12)
					{
						//ntext 타입에서는 Row_Number() OVER(Order by ntxt필드) 오류 발생한다.
						writer.WriteLine("SELECT " + sqlField);
						writer.Write(" FROM " + sqlTable);
						if (sqlWhere != null && sqlWhere != "")
						{
							writer.Write(" where " + sqlWhere);
						}
						if (sqlOrderby != null && sqlOrderby != "") writer.WriteLine(" ORDER BY " + sqlOrderby);
						// OFFSET is StartRow - 1, so CurPage 3 with PageSize 20 gives OFFSET 40
						// and FETCH NEXT 20. SQL Server accepts OFFSET only after an ORDER BY, so
						// this path needs a non-empty sqlOrderby.
						writer.WriteLine("OFFSET " + (Res.StartRow - 1).ToString() + " ROWS");
						writer.WriteLine("FETCH NEXT " + Res.PageSize.ToString() + " ROWS ONLY");
					}
					else
					{
						writer.WriteLine("SELECT  * ");
						// On older servers, ROW_NUMBER() OVER needs an ORDER BY, so sqlOrderby
						// must also be non-empty here. The ResultTable alias belongs to sqlTable
						// inside the subquery.
						writer.Write(" FROM (SELECT ROW_NUMBER() OVER (ORDER BY " + sqlOrderby + ") AS Row, " + sqlField + " FROM " + sqlTable + " as ResultTable");
						if (sqlWhere != null && sqlWhere != "")
						{
							writer.Write(" where " + sqlWhere);
						}
						writer.WriteLine(") AS LogWithRowNumbers");
						writer.WriteLine("WHERE Row BETWEEN " + Res.StartRow.ToString() + " AND " + Res.EndRow.ToString() + " ");
						if (sqlOrderby != "") writer.WriteLine(" ORDER BY " + sqlOrderby);
					}

				}
				Res.Sql = writer.ToString();
				// Res.Sql keeps the final page query for the caller and for the error text.
				SqlDataAdapter da = new SqlDataAdapter(writer.ToString(), DBConn);

				// A MaxTimeOut above 0 replaces the class-wide CommandTimeout for this call only.
				if (MaxTimeOut > 0)
				{
					if (da.DeleteCommand != null) da.DeleteCommand.CommandTimeout = MaxTimeOut;
					if (da.InsertCommand != null) da.InsertCommand.CommandTimeout = MaxTimeOut;
					if (da.UpdateCommand != null) da.UpdateCommand.CommandTimeout = MaxTimeOut;
					if (da.SelectCommand != null) da.SelectCommand.CommandTimeout = MaxTimeOut;
				}
				else
				{
                    if (da.DeleteCommand != null) da.DeleteCommand.CommandTimeout = CommandTimeout;
                    if (da.InsertCommand != null) da.InsertCommand.CommandTimeout = CommandTimeout;
                    if (da.UpdateCommand != null) da.UpdateCommand.CommandTimeout = CommandTimeout;
                    if (da.SelectCommand != null) da.SelectCommand.CommandTimeout = CommandTimeout;
				}

				try
				{
					if (FillSchema)
					{
						da.FillSchema(Res.Result, schType);
					}
					da.Fill(Res.Result);
					Res.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
					Res.Error = false;
				}
				catch (Exception ex)
				{
					string debugmsg = "";
					if (Debugger.IsAttached)
						debugmsg = Res.Sql + "\r\n\r\n";
					Res.SqlError = true;
					Res.SqlException = debugmsg + ex.ToString();
					Res.Result = null;
					if (showSqlError) MessageBoxEx.Show(debugmsg + ex.ToString());
				}

				// The counters and the executed event run after both a successful and a failed
				// fill, but not after the early returns above.
				if (Res.SqlError)
				{
					this.CntMSSQL.ErrCntFillPaging++;
				}
				else
				{
					this.CntMSSQL.CntFillPaging++;
				}
				int rowCount = 0;
				if (Res.Result != null) rowCount =  Res.Result.Rows.Count;
				ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.Mssql, SqlExecuteType.FillPaging, Res.Sql, rowCount.ToString(), (Res.Error == false), Res.SqlException, false, false));
				return Res;

			}//lock

			#endregion


		}
		#endregion




		#region FillPaging Mysql
		/// <summary>
		/// Pages MySQL rows with the same flow, but without full-text options or a timeout
		/// override. sqlOrderby is always written after ORDER BY, so it must be non-empty.
		/// </summary>
		public FillPagingResult FillPaging(MySqlConnection DBConn, string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, bool showSqlError = false, bool FillSchema = false)
		{
			if (PageSize == 0) PageSize = 1;

			FillPagingResult Res = new FillPagingResult();
			Res.DBConnection = false;
			Res.Result = new DataTable();
			Res.SqlError = false;
			Res.SqlException = "";
			Res.Error = true;

			Res.PageSize = PageSize;
			Res.CurPage = CurPage;
			Res.StartRow = Res.PageSize * (Res.CurPage - 1) + 1;
			Res.EndRow = Res.StartRow + Res.PageSize - 1;
			Res.TotalCount = 0;


			ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.Mysql, SqlExecuteType.FillPaging, Res.Sql));
			if (DBConn == null)
			{
				Res.SqlError = true;
				Res.SqlException = "Db Not Opened(db con is null)";
				return Res;

			}
			if (DBConn.State != ConnectionState.Open)
			{
				try
				{
					DBConn.Open();
				}
				catch
				{
				}
			}

			if (DBConn.State != ConnectionState.Open)
			{
				Res.SqlError = true;
				Res.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
				return Res;
			}
			Res.DBConnection = true;


			// As in the SQL Server overload, the count and the page query run under one lock on
			// the connection object.
			lock (DBConn)
			{

				//Total 데이타 수를 구한다.
				string Couxsql = "SELECT count(*) from  " + sqlTable;

				if (sqlWhere != null && sqlWhere != "")
				{
					Couxsql = Couxsql + " where " + sqlWhere;
				}
				ExecuteScalarResult Couresult = this.ExecuteScalar(DBConn, Couxsql, false);
				if (Couresult.Error)
				{
					Res.Sql = Couxsql;
					Res.SqlError = true;
					Res.SqlException = Couresult.SqlException;
					Res.Result = null;
					return Res;
				}
				Res.TotalCount = Couresult.ResultInt;
				//총페이지 수
				Res.PageCount = (int)Math.Ceiling((decimal)Res.TotalCount / (decimal)Res.PageSize);

				//페이지 리스트를 반환한다.
				int blockCount = 10; //현재화면에 출력할 페이지 리스트개수
				// This is the same block of 10 page links as in the SQL Server overload, clamped
				// to PageCount and then to at least 1.
				Res.PagingStart = ((int)Math.Floor((decimal)(Res.CurPage - 1) / blockCount)) * blockCount + 1;
				Res.PagingEnd = Res.PagingStart + blockCount - 1;

				if (Res.PagingStart > Res.PageCount) Res.PagingStart = Res.PageCount;
				if (Res.PagingEnd > Res.PageCount) Res.PagingEnd = Res.PageCount;

				if (Res.PagingStart <= 0) Res.PagingStart = 1;
				if (Res.PagingEnd <= 0) Res.PagingEnd = 1;

				StringWriter writer = new StringWriter();

				writer.WriteLine("SELECT  " + sqlField);
				writer.Write(" FROM " + sqlTable);
				if (sqlWhere != null && sqlWhere != "")
				{
					writer.Write(" where " + sqlWhere);
				}
				writer.WriteLine(" ORDER BY " + sqlOrderby);
				// MySQL's LIMIT takes the offset first and then the count. CurPage 3 with PageSize
				// 20 gives "Limit 40,20", which returns rows 41..60.
				writer.WriteLine(" Limit " + (Res.StartRow - 1).ToString() + "," + Res.PageSize.ToString());


				Res.Sql = writer.ToString();
				MySqlDataAdapter da = new MySqlDataAdapter(writer.ToString(), DBConn);
                if (da.DeleteCommand != null) da.DeleteCommand.CommandTimeout = CommandTimeout;
                if (da.InsertCommand != null) da.InsertCommand.CommandTimeout = CommandTimeout;
                if (da.UpdateCommand != null) da.UpdateCommand.CommandTimeout = CommandTimeout;
                if (da.SelectCommand != null) da.SelectCommand.CommandTimeout = CommandTimeout;

				try
				{
					if (FillSchema)
					{
						da.FillSchema(Res.Result, schType);
					}
					da.Fill(Res.Result);
					Res.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
					Res.Error = false;
				}
				catch (Exception ex)
				{
					string debugmsg = "";
					if (Debugger.IsAttached)
						debugmsg = Res.Sql + "\r\n\r\n";
					Res.SqlError = true;
					Res.SqlException = debugmsg + ex.ToString();
					Res.Result = null;
					if (showSqlError) MessageBoxEx.Show(debugmsg + ex.ToString());
				}

				// Success and failure counts are kept in CntMYSQL, separate from the other
				// engines' counters.
				if (Res.SqlError)
				{
					this.CntMYSQL.ErrCntFillPaging++;
				}
				else
				{
					this.CntMYSQL.CntFillPaging++;
				}
				int rowCount = 0;
				if (Res.Result != null) rowCount =  Res.Result.Rows.Count;

				ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.Mysql, SqlExecuteType.FillPaging, Res.Sql, rowCount.ToString(), (Res.Error == false), Res.SqlException, false, false));
				return Res;

			}//lock



		}
		#endregion


		#region FillPaging SQLLite
		/// <summary>
		/// Pages SQLite rows with the same count-then-page flow. sqlOrderby is always written after
		/// ORDER BY, so it must be non-empty.
		/// </summary>
		public FillPagingResult FillPaging(System.Data.SQLite.SQLiteConnection DBConn, string sqlField, string sqlTable,
											string sqlWhere, string sqlOrderby, int PageSize, int CurPage,
											bool showSqlError = false, bool FillSchema = false)
		{
			if (PageSize == 0) PageSize = 1;

			FillPagingResult Res = new FillPagingResult();
			Res.DBConnection = false;
			Res.Result = new DataTable();
			Res.SqlError = false;
			Res.SqlException = "";
			Res.Error = true;

			Res.PageSize = PageSize;
			Res.CurPage = CurPage;
			Res.StartRow = Res.PageSize * (Res.CurPage - 1) + 1;
			Res.EndRow = Res.StartRow + Res.PageSize - 1;
			Res.TotalCount = 0;


			ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.SQLITE, SqlExecuteType.FillPaging, Res.Sql));
			if (DBConn == null)
			{
				Res.SqlError = true;
				Res.SqlException = "Db Not Opened(db con is null)";
				return Res;

			}
			if (DBConn.State != ConnectionState.Open)
			{
				try
				{
					DBConn.Open();
				}
				catch
				{
				}
			}

			if (DBConn.State != ConnectionState.Open)
			{
				Res.SqlError = true;
				Res.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
				return Res;
			}
			Res.DBConnection = true;



			lock (DBConn)
			{

				//Total 데이타 수를 구한다.
				string Couxsql = "SELECT count(*) from  " + sqlTable;

				if (sqlWhere != null && sqlWhere != "") Couxsql = Couxsql + " where " + sqlWhere;

				// A failed count returns early with Result null and Res.Sql holding the count
				// query. The counters and the event are not touched.
				ExecuteScalarResult Couresult = this.ExecuteScalar(DBConn, Couxsql, false);
				if (Couresult.Error)
				{
					Res.Sql = Couxsql;
					Res.SqlError = true;
					Res.SqlException = Couresult.SqlException;
					Res.Result = null;
					return Res;
				}
				Res.TotalCount = Couresult.ResultInt;
				//총페이지 수
				Res.PageCount = (int)Math.Ceiling((decimal)Res.TotalCount / (decimal)Res.PageSize);

				//페이지 리스트를 반환한다.
				int blockCount = 10; //현재화면에 출력할 페이지 리스트개수
				Res.PagingStart = ((int)Math.Floor((decimal)(Res.CurPage - 1) / blockCount)) * blockCount + 1;
				Res.PagingEnd = Res.PagingStart + blockCount - 1;

				if (Res.PagingStart > Res.PageCount) Res.PagingStart = Res.PageCount;
				if (Res.PagingEnd > Res.PageCount) Res.PagingEnd = Res.PageCount;

				if (Res.PagingStart <= 0) Res.PagingStart = 1;
				if (Res.PagingEnd <= 0) Res.PagingEnd = 1;

				StringWriter writer = new StringWriter();

				writer.WriteLine("SELECT  " + sqlField);
				writer.Write(" FROM " + sqlTable);
				if (sqlWhere != null && sqlWhere != "")
				{
					writer.Write(" where " + sqlWhere);
				}
				writer.WriteLine(" ORDER BY " + sqlOrderby);
				//LIMIT {count}  OFFSET {skip};
				writer.WriteLine(" LIMIT " + Res.PageSize.ToString() + " OFFSET " + (Res.StartRow - 1).ToString() + ";");


				Res.Sql = writer.ToString();
				SQLiteDataAdapter da = new SQLiteDataAdapter(writer.ToString(), DBConn);
                // Only the select command's timeout is set here; the adapter is built from the
                // query string alone.
                if (da.SelectCommand != null) da.SelectCommand.CommandTimeout = CommandTimeout;

				try
				{
					if (FillSchema)
					{
						da.FillSchema(Res.Result, schType);
					}
					da.Fill(Res.Result);
					Res.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
					Res.Error = false;
				}
				catch (Exception ex)
				{
					string debugmsg = "";
					if (Debugger.IsAttached)
						debugmsg = Res.Sql + "\r\n\r\n";
					Res.SqlError = true;
					Res.SqlException = debugmsg + ex.ToString();
					Res.Result = null;
					if (showSqlError) MessageBoxEx.Show(debugmsg + ex.ToString());
				}

				// Success and failure counts are kept in CntSQLITE.
				if (Res.SqlError)
				{
					this.CntSQLITE.ErrCntFillPaging++;
				}
				else
				{
					this.CntSQLITE.CntFillPaging++;
				}
				int rowCount = 0;
				if (Res.Result != null)
					rowCount = Res.Result.Rows.Count;

				ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.SQLITE, SqlExecuteType.FillPaging, Res.Sql, rowCount.ToString(), (Res.Error == false), Res.SqlException, false, false));
				return Res;

			}//lock
		}
		#endregion

        #region FillPaging Dalderex
        /// <summary>
        /// Pages Dalderex rows with the same count-then-page flow. sqlOrderby is always written
        /// after ORDER BY, so it must be non-empty.
        /// </summary>
        public FillPagingResult FillPaging(DalderexConnection DBConn, string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage,
            bool showSqlError = false, bool FillSchema = false)
        {
            if (PageSize == 0) PageSize = 1;

            FillPagingResult Res = new FillPagingResult();
            Res.DBConnection = false;
            Res.Result = new DataTable();
            Res.SqlError = false;
            Res.SqlException = "";
            Res.Error = true;

            Res.PageSize = PageSize;
            Res.CurPage = CurPage;
            Res.StartRow = Res.PageSize * (Res.CurPage - 1) + 1;
            Res.EndRow = Res.StartRow + Res.PageSize - 1;
            Res.TotalCount = 0;

            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.Dalderex, SqlExecuteType.FillPaging, Res.Sql));
            if (DBConn == null)
            {
                Res.SqlError = true;
                Res.SqlException = "Db Not Opened(db con is null)";
                return Res;

            }
            if (DBConn.State != ConnectionState.Open)
            {
                try
                {
                    DBConn.Open();
                }
                catch { }
            }

            if (DBConn.State != ConnectionState.Open)
            {
                Res.SqlError = true;
                Res.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return Res;
            }
            Res.DBConnection = true;


            lock (DBConn)
            {
                //Total 데이타 수를 구한다.
                string Couxsql = "SELECT count(*) from  " + sqlTable;
                if (sqlWhere != null && sqlWhere != "")
                    Couxsql = Couxsql + " where " + sqlWhere;

                // A failed count returns early with Result null and Res.Sql holding the count
                // query. The counters and the event are not touched.
                ExecuteScalarResult Couresult = this.ExecuteScalar(DBConn, Couxsql, false);
                if (Couresult.Error)
                {
                    Res.Sql = Couxsql;
                    Res.SqlError = true;
                    Res.SqlException = Couresult.SqlException;
                    Res.Result = null;
                    return Res;
                }
                Res.TotalCount = Couresult.ResultInt;
                //총페이지 수
                Res.PageCount = (int)Math.Ceiling((decimal)Res.TotalCount / (decimal)Res.PageSize);

                //페이지 리스트를 반환한다.
                int blockCount = 10; //현재화면에 출력할 페이지 리스트개수
                Res.PagingStart = ((int)Math.Floor((decimal)(Res.CurPage - 1) / blockCount)) * blockCount + 1;
                Res.PagingEnd = Res.PagingStart + blockCount - 1;

                if (Res.PagingStart > Res.PageCount) Res.PagingStart = Res.PageCount;
                if (Res.PagingEnd > Res.PageCount) Res.PagingEnd = Res.PageCount;

                if (Res.PagingStart <= 0) Res.PagingStart = 1;
                if (Res.PagingEnd <= 0) Res.PagingEnd = 1;

                StringWriter writer = new StringWriter();

                writer.WriteLine("SELECT  " + sqlField);
                writer.Write(" FROM " + sqlTable);
                if (sqlWhere != null && sqlWhere != "") writer.Write(" where " + sqlWhere);
                writer.WriteLine(" ORDER BY " + sqlOrderby);
                // The first LIMIT value is StartRow itself and the second is PageSize. For
                // example, CurPage 1 with PageSize 20 writes "LIMIT 1, 20;".
                writer.WriteLine(" LIMIT " + Res.StartRow.ToString() + ", " + Res.PageSize.ToString() + ";");

                Res.Sql = writer.ToString();
                DalderexDataAdapter da = new DalderexDataAdapter(writer.ToString(), DBConn);
                if (da.DeleteCommand != null) da.DeleteCommand.CommandTimeout = CommandTimeout;
                if (da.InsertCommand != null) da.InsertCommand.CommandTimeout = CommandTimeout;
                if (da.UpdateCommand != null) da.UpdateCommand.CommandTimeout = CommandTimeout;
                if (da.SelectCommand != null) da.SelectCommand.CommandTimeout = CommandTimeout;

                try
                {
                    if (FillSchema)
                    {
                        da.FillSchema(Res.Result, schType);
                    }
                    da.Fill(Res.Result);
                    Res.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
                    Res.Error = false;
                }
                catch (Exception ex)
                {
                    string debugmsg = "";
                    if (Debugger.IsAttached)
                        debugmsg = Res.Sql + "\r\n\r\n";
                    Res.SqlError = true;
                    Res.SqlException = debugmsg + ex.ToString();
                    Res.Result = null;
                    if (showSqlError) MessageBoxEx.Show(debugmsg + ex.ToString());
                }

                // Success and failure counts are kept in CntDALDEREX, and the event below reports
                // DataBaseType.Dalderex.
                if (Res.SqlError)
                {
                    this.CntDALDEREX.ErrCntFillPaging++;
                }
                else
                {
                    this.CntDALDEREX.CntFillPaging++;
                }
                int rowCount = 0;
                if (Res.Result != null) rowCount = Res.Result.Rows.Count;

                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.Dalderex, SqlExecuteType.FillPaging, Res.Sql, rowCount.ToString(), (Res.Error == false), Res.SqlException, false, false));
                return Res;
            }
        }
        #endregion

    }



}
