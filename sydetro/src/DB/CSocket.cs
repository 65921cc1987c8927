/*
 * Carries database requests over a CommHandler connection in both directions. The server half
 * receives a request packet, runs its SQL against the engine chosen by the packet's first field,
 * and sends back a result packet. The client half packs its arguments into a string array, waits
 * for the matching result code and turns the reply back into a result object. Every request array
 * starts with the database type as integer text, so the client methods and the server branches
 * must agree on each later index. Every client call reports through ixlaVel.OnSqlExecuted, and the
 * Task methods split a call so a paired TaskResult method can report it later from CodeData.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using sydetro.Base.Socket;

using sydetro.Type;
using sydetro.Protocol;
using sydetro.Events;

namespace sydetro.DB
{
    /// <summary>
    /// Holds no fields of its own; every method takes the CommHandler to use, so one instance can
    /// serve several connections.
    /// </summary>
    public class CSocket : CBase
    {
        public CSocket() { }
        #region "OnReceiveSystemPacketDB"
        /// <summary>
        /// Dispatches one incoming request by packet.Code and answers with the paired result code,
        /// echoing packet.TypeData and packet.OperationNo so the sender can match the reply to its
        /// request. The returned PacketSendResult comes from the Send call, with Packet.SQL set to
        /// the SQL text or a label. A code not handled here sends nothing and returns a new, empty
        /// PacketSendResult.
        /// </summary>
        public PacketSendResult OnReceiveSystemPacketDB(CommHandler m_sock_hand, PACKET packet)
        {
            PacketSendResult Result = new PacketSendResult();
            // Result code for the reply; each branch sets the code that pairs with its request
            // code.
            ushort PakNumber = 0;
            // Stays empty unless a branch reads SQL or builds a label from the request; it is
            // written to Result.Packet.SQL after the reply is sent.
            string Sql = "";
            // Each branch below pairs one request code with one result code; the JS variants send
            // XML-serialised JS result objects whose tables are packed into bytes.
            if (packet.Code == sydetro.Protocol.ProcID.SQL_FillRow)
            {
                // Request layout is [0] database type and [1] SQL. The reply carries the DataTable
                // itself rather than an XML result object.
                PakNumber = sydetro.Protocol.ProcID.SQL_FillRowResult;

                iasm.DoEvents();
                string[] RdRow = packet.Data.StringArray;//전송결과
                DataTable taDt = null;
                // With fewer than two fields, or a type that matches no engine below, taDt stays
                // null and a null table is sent.
                if (RdRow.Length >= 2)
                {
                    // The integer text is cast straight to the enum, so the client must send
                    // ((int)dbType).ToString(), as the client FillRow method does.
                    DataBaseType dbType = (DataBaseType)RdRow[0].ToInteger();
                    Sql = RdRow[1];
                    DataRow taDr = null;
                    if (dbType == DataBaseType.Access) taDr = ixlaVel.Access.FillRow(RdRow[1], false, false);
                    else if (dbType == DataBaseType.TextCSV) taDr = ixlaVel.Csv.FillRow(RdRow[1], false, false);
                    else if (dbType == DataBaseType.Excel) taDr = ixlaVel.Excel.FillRow(RdRow[1], false, false);
                    else if (dbType == DataBaseType.MsSQL) taDr = ixlaVel.MsSql.FillRow(RdRow[1]);
                    else if (dbType == DataBaseType.MySQL) taDr = ixlaVel.MySql.FillRow(RdRow[1]);
                    else if (dbType == DataBaseType.SQLite) taDr = ixlaVel.SQLite.FillRow(RdRow[1], false, false);
                    else if (dbType == DataBaseType.Dalderex) taDr = ixlaVel.DaldeRex.FillRow(RdRow[1], false, false);

                    // The engine returns one row, but it is the row's owning Table that is sent
                    // back.
                    if (taDr != null) taDt = taDr.Table;
                }
                Result = m_sock_hand.Send(PakNumber, taDt, packet.TypeData, packet.OperationNo);
                // Attached after sending so the caller of this method can see which SQL produced
                // the reply.
                Result.Packet.SQL = Sql;
            }
            //JSON전송용
            else if (packet.Code == sydetro.Protocol.ProcID.SQL_FillRowJS)
            {
                // Same request layout as SQL_FillRow, but the reply is a FillRowResultJS
                // serialised with ToXMLBytes, with the table packed into bytes.
                PakNumber = sydetro.Protocol.ProcID.SQL_FillRowResultJS;
                iasm.DoEvents();
                FillRowResultJS resultJS = new FillRowResultJS();
                // Error starts true so a request with fewer than two fields is answered as a
                // failure with no Sql.
                resultJS.Error = true;
                string[] RdRow = packet.Data.StringArray;//전송결과
                // taDt starts as an empty table rather than null, so the null test below is true
                // only when a returned row has no Table; when no row comes back, the empty table
                // is packed and Error is set false.
                DataTable taDt = new DataTable();
                if (RdRow.Length >= 2)
                {
                    // The span measured runs from here to the DataTableToBytes call, so it covers
                    // the engine query; a query taking 40 ms passes about 40.
                    DateTime ss = DateTime.Now;
                    DataBaseType dbType = (DataBaseType)RdRow[0].ToInteger();
                    Sql = RdRow[1];
                    resultJS.Sql = Sql;
                    DataRow taDr = null;
                    if (dbType == DataBaseType.Access) taDr = ixlaVel.Access.FillRow(RdRow[1], false, false);
                    else if (dbType == DataBaseType.TextCSV) taDr = ixlaVel.Csv.FillRow(RdRow[1], false, false);
                    else if (dbType == DataBaseType.Excel) taDr = ixlaVel.Excel.FillRow(RdRow[1], false, false);
                    else if (dbType == DataBaseType.MsSQL) taDr = ixlaVel.MsSql.FillRow(RdRow[1]);
                    else if (dbType == DataBaseType.MySQL) taDr = ixlaVel.MySql.FillRow(RdRow[1]);
                    else if (dbType == DataBaseType.SQLite) taDr = ixlaVel.SQLite.FillRow(RdRow[1], false, false);
                    else if (dbType == DataBaseType.Dalderex) taDr = ixlaVel.DaldeRex.FillRow(RdRow[1], false, false);
                    if (taDr != null) taDt = taDr.Table;

                    if (taDt == null)
                    {
                        resultJS.Error = true;
                        resultJS.SqlException = "No Data(Or Error)";
                    }
                    else
                    {
                        resultJS.Error = false;
                        resultJS.Result = iasm.Convert.DataTableToBytes(taDt, DateTime.Now.Subtract(ss).TotalMilliseconds);
                    }
                }
                Result = m_sock_hand.Send(PakNumber, resultJS.ToXMLBytes(), packet.TypeData, packet.OperationNo);
                Result.Packet.SQL = Sql;
            }
            //Fill명령어
            else if (packet.Code == sydetro.Protocol.ProcID.SQL_Fill)
            {
                // Request layout is [0] type, [1] SQL and [2] FillSchema read with ToBool,
                // matching the three-field array the client Fill method sends.
                PakNumber = sydetro.Protocol.ProcID.SQL_FillResult;
                iasm.DoEvents();
                FillResult pResult = new FillResult();
                // Error starts true. pResult is replaced wholesale by the engine's FillResult, so
                // for an unmatched type or a short request it keeps this failed state.
                pResult.Error = true;

                string[] RdData = packet.Data.StringArray;//전송결과
                // Unlike the FillRow branches, this one also guards against a null array.
                if (RdData != null && RdData.Length >= 3)
                {
                    DataBaseType dbType = (DataBaseType)RdData[0].ToInteger();
                    Sql = RdData[1];
                    Boolean FillSchema = RdData[2].ToBool();
                    if (dbType == DataBaseType.Access) pResult = ixlaVel.Access.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.TextCSV) pResult = ixlaVel.Csv.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.Excel) pResult = ixlaVel.Excel.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.MsSQL) pResult = ixlaVel.MsSql.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.MySQL) pResult = ixlaVel.MySql.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.SQLite) pResult = ixlaVel.SQLite.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.Dalderex) pResult = ixlaVel.DaldeRex.Fill(RdData[1], false, FillSchema);
                }
                else
                {
                    // Fixed error text telling the client the request information is not correct;
                    // Sql stays empty.
                    pResult.SqlException = "요청 정보가 정확하지 않습니다.";
                }
                Result = m_sock_hand.Send(PakNumber, pResult.ToXMLBytes(), packet.TypeData, packet.OperationNo);
                Result.Packet.SQL = Sql;
            }
            //JSON전송용
            else if (packet.Code == sydetro.Protocol.ProcID.SQL_FillJS)
            {
                PakNumber = sydetro.Protocol.ProcID.SQL_FillResultJS;
                iasm.DoEvents();
                FillResultJS resultJS = new FillResultJS();
                resultJS.Error = true;

                // Plain FillResult from the engine, copied field by field into resultJS below; it
                // stays a default FillResult when the type matches no engine.
                FillResult pResult = new FillResult();
                string[] RdData = packet.Data.StringArray;//전송결과
                if (RdData != null && RdData.Length >= 3)
                {
                    DateTime ss = DateTime.Now;
                    DataBaseType dbType = (DataBaseType)RdData[0].ToInteger();
                    Sql = RdData[1];
                    Boolean FillSchema = RdData[2].ToBool();
                    if (dbType == DataBaseType.Access) pResult = ixlaVel.Access.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.TextCSV) pResult = ixlaVel.Csv.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.Excel) pResult = ixlaVel.Excel.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.MsSQL) pResult = ixlaVel.MsSql.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.MySQL) pResult = ixlaVel.MySql.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.SQLite) pResult = ixlaVel.SQLite.Fill(RdData[1], false, FillSchema);
                    else if (dbType == DataBaseType.Dalderex) pResult = ixlaVel.DaldeRex.Fill(RdData[1], false, FillSchema);

                    // Copies every field except Result directly. Result is packed to bytes with
                    // the elapsed time only when the engine returned a table, so a failed query
                    // leaves resultJS.Result unset.
                    resultJS.DBConnection = pResult.DBConnection;
                    resultJS.Error = pResult.Error;
                    if (pResult.Result != null) resultJS.Result = iasm.Convert.DataTableToBytes(pResult.Result, DateTime.Now.Subtract(ss).TotalMilliseconds);
                    resultJS.Sql = pResult.Sql;
                    resultJS.SqlError = pResult.SqlError;
                    resultJS.SqlException = pResult.SqlException;
                }
                else
                {
                    resultJS.SqlException = "요청 정보가 정확하지 않습니다.";
                }
                Result = m_sock_hand.Send(PakNumber, resultJS.ToXMLBytes(), packet.TypeData, packet.OperationNo);
                Result.Packet.SQL = Sql;
            }
            //FillPaging명령어
            else if (packet.Code == sydetro.Protocol.ProcID.SQL_FillPaging)
            {
                // Request layout, as built by the client FillPaging: [0] type, [1] fields, [2]
                // table, [3] where, [4] order by, [5] page size, [6] current page, [7] FillSchema,
                // [8] search text, [9] search column, [10] key field, [11] search order by, [12]
                // full-text mode, [13] AND search, and optionally [14] timeout.
                PakNumber = sydetro.Protocol.ProcID.SQL_FillPagingResult;

                iasm.DoEvents();
                FillPagingResult pageResult = new FillPagingResult();
                pageResult.Error = true;
                string[] RdData = packet.Data.StringArray;//전송결과
                // At least 14 fields are required; a shorter request is answered with the Error
                // true result created above.
                if (RdData.Length >= 14)
                {
                    DataBaseType dbType = (DataBaseType)RdData[0].ToInteger();
                    string sqlField = RdData[1];
                    string sqlTable = RdData[2];
                    string sqlWhere = RdData[3];
                    string sqlOrderby = RdData[4];
                    int PageSize = RdData[5].ToInteger();
                    int CurPage = RdData[6].ToInteger();
                    bool FillSchema = RdData[7].ToBool();

                    string SearchText = RdData[8];
                    string SearchColumn = RdData[9];
                    string keyField = RdData[10];
                    string SearchOrderBy = RdData[11];
                    // The full-text mode arrives as integer text and is cast straight to
                    // FullTextMode.
                    sydetro.Type.FullTextMode isContains = (sydetro.Type.FullTextMode)RdData[12].ToInteger();
                    bool isAndSearch = RdData[13].ToBool();
                    int timeout = 0;
                    // The timeout field is optional so that 14-field requests still work; it
                    // defaults to 0 and is passed only to the MsSql engine.
                    if (RdData.Length >= 15) timeout = RdData[14].ToInteger();
                    // Sql here is a readable label, not real SQL. For table Orders, page 3 and no
                    // search text it is "FillPaging [Orders] Page3"; any search text switches the
                    // prefix to FillSearch.
                    if (SearchText == "")
                    {
                        Sql = "FillPaging [" + sqlTable + "] Page" + CurPage.ToString();
                    }
                    else
                    {
                        Sql = "FillSearch [" + sqlTable + "] Page" + CurPage.ToString();
                    }
                    // Access, TextCSV and Excel have empty branches, so for them pageResult keeps
                    // Error true and has no rows.
                    if (dbType == DataBaseType.Access)
                    {
                    }
                    else if (dbType == DataBaseType.TextCSV)
                    {
                    }
                    else if (dbType == DataBaseType.Excel)
                    {
                    }
                    else if (dbType == DataBaseType.MsSQL)
                    {
                        // Only MsSql receives the search arguments and the timeout; the other
                        // engines get just the paging arguments.
                        pageResult = ixlaVel.MsSql.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, false, FillSchema, SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch, timeout);
                    }
                    else if (dbType == DataBaseType.MySQL)
                    {
                        pageResult = ixlaVel.MySql.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, false, FillSchema);
                    }
                    else if (dbType == DataBaseType.SQLite)
                    {
                        pageResult = ixlaVel.SQLite.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, false, FillSchema);
                    }
                    else if (dbType == DataBaseType.Dalderex)
                    {
                        pageResult = ixlaVel.DaldeRex.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, false, FillSchema);
                    }
                }
                Result = m_sock_hand.Send(PakNumber, pageResult.ToXMLBytes(), packet.TypeData, packet.OperationNo);
                Result.Packet.SQL = Sql;
            }
            //JSON용
            else if (packet.Code == sydetro.Protocol.ProcID.SQL_FillPagingJS)
            {
                // Reads the same first 14 fields as SQL_FillPaging. Field 14 is not read, and
                // MsSql is given a timeout of 0.
                PakNumber = sydetro.Protocol.ProcID.SQL_FillPagingResultJS;

                iasm.DoEvents();
                FillPagingResultJS pageResultJS = new FillPagingResultJS();
                pageResultJS.Error = true;
                string[] RdData = packet.Data.StringArray;//전송결과
                if (RdData.Length >= 14)
                {
                    DateTime ss = DateTime.Now;
                    DataBaseType dbType = (DataBaseType)RdData[0].ToInteger();
                    string sqlField = RdData[1];
                    string sqlTable = RdData[2];
                    string sqlWhere = RdData[3];
                    string sqlOrderby = RdData[4];
                    int PageSize = RdData[5].ToInteger();
                    int CurPage = RdData[6].ToInteger();
                    bool FillSchema = RdData[7].ToBool();

                    string SearchText = RdData[8];
                    string SearchColumn = RdData[9];
                    string keyField = RdData[10];
                    string SearchOrderBy = RdData[11];
                    sydetro.Type.FullTextMode isContains = (sydetro.Type.FullTextMode)RdData[12].ToInteger();
                    bool isAndSearch = RdData[13].ToBool();
                    // Starts as a default FillPagingResult, so for Access, TextCSV, Excel or an
                    // unmatched type its fields are copied over as constructed.
                    sydetro.Type.FillPagingResult page = new FillPagingResult();
                    if (SearchText == "")
                    {
                        Sql = "FillPaging [" + sqlTable + "] Page" + CurPage.ToString();
                    }
                    else
                    {
                        Sql = "FillSearch [" + sqlTable + "] Page" + CurPage.ToString();
                    }
                    if (dbType == DataBaseType.Access)
                    {
                    }
                    else if (dbType == DataBaseType.TextCSV)
                    {
                    }
                    else if (dbType == DataBaseType.Excel)
                    {
                    }
                    else if (dbType == DataBaseType.MsSQL)
                    {
                        page = ixlaVel.MsSql.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, false, FillSchema, SearchText, SearchColumn, keyField, SearchOrderBy, isContains, isAndSearch, 0);
                    }
                    else if (dbType == DataBaseType.MySQL)
                    {
                        page = ixlaVel.MySql.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, false, FillSchema);
                    }
                    else if (dbType == DataBaseType.SQLite)
                    {
                        page = ixlaVel.SQLite.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, false, FillSchema);
                    }
                    else if (dbType == DataBaseType.Dalderex)
                    {
                        page = ixlaVel.DaldeRex.FillPaging(sqlField, sqlTable, sqlWhere, sqlOrderby, PageSize, CurPage, false, FillSchema);
                    }
                    // Copies the paging metadata one field at a time; a FillPagingResult field not
                    // listed here does not reach the JSON reply.
                    pageResultJS.DBConnection = page.DBConnection;
                    pageResultJS.Error = page.Error;
                    // As in the Fill branch, Result is packed with the elapsed milliseconds only
                    // when a table came back.
                    if (page.Result != null) pageResultJS.Result = iasm.Convert.DataTableToBytes(page.Result, DateTime.Now.Subtract(ss).TotalMilliseconds);
                    pageResultJS.Sql = page.Sql;
                    pageResultJS.SqlError = page.SqlError;
                    pageResultJS.SqlException = page.SqlException;
                    pageResultJS.PageSize = page.PageSize;
                    pageResultJS.CurPage = page.CurPage;
                    pageResultJS.StartRow = page.StartRow;
                    pageResultJS.EndRow = page.EndRow;
                    pageResultJS.isFullTextSearch = page.isFullTextSearch;
                    pageResultJS.SearchText = page.SearchText;
                    pageResultJS.TotalCount = page.TotalCount;
                    pageResultJS.PageCount = page.PageCount;
                    pageResultJS.PagingStart = page.PagingStart;
                    pageResultJS.PagingEnd = page.PagingEnd;
                }
                Result = m_sock_hand.Send(PakNumber, pageResultJS.ToXMLBytes(), packet.TypeData, packet.OperationNo);
                Result.Packet.SQL = Sql;
            }
            //ExecuteNoneQuery
            else if (packet.Code == sydetro.Protocol.ProcID.SQL_ExecuteNoneQuery)
            {
                // Request layout is [0] type and [1] SQL. Only MsSql takes an extra argument,
                // which is passed as false.
                PakNumber = sydetro.Protocol.ProcID.SQL_ExecuteNoneQueryResult;

                iasm.DoEvents();
                ExecuteNoneQueryResult ExecuteNoneQueryResult = new ExecuteNoneQueryResult();
                ExecuteNoneQueryResult.Error = true;
                string[] RdData = packet.Data.StringArray;//전송결과
                // Error stays true for a request with fewer than two fields.
                if (RdData.Length >= 2)
                {
                    DataBaseType dbType = (DataBaseType)RdData[0].ToInteger();
                    Sql = RdData[1];
                    if (dbType == DataBaseType.Access) ExecuteNoneQueryResult = ixlaVel.Access.ExecuteNoneQuery(RdData[1]);
                    else if (dbType == DataBaseType.TextCSV) ExecuteNoneQueryResult = ixlaVel.Csv.ExecuteNoneQuery(RdData[1]);
                    else if (dbType == DataBaseType.Excel) ExecuteNoneQueryResult = ixlaVel.Excel.ExecuteNoneQuery(RdData[1]);
                    else if (dbType == DataBaseType.MsSQL) ExecuteNoneQueryResult = ixlaVel.MsSql.ExecuteNoneQuery(RdData[1], false);
                    else if (dbType == DataBaseType.MySQL) ExecuteNoneQueryResult = ixlaVel.MySql.ExecuteNoneQuery(RdData[1]);
                    else if (dbType == DataBaseType.SQLite) ExecuteNoneQueryResult = ixlaVel.SQLite.ExecuteNoneQuery(RdData[1]);
                    else if (dbType == DataBaseType.Dalderex) ExecuteNoneQueryResult = ixlaVel.DaldeRex.ExecuteNoneQuery(RdData[1]);
                }
                Result = m_sock_hand.Send(PakNumber, ExecuteNoneQueryResult.ToXMLBytes(), packet.TypeData, packet.OperationNo);
                Result.Packet.SQL = Sql;
            }
            //실행(SQLCommander)
            else if (packet.Code == sydetro.Protocol.ProcID.SQL_Execut)
            {
                // Request layout, as built by ExecuteCommander: [0] type, [1] table, [2] command
                // type, [3] where, [4] identity flag, [5] table-key flag, [6] user id, [7] user
                // name, [8] pair count, then name and value strings in turn.
                PakNumber = sydetro.Protocol.ProcID.SQL_ExecutResult;

                iasm.DoEvents();
                ExecuteResult ExecuteResult = new ExecuteResult();
                string[] RdData = packet.Data.StringArray;//전송결과
                // Only the nine header fields are checked here; the pair loop then reads 2 ×
                // Datacount further entries.
                if (RdData.Length >= 9)
                {
                    DataBaseType dbType = (DataBaseType)RdData[0].ToInteger();
                    string TableName = RdData[1];
                    CommanderType cmdType = (CommanderType)RdData[2].ToInteger();
                    string cmdwhere = RdData[3];
                    bool useIDENTITY = RdData[4].ToBool();
                    bool useTableKey = RdData[5].ToBool();
                    string UserID = RdData[6];
                    string UserName = RdData[7];
                    int Datacount = RdData[8].ToInteger();
                    // SqlCommander builds the statement from the table, command type and
                    // name/value pairs instead of SQL text, so Sql stays empty and
                    // Result.Packet.SQL is empty for this code.
                    SqlCommander cmdCall = new SqlCommander(TableName, cmdType, dbType, "", "");
                    // C# evaluates arguments left to right, so each iteration reads a name and
                    // then its value; with Datacount 2 the pairs come from indexes 9–10 and 11–12.
                    int n = 9;
                    for (int i = 0; i < Datacount; i++)
                        cmdCall.Add(RdData[n++], RdData[n++]);
                    // The user id and name from fields 6 and 7 are attached after the pairs, and
                    // the where text is set before execution.
                    cmdCall.AddUserInfo(UserID, UserName);
                    cmdCall.Where = cmdwhere;
                    // Runs with true as the first argument, plus the identity and table-key flags
                    // from the request.
                    ExecuteResult = cmdCall.ExecuteEx(true, useIDENTITY, useTableKey);
                }
                Result = m_sock_hand.Send(PakNumber, ExecuteResult.ToXMLBytes(), packet.TypeData, packet.OperationNo);
                Result.Packet.SQL = Sql;
            }
            //ExecuteScalar
            else if (packet.Code == sydetro.Protocol.ProcID.SQL_ExecuteScalar)
            {
                // Same two-field layout as SQL_ExecuteNoneQuery.
                PakNumber = sydetro.Protocol.ProcID.SQL_ExecuteScalarResult;

                iasm.DoEvents();
                ExecuteScalarResult ExecuteScalarResult = new ExecuteScalarResult();
                ExecuteScalarResult.Error = true;
                string[] RdData = packet.Data.StringArray;//전송결과
                if (RdData.Length >= 2)
                {
                    DataBaseType dbType = (DataBaseType)RdData[0].ToInteger();
                    Sql = RdData[1];
                    if (dbType == DataBaseType.Access) ExecuteScalarResult = ixlaVel.Access.ExecuteScalar(RdData[1]);
                    else if (dbType == DataBaseType.TextCSV) ExecuteScalarResult = ixlaVel.Csv.ExecuteScalar(RdData[1]);
                    else if (dbType == DataBaseType.Excel) ExecuteScalarResult = ixlaVel.Excel.ExecuteScalar(RdData[1]);
                    else if (dbType == DataBaseType.MsSQL) ExecuteScalarResult = ixlaVel.MsSql.ExecuteScalar(RdData[1]);
                    else if (dbType == DataBaseType.MySQL) ExecuteScalarResult = ixlaVel.MySql.ExecuteScalar(RdData[1]);
                    else if (dbType == DataBaseType.SQLite) ExecuteScalarResult = ixlaVel.SQLite.ExecuteScalar(RdData[1]);
                    else if (dbType == DataBaseType.Dalderex) ExecuteScalarResult = ixlaVel.DaldeRex.ExecuteScalar(RdData[1]);
                }
                // A database null is replaced by null before serialising, so the client sees no
                // value rather than a DBNull object; a null Result is left alone.
                if (ExecuteScalarResult.Result != null && ExecuteScalarResult.Result.GetType() == typeof(System.DBNull)) ExecuteScalarResult.Result = null;
                Result = m_sock_hand.Send(PakNumber, ExecuteScalarResult.ToXMLBytes(), packet.TypeData, packet.OperationNo);
                Result.Packet.SQL = Sql;
            }
            return Result;
        }
        #endregion

        #region "FillRow"
        /// <summary>
        /// Sends the two-field SQL_FillRow request and blocks until SQL_FillRowResult arrives or
        /// the timeout passes, then reads the reply's DataTable directly. Returns the first row, or
        /// null when the call failed or the table is missing or empty. The event reports the
        /// table's row count, which is 0 on failure.
        /// </summary>
        public DataRow FillRow(CommHandler m_sock_hand, DataBaseType dbType, string Sql, int timeOut, Control dispCtrl = null)
        {
            string[] sendData = new string[2] { ((int)dbType).ToString(), Sql };
            WaitResponseResult result = m_sock_hand.SendWaitResponse(ProcID.SQL_FillRow, ProcID.SQL_FillRowResult, sendData, null, timeOut, dispCtrl, 0,WaitResponseReturn.NotmalMode);
            int TmpResultCount = 0;
            if (result.isSuccess)
            {
                if (result.ResponsePacket.Data.DataTable != null &&
                result.ResponsePacket.Data.DataTable.Rows.Count > 0)
                {
                    TmpResultCount = result.ResponsePacket.Data.DataTable.Rows.Count;
                }
            }
            // The event is raised for failures too, carrying result.ErrorMessage, before the row
            // is picked.
            ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(dbType, SqlExecuteType.FillRow, Sql, TmpResultCount.ToString(), result.isSuccess, result.ErrorMessage));

            if (result.isSuccess)
            {
                if (result.ResponsePacket.Data.DataTable != null &&
                result.ResponsePacket.Data.DataTable.Rows.Count > 0)
                {
                    return result.ResponsePacket.Data.DataTable.Rows[0];
                }
                else
                {
                    return null;
                }
            }
            return null;
        }
        #endregion

        #region "Fill 명령어"
        /// <summary>
        /// Sends the three-field SQL_Fill request, waits, and deserialises the XML reply into a
        /// FillResult. When the call fails or the reply cannot be read, the method returns the
        /// local result with Error true and no Result table.
        /// </summary>
        public FillResult Fill(CommHandler m_sock_hand, DataBaseType dbType, string Sql, Boolean FillSchema, int timeOut, Control dispCtrl = null)
        {
            FillResult datatype = new FillResult();
            datatype.Sql = Sql;
            datatype.Error = true;

            // FillSchema travels as ToTrimLower text, and the server reads it back with ToBool.
            string[] sendData = new string[3] { ((int)dbType).ToString(), Sql, FillSchema.ToTrimLower() };
            WaitResponseResult result = m_sock_hand.SendWaitResponse(ProcID.SQL_Fill, ProcID.SQL_FillResult, sendData, null, timeOut, dispCtrl, "", WaitResponseReturn.NotmalMode);
            if (result.isSuccess)
            {
                try
                {
                    object obj = result.ResponsePacket.Data.Byte.ToXMLStruct(typeof(FillResult));
                    // A successful reply replaces the local object entirely, dropping the Sql and
                    // Error set above.
                    if (obj != null) datatype = (FillResult)obj;
                }
                catch (Exception ex)
                {
                    // Deserialisation errors are swallowed. A message box appears only when
                    // Var.SHOWDEVERROR is set, and the method still returns the failed result.
                    if (Var.SHOWDEVERROR) MessageBox.Show("FILL 명령어 처리중 오류가 발생하였습니다. 오류 내용을 개발사에 통보하십시요.\n" + ex.ToTrim(), "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Reassigned after the swap above so the returned Sql is always the caller's text,
            // whatever the server echoed.
            datatype.Sql = Sql;

            int TmpResultCount = 0;
            if (datatype.Result != null) TmpResultCount = datatype.Result.Rows.Count;
            // Success in the event is result.isSuccess from the wait, not the Error field of the
            // returned FillResult.
            ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(dbType, SqlExecuteType.Fill, Sql, TmpResultCount.ToString(), result.isSuccess, result.ErrorMessage));

            return datatype;
        }

        /// <summary>
        /// First half of a split Fill. It sends the same three-field request in TaskMode with a
        /// timeout of 0 and returns the wait result without reading it. The sent array is stored in
        /// CodeData so FillTaskResult can recover the database type and SQL; pass this return value
        /// to FillTaskResult once the response is in.
        /// </summary>
        public WaitResponseResult FillTask(CommHandler m_sock_hand, DataBaseType dbType, string Sql, Boolean FillSchema, Control dispCtrl)
        {
            FillResult datatype = new FillResult();
            datatype.Sql = Sql;
            datatype.Error = true;

            string[] sendData = new string[3] { ((int)dbType).ToString(), Sql, FillSchema.ToTrimLower() };
            WaitResponseResult result = m_sock_hand.SendWaitResponse(ProcID.SQL_Fill, ProcID.SQL_FillResult, sendData, null, 0, dispCtrl, "", WaitResponseReturn.TaskMode);

            result.CodeData = sendData;
            return result;
        }

        /// <summary>
        /// Second half of a split Fill. It reads CodeData[0] and [1], so it needs a
        /// WaitResponseResult whose CodeData was filled by FillTask. On failure it returns a
        /// default FillResult carrying only the SQL.
        /// </summary>
        public FillResult FillTaskResult(WaitResponseResult recResult)
        {
            FillResult datatype = new FillResult();

            if (recResult.isSuccess)
            {
                try
                {
                    object obj = recResult.ResponsePacket.Data.Byte.ToXMLStruct(typeof(FillResult));
                    if (obj != null) datatype = (FillResult)obj;
                }
                catch (Exception ex)
                {
                    if (Var.SHOWDEVERROR) MessageBox.Show("FILL 명령어 처리중 오류가 발생하였습니다. 오류 내용을 개발사에 통보하십시요.\n" + ex.ToTrim(), "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The SQL comes from CodeData[1], the array FillTask stored, because the caller's
            // string is not passed in here.
            datatype.Sql = recResult.CodeData[1];

            int TmpResultCount = 0;
            if (datatype.Result != null) TmpResultCount = datatype.Result.Rows.Count;
            // The database type is parsed back from the integer text at CodeData[0].
            ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)recResult.CodeData[0].ToInteger(), SqlExecuteType.Fill, recResult.CodeData[1], TmpResultCount.ToString(), recResult.isSuccess, recResult.ErrorMessage));

            return datatype;
        }

        #endregion
        #region "FillPaging 명령어"
        /// <summary>
        /// Packs all paging and search arguments into the fixed 15-field array that the server's
        /// SQL_FillPaging branch reads by index, waits for SQL_FillPagingResult, and deserialises
        /// the XML into a FillPagingResult. The search arguments take effect only when the server
        /// runs MsSql.
        /// </summary>
        public FillPagingResult FillPaging(CommHandler m_sock_hand, DataBaseType dbType, string sqlField, string sqlTable, string sqlWhere, string sqlOrderby, int PageSize, int CurPage, Boolean FillSchema, int timeOut, Control dispCtrl = null, string SearchText = "", string SearchColumn = "", string keyField = "", string SearchOrderBy = "", FullTextMode isContains = FullTextMode.None, Boolean isAndSearch = true)
        {
            FillPagingResult datatype = new FillPagingResult();
            datatype.Error = true;
            string[] sendData = new string[15];
            sendData[0] = ((int)dbType).ToString();
            sendData[1] = sqlField;
            sendData[2] = sqlTable;
            sendData[3] = sqlWhere;
            sendData[4] = sqlOrderby;
            sendData[5] = PageSize.ToString();
            sendData[6] = CurPage.ToString();
            sendData[7] = FillSchema.ToTrimLower();
            sendData[8] = SearchText;
            sendData[9] = SearchColumn;
            sendData[10] = keyField;
            sendData[11] = SearchOrderBy;
            // The enum and the AND flag go as integer text, while FillSchema above goes as
            // ToTrimLower text; the server parses both flags with ToBool.
            sendData[12] = isContains.ToInteger().ToTrim();
            sendData[13] = isAndSearch.ToInteger().ToTrim();
            // The same timeout bounds the client wait and is forwarded for the server's MsSql
            // query.
            sendData[14] = timeOut.ToTrim();
            WaitResponseResult result = m_sock_hand.SendWaitResponse(ProcID.SQL_FillPaging, ProcID.SQL_FillPagingResult, sendData, null, timeOut, dispCtrl, 0, WaitResponseReturn.NotmalMode);
            if (result.isSuccess)
            {
                try
                {
                    object obj = result.ResponsePacket.Data.Byte.ToXMLStruct(typeof(FillPagingResult));
                    if (obj != null) datatype = (FillPagingResult)obj;
                }
                catch (Exception ex)
                {
                    if (Var.SHOWDEVERROR) MessageBox.Show("FillPaging 명령어 처리중 오류가 발생하였습니다. 오류 내용을 개발사에 통보하십시요.\n" + ex.ToTrim(), "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            int TmpResultCount = 0;
            if (datatype.Result != null) TmpResultCount = datatype.Result.Rows.Count;
            // Builds the event label. For table Orders, an empty where and page 3 it gives
            // "FillPaging [Orders,] Page3", which the Replace turns into "FillPaging [Orders]
            // Page3". With where "Id>5" it stays "FillPaging [Orders,Id>5] Page3".
            string xSql = "FillPaging";
            if (SearchText != "") xSql = "FillSearch";
            xSql = xSql + " [" + sqlTable + "," + sqlWhere + "] Page" + CurPage.ToString();
            xSql = xSql.Replace(",]", "]");
            ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(dbType, SqlExecuteType.FillPaging, xSql, TmpResultCount.ToString(), result.isSuccess, result.ErrorMessage));

            return datatype;
        }

        #endregion

        #region "ExecuteNoneQuery"
        /// <summary>
        /// Sends the two-field request, waits, and returns the deserialised ExecuteNoneQueryResult.
        /// On failure it returns the local result with Error true.
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQuery(CommHandler m_sock_hand, DataBaseType dbType, string Sql, int timeOut, Control dispCtrl = null)
        {
            ExecuteNoneQueryResult Result = new ExecuteNoneQueryResult();
            Result.Error = true;

            string[] sendData = new string[2] { ((int)dbType).ToString(), Sql };
            WaitResponseResult result = m_sock_hand.SendWaitResponse(ProcID.SQL_ExecuteNoneQuery, ProcID.SQL_ExecuteNoneQueryResult, sendData, null, timeOut, dispCtrl, 0, WaitResponseReturn.NotmalMode);
            int TmpResultCount = 0;
            if (result.isSuccess)
            {
                try
                {
                    object obj = result.ResponsePacket.Data.Byte.ToXMLStruct(typeof(ExecuteNoneQueryResult));
                    if (obj != null)
                    {
                        Result = (ExecuteNoneQueryResult)obj;
                        // RowEffected is taken only from a deserialised reply; otherwise the event
                        // reports 0.
                        TmpResultCount = Result.RowEffected;
                    }
                }
                catch (Exception ex)
                {
                    if (Var.SHOWDEVERROR) MessageBox.Show("ExecuteNoneQuery 명령어 처리중 오류가 발생하였습니다. 오류 내용을 개발사에 통보하십시요.\n" + ex.ToTrim(), "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(dbType, SqlExecuteType.ExecuteNoneQuery, Sql, TmpResultCount.ToString(), result.isSuccess, result.ErrorMessage));

            return Result;
        }

        /// <summary>
        /// First half of a split ExecuteNoneQuery. It sends with a timeout of 0 and
        /// WaitResponseReturn.NotmalMode, and records the sent array in CodeData for
        /// ExecuteNoneQueryTaskResult.
        /// </summary>
        public WaitResponseResult ExecuteNoneQueryTask(CommHandler m_sock_hand, DataBaseType dbType, string Sql, Control dispCtrl)
        {
            string[] sendData = new string[2] { ((int)dbType).ToString(), Sql };
            WaitResponseResult result = m_sock_hand.SendWaitResponse(ProcID.SQL_ExecuteNoneQuery, ProcID.SQL_ExecuteNoneQueryResult, sendData, null, 0, dispCtrl, 0, WaitResponseReturn.NotmalMode);

            result.CodeData = sendData;
            return result;
        }

        /// <summary>
        /// Second half of a split ExecuteNoneQuery. It deserialises the reply handed over from
        /// ExecuteNoneQueryTask and reports it using the type and SQL kept in CodeData[0] and [1].
        /// </summary>
        public ExecuteNoneQueryResult ExecuteNoneQueryTaskResult(WaitResponseResult recResult)
        {
            ExecuteNoneQueryResult Result = new ExecuteNoneQueryResult();

            int TmpResultCount = 0;
            if (recResult.isSuccess)
            {
                try
                {
                    object obj = recResult.ResponsePacket.Data.Byte.ToXMLStruct(typeof(ExecuteNoneQueryResult));
                    if (obj != null)
                    {
                        Result = (ExecuteNoneQueryResult)obj;
                        TmpResultCount = Result.RowEffected;
                    }
                }
                catch (Exception ex)
                {
                    if (Var.SHOWDEVERROR) MessageBox.Show("ExecuteNoneQuery 명령어 처리중 오류가 발생하였습니다. 오류 내용을 개발사에 통보하십시요.\n" + ex.ToTrim(), "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)recResult.CodeData[0].ToInteger(), SqlExecuteType.ExecuteNoneQuery, recResult.CodeData[1], TmpResultCount.ToString(), recResult.isSuccess, recResult.ErrorMessage));

            return Result;
        }
        #endregion

        #region "Execut 명령어"
        /// <summary>
        /// Asks the server to build and run a SqlCommander statement from a table name, command
        /// type and name/value pairs. The array has nine header fields plus two per pair, so three
        /// pairs give 9 + 6 = 15 entries, in the order the server's SQL_Execut branch reads them.
        /// Datas must not be null, because its Length sizes the array.
        /// </summary>
        public ExecuteResult ExecuteCommander(CommHandler m_sock_hand, DataBaseType dbType, string TableName, CommanderType cmdType, string cmdwhere, Boolean useIDENTITY,Boolean useTableKey, string UserID, string UserName, NameValue[] Datas, int timeOut, Control dispCtrl)
        {
            ExecuteResult Result = new ExecuteResult();
            Result.isSuccess = false;

            string[] sendData = new string[9 + (Datas.Length * 2)];
            sendData[0] = ((int)dbType).ToString();
            sendData[1] = TableName;
            sendData[2] = ((int)cmdType).ToString();
            sendData[3] = cmdwhere;
            // Flags go as integer text here, while the Fill methods send booleans through
            // ToTrimLower; the server reads both forms with ToBool.
            sendData[4] = useIDENTITY.ToInteger().ToString();
            sendData[5] = useTableKey.ToInteger().ToString();
            sendData[6] = UserID;
            sendData[7] = UserName;
            sendData[8] = Datas.Length.ToString();
            int n = 9;
            for (int i = 0; i < Datas.Length; i++)
            {
                 sendData[n++] = Datas[i].Name;
                 sendData[n++] = Datas[i].Value;
            }
            WaitResponseResult result = m_sock_hand.SendWaitResponse(ProcID.SQL_Execut, ProcID.SQL_ExecutResult, sendData, null, timeOut, dispCtrl, 0, WaitResponseReturn.NotmalMode);
            if (result.isSuccess)
            {
                try
                {
                    object obj = result.ResponsePacket.Data.Byte.ToXMLStruct(typeof(ExecuteResult));
                    if (obj != null)
                    {
                        Result = (ExecuteResult)obj;
                    }
                }
                catch (Exception ex)
                {
                    if (Var.SHOWDEVERROR) MessageBox.Show("ExecuteCommander 명령어 처리중 오류가 발생하였습니다. 오류 내용을 개발사에 통보하십시요.\n" + ex.ToTrim(), "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The event uses the SQL and ExeType the server reported and Result.isSuccess rather
            // than the transport flag. Its error text joins the transport message and the server's
            // ERROR with a space.
            ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(dbType, SqlExecuteType.EXECUT, Result.SQL, Result.ExeType.ToString(), Result.isSuccess, result.ErrorMessage + " " + Result.ERROR));

            return Result;
        }
        #endregion

        #region "ExecuteScalar 명령어"
        /// <summary>
        /// Sends the two-field request and returns the deserialised ExecuteScalarResult, whose
        /// Result is null when the server found a database null.
        /// </summary>
        public ExecuteScalarResult ExecuteScalar(CommHandler m_sock_hand, DataBaseType dbType, string Sql, int timeOut, Control dispCtrl = null)
        {
            ExecuteScalarResult Result = new ExecuteScalarResult();
            Result.Error = true;

            string[] sendData = new string[2] { ((int)dbType).ToString(), Sql };
            WaitResponseResult result = m_sock_hand.SendWaitResponse(ProcID.SQL_ExecuteScalar, ProcID.SQL_ExecuteScalarResult, sendData, null, timeOut, dispCtrl, 0, WaitResponseReturn.NotmalMode);
            string TmpResult = "";
            if (result.isSuccess)
            {
                try
                {
                    object obj = result.ResponsePacket.Data.Byte.ToXMLStruct(typeof(ExecuteScalarResult));
                    if (obj != null)
                    {
                        Result = (ExecuteScalarResult)obj;
                        // Trimmed text of the scalar, used only as the event's result text.
                        TmpResult = Result.Result.ToTrim();
                    }
                }
                catch (Exception ex)
                {
                    if (Var.SHOWDEVERROR) MessageBox.Show("ExecuteScalar 명령어 처리중 오류가 발생하였습니다. 오류 내용을 개발사에 통보하십시요.\n" + ex.ToTrim(), "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs(dbType, SqlExecuteType.ExecuteSclar, Sql, TmpResult, result.isSuccess, result.ErrorMessage));

            return Result;
        }

        /// <summary>
        /// First half of a split ExecuteScalar. It sends with a timeout of 0 and records the sent
        /// array in CodeData for ExecuteScalarTaskResult.
        /// </summary>
        public WaitResponseResult ExecuteScalarTask(CommHandler m_sock_hand, DataBaseType dbType, string Sql, Control dispCtrl)
        {
            string[] sendData = new string[2] { ((int)dbType).ToString(), Sql };
            WaitResponseResult result = m_sock_hand.SendWaitResponse(ProcID.SQL_ExecuteScalar, ProcID.SQL_ExecuteScalarResult, sendData, null, 0, dispCtrl, 0, WaitResponseReturn.NotmalMode);

            result.CodeData = sendData;
            return result;
        }

        /// <summary>
        /// Second half of a split ExecuteScalar. It reads the reply passed on from
        /// ExecuteScalarTask and reports with the type and SQL from CodeData; Error stays true when
        /// the reply is missing or unreadable.
        /// </summary>
        public ExecuteScalarResult ExecuteScalarTaskResult(WaitResponseResult recResult)
        {
            ExecuteScalarResult Result = new ExecuteScalarResult();
            Result.Error = true;

            string TmpResult = "";
            if (recResult.isSuccess)
            {
                try
                {
                    object obj = recResult.ResponsePacket.Data.Byte.ToXMLStruct(typeof(ExecuteScalarResult));
                    if (obj != null)
                    {
                        Result = (ExecuteScalarResult)obj;
                        TmpResult = Result.Result.ToTrim();
                    }
                }
                catch (Exception ex)
                {
                    if (Var.SHOWDEVERROR) MessageBox.Show("ExecuteScalar 명령어 처리중 오류가 발생하였습니다. 오류 내용을 개발사에 통보하십시요.\n" + ex.ToTrim(), "개발오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            ixlaVel.OnSqlExecuted(new SqlExecutedEventArgs((DataBaseType)recResult.CodeData[0].ToInteger(), SqlExecuteType.ExecuteSclar, recResult.CodeData[1], TmpResult, recResult.isSuccess, recResult.ErrorMessage));

            return Result;
        }
        #endregion

        /// <summary>
        /// Duplicates every row matching SourceWhere, applies the overrides in nvNew, and inserts
        /// the copies in one statement built from the filled table. Returns true only when that
        /// insert affects at least one row, and false for a null nvNew, a failed fill or no
        /// matching rows. It makes up to three round trips: Fill, an optional ExecuteScalar, then
        /// ExecuteNoneQuery.
        /// </summary>
        public Boolean CopyRecord(CommHandler m_sock_hand, DataBaseType dbType, string DataBaseName, string Table, string SourceWhere, NameValueCollection nvNew, string UpFieldName, int timeOut, Control dispCtrl)
        {
            Boolean ret = false;
            if (nvNew == null) return ret;
            // Both queries prefix the table with GetDBH for the database name. The max query is
            // built here but sent only when UpFieldName is not empty.
            string param = "select max(" + UpFieldName + ") as ___MaxUp from " + ixlaVel.GetDBH(dbType, DataBaseName) + Table;
            string sql = "select * from " + ixlaVel.GetDBH(dbType, DataBaseName) + Table + " where " + SourceWhere;

            // Filled with FillSchema true; this table is edited in place and reused as the source
            // of the insert.
            FillResult pResult = Fill(m_sock_hand, dbType, sql, true, timeOut, dispCtrl);

            if (pResult.Error == true || pResult.Result == null || pResult.Result.Rows.Count <= 0)
            {
                return ret;
            }

            int MaxUpValue = 0;

            if (UpFieldName != "")
            {
                // ResultInt holds the current maximum, which seeds the numbering of the copies.
                MaxUpValue = ExecuteScalar(m_sock_hand, dbType, param, timeOut, dispCtrl).ResultInt;
            }

            DataTable tempDT = pResult.Result;
            for (int i = 0; i < tempDT.Rows.Count; i++)
            {
                //Up필드 수정
                if (UpFieldName != "")
                {
                    try
                    {
                        // Copies are numbered after the current maximum: with a maximum of 7 and
                        // three rows, they get 8, 9 and 10. An assignment that throws, such as for
                        // a missing column, is skipped and the row keeps its copied value.
                        tempDT.Rows[i][UpFieldName] = MaxUpValue + i + 1;
                    }
                    catch
                    {
                    }
                }
                //그밖의 필드수정(데이타)
                for (int n = 0; n < nvNew.Count; n++)
                {
                    // Each key is a column name. A key that is not a column, or a value the column
                    // cannot take, throws and is ignored by the empty catch.
                    string Key = nvNew.GetKey(n);
                    string Val = nvNew.Get(n);

                    try
                    {
                        tempDT.Rows[i][Key] = Val;
                    }
                    catch
                    {
                    }
                }

            }

            // All modified rows become one insert text, which a single ExecuteNoneQuery runs.
            string xSql = ixlaVel.Base.GetInsertSQLfromTable(dbType, DataBaseName, Table, tempDT);
            if (ExecuteNoneQuery(m_sock_hand,dbType, xSql, timeOut, dispCtrl).RowEffected > 0) ret = true;

            return ret;
        }

        ///<summary>
        ///주어진 값과 일치하는 필드를 가지고 있는 모든 테이블에서
        ///해당 필드로 주어진 주어진 값과 일치한 레코드를 삭제
        ///</summary>
        ///<param name="TargetField">필드명</param>
        ///<param name="TargetValue">필드 삭제 값</param>
        ///<param name="MatchDelete">일치되는 지 아닌지 Flag</param>
        public int DeleteRecordAllTable(CommHandler m_sock_hand, DataBaseType dbType, string DataBaseName, string TargetField, string TargetValue, Boolean MatchDelete, int timeOut, Control dispCtrl)
        {
            // The table-list query depends on dbType, and its result is read through a column
            // named name.
            string xSql = ixlaVel.Base.GetTableListSQL(dbType, false);
            string[] TablesNames = null;
            FillResult pResult = Fill(m_sock_hand, dbType, xSql, false, timeOut, dispCtrl);
            if (pResult.Result != null)
            {
                TablesNames = new string[pResult.Result.Rows.Count];
                for (int i = 0; i < pResult.Result.Rows.Count; i++)
                {
                    // Each row's name column becomes one table name, in list order.
                    TablesNames[i] = pResult.Result.Rows[i]["name"].ToString();
                }
            }

            // When the list fill returns no table, TablesNames stays null and the SQL builder
            // returns an empty string, so nothing runs and 0 is returned.
            string cmdSQL = DeleteRecordAllTableSQL(m_sock_hand, TablesNames, dbType, DataBaseName, TargetField, TargetValue, MatchDelete, timeOut, dispCtrl);
            int nResult = 0;
            if (cmdSQL != "")
            {
                // All delete statements, one per line, go in one ExecuteNoneQuery, so the returned
                // count is whatever RowEffected reports for the whole batch.
                ExecuteNoneQueryResult xResult = ExecuteNoneQuery(m_sock_hand,dbType, cmdSQL, timeOut, dispCtrl);
                nResult = xResult.RowEffected;
            }
            return nResult;
        }

        /// <summary>
        /// Builds one delete statement for each table that has a column whose caption matches
        /// TargetField, ignoring case and surrounding spaces, and joins them with line breaks. Each
        /// candidate table costs one Fill round trip to read its columns. Returns an empty string
        /// for a null list or when no table has the column.
        /// </summary>
        public string DeleteRecordAllTableSQL(CommHandler m_sock_hand, string[] TablesName, DataBaseType dbType, string DataBaseName, string TargetField, string TargetValue, Boolean MatchDelete, int timeOut, Control dispCtrl)
        {
            StringWriter sw = new StringWriter();
            if (TablesName == null) return sw.ToString();

            string TargetFieldT = TargetField.ToTrimLower();
            string DBH = ixlaVel.GetDBH(dbType, DataBaseName);
            for (int i = 0; i < TablesName.Length; i++)
            {
                string TableName = TablesName[i];
                // Asks for zero rows with schema, so only the column list comes back.
                string param = "select top 0 * from " + DBH + TableName;
                DataTable tempDT = Fill(m_sock_hand, dbType, param, true, timeOut, dispCtrl).Result;

                Boolean brTargetField = false;
                //샘플 DataTable이 있을때만
                if (tempDT != null)
                {
                    for (int n = 0; n < tempDT.Columns.Count; n++)
                    {
                        // Compares the lowered, trimmed Caption with the lowered target, so
                        // TargetField " UserId " matches a column captioned userid.
                        if (tempDT.Columns[n].Caption.ToTrimLower() == TargetFieldT)
                        {
                            brTargetField = true;
                            break;
                        }
                    }
                }
                if (brTargetField == true)
                {
                    // The text is delete, the prefixed table and where, and the condition below
                    // adds a leading space, so two spaces come before the field name.
                    string xSql = "delete " + DBH + TableName + " where ";

                    if (MatchDelete == true)
                    {
                        // Single quotes in the value are doubled and a null value becomes an empty
                        // string, so O'Brien is written as 'O''Brien'. TargetField itself is
                        // inserted as given.
                        xSql = xSql + " " + TargetField + "='" + (TargetValue ?? "").Replace("'", "''") + "'";
                    }
                    else
                    {
                        // With MatchDelete false the condition is <>, so rows whose field differs
                        // from the value are the ones deleted.
                        xSql = xSql + " " + TargetField + " <> '" + (TargetValue ?? "").Replace("'", "''") + "'";
                    }

                    sw.WriteLine(xSql);
                }
            }
            return sw.ToString();
        }
    }
}
