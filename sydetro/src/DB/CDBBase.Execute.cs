/*
 * Runs SQL statements against several database providers (a Dalderex connection, ODBC, OLE DB,
 * MySQL, SQL Server and SQLite) and hands back result objects instead of throwing on SQL errors.
 * Every overload follows the same sequence: fill a result with failure defaults, raise the
 * connection-check event, make sure the connection is open, then lock the connection while the
 * command runs. Inside the lock it updates the per-provider success or error counter and raises
 * the executed event. The counters, the CommandTimeout value and the ixlaVel event source are
 * shared class members, so every call changes the same running totals.
 */
using Dalderex.Data.ZalnoNex;
using sydetro.Type;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;
using sydetro.Events;

namespace sydetro.DB
{
    public partial class CDBBase : CBase
    {
#pragma warning disable CA1822 // Mark members as static
        /// <summary>
        /// Returns the first column of the first row for a Dalderex connection. It is the only
        /// overload here that retries a failed command, and the only one that filters the numeric
        /// conversions through iasm.Identify.IsNumber first.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(DalderexConnection DBConn, string sqlQuere, bool showSqlError = false)
#pragma warning restore CA1822 // Mark members as static
        {
            // Error starts as true and only a successful execution clears it, so every early
            // return below reports failure without further work.
            ExecuteScalarResult result = new ExecuteScalarResult();
            result.Result = null;
            result.ResultInt = 0;
            result.ResultString = "";
            result.SqlError = false;
            result.SqlException = "";
            result.DBConnection = false;
            result.Error = true;

            // The check event is raised before the connection is validated, so listeners see it
            // even when the connection turns out to be null or cannot be opened.
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.DaldeRex, SqlExecuteType.ExecuteSclar, sqlQuere));

            // A null connection returns at once with DBConnection false; no counter is touched and
            // no executed event is raised.
            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
            }

            // An exception from Open is swallowed on purpose; the state test that follows decides
            // whether the call can go on.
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
                result.SqlError = true;
                // The message carries the state the connection is left in, for example "Db Not
                // Opened(Closed)" when Open failed.
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            // From here DBConnection is true, meaning only that the connection was open; Error can
            // still end up true if the command fails.
            result.DBConnection = true;

            // The lock is taken on the connection object only after it is open, so it serializes
            // command execution, counter updates and the executed event for callers that share
            // this connection through these methods.
            lock (DBConn)
            {
                DalderexCommand dbCommandObj = new DalderexCommand(sqlQuere, DBConn);
                dbCommandObj.CommandTimeout = CommandTimeout;

                // trycount counts failed attempts. It is checked only after being incremented, so
                // the command runs at most six times: failures one to five continue the loop, and
                // the sixth makes trycount 6, which exceeds 5 and ends with an error.
                int trycount = 0;
                while (true)
                {
                    try
                    {
                        result.Result = dbCommandObj.ExecuteScalar();

                        // The numeric fields are reset on each attempt so a value from an earlier
                        // pass cannot be left behind.
                        result.ResultInt = 0;
                        result.ResultFloat = 0.0F;

                        // Only values that IsNumber accepts are converted. Otherwise ResultInt and
                        // ResultFloat stay 0 and the value is available only as Result and
                        // ResultString.
                        if (iasm.Identify.IsNumber(result.Result))
                        {
                            try
                            {
                                // The two conversions are independent. A result of 3e10 overflows
                                // Int32, so ResultInt stays 0 while ResultFloat still holds the
                                // value. A result of 2.5 becomes 2 and 3.5 becomes 4, because
                                // Convert rounds halves to the even integer.
                                result.ResultInt = Convert.ToInt32(result.Result);
                            }
                            catch { }
                            try
                            {
                                result.ResultFloat = Convert.ToSingle(result.Result);
                            }
                            catch { }
                        }

                        try
                        {
                            // Convert.ToString returns an empty string for a null object, so a
                            // query that returns no row leaves ResultString empty.
                            result.ResultString = Convert.ToString(result.Result);
                        }
                        catch { }

                        result.Error = false;
                        break;
                    }
                    catch (Exception e)
                    {
                        // The same command object is executed again on each retry, with no delay
                        // between attempts.
                        trycount++;
                        if (trycount > 5)
                        {
                            // When a debugger is attached, the SQL text and a blank line are put
                            // in front of the exception text, both in SqlException and in the
                            // message box.
                            string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                            // After the last failure Result is set to an empty string instead of
                            // null, which is the value passed on in the executed event below.
                            result.Result = "";
                            result.SqlError = true;
                            result.SqlException = added_error + e.ToString();
                            if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // This break is reached only after the sixth failure; a success breaks earlier
                    // and a retry continues the loop.
                    break;
                }

                // The counters are updated once per call, after all attempts, so six failed
                // attempts add one to ErrCntSclar, not six.
                if (result.Error)
                {
                    CntDALDEREX.ErrCntSclar++;
                }
                else
                {
                    CntDALDEREX.CntSclar++;
                }

#pragma warning disable CA1031 // Do not catch general exception types
                // Exceptions from executed-event handlers are swallowed here, so a failing
                // listener cannot change the result of this overload.
                try
                {
                    ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.DaldeRex, SqlExecuteType.ExecuteSclar, sqlQuere, result.Result.ToTrim(), !result.Error, result.SqlException, false, false));
                }
                catch { }
#pragma warning restore CA1031 // Do not catch general exception types

                return result;
            }
        }

        /// <summary>
        /// ODBC scalar execution makes a single attempt with no retry. DbType chooses the counter
        /// and the event's database type.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(ODBC_Type DbType, OdbcConnection DBConn, string sqlQuere, bool showSqlError = false)
        {
            ExecuteScalarResult result = new ExecuteScalarResult();
            result.Result = null;
            result.ResultInt = 0;
            result.ResultString = "";
            result.SqlError = false;
            result.SqlException = "";
            result.DBConnection = false;
            result.Error = true;

            // The cast maps ODBC_Type to DataBaseType by underlying numeric value, so the event
            // reports whichever DataBaseType member has the same number as DbType.
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs((DataBaseType)DbType, SqlExecuteType.ExecuteSclar, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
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
                result.SqlError = true;
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            result.DBConnection = true;

            lock (DBConn)
            {
                OdbcCommand dbCommandObj = new OdbcCommand(sqlQuere, DBConn);
                dbCommandObj.CommandTimeout = CommandTimeout;

                // Unlike the Dalderex overload, there is no loop: an exception fails the call
                // right away.
                try
                {
                    result.Result = dbCommandObj.ExecuteScalar();

                    // Each conversion is attempted on any value, with no IsNumber filter, and a
                    // failed one is ignored. A text result "42" gives ResultInt 42, while "abc"
                    // leaves ResultInt at 0.
                    try
                    {
                        result.ResultInt = Convert.ToInt32(result.Result);
                    }
                    catch { }
                    try
                    {
                        result.ResultFloat = Convert.ToSingle(result.Result);
                    }
                    catch { }
                    try
                    {
                        result.ResultString = Convert.ToString(result.Result);
                    }
                    catch { }

                    result.Error = false;
                }
                catch (Exception e)
                {
                    // The error path matches the Dalderex overload, with a debugger-only SQL
                    // prefix and the message box controlled by showSqlError, but it runs after a
                    // single failure.
                    string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                    result.Result = "";
                    result.SqlError = true;
                    result.SqlException = added_error + e.ToString();
                    if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }

                // Only ODBC_Type.CSV has a counter here; any other ODBC type updates no counter
                // but still raises the executed event.
                if (result.Error)
                {
                    if (DbType == ODBC_Type.CSV) CntCSV.ErrCntSclar++;
                }
                else
                {
                    if (DbType == ODBC_Type.CSV) CntCSV.CntSclar++;
                }

                // This call is not wrapped, so an exception from a handler reaches the caller
                // after the counter has been updated.
                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)DbType, SqlExecuteType.ExecuteSclar, sqlQuere, result.Result.ToTrim(), !result.Error, result.SqlException, false, false));

                return result;
            }
        }

        /// <summary>
        /// Runs a statement that returns no rows over OLE DB and reports the affected-row count
        /// from ExecuteNonQuery.
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQuery(OLEDB_Type DbType, OleDbConnection DBConn, string sqlQuere, bool showSqlError = false)
        {
            ExecuteNoneQueryResult result = new ExecuteNoneQueryResult();
            result.DBConnection = false;
            result.RowEffected = 0;
            result.SqlError = false;
            result.SqlException = "";
            // The statement text is stored on the result so the caller can see which SQL produced
            // it.
            result.SQL = sqlQuere;
            result.Error = true;

            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs((DataBaseType)DbType, SqlExecuteType.ExecuteNoneQuery, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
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
                result.SqlError = true;
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            result.DBConnection = true;

            lock (DBConn)
            {
                OleDbCommand dbCommandObj = new OleDbCommand(sqlQuere, DBConn);
                dbCommandObj.CommandTimeout = CommandTimeout;

                try
                {
                    // RowEffected keeps its default of 0 when the command throws, so a value of 0
                    // alone does not mean success; check Error.
                    result.RowEffected = dbCommandObj.ExecuteNonQuery();
                    result.Error = false;
                }
                catch (Exception e)
                {
                    string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                    result.SqlError = true;
                    result.SqlException = added_error + e.ToString();
                    if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }

                // Only ACCESS and EXCEL have counters; other OLE DB types update none.
                if (result.Error)
                {
                    if (DbType == OLEDB_Type.ACCESS)
                    {
                        CntACCESS.ErrCntNoneQuery++;
                    }
                    else if (DbType == OLEDB_Type.EXCEL)
                    {
                        CntEXCEL.ErrCntNoneQuery++;
                    }
                }
                else
                {
                    if (DbType == OLEDB_Type.ACCESS)
                    {
                        CntACCESS.CntNoneQuery++;
                    }
                    else if (DbType == OLEDB_Type.EXCEL)
                    {
                        CntEXCEL.CntNoneQuery++;
                    }
                }

                // The affected-row count, converted to text, is the summary value passed to
                // listeners; on failure it is "0".
                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)DbType, SqlExecuteType.ExecuteNoneQuery, sqlQuere, result.RowEffected.ToString(), !result.Error, result.SqlException, false, false));

                return result;
            }
        }

#pragma warning disable CA1822 // Mark members as static
        /// <summary>
        /// MySQL non-query uses the shared CommandTimeout and its own MySQL counters; the rest
        /// follows the OLE DB overload.
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQuery(MySqlConnection DBConn, string sqlQuere, bool showSqlError = false)
#pragma warning restore CA1822 // Mark members as static
        {
            ExecuteNoneQueryResult result = new ExecuteNoneQueryResult();
            result.DBConnection = false;
            result.RowEffected = 0;
            result.SqlError = false;
            result.SqlException = "";
            result.SQL = sqlQuere;
            result.Error = true;

            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.MySql, SqlExecuteType.ExecuteNoneQuery, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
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
                result.SqlError = true;
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            result.DBConnection = true;

            lock (DBConn)
            {
                MySqlCommand dbCommandObj = new MySqlCommand(sqlQuere, DBConn);
                // The timeout comes from the shared CommandTimeout member, so changing it affects
                // every overload here that reads it.
                dbCommandObj.CommandTimeout = CommandTimeout;

                try
                {
                    result.RowEffected = dbCommandObj.ExecuteNonQuery();
                    result.Error = false;
                }
                catch (Exception e)
                {
                    string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                    result.SqlError = true;
                    result.SqlException = added_error + e.ToString();
                    if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }

                if (result.Error)
                {
                    CntMYSQL.ErrCntNoneQuery++;
                }
                else
                {
                    CntMYSQL.CntNoneQuery++;
                }

                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.MySql, SqlExecuteType.ExecuteNoneQuery, sqlQuere, result.RowEffected.ToString(), !result.Error, result.SqlException, false, false));

                return result;
            }
        }

#pragma warning disable CA1822 // Mark members as static
        /// <summary>
        /// SQL Server non-query chooses the command timeout from the SQL text before running the
        /// statement once.
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQuery(SqlConnection DBConn, string sqlQuere, bool showSqlError = false)
#pragma warning restore CA1822 // Mark members as static
        {
            ExecuteNoneQueryResult result = new ExecuteNoneQueryResult();
            result.DBConnection = false;
            result.RowEffected = 0;
            result.SqlError = false;
            result.SqlException = "";
            result.SQL = sqlQuere;
            result.Error = true;

            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.MsSql, SqlExecuteType.ExecuteNoneQuery, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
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
                result.SqlError = true;
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            result.DBConnection = true;

            lock (DBConn)
            {
                SqlCommand dbCommandObj = new SqlCommand(sqlQuere, DBConn);
                // The timeout tiers are checked in order. A statement containing "dbcc
                // shrinkdatabase" (as found by indexOfEx), or one of at least 100,000 characters,
                // gets 1800 seconds. One of at least 1,000 characters gets 180 seconds, and any
                // shorter one gets CommandTimeout. A 5,000-character batch gets 180 seconds.
                if (sqlQuere.indexOfEx("dbcc shrinkdatabase") >= 0)
                {
                    dbCommandObj.CommandTimeout = 1800;
                }
                else if (sqlQuere.Length >= 100000)
                {
                    dbCommandObj.CommandTimeout = 1800;
                }
                else if (sqlQuere.Length >= 1000)
                {
                    dbCommandObj.CommandTimeout = 180;
                }
                else
                {
                    dbCommandObj.CommandTimeout = CommandTimeout;
                }

                try
                {
                    // Only the affected-row count from ExecuteNonQuery is kept; it is stored on
                    // the result and passed to the executed event.
                    result.RowEffected = dbCommandObj.ExecuteNonQuery();
                    result.Error = false;
                }
                catch (Exception e)
                {
                    string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                    result.SqlError = true;
                    result.SqlException = added_error + e.ToString();
                    if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }

                if (result.Error)
                {
                    // SQL Server results are counted in CntMSSQL.
                    CntMSSQL.ErrCntNoneQuery++;
                }
                else
                {
                    CntMSSQL.CntNoneQuery++;
                }

                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.MsSql, SqlExecuteType.ExecuteNoneQuery, sqlQuere, result.RowEffected.ToString(), !result.Error, result.SqlException, false, false));

                return result;
            }
        }

#pragma warning disable CA1822 // Mark members as static
        /// <summary>
        /// SQLite non-query uses the same timeout tiers as the SQL Server overload, with VACUUM as
        /// the keyword that gets the longest timeout.
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQuery(SQLiteConnection DBConn, string sqlQuere, bool showSqlError = false)
#pragma warning restore CA1822 // Mark members as static
        {
            ExecuteNoneQueryResult result = new ExecuteNoneQueryResult();
            result.DBConnection = false;
            result.RowEffected = 0;
            result.SqlError = false;
            result.SqlException = "";
            result.Error = true;
            result.SQL = sqlQuere;

            result.SQL = sqlQuere;

            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.Sqlite, SqlExecuteType.ExecuteNoneQuery, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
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
                result.SqlError = true;
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            result.DBConnection = true;

            lock (DBConn)
            {
                SQLiteCommand dbCommandObj = new SQLiteCommand(sqlQuere, DBConn);
                // Any statement containing VACUUM, as found by indexOfEx, gets 1800 seconds no
                // matter its length; otherwise length decides as in the SQL Server overload.
                if (sqlQuere.indexOfEx("VACUUM") >= 0)
                {
                    dbCommandObj.CommandTimeout = 1800;
                }
                else if (sqlQuere.Length >= 100000)
                {
                    dbCommandObj.CommandTimeout = 1800;
                }
                else if (sqlQuere.Length >= 1000)
                {
                    dbCommandObj.CommandTimeout = 180;
                }
                else
                {
                    dbCommandObj.CommandTimeout = CommandTimeout;
                }

                try
                {
                    result.RowEffected = dbCommandObj.ExecuteNonQuery();
                    result.Error = false;
                }
                catch (Exception e)
                {
                    string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                    result.SqlError = true;
                    result.SqlException = added_error + e.ToString();
                    if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }

                if (result.Error)
                {
                    // SQLite results are counted in CntSQLITE.
                    CntSQLITE.ErrCntNoneQuery++;
                }
                else
                {
                    CntSQLITE.CntNoneQuery++;
                }

                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.Sqlite, SqlExecuteType.ExecuteNoneQuery, sqlQuere, result.RowEffected.ToString(), !result.Error, result.SqlException, false, false));

                return result;
            }
        }

        /// <summary>
        /// Dalderex non-query makes a single attempt. Unlike the Dalderex scalar overload, it does
        /// not retry.
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQuery(DalderexConnection DBConn, string sqlQuere, bool showSqlError = false)
        {
            // The result fields are filled in the same way as the other non-query overloads, with
            // Error true until ExecuteNonQuery returns.
            ExecuteNoneQueryResult result = new ExecuteNoneQueryResult();
            result.DBConnection = false;
            result.RowEffected = 0;
            result.SqlError = false;
            result.SqlException = "";
            result.Error = true;
            result.SQL = sqlQuere;

            result.SQL = sqlQuere;

            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.DaldeRex, SqlExecuteType.ExecuteNoneQuery, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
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
                result.SqlError = true;
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            result.DBConnection = true;

            lock (DBConn)
            {
                DalderexCommand dbCommandObj = new DalderexCommand(sqlQuere, DBConn);
                // Dalderex non-query statements use a fixed 30-second timeout rather than the
                // shared CommandTimeout, so changing CommandTimeout does not affect this overload.
                dbCommandObj.CommandTimeout = 30;

                try
                {
                    // One exception here fails the call; there is no retry loop around this
                    // execution.
                    result.RowEffected = dbCommandObj.ExecuteNonQuery();
                    result.Error = false;
                }
                catch (Exception e)
                {
                    string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                    result.SqlError = true;
                    result.SqlException = added_error + e.ToString();
                    if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }

                if (result.Error)
                {
                    // The Dalderex counters are shared with the scalar overload, which uses the
                    // ErrCntSclar and CntSclar fields of the same object.
                    CntDALDEREX.ErrCntNoneQuery++;
                }
                else
                {
                    CntDALDEREX.CntNoneQuery++;
                }

                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.DaldeRex, SqlExecuteType.ExecuteNoneQuery, sqlQuere, result.RowEffected.ToString(), !result.Error, result.SqlException, false, false));

                return result;
            }
        }

        /// <summary>
        /// ODBC non-query runs one attempt with the shared CommandTimeout; DbType is passed to the
        /// events through the same numeric cast as the ODBC scalar overload.
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQuery(ODBC_Type DbType, OdbcConnection DBConn, string sqlQuere, bool showSqlError = false)
        {
            ExecuteNoneQueryResult result = new ExecuteNoneQueryResult();
            result.DBConnection = false;
            result.RowEffected = 0;
            result.SqlError = false;
            result.SqlException = "";
            result.SQL = sqlQuere;
            result.Error = true;

            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs((DataBaseType)DbType, SqlExecuteType.ExecuteNoneQuery, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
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
                result.SqlError = true;
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            result.DBConnection = true;

            lock (DBConn)
            {
                OdbcCommand dbCommandObj = new OdbcCommand(sqlQuere, DBConn);
                dbCommandObj.CommandTimeout = CommandTimeout;

                try
                {
                    result.RowEffected = dbCommandObj.ExecuteNonQuery();
                    result.Error = false;
                }
                catch (Exception e)
                {
                    string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                    result.SqlError = true;
                    result.SqlException = added_error + e.ToString();
                    if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }

                if (result.Error)
                {
                    // As in the ODBC scalar overload, only CSV has a counter; any other ODBC type
                    // goes uncounted.
                    if (DbType == ODBC_Type.CSV) CntCSV.ErrCntNoneQuery++;
                }
                else
                {
                    if (DbType == ODBC_Type.CSV) CntCSV.CntNoneQuery++;
                }

                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)DbType, SqlExecuteType.ExecuteNoneQuery, sqlQuere, result.RowEffected.ToString(), !result.Error, result.SqlException, false, false));

                return result;
            }
        }

        /// <summary>
        /// Streams the rows of a SQL Server query to ProcessRow one at a time and records how many
        /// rows were read and how long the call took. It stops at the first row whose callback
        /// reports failure.
        /// </summary>
        public ExecuteReaderResult ExecuteReader(SqlConnection DBConn, string sqlQuere, Func<SqlDataReader, ActionResult> ProcessRow, bool showSqlError = false)
        {
            ExecuteReaderResult result = new ExecuteReaderResult();
            result.DBConnection = false;
            // StartTime is taken before the connection check, so the elapsed time includes any
            // Open attempt as well as the query and all callbacks.
            result.StartTime = DateTime.Now;
            result.ReadCount = 0;
            result.SqlError = false;
            result.SqlException = "";
            result.SQL = sqlQuere;
            result.Error = true;

            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.MsSql, SqlExecuteType.ExecuteReader, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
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
                result.SqlError = true;
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            result.DBConnection = true;
            lock (DBConn)
            {
                SqlCommand dbCommandObj = new SqlCommand(sqlQuere, DBConn);
                // Reader commands use a fixed 10-second timeout rather than CommandTimeout.
                dbCommandObj.CommandTimeout = 10;

                SqlDataReader dbReader = null;
                try
                {
                    dbReader = dbCommandObj.ExecuteReader();
                    // Error is cleared as soon as the reader opens, and only a callback failure
                    // can set it again. An exception thrown inside the callback is treated as a
                    // failure for that row.
                    result.Error = false;
                }
                catch (Exception e)
                {
                    string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                    result.Error = true;
                    result.SqlError = true;
                    result.SqlException = added_error + e.ToString();
                    if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }

                // Rows are read only when the reader was created and is still open; a failed
                // ExecuteReader skips the loop and leaves ReadCount at 0.
                if (dbReader != null && dbReader.IsClosed == false)
                {
                    if ((result.Error == false) && (dbReader != null))
                    {
                        while (dbReader.Read())
                        {
                            // ReadCount goes up before the callback runs, so the row that fails is
                            // counted. If the third row fails, ReadCount is 3, Error and SqlError
                            // are true, and no further rows are read.
                            result.ReadCount++;
                            // ARD starts as a success, and the assignment from ProcessRow replaces
                            // it. If ProcessRow throws, the assignment never happens and this
                            // default object is marked as failed instead.
                            ActionResult ARD = new ActionResult();
                            ARD.isSuccess = true;
                            ARD.Message = "";
                            try
                            {
                                // The callback receives the live reader positioned on the current
                                // row; whatever it does with the reader happens inside the
                                // connection lock.
                                ARD = ProcessRow(dbReader);
                            }
                            catch (Exception ex)
                            {
                                ARD.isSuccess = false;
                                ARD.Message = ex.ToString();
                            }
                            if (ARD.isSuccess == false)
                            {
                                result.Error = true;
                                result.SqlError = true;
                                // On a callback failure SqlException holds the message returned by
                                // the callback, or the exception text, not a provider error, even
                                // though SqlError is set as well.
                                result.SqlException = ARD.Message;
                                break;
                            }
                        }
                    }
                }

                // A query that returns no rows leaves Error false and counts as a success with
                // ReadCount 0.
                if (result.Error)
                {
                    CntMSSQL.ErrCntReader++;
                }
                else
                {
                    CntMSSQL.CntReader++;
                }

                // The reader is closed after the counters are updated and before listeners are
                // told, so handlers of the executed event cannot read from it.
                if (dbReader != null)
                {
#pragma warning disable CA1031 // Do not catch general exception types
                    try
                    {
                        dbReader.Close();
                    }
                    catch { }
#pragma warning restore CA1031 // Do not catch general exception types
                }

                // Listeners receive the number of rows read, as text, as the summary value.
                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.MsSql, SqlExecuteType.ExecuteReader, sqlQuere, result.ReadCount.ToString(), !result.Error, result.SqlException, false, false));

                // EndTime is set after the executed event, so the time spent in event handlers is
                // part of the measured span.
                result.EndTime = DateTime.Now;
                return result;

            }

        }

        /// <summary>
        /// ODBC reader execution works like the SQL Server reader: a fixed 10-second timeout, one
        /// callback per row, and a stop at the first failure.
        /// </summary>
        public ExecuteReaderResult ExecuteReader(OdbcConnection DBConn, string sqlQuere, Func<OdbcDataReader, ActionResult> ProcessRow, bool showSqlError = false)
        {
            ExecuteReaderResult result = new ExecuteReaderResult();
            result.DBConnection = false;
            result.StartTime = DateTime.Now;
            result.ReadCount = 0;
            result.SqlError = false;
            result.SqlException = "";
            result.SQL = sqlQuere;
            result.Error = true;

            // There is no DbType parameter here, so the events always report DataBaseType.CSV
            // whatever the ODBC source is.
            ixlaVel.OnSqlConnectionCheck(new SqlConnectionCheckEventArgs(DataBaseType.CSV, SqlExecuteType.ExecuteReader, sqlQuere));

            if (DBConn == null)
            {
                result.SqlError = true;
                result.SqlException = "Db Not Opened(db con is null)";
                return result;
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
                result.SqlError = true;
                result.SqlException = "Db Not Opened(" + DBConn.State.ToString() + ")";
                return result;
            }

            result.DBConnection = true;
            lock (DBConn)
            {
                OdbcCommand dbCommandObj = new OdbcCommand(sqlQuere, DBConn);
                dbCommandObj.CommandTimeout = 10;

                OdbcDataReader dbReader = null;
                try
                {
                    dbReader = dbCommandObj.ExecuteReader();
                    result.Error = false;
                }
                catch (Exception e)
                {
                    string added_error = ""; if (Debugger.IsAttached) added_error = sqlQuere + "\r\n\r\n";
                    result.Error = true;
                    result.SqlError = true;
                    result.SqlException = added_error + e.ToString();
                    if (showSqlError) MessageBoxEx.Show(added_error + e.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand, -1);
                }

                // Rows are read only when ExecuteReader succeeded and returned an open reader.
                if (dbReader != null && dbReader.IsClosed == false)
                {
                    if ((result.Error == false) && (dbReader != null))
                    {
                        while (dbReader.Read())
                        {
                            // As in the SQL Server reader, the row whose callback fails is
                            // included in ReadCount.
                            result.ReadCount++;
                            ActionResult ARD = new ActionResult();
                            ARD.isSuccess = true;
                            ARD.Message = "";
                            try
                            {
                                // An exception from ProcessRow is caught here and turned into a
                                // failed ActionResult that carries the exception text.
                                ARD = ProcessRow(dbReader);
                            }
                            catch (Exception ex)
                            {
                                ARD.isSuccess = false;
                                ARD.Message = ex.ToString();
                            }
                            if (ARD.isSuccess == false)
                            {
                                result.Error = true;
                                result.SqlError = true;
                                result.SqlException = ARD.Message;
                                break;
                            }
                        }
                    }
                }

                // Every call that reaches this point updates the CSV reader counters, whatever the
                // ODBC source actually was.
                if (result.Error)
                {
                    CntCSV.ErrCntReader++;
                }
                else
                {
                    CntCSV.CntReader++;
                }

                if (dbReader != null)
                {
#pragma warning disable CA1031 // Do not catch general exception types
                    try
                    {
                        // Exceptions from Close are swallowed, so a close failure cannot replace
                        // the result already recorded.
                        dbReader.Close();
                    }
                    catch { }
#pragma warning restore CA1031 // Do not catch general exception types
                }

                ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(DataBaseType.CSV, SqlExecuteType.ExecuteReader, sqlQuere, result.ReadCount.ToString(), !result.Error, result.SqlException, false, false));

                // EndTime minus StartTime covers opening, reading, the callbacks, closing and the
                // executed event.
                result.EndTime = DateTime.Now;
                return result;
            }
        }
    }
}
