namespace Dalderex.Data.ZalnoNex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 이 API들은 external interface이기 때문에 Dalderex를 관리하는 Dalderex 서버 팀이 관리한다.
    /// 수정하려면 Dalderex 서버 측과 상의하거나 패치를 기다리는 식으로 대처해야 하고,
    /// 소스 또한 주어지지 않기 때문에 안쓰는 API를 뺀다거나, ADO.NET 에 맞게 수정하는 식의 대처는 불가능하다.
    /// </summary>
    internal class DalderexCLI
    {
        /// <summary>
        /// CLI 함수들을 제공하는 native dll 이름.
        /// </summary>
        internal const string ABCLI_DLL = "odbccli_sl.dll";

        /// <summary>
        /// 컬럼 이름을 받아오는 버퍼의 크기.
        /// </summary>
        private const int MAX_COLNAME_BUF_LEN = 1024;

        /// <summary>
        /// ODBC의 Handle allocator.
        /// </summary>
        /// <param name="hType">The h type.</param>
        /// <param name="ihandle">The ihandle.</param>
        /// <param name="ohandle">The ohandle.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLAllocHandle")]
        public static extern SqlReturn SQLAllocHandle([In] SqlHandleType hType, [In] nint ihandle, out nint ohandle);

        /// <summary>
        /// ODBC의 Environment Handle allocator.
        /// </summary>
        /// <param name="phenv">The phenv.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLAllocEnv")]
        public static extern SqlReturn SQLAllocEnv(out nint phenv);

        /// <summary>
        /// ODBC의 Connect Handle allocator.
        /// </summary>
        /// <param name="henv">The henv.</param>
        /// <param name="phdbc">The phdbc.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLAllocConnect")]
        public static extern SqlReturn SQLAllocConnect([In] nint henv, out nint phdbc);

        /// <summary>
        /// ODBC의 Statement Handle allocator.
        /// </summary>
        /// <param name="hdbc">The hdbc.</param>
        /// <param name="phstmt">The phstmt.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLAllocStmt")]
        public static extern SqlReturn SQLAllocStmt([In] nint hdbc, out nint phstmt);

        /// <summary>
        /// ODBC의 Handle deallocator.
        /// </summary>
        /// <param name="hType">The h type.</param>
        /// <param name="handle">The handle.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLFreeHandle")]
        public static extern SqlReturn SQLFreeHandle([In] SqlHandleType hType, [In] nint handle);

        /// <summary>
        /// ODBC의 Environment Handle deallocator.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLFreeEnv")]
        public static extern SqlReturn SQLFreeEnv([In] nint handle);

        /// <summary>
        /// ODBC의 Connect Handle deallocator.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLFreeConnect")]
        public static extern SqlReturn SQLFreeConnect([In] nint handle);

        /// <summary>
        /// ODBC의 Statement Handle deallocator.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <param name="option">The option.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLFreeStmt")]
        public static extern SqlReturn SQLFreeStmt([In] nint handle, [In] SqlFreeStmtOption option);

        /// <summary>
        /// ODBC의 커서 닫기 함수.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLCloseCursor")]
        public static extern SqlReturn SQLCloseCursor([In] nint hstmt);

        /// <summary>
        /// This function queries the actual length of a LOB locator's associated data.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="hLocator">The h locator.</param>
        /// <param name="fCType">Type of the f C.</param>
        /// <param name="sLobDataLen">Length of the s lob data.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLGetLobLength")]
        public static extern SqlReturn SQLGetLobLength([In] nint hstmt, [In] ulong hLocator, [In] SQL_C_TYPE fCType, out int sLobDataLen);

        /// <summary>
        /// ODBC의 LOB locator 해제 함수.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="hLocator">The h locator.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLFreeLob")]
        public static extern SqlReturn SQLFreeLob([In] nint hstmt, [In] ulong hLocator);

        /// <summary>
        /// ODBC의 환경설정 함수.
        /// </summary>
        /// <param name="henv">The henv.</param>
        /// <param name="attribute">The attribute.</param>
        /// <param name="valuePtr">The value PTR.</param>
        /// <param name="strLength">Length of the string.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLSetEnvAttr")]
        public static extern SqlReturn SQLSetEnvAttr([In] nint henv, [In] int attribute, [In] nint valuePtr, [In] int strLength);

        /// <summary>
        /// ODBC의 connection string 연결 함수.
        /// </summary>
        /// <param name="hdbc">The hdbc.</param>
        /// <param name="hwnd">The window handle.</param>
        /// <param name="szConnStrIn">The sz conn STR in.</param>
        /// <param name="cbConnStrIn">The cb conn STR in.</param>
        /// <param name="szConnStrOut">The sz conn STR out.</param>
        /// <param name="cbConnStrOutMax">The cb conn STR out max.</param>
        /// <param name="pcbConnStrOut">The PCB conn STR out.</param>
        /// <param name="fDriverCompletion">The f driver completion.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLDriverConnect")]
        public static extern SqlReturn SQLDriverConnect(
            [In] nint hdbc,
            [In] nint hwnd,
            [In] byte[] szConnStrIn,
            [In] short cbConnStrIn,
            byte[] szConnStrOut,
            [In] short cbConnStrOutMax,
            out short pcbConnStrOut,
            [In] SqlDriverCompletion fDriverCompletion);

        /// <summary>
        /// Connect의 약자. 요상하게 바이트 배열은 ref을 안 붙인다. string도 그렇고.
        /// </summary>
        /// <param name="hdbc">The hdbc.</param>
        /// <param name="szDNS">The sz DNS.</param>
        /// <param name="cbDNS">The cb DNS.</param>
        /// <param name="szUID">The sz UID.</param>
        /// <param name="cbUID">The cb UID.</param>
        /// <param name="szAuthStr">The sz authentication STR.</param>
        /// <param name="cbAuthStr">The cb authentication STR.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLConnect")]
        public static extern SqlReturn SQLConnect(
            [In] nint hdbc,
            [In] byte[] szDNS,
            [In] short cbDNS,
            [In] byte[] szUID,
            [In] short cbUID,
            [In] byte[] szAuthStr,
            [In] short cbAuthStr);

        /// <summary>
        /// ODBC의 연결 해제 함수.
        /// </summary>
        /// <param name="hdbc">The hdbc.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLDisconnect")]
        public static extern SqlReturn SQLDisconnect([In] nint hdbc);

        /// <summary>
        /// ODBC의 커넥션 속성 리턴 함수 wrapper.
        /// </summary>
        /// <param name="hdbc">The hdbc.</param>
        /// <param name="attribute">The attribute.</param>
        /// <param name="pvParam">The pv parameter.</param>
        /// <param name="bLen">Length of the b.</param>
        /// <param name="sLen">Length of the s.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLGetConnectAttr")]
        public static extern SqlReturn SQLGetConnectAttr(
            [In] nint hdbc,
            [In] DalderexConnectionAttribute attribute,
            byte[] pvParam,
            [In] int bLen,
            out int sLen);

        /// <summary>
        /// ODBC의 커넥션 관련 속성 변환 함수 wrapper.
        /// </summary>
        /// <param name="hdbc">The hdbc.</param>
        /// <param name="attribute">The attribute.</param>
        /// <param name="attrValue">The attr value.</param>
        /// <param name="stringLength">Length of the string.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLSetConnectAttr")]
        public static extern SqlReturn SQLSetConnectAttr(
            [In] nint hdbc,
            [In] DalderexConnectionAttribute attribute,
            [In] nint attrValue,
            [In] int stringLength);

        /// <summary>
        /// ODBC의 세션의 오류 diagnositc 정보를 리턴하는 함수 wrapper.
        /// </summary>
        /// <param name="handleType">Type of the handle.</param>
        /// <param name="handle">The handle.</param>
        /// <param name="recNum">The record number.</param>
        /// <param name="szSQLState">State of the sz SQL.</param>
        /// <param name="pfNativeError">The native error.</param>
        /// <param name="szErrorMsg">The sz error MSG.</param>
        /// <param name="cbErrorMsgMax">The cb error MSG maximum.</param>
        /// <param name="pcbErrorMsg">The PCB error MSG.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLGetDiagRec")]
        private static extern SqlReturn SQLGetDiagRec(
            [In] SqlHandleType handleType,
            [In] nint handle,
            [In] short recNum,
            byte[] szSQLState,
            out int pfNativeError,
            byte[] szErrorMsg,
            [In] short cbErrorMsgMax,
            out short pcbErrorMsg);

        /// <summary>
        /// ODBC의 Statement 속성 받아오기 함수 wrapper.
        /// </summary>
        /// <param name="aHstmt">A hstmt.</param>
        /// <param name="aStmtAttr">The statement attribute.</param>
        /// <param name="aBuffer">The buffer.</param>
        /// <param name="aBufferLength">Length of the buffer.</param>
        /// <param name="aOutLen">The out length.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLGetStmtAttr")]
        public static extern SqlReturn SQLGetStmtAttr(
            [In] nint aHstmt,
            [In] SqlStatementAttribute aStmtAttr,
            byte[] aBuffer,
            [In] int aBufferLength,
            out int aOutLen);

        /// <summary>
        /// ODBC의 Statement 속성 세팅 함수 wrapper.
        /// </summary>
        /// <param name="aHstmt">A hstmt.</param>
        /// <param name="aStmtAttr">The statement attribute.</param>
        /// <param name="aValue">The value.</param>
        /// <param name="aStrLen">The string length.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLSetStmtAttr")]
        public static extern SqlReturn SQLSetStmtAttr([In] nint aHstmt, [In] SqlStatementAttribute aStmtAttr, [In] nint aValue, [In] int aStrLen);

        /// <summary>
        /// ODBC의 prepared statement 실행 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLExecute")]
        public static extern SqlReturn SQLExecute(nint hstmt);

        /// <summary>
        /// ODBC의 바로 실행 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="szSqlStr">The sz SQL STR.</param>
        /// <param name="cbSqlLength">Length of the cb SQL.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLExecDirect")]
        public static extern SqlReturn SQLExecDirect(
            [In] nint hstmt,
            [In] byte[] szSqlStr,
            [In] int cbSqlLength);

        /// <summary>
        /// ODBC의 insert, delete 혹은 update문의 영향을 받은 rows count 받아오기 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="RowCount">The row count.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLRowCount")]
        public static extern SqlReturn SQLRowCount([In] nint hstmt, out long RowCount);

        /// <summary>
        /// ODBC의 커서 앞으로 이동 & 데이터 가져오기 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLFetch")]
        public static extern SqlReturn SQLFetch([In] nint hstmt);

        /// <summary>
        /// ODBC의 더 많은 결과(데이터를) 가져오는 함수.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLMoreResults")]
        internal static extern SqlReturn SQLMoreResults([In] nint hstmt);

        /// <summary>
        /// ODBC의 결과 컬럼 수를 가져오는 함수.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="pccol">The PCCOL.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLNumResultCols")]
        public static extern SqlReturn SQLNumResultCols([In] nint hstmt, out short pccol);

        /// <summary>
        /// ODBC의 컬럼 속성 가져오기 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="icol">The icol.</param>
        /// <param name="szColName">Name of the sz col.</param>
        /// <param name="cbColNameMax">The cb col name maximum.</param>
        /// <param name="pcbColName">The PCB col name.</param>
        /// <param name="pfSqlType">Type of the pf SQL.</param>
        /// <param name="pcbColDef">The PCB col definition.</param>
        /// <param name="pibScale">The pib scale.</param>
        /// <param name="pfNullable">The pf nullable.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLDescribeCol")]
        private static extern SqlReturn SQLDescribeCol(
            [In] nint hstmt,
            [In] short icol,
            [Out] byte[] szColName,
            [In] short cbColNameMax,
            out short pcbColName,
            out SQL_TYPE pfSqlType,
            out long pcbColDef,
            out short pibScale,
            out SqlNullable pfNullable);

        /// <summary>
        /// ODBC의 primary key 정보를 가져오는 함수 wrapper.
        /// </summary>
        /// <param name="aHstmt">A hstmt.</param>
        /// <param name="aCatalogName">Name of the a catalog.</param>
        /// <param name="aCatalogNameLen">Length of the a catalog name.</param>
        /// <param name="aSchemaName">Name of the a schema.</param>
        /// <param name="aSchemaNameLen">Length of the a schema name.</param>
        /// <param name="aTableName">Name of the a table.</param>
        /// <param name="aTableNameLen">Length of the a table name.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLPrimaryKeys")]
        public static extern SqlReturn SQLPrimaryKeys(
            [In] nint aHstmt,
            [In] byte[] aCatalogName,
            [In] short aCatalogNameLen,
            [In] byte[] aSchemaName,
            [In] short aSchemaNameLen,
            [In] byte[] aTableName,
            [In] short aTableNameLen);

        /// <summary>
        /// ODBC의 row를 식별하는 특수 컬럼 정보를 가져온다.
        /// </summary>
        /// <param name="aHstmt">A hstmt.</param>
        /// <param name="aIdentifierType">Type of the a identifier.</param>
        /// <param name="aCatalogName">Name of the a catalog.</param>
        /// <param name="aCatalogNameLen">Length of the a catalog name.</param>
        /// <param name="aSchemaName">Name of the a schema.</param>
        /// <param name="aSchemaNameLen">Length of the a schema name.</param>
        /// <param name="aTableName">Name of the a table.</param>
        /// <param name="aTableNameLen">Length of the a table name.</param>
        /// <param name="aScope">The a scope.</param>
        /// <param name="aNullable">The a nullable.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLSpecialColumns")]
        public static extern SqlReturn SQLSpecialColumns(
            [In] nint aHstmt,
            [In] SqlColumnType aIdentifierType,
            [In] byte[] aCatalogName,
            [In] short aCatalogNameLen,
            [In] byte[] aSchemaName,
            [In] short aSchemaNameLen,
            [In] byte[] aTableName,
            [In] short aTableNameLen,
            [In] SqlScope aScope,
            [In] SqlNullable aNullable);

        /// <summary>
        /// ODBC 쿼리 파라미터 디스크라입 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="icol">The icol.</param>
        /// <param name="pfSqlType">Type of the pf SQL.</param>
        /// <param name="pcbColDef">The PCB col definition.</param>
        /// <param name="pibScale">The pib scale.</param>
        /// <param name="pfNullable">The pf nullable.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLDescribeParam")]
        private static extern SqlReturn SQLDescribeParam(
            [In] nint hstmt,
            [In] short icol,
            out SQL_TYPE pfSqlType,
            out long pcbColDef,
            out short pibScale,
            out SqlNullable pfNullable);

        /// <summary>
        /// ODBC의 column 속성 리턴 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="icol">The icol.</param>
        /// <param name="FieldIdentifier">The field identifier.</param>
        /// <param name="CharacterAttributePtr">The character attribute PTR.</param>
        /// <param name="BufferLength">Length of the buffer.</param>
        /// <param name="StringLengthPtr">The string length PTR.</param>
        /// <param name="NumericAttributePtr">The numeric attribute PTR.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLColAttribute")]
        public static extern SqlReturn SQLColAttribute(
            [In] nint hstmt, [In] short icol,
            [In] SqlFieldIdentifier FieldIdentifier,
            [Out] nint CharacterAttributePtr,
            [In] short BufferLength, out short StringLengthPtr,
            [Out] nint NumericAttributePtr);

        /// <summary>
        /// ODBC의 컬럼 데이타 & length 받아오기 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="icol">The icol.</param>
        /// <param name="fCType">Type of the f C.</param>
        /// <param name="rgbValue">The RGB value.</param>
        /// <param name="cbValueMax">The cb value maximum.</param>
        /// <param name="pcbValue">The PCB value.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLGetData")]
        public static extern SqlReturn SQLGetData(
            [In] nint hstmt,
            [In] short icol,
            [In] SQL_C_TYPE fCType,
            out ulong rgbValue,
            [In] long cbValueMax,
            [Out] nint pcbValue);

        /// <summary>
        /// ODBC의 컬럼 데이타 & length 받아오기 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="icol">The icol.</param>
        /// <param name="fCType">Type of the f C.</param>
        /// <param name="rgbValue">The RGB value.</param>
        /// <param name="cbValueMax">The cb value maximum.</param>
        /// <param name="pcbValue">The PCB value.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLGetData")]
        public static extern SqlReturn SQLGetData(
            [In] nint hstmt,
            [In] short icol,
            [In] SQL_C_TYPE fCType,
            byte[] rgbValue,
            [In] long cbValueMax,
            out long pcbValue);

        /// <summary>
        /// ODBC LOB의 데이타 & length 받아오기 함수 wrapper.
        /// </summary>
        /// <param name="aHstmt">A hstmt.</param>
        /// <param name="aLocatorCType">Type of the a locator c.</param>
        /// <param name="aLocator">The a locator.</param>
        /// <param name="aStartOffset">The a start offset.</param>
        /// <param name="aSizeToGet">Size of the a to get.</param>
        /// <param name="aTargetCType">Type of the a target c.</param>
        /// <param name="aBufferToStoreData">The a buffer to store data.</param>
        /// <param name="aBufferSize">Size of the a buffer.</param>
        /// <param name="aReadSize">Size of the a read.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLGetLob")]
        public static extern SqlReturn SQLGetLob([In] nint aHstmt,
                                                          [In] SQL_C_TYPE aLocatorCType,
                                                          [In] ulong aLocator,
                                                          [In] int aStartOffset,
                                                          [In] int aSizeToGet,
                                                          [In] SQL_C_TYPE aTargetCType,
                                                          byte[] aBufferToStoreData,
                                                          [In] int aBufferSize,
                                                          out int aReadSize);

        /// <summary>
        /// ODBC의 트랜잭션 커밋 or 롤백 함수 wrapper.
        /// </summary>
        /// <param name="hType">The h type.</param>
        /// <param name="handle">The handle.</param>
        /// <param name="fType">The f type.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLEndTran")]
        public static extern SqlReturn SQLEndTran(
            [In] SqlHandleType hType,
            [In] nint handle,
            [In] SqlCompletionType fType);

        /// <summary>
        /// ODBC의 sql 쿼리문을 server-side statement로 보내서 미리 컴파일해 둔다.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="szSqlStr">The sz SQL STR.</param>
        /// <param name="cbSqlStr">The cb SQL STR.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLPrepare")]
        public static extern SqlReturn SQLPrepare(
            [In] nint hstmt,
            [In] byte[] szSqlStr,
            [In] int cbSqlStr);

        /// <summary>
        /// ODBC에 파라메터 묶어 주기 함수 wrapper.
        /// </summary>
        /// <param name="hstmt">The hstmt.</param>
        /// <param name="icol">The icol.</param>
        /// <param name="aDirection">The direction.</param>
        /// <param name="aValueType">Type of the value.</param>
        /// <param name="aParamType">Type of the parameter.</param>
        /// <param name="aColSize">Size of the col.</param>
        /// <param name="aDecimalDigits">The decimal digits.</param>
        /// <param name="aParamValue">The parameter value.</param>
        /// <param name="aBufLen">Length of the buf.</param>
        /// <param name="aStrLenOrIndPtr">The string length or ind PTR.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLBindParameter")]
        public static extern SqlReturn SQLBindParameter(
            [In] nint hstmt,
            [In] short icol,
            [In] SqlParameterDirection aDirection,
            [In] SQL_C_TYPE aValueType,
            [In] SQL_TYPE aParamType,
            [In] long aColSize,
            [In] short aDecimalDigits,
            [In] nint aParamValue,
            [In] long aBufLen,
            [In] nint aStrLenOrIndPtr);

        /// <summary>
        /// ODBC의 info 획득하기 함수 wrapper.
        /// </summary>
        /// <param name="aHdbc">The a HDBC.</param>
        /// <param name="aInfoType">Type of the a information.</param>
        /// <param name="aInfoValBuf">The a information value buf.</param>
        /// <param name="aInfoValBufLen">Length of the a information value buf.</param>
        /// <param name="aOutLen">The a out length.</param>
        /// <returns></returns>
        [DllImport(ABCLI_DLL, EntryPoint = "SQLGetInfo")]
        public static extern SqlReturn SQLGetInfo(
            [In] nint aHdbc,
            [In] SqlInfomationType aInfoType,
            byte[] aInfoValBuf,
            [In] short aInfoValBufLen,
            out short aOutLen);

        //-------------------------------------------------------------------
        // 이하는 요약 API 입니다.
        //-------------------------------------------------------------------

        /// <summary>
        /// ODBC의 diagnositc API의 고수준 wrapper.
        /// </summary>
        /// <param name="aHandle">The a handle.</param>
        /// <param name="recNum">The record number.</param>
        /// <param name="szSQLState">State of the sz SQL.</param>
        /// <param name="pfNativeError">The native error.</param>
        /// <param name="szErrorMsg">The sz error MSG.</param>
        /// <returns></returns>
        public static SqlReturn SQLGetDiagRec(
                    [In] SqlHandle aHandle,
                    [In] short recNum,
                    out string szSQLState,
                    out int pfNativeError,
                    out string szErrorMsg)
        {
            // Both native calls share this array; the state written by the first call is
            // overwritten by the second for the same record number.
            byte[] szSQLState_ascii = new byte[6];

            short temp;

            // The SQLSTATE buffer is six bytes: five state characters plus the NUL the native side
            // appends, so the same array can be reused for both calls.
            SqlReturn retVal = SQLGetDiagRec(aHandle.Type, aHandle.Handle, recNum, szSQLState_ascii, out pfNativeError, null, 0, out temp);

            // The first call passes a null buffer of length 0 only to learn the message length in
            // bytes; this buffer adds one byte because the native side writes a terminating NUL,
            // so a message of 40 bytes needs 41 bytes or it comes back truncated.
            byte[] szErrorMsg_native = new byte[temp + 1]; // NUL을 붙이기 위해 1 더함.
            // This second call repeats the same record with a buffer large enough for the whole
            // message; its return value replaces the first one, so the caller only sees the status
            // of the call that actually filled the buffer.
            retVal = SQLGetDiagRec(aHandle.Type, aHandle.Handle, recNum, szSQLState_ascii, out pfNativeError, szErrorMsg_native, (short)szErrorMsg_native.Length, out temp);

            // Environment handles carry no converter of their own, so messages from them are
            // decoded as ASCII; connection and statement handles supply the converter bound to
            // their session encoding.
            StringConverter converter = StringConverter.ASCII;
            switch (aHandle.Type)
            {
                case SqlHandleType.Dbc:
                    converter = ((SqlDbcHandle)aHandle).StringConverter;
                    break;
                case SqlHandleType.Stmt:
                    converter = ((SqlStmtHandle)aHandle).StringConverter;
                    break;
                case SqlHandleType.Env:
                default:
                    break;
            }

            // Only the first five bytes are decoded so the trailing NUL never ends up inside the
            // managed SQLSTATE string.
            szSQLState = converter.ToString(szSQLState_ascii, 0, 5);
            // temp now holds the message length from the second call, which excludes the NUL, so
            // the decoded string stops before the terminator.
            szErrorMsg = converter.ToString(szErrorMsg_native, 0, temp);

            return retVal;
        }

        /// <summary>
        /// ODBC의 컬럼 묘사 API의 고수준 wrapper.
        /// </summary>
        /// <param name="aStmt">A statement.</param>
        /// <param name="aColIndex">The a col index.</param>
        /// <param name="aColDesc">The a col desc.</param>
        /// <returns></returns>
        public static SqlReturn SQLDescribeCol(
                    [In] SqlStmtHandle aStmt,
                    [In] short aColIndex,
                    out SqlColumnDescribe aColDesc)
        {
            // The struct is reset first because its fields are passed as out arguments straight
            // into the native call, and every field must be definitely assigned before returning.
            aColDesc = default(SqlColumnDescribe);
            // Column names longer than this buffer are cut by the native side; lenOfColName then
            // reports the full name length, which can exceed the bytes actually written.
            byte[] szColName_native = new byte[MAX_COLNAME_BUF_LEN];
            short lenOfColName;

            // The native column size is a 64-bit value, so it is received in a local and narrowed
            // afterwards instead of being written directly into the int field.
            SqlReturn retVal = SQLDescribeCol(
                                aStmt.Handle,
                                aColIndex,
                                szColName_native,
                                (short)szColName_native.Length,
                                out lenOfColName,
                                out aColDesc.SqlType,
                                out long tempLong,
                                out aColDesc.Scale,
                                out aColDesc.Nullable);

            // The index is recorded here so the description can be matched to its column later
            // without the caller tracking it separately.
            aColDesc.ColumIndex = aColIndex;
            // The name is decoded with the statement's converter so it follows the encoding of the
            // connection the statement belongs to, not the process default.
            aColDesc.ColumnName = aStmt.StringConverter.ToString(szColName_native, 0, lenOfColName);
            // This cast keeps only the low 32 bits, so a reported size above int.MaxValue becomes
            // a wrong or negative ColumnSize.
            aColDesc.ColumnSize = (int)tempLong;
            return retVal;
        }

        /// <summary>
        /// ODBC의 파라미터 순차정보 얻기 API wrapper.
        /// </summary>
        /// <param name="aHstmt">A hstmt.</param>
        /// <param name="aColIdx">The a col index.</param>
        /// <param name="aParamDesc">The a parameter desc.</param>
        /// <returns></returns>
        public static SqlReturn SQLDescribeParam(
                    [In] nint aHstmt,
                    [In] short aColIdx,
                    out SqlParamDescribe aParamDesc)
        {
            // As with column descriptions, the struct is reset so all of its fields are assigned
            // even though only some are filled by the native call.
            aParamDesc = default(SqlParamDescribe);
            // Unlike the column wrapper this takes a raw statement handle, because no name is
            // returned and no string conversion is needed.
            SqlReturn retVal = SQLDescribeParam(aHstmt, aColIdx, out aParamDesc.SqlType, out long lenOfColDesc, out aParamDesc.Scale, out aParamDesc.Nullable);

            // The parameter index is stored so each description stays tied to its placeholder
            // position.
            aParamDesc.ColumIndex = aColIdx;
            // The 64-bit size is narrowed to int here, so a value above int.MaxValue becomes wrong
            // or negative.
            aParamDesc.ColumnSize = (int)lenOfColDesc;

            return retVal;
        }
    }
}
