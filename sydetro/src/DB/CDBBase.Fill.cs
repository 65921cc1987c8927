/*
 * Runs a SQL query on one of several connection kinds and returns the result: OLE DB as ACCESS or
 * EXCEL, ODBC, MySQL, SQL Server, SQLite or Dalderex. The Fill overloads return the whole
 * DataTable wrapped in a FillResult, and the FillRow overloads return only its first DataRow. Each
 * Fill overload raises the connection-check event, opens a closed connection itself, and runs a
 * data adapter under a lock on the connection. It records open and query failures in the result
 * rather than throwing, then bumps a per-database counter and raises the executed event unless
 * callFromInside is set. The FillRow overloads require an already open connection, call
 * ixlaVel.Base.Fill with true in the callFromInside position, and count and report themselves
 * under their own FillRow counters. The counters, CommandTimeout and schType are class state
 * shared by all overloads.
 */
using Dalderex.Data.ZalnoNex;
using sydetro.Events;
using sydetro.Type;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace sydetro.DB
{
    public partial class CDBBase : CBase
    {
        /// <summary>
        /// Returns the first row of the query result for an OLE DB connection. It returns null when
        /// the connection is null or not open, the query fails or no rows come back. A query
        /// matching several rows still returns only row 0, while the executed event reports the
        /// full count.
        /// </summary>
        public DataRow FillRow(OLEDB_Type DbType, OleDbConnection DBConn, string sqlQuere, bool showError = false, bool fillSchema = false)
        {
            // The check event fires before the connection test, so listeners see the query even
            // when the method then returns null without running it.
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs((DataBaseType)DbType, SqlExecuteType.FillRow, sqlQuere));

            // Unlike Fill, this does not try to open a closed connection; a closed one gives null,
            // with no counter change and no executed event.
            if (DBConn is null || DBConn.State != ConnectionState.Open)
                return null;

            // Locking on the connection object serialises this read with other code that locks the
            // same connection. A nested lock on the same object by the same thread, as in the Fill
            // overloads below, does not block because C# lock is re-entrant.
            lock (DBConn)
            {
                // The final true sits in the callFromInside position of the Fill overloads below,
                // where it skips their own counters and executed event. This read is therefore
                // counted once, under the FillRow counters.
                var fr = ixlaVel.Base.Fill(DbType, DBConn, sqlQuere, showError, fillSchema, true);
                // Counters are kept per database flavour; an OLE DB type other than ACCESS or
                // EXCEL is run but counted nowhere.
                if (fr.Error)
                {
                    if (DbType == OLEDB_Type.ACCESS)
                    {
                        CntACCESS.ErrCntFillRow++;
                    }
                    else if (DbType == OLEDB_Type.EXCEL)
                    {
                        CntEXCEL.ErrCntFillRow++;
                    }
                }
                else
                {
                    if (DbType == OLEDB_Type.ACCESS)
                    {
                        CntACCESS.CntFillRow++;
                    }
                    else if (DbType == OLEDB_Type.EXCEL)
                    {
                        CntEXCEL.CntFillRow++;
                    }
                }

                // kk is the row count reported to listeners: 0 on error or an empty result,
                // otherwise the full count, e.g. a query matching 3 rows reports "3".
                int kk = 0;
                if (!fr.Error && fr.Result != null && fr.Result.Rows.Count > 0)
                    kk = fr.Result.Rows.Count;
                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)DbType, SqlExecuteType.FillRow, sqlQuere, kk.ToString(),
                    !fr.Error, fr.SqlException));
                // When Error is false the table is non-null in the Fill overloads below. Only
                // their catch block sets it to null, and that path leaves Error true.
                if (!fr.Error && fr.Result.Rows.Count > 0)
                {
                    return fr.Result.Rows[0];
                }

                return null;
            }
        }
        /// <summary>
        /// MySQL variant of the same first-row read; it takes no timeout argument, so the MySQL
        /// Fill below applies only CommandTimeout.
        /// </summary>
        public DataRow FillRow(MySqlConnection DBConn, string sqlQuere, bool showError = false, bool fillSchema = false)
        {
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.MYSQL, SqlExecuteType.FillRow, sqlQuere));

            if (DBConn is null || DBConn.State != ConnectionState.Open)
                return null;
            lock (DBConn)
            {
                // The trailing true marks the call as internal, exactly as in the OLE DB variant.
                var fr = ixlaVel.Base.Fill(DBConn, sqlQuere, showError, fillSchema, true);
                if (fr.Error)
                {
                    CntMYSQL.ErrCntFillRow++;
                }
                else
                {
                    CntMYSQL.CntFillRow++;
                }

                int kk = 0;
                // Zero rows and failure both report "0"; listeners tell them apart by the success
                // flag passed next.
                if (!fr.Error && fr.Result != null && fr.Result.Rows.Count > 0)
                    kk = fr.Result.Rows.Count;
                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.MYSQL, SqlExecuteType.FillRow, sqlQuere, kk.ToString(),
                    !fr.Error, fr.SqlException));
                if (!fr.Error && fr.Result.Rows.Count > 0)
                {
                    return fr.Result.Rows[0];
                }

                return null;
            }
        }
        /// <summary>
        /// SQL Server variant; MaxTimeOut passes through to Fill, where a value above zero replaces
        /// CommandTimeout for the select command and 0 keeps it.
        /// </summary>
        public DataRow FillRow(SqlConnection DBConn, string sqlQuere, bool showError = false, bool fillSchema = false, int MaxTimeOut = 0)
        {
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.MSSQL, SqlExecuteType.FillRow, sqlQuere));

            if (DBConn is null || DBConn.State != ConnectionState.Open)
                return null;
            lock (DBConn)
            {
                var fr = ixlaVel.Base.Fill(DBConn, sqlQuere, showError, fillSchema, true, MaxTimeOut);
                if (fr.Error)
                {
                    CntMSSQL.ErrCntFillRow++;
                }
                else
                {
                    CntMSSQL.CntFillRow++;
                }

                int kk = 0;
                if (!fr.Error && fr.Result != null && fr.Result.Rows.Count > 0)
                    kk = fr.Result.Rows.Count;
                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.MSSQL, SqlExecuteType.FillRow, sqlQuere, kk.ToString(),
                    !fr.Error, fr.SqlException));
                if (!fr.Error && fr.Result.Rows.Count > 0)
                {
                    return fr.Result.Rows[0];
                }

                return null;
            }
        }
        /// <summary>
        /// SQLite variant with the same flow and the same MaxTimeOut pass-through as the SQL Server
        /// one.
        /// </summary>
        public DataRow FillRow(SQLiteConnection DBConn, string sqlQuere, bool showError = false, bool fillSchema = false, int MaxTimeOut = 0)
        {
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.SQLITE, SqlExecuteType.FillRow, sqlQuere));

            if (DBConn is null || DBConn.State != ConnectionState.Open)
                return null;
            lock (DBConn)
            {
                var fr = ixlaVel.Base.Fill(DBConn, sqlQuere, showError, fillSchema, true, MaxTimeOut);
                if (fr.Error)
                {
                    CntSQLITE.ErrCntFillRow++;
                }
                else
                {
                    CntSQLITE.CntFillRow++;
                }

                int kk = 0;
                if (!fr.Error && fr.Result != null && fr.Result.Rows.Count > 0)
                    kk = fr.Result.Rows.Count;
                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.SQLITE, SqlExecuteType.FillRow, sqlQuere, kk.ToString(),
                    !fr.Error, fr.SqlException));
                if (!fr.Error && fr.Result.Rows.Count > 0)
                {
                    return fr.Result.Rows[0];
                }

                return null;
            }
        }
        /// <summary>
        /// Dalderex variant with the same flow and MaxTimeOut pass-through.
        /// </summary>
        public DataRow FillRow(DalderexConnection DBConn, string sqlQuere, bool showError = false, bool fillSchema = false, int MaxTimeOut = 0)
        {
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.DALDEREX, SqlExecuteType.FillRow, sqlQuere));

            if (DBConn is null || DBConn.State != ConnectionState.Open)
                return null;
            lock (DBConn)
            {
                var fr = ixlaVel.Base.Fill(DBConn, sqlQuere, showError, fillSchema, true, MaxTimeOut);
                if (fr.Error)
                {
                    CntDALDEREX.ErrCntFillRow++;
                }
                else
                {
                    CntDALDEREX.CntFillRow++;
                }

                int kk = 0;
                if (!fr.Error && fr.Result != null && fr.Result.Rows.Count > 0)
                    kk = fr.Result.Rows.Count;
                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.DALDEREX, SqlExecuteType.FillRow, sqlQuere, kk.ToString(),
                    !fr.Error, fr.SqlException));
                if (!fr.Error && fr.Result.Rows.Count > 0)
                {
                    return fr.Result.Rows[0];
                }

                return null;
            }
        }
        /// <summary>
        /// ODBC variant; the ODBC type is cast to DataBaseType for both events by its underlying
        /// value.
        /// </summary>
        public DataRow FillRow(ODBC_Type DbType, OdbcConnection DBConn, string sqlQuere, bool showError = false, bool FillSchema = false)
        {
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs((DataBaseType)DbType, SqlExecuteType.FillRow, sqlQuere));

            if (DBConn is null || DBConn.State != ConnectionState.Open)
                return null;

            lock (DBConn)
            {
                var fr = ixlaVel.Base.Fill(DbType, DBConn, sqlQuere, showError, FillSchema, true);
                // Only the CSV type has counters here; any other ODBC type is run and reported
                // through the executed event but leaves no count.
                if (fr.Error)
                {
                    if (DbType == ODBC_Type.CSV)
                        CntCSV.ErrCntFillRow++;
                }
                else
                {
                    if (DbType == ODBC_Type.CSV)
                        CntCSV.CntFillRow++;
                }

                int kk = 0;
                if (!fr.Error && fr.Result != null && fr.Result.Rows.Count > 0)
                    kk = fr.Result.Rows.Count;
                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)DbType, SqlExecuteType.FillRow, sqlQuere, kk.ToString(),
                    !fr.Error, fr.SqlException));
                // A row is returned only on success with at least one row; everything else,
                // including an empty CSV read, yields null.
                if (!fr.Error && fr.Result.Rows.Count > 0)
                {
                    return fr.Result.Rows[0];
                }

                return null;
            }
        } 
        /// <summary>
        /// Runs the query through an OleDbDataAdapter and returns a FillResult describing the
        /// outcome. The result starts pessimistic, and each stage only moves it towards success, so
        /// every early return carries Error and SqlError true. showSqlError adds a message box on
        /// query failure.
        /// </summary>
        public FillResult Fill(OLEDB_Type DbType, OleDbConnection DBConn, string sqlQuere, bool showSqlError, bool FillSchema = false,
            bool callFromInside = false)
        {
            FillResult fr = new FillResult();
            fr.DBConnection = false;
            fr.Result = new DataTable();
            fr.SqlError = false;
            fr.SqlException = "";
            // Error is cleared only once the adapter fill has completed, so any return before that
            // reports failure.
            fr.Error = true;
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs((DataBaseType)DbType, SqlExecuteType.Fill, sqlQuere));

            // A null connection returns at once with an empty, non-null Result. The check event
            // has already fired, but no counter moves and no executed event is raised.
            if (DBConn is null)
            {
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(db con is null)";
                return fr;
            }

            // A closed connection is opened here; any exception from Open is swallowed and judged
            // by the state check that follows.
            if (DBConn.State != ConnectionState.Open)
            {
                try
                {
                    DBConn.Open();
                }
                catch { }
            }

            // If opening failed, the message names the state, e.g. "Db Not Opened(Closed)". As
            // with a null connection, no counter or executed event is recorded.
            if (DBConn.State != ConnectionState.Open)
            {
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return fr;
            }

            // DBConnection true means the connection was open when the query started, even if the
            // query itself then fails.
            fr.DBConnection = true;

            lock (DBConn)
            {
                // FSNeed marks a rewritten ACCESS query whose fetched rows must be thrown away
                // after the fill.
                bool FSNeed = false;
                // For ACCESS, a "top 0 *" query is run as "top 1 *" and the fetched row is cleared
                // afterwards. The caller gets a table with the query's columns and no rows.
                // Matching and replacing go through the indexOfEx and ReplaceEx helpers.
                if (DbType == OLEDB_Type.ACCESS && sqlQuere.indexOfEx("top 0 *") >= 0)
                {
                    sqlQuere = sqlQuere.ReplaceEx("top 0 *", "top 1 *");
                    FSNeed = true;
                }
                // Built from a query string and a connection, the adapter has only a
                // SelectCommand; the other three stay null, so only the select timeout is set
                // below.
                OleDbDataAdapter d1 = new OleDbDataAdapter(sqlQuere, DBConn);
                // Every timeout here is the class-wide CommandTimeout; this overload has no
                // per-call override.
                if (d1.DeleteCommand != null) d1.DeleteCommand.CommandTimeout = CommandTimeout;
                if (d1.InsertCommand != null) d1.InsertCommand.CommandTimeout = CommandTimeout;
                if (d1.UpdateCommand != null) d1.UpdateCommand.CommandTimeout = CommandTimeout;
                if (d1.SelectCommand != null) d1.SelectCommand.CommandTimeout = CommandTimeout;

                try
                {
                    // FillSchema runs before Fill, so the table's columns, shaped by schType,
                    // exist before any row is loaded.
                    if (FillSchema)
                    {
                        d1.FillSchema(fr.Result, schType);
                    }

                    d1.Fill(fr.Result);
                    // The name joins the current second, millisecond and a number from Var.RND; at
                    // 7 s, 45 ms and random 12345 it reads "FillTable_745_12345".
                    fr.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
                    fr.Error = false;
                    // Clearing after Fill keeps the columns loaded by the "top 1 *" query and
                    // drops its single row.
                    if (FSNeed) fr.Result.Rows.Clear();
                }
                catch (Exception E)
                {
                    // The query text is put in front of the error only while a debugger is
                    // attached; otherwise the message is the exception text alone.
                    string errS = "";
                    if (System.Diagnostics.Debugger.IsAttached) errS = sqlQuere + "\r\n\r\n";
                    fr.SqlError = true;
                    fr.SqlException = errS + E.ToString();
                    // A query failure leaves Result null, whereas the connection failures above
                    // leave an empty table; callers must handle both.
                    fr.Result = null;
                    // The message box blocks until dismissed, and the lock on the connection is
                    // held the whole time.
                    if (showSqlError)
                        MessageBoxEx.Show(errS + E.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }
                // Internal callers pass true so that their own counters and event take the place
                // of these.
                if (!callFromInside)
                {
                    // SqlError is true here exactly when FillSchema or Fill threw, so it picks the
                    // error counter.
                    if (fr.SqlError)
                    {
                        if (DbType == OLEDB_Type.ACCESS)
                        {
                            CntACCESS.ErrCntFill++;
                        }
                        else if (DbType == OLEDB_Type.EXCEL)
                        {
                            CntEXCEL.ErrCntFill++;
                        }
                    }
                    else
                    {
                        if (DbType == OLEDB_Type.ACCESS)
                        {
                            CntACCESS.CntFill++;
                        }
                        else if (DbType == OLEDB_Type.EXCEL)
                        {
                            CntEXCEL.CntFill++;
                        }
                    }
                    int kk = 0;
                    // A failed query reports 0 rows because its Result is null.
                    if (fr.Result != null) kk = fr.Result.Rows.Count;
                    ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)DbType, SqlExecuteType.Fill, sqlQuere, kk.ToString(), !fr.Error, fr.SqlException));

                }
                // Returning inside the lock releases it as the method exits.
                return fr;
            }
        }
        /// <summary>
        /// MySQL version of Fill with the same result handling; it has no ACCESS-style "top 0"
        /// rewrite and uses only CommandTimeout.
        /// </summary>
        public FillResult Fill(MySqlConnection DBConn, string sqlQuere, bool showSqlError = false, bool FillSchema = false,
            bool callFromInside = false)
        {
            FillResult fr = new FillResult();
            fr.DBConnection = false;
            fr.Result = new DataTable();
            fr.SqlError = false;
            fr.SqlException = "";
            fr.Error = true;
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.MYSQL, SqlExecuteType.Fill,
                sqlQuere));

            if (DBConn is null)
            {
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(db con is null)";
                return fr;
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
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return fr;
            }

            fr.DBConnection = true;
            lock (DBConn)
            {
                // The null checks let the timeout reach whichever of the four commands this
                // adapter has.
                MySqlDataAdapter d1 = new MySqlDataAdapter(sqlQuere, DBConn);
                if (d1.DeleteCommand != null) d1.DeleteCommand.CommandTimeout = CommandTimeout;
                if (d1.InsertCommand != null) d1.InsertCommand.CommandTimeout = CommandTimeout;
                if (d1.UpdateCommand != null) d1.UpdateCommand.CommandTimeout = CommandTimeout;
                if (d1.SelectCommand != null) d1.SelectCommand.CommandTimeout = CommandTimeout;

                try
                {
                    // schType shapes the columns before rows load, as in the OLE DB version.
                    if (FillSchema)
                    {
                        d1.FillSchema(fr.Result, schType);
                    }

                    d1.Fill(fr.Result);
                    fr.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
                    fr.Error = false;
                }
                catch (Exception E)
                {
                    string errS = "";
                    if (System.Diagnostics.Debugger.IsAttached) errS = sqlQuere + "\r\n\r\n";
                    fr.SqlError = true;
                    fr.SqlException = errS + E.ToString();
                    // Result becomes null on failure, while SqlException keeps the full exception
                    // text.
                    fr.Result = null;
                    if (showSqlError)
                        MessageBoxEx.Show(errS + E.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }
                // The counters and executed event apply only to external calls, as in the OLE DB
                // version.
                if (!callFromInside)
                {
                    if (fr.SqlError)
                    {
                        CntMYSQL.ErrCntFill++;
                    }
                    else
                    {
                        CntMYSQL.CntFill++;
                    }
                    int kk = 0;
                    if (fr.Result != null) kk = fr.Result.Rows.Count;
                    ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.MYSQL, SqlExecuteType.Fill, sqlQuere, kk.ToString(), !fr.Error, fr.SqlException));
                }
                return fr;
            }
        }
        /// <summary>
        /// SQL Server version. MaxTimeOut above zero overrides CommandTimeout for this call only:
        /// 300 gives the select command 300 seconds, while 0 or a negative value falls back to
        /// CommandTimeout.
        /// </summary>
        public FillResult Fill(SqlConnection DBConn, string sqlQuere, bool showSqlError = false, bool FillSchema = false, bool callFromInside = false, int MaxTimeOut = 0)
        {
            FillResult fr = new FillResult();
            fr.DBConnection = false;
            fr.Result = new DataTable();
            fr.SqlError = false;
            fr.SqlException = "";
            fr.Error = true;
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.MSSQL, SqlExecuteType.Fill, sqlQuere));

            if (DBConn is null)
            {
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(db con is null)";
                return fr;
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
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return fr;
            }

            fr.DBConnection = true;
            lock (DBConn)
            {
                // SelectCommand is used without a null check because this constructor creates it
                // from the query text.
                SqlDataAdapter d1 = new SqlDataAdapter(sqlQuere, DBConn);
                if (MaxTimeOut > 0)
                {
                    d1.SelectCommand.CommandTimeout = MaxTimeOut;
                }
                else
                {
                    d1.SelectCommand.CommandTimeout = CommandTimeout;
                }

                try
                {
                    // Schema loading happens inside the try block, so a failure there is reported
                    // like a query failure.
                    if (FillSchema)
                    {
                        d1.FillSchema(fr.Result, schType);
                    }
                    d1.Fill(fr.Result);
                    fr.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
                    fr.Error = false;
                }
                catch (Exception E)
                {
                    string errS = "";
                    if (System.Diagnostics.Debugger.IsAttached) errS = sqlQuere + "\r\n\r\n";
                    fr.SqlError = true;
                    fr.SqlException = errS + E.ToString();
                    fr.Result = null;
                    if (showSqlError)
                        MessageBoxEx.Show(errS + E.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }
                // Counters and the executed event follow the same internal-call rule as the other
                // Fill overloads.
                if (!callFromInside)
                {
                    if (fr.SqlError)
                    {
                        CntMSSQL.ErrCntFill++;
                    }
                    else
                    {
                        CntMSSQL.CntFill++;
                    }
                    int kk = 0;
                    if (fr.Result != null) kk = fr.Result.Rows.Count;
                    ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.MSSQL, SqlExecuteType.Fill, sqlQuere, kk.ToString(), !fr.Error, fr.SqlException));
                }
                // The adapter is disposed after counters and events, still inside the lock. Any
                // error from Dispose is ignored so that it cannot replace the result already
                // built.
                try
                {
                    d1.Dispose();
                    d1 = null;
                }
                catch { }
                return fr;
            }
        }
        /// <summary>
        /// SQLite version, matching the SQL Server one in flow, timeout choice and adapter
        /// disposal.
        /// </summary>
        public FillResult Fill(SQLiteConnection DBConn, string sqlQuere, bool showSqlError = false, bool FillSchema = false, bool callFromInside = false, int MaxTimeOut = 0)
        {
            FillResult fr = new FillResult();
            fr.DBConnection = false;
            fr.Result = new DataTable();
            fr.SqlError = false;
            fr.SqlException = "";
            fr.Error = true;
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.SQLITE, SqlExecuteType.Fill, sqlQuere));

            if (DBConn is null)
            {
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(db con is null)";
                return fr;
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
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return fr;
            }

            fr.DBConnection = true;
            lock (DBConn)
            {
                SQLiteDataAdapter d1 = new SQLiteDataAdapter(sqlQuere, DBConn);
                // MaxTimeOut above zero wins for the select command; otherwise CommandTimeout
                // applies.
                if (MaxTimeOut > 0)
                {
                    d1.SelectCommand.CommandTimeout = MaxTimeOut;
                }
                else
                {
                    d1.SelectCommand.CommandTimeout = CommandTimeout;
                }

                try
                {
                    if (FillSchema)
                    {
                        d1.FillSchema(fr.Result, schType);
                    }
                    d1.Fill(fr.Result);
                    fr.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
                    fr.Error = false;
                }
                catch (Exception E)
                {
                    string errS = "";
                    if (System.Diagnostics.Debugger.IsAttached) errS = sqlQuere + "\r\n\r\n";
                    fr.SqlError = true;
                    fr.SqlException = errS + E.ToString();
                    // As elsewhere, a failed query returns a null Result with Error still true.
                    fr.Result = null;
                    if (showSqlError)
                        MessageBoxEx.Show(errS + E.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }
                // External calls only: the SQLite counters and the executed event.
                if (!callFromInside)
                {
                    if (fr.SqlError)
                    {
                        CntSQLITE.ErrCntFill++;
                    }
                    else
                    {
                        CntSQLITE.CntFill++;
                    }
                    int kk = 0;
                    if (fr.Result != null) kk = fr.Result.Rows.Count;
                    ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.SQLITE, SqlExecuteType.Fill, sqlQuere, kk.ToString(), !fr.Error, fr.SqlException));
                }
                // Dispose failures are swallowed so the populated result is still returned.
                try
                {
                    d1.Dispose();
                    d1 = null;
                }
                catch { }
                return fr;
            }
        }
        /// <summary>
        /// Dalderex version. Unlike SQL Server and SQLite, it applies the chosen timeout to every
        /// command the adapter has, not only the select command.
        /// </summary>
        public FillResult Fill(DalderexConnection DBConn, string sqlQuere, bool showSqlError = false, bool FillSchema = false, bool callFromInside = false, int MaxTimeOut = 0)
        {
            FillResult fr = new FillResult();
            fr.DBConnection = false;
            fr.Result = new DataTable();
            fr.SqlError = false;
            fr.SqlException = "";
            fr.Error = true;
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.DALDEREX, SqlExecuteType.Fill, sqlQuere));

            if (DBConn is null)
            {
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(db con is null)";
                return fr;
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
                fr.SqlError = true;
                fr.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return fr;
            }

            fr.DBConnection = true;
            lock (DBConn)
            {
                DalderexDataAdapter d1 = new DalderexDataAdapter(sqlQuere, DBConn);
                // With MaxTimeOut at 60, each non-null command gets 60; with 0 or less, each gets
                // CommandTimeout instead.
                if (MaxTimeOut > 0)
                {
                    if (d1.DeleteCommand != null) d1.DeleteCommand.CommandTimeout = MaxTimeOut;
                    if (d1.InsertCommand != null) d1.InsertCommand.CommandTimeout = MaxTimeOut;
                    if (d1.UpdateCommand != null) d1.UpdateCommand.CommandTimeout = MaxTimeOut;
                    if (d1.SelectCommand != null) d1.SelectCommand.CommandTimeout = MaxTimeOut;
                }
                else
                {
                    if (d1.DeleteCommand != null) d1.DeleteCommand.CommandTimeout = CommandTimeout;
                    if (d1.InsertCommand != null) d1.InsertCommand.CommandTimeout = CommandTimeout;
                    if (d1.UpdateCommand != null) d1.UpdateCommand.CommandTimeout = CommandTimeout;
                    if (d1.SelectCommand != null) d1.SelectCommand.CommandTimeout = CommandTimeout;
                }

                try
                {
                    if (FillSchema)
                    {
                        // schType shapes the table's columns before any row is loaded.
                        d1.FillSchema(fr.Result, schType);
                    }
                    d1.Fill(fr.Result);
                    fr.Result.TableName = "FillTable_" + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString() + "_" + Var.RND.Next().ToString();
                    fr.Error = false;
                }
                catch (Exception E)
                {
                    string errS = "";
                    if (System.Diagnostics.Debugger.IsAttached) errS = sqlQuere + "\r\n\r\n";
                    fr.SqlError = true;
                    fr.SqlException = errS + E.ToString();
                    // Query failure nulls the Result, so the row count below becomes 0.
                    fr.Result = null;
                    if (showSqlError)
                        MessageBoxEx.Show(errS + E.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }
                // Counters and the executed event are skipped when called internally, for example
                // from FillRow.
                if (!callFromInside)
                {
                    if (fr.SqlError)
                    {
                        CntDALDEREX.ErrCntFill++;
                    }
                    else
                    {
                        CntDALDEREX.CntFill++;
                    }
                    int kk = 0;
                    if (fr.Result != null) kk = fr.Result.Rows.Count;
                    ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.DALDEREX, SqlExecuteType.Fill, sqlQuere, kk.ToString(), !fr.Error, fr.SqlException));
                }
                // Disposal happens last, and its errors are swallowed so they never replace the
                // result.
                try
                {
                    d1.Dispose();
                    d1 = null;
                }
                catch { }
                return fr;
            }
        }
    }
}
