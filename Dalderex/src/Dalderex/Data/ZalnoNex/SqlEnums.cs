namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// ODBC 함수의 리턴 값 (SQLRETURN).
    /// </summary>
    internal enum SqlReturn : short
    {
        Success = 0,
        SuccessWithInfo = 1,
        StillExecuting = 2,
        NeedData = 99,
        NoData = 100,
        Error = -1,
        InvalidHandle = -2
    }

    /// <summary>
    /// ODBC 핸들 종류 (SQL_HANDLE_*).
    /// </summary>
    internal enum SqlHandleType : short
    {
        Env = 1,
        Dbc = 2,
        Stmt = 3,
        Desc = 4
    }

    /// <summary>
    /// SQL 데이터 타입 (SQL_*). BLOB, CLOB, BYTE, NIBBLE, GEOMETRY, VARBIT, NATIVE_TIMESTAMP 는
    /// native CLI 고유의 값이다.
    /// </summary>
    internal enum SQL_TYPE : short
    {
        CHAR = 1,
        NUMERIC = 2,
        DECIMAL = 3,
        INTEGER = 4,
        SMALLINT = 5,
        FLOAT = 6,
        REAL = 7,
        DOUBLE = 8,
        DATE = 9,
        TIME = 10,
        TIMESTAMP = 11,
        VARCHAR = 12,
        BLOB = 30,
        BLOB_LOCATOR = 31,
        CLOB = 40,
        CLOB_LOCATOR = 41,
        TYPE_DATE = 91,
        TYPE_TIME = 92,
        TYPE_TIMESTAMP = 93,
        INTERVAL_YEAR = 101,
        INTERVAL_MONTH = 102,
        INTERVAL_DAY = 103,
        INTERVAL_HOUR = 104,
        INTERVAL_MINUTE = 105,
        INTERVAL_SECOND = 106,
        INTERVAL_YEAR_TO_MONTH = 107,
        INTERVAL_DAY_TO_HOUR = 108,
        INTERVAL_DAY_TO_MINUTE = 109,
        INTERVAL_DAY_TO_SECOND = 110,
        INTERVAL_HOUR_TO_MINUTE = 111,
        INTERVAL_HOUR_TO_SECOND = 112,
        INTERVAL_MINUTE_TO_SECOND = 113,
        LONGVARCHAR = -1,
        BINARY = -2,
        VARBINARY = -3,
        LONGVARBINARY = -4,
        BIGINT = -5,
        TINYINT = -6,
        BIT = -7,
        WCHAR = -8,
        WVARCHAR = -9,
        WLONGVARCHAR = -10,
        GUID = -11,
        VARBIT = -100,
        NATIVE_TIMESTAMP = 3010,
        GEOMETRY = 10003,
        BYTE = 20001,
        NIBBLE = 20002
    }

    /// <summary>
    /// C 버퍼 타입 (SQL_C_*).
    /// </summary>
    internal enum SQL_C_TYPE : short
    {
        CHAR = 1,
        LONG = 4,
        SHORT = 5,
        FLOAT = 7,
        DOUBLE = 8,
        TYPE_TIMESTAMP = 93,
        BINARY = -2,
        WCHAR = -8,
        SBIGINT = -25
    }

    /// <summary>
    /// 컬럼/파라미터의 NULL 허용 여부 (SQL_NO_NULLS, SQL_NULLABLE, SQL_NULLABLE_UNKNOWN).
    /// </summary>
    internal enum SqlNullable : short
    {
        NoNulls = 0,
        Nullable = 1,
        Unknown = 2
    }

    /// <summary>
    /// Statement 속성 (SQL_ATTR_*).
    /// </summary>
    internal enum SqlStatementAttribute : int
    {
        QueryTimeout = 0,
        MaxRows = 1,
        Noscan = 2,
        MaxLength = 3
    }

    /// <summary>
    /// Connection 속성 (SQL_ATTR_*).
    /// </summary>
    internal enum DalderexConnectionAttribute : int
    {
        AccessMode = 101,
        AutoCommit = 102,
        LoginTimeout = 103,
        TxnIsolation = 108,
        CurrentCatalog = 109,
        ConnectionTimeout = 113
    }

    /// <summary>
    /// SQL_ATTR_AUTOCOMMIT 의 값 (SQL_AUTOCOMMIT_OFF, SQL_AUTOCOMMIT_ON).
    /// </summary>
    internal enum SqlAutoCommitOption : int
    {
        Off = 0,
        On = 1
    }

    /// <summary>
    /// SQLSpecialColumns 의 scope (SQL_SCOPE_*).
    /// </summary>
    internal enum SqlScope : short
    {
        CurRow = 0,
        Transaction = 1,
        Session = 2
    }

    /// <summary>
    /// SQLSpecialColumns 의 identifier type (SQL_BEST_ROWID, SQL_ROWVER).
    /// </summary>
    internal enum SqlColumnType : short
    {
        BestRowId = 1,
        RowVer = 2
    }

    /// <summary>
    /// 파라미터 방향 (SQL_PARAM_*).
    /// </summary>
    internal enum SqlParameterDirection : short
    {
        Input = 1,
        InputOutput = 2,
        Output = 4,
        ReturnValue = 5
    }

    /// <summary>
    /// SQLGetInfo 의 info type (SQL_*).
    /// </summary>
    internal enum SqlInfomationType : short
    {
        DataSourceName = 2,
        ServerName = 13,
        DbmsName = 17,
        DbmsVer = 18,
        DatabaseName = 16
    }

    /// <summary>
    /// SQLFreeStmt 의 option (SQL_CLOSE, SQL_DROP, SQL_UNBIND, SQL_RESET_PARAMS).
    /// </summary>
    internal enum SqlFreeStmtOption : short
    {
        Close = 0,
        Drop = 1,
        Unbind = 2,
        ResetParams = 3
    }

    /// <summary>
    /// SQLColAttribute 의 field identifier (SQL_DESC_*).
    /// </summary>
    internal enum SqlFieldIdentifier : short
    {
        AutoUniqueValue = 11,
        Label = 18,
        BaseColumnName = 22,
        BaseTableName = 23,
        Count = 1001,
        Type = 1002,
        Length = 1003,
        Precision = 1005,
        Scale = 1006,
        Nullable = 1008,
        Name = 1011
    }

    /// <summary>
    /// SQLDriverConnect 의 driver completion (SQL_DRIVER_*).
    /// </summary>
    internal enum SqlDriverCompletion : short
    {
        NoPrompt = 0,
        Complete = 1,
        Prompt = 2,
        CompleteRequired = 3
    }

    /// <summary>
    /// SQLEndTran 의 completion type (SQL_COMMIT, SQL_ROLLBACK).
    /// </summary>
    internal enum SqlCompletionType : short
    {
        Commit = 0,
        Rollback = 1
    }

    /// <summary>
    /// SQLDescribeCol 의 결과.
    /// </summary>
    internal struct SqlColumnDescribe
    {
        public short ColumIndex;
        public string ColumnName;
        public SQL_TYPE SqlType;
        public int ColumnSize;
        public short Scale;
        public SqlNullable Nullable;
    }

    /// <summary>
    /// SQLDescribeParam 의 결과.
    /// </summary>
    internal struct SqlParamDescribe
    {
        public short ColumIndex;
        public SQL_TYPE SqlType;
        public int ColumnSize;
        public short Scale;
        public SqlNullable Nullable;
    }
}
