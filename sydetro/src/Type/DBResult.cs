/*
 * Three serializable result records for database calls: a non-query with rows affected, a reader
 * run with a read count and start and end times, and a fill that carries the returned DataTable.
 * Each separates a general error flag, connection state and SQL error, and also keeps the
 * exception text and the SQL that was run.
 */
using System;
using System.Data;

namespace sydetro.Type
{
    [Serializable()]
    public class ExecuteNoneQueryResult
    {
        public bool Error;
        public int RowEffected;
        public bool DBConnection;
        public bool SqlError;
        public string SqlException;
        public string SQL;

        public ExecuteNoneQueryResult()
        {
        }
    }

    [Serializable()]
    public class ExecuteReaderResult
    {
        public bool Error;
        public bool DBConnection;
        public bool SqlError;
        public string SqlException;
        public string SQL;
        public int ReadCount;
        public DateTime StartTime;
        public DateTime EndTime;

        public ExecuteReaderResult()
        {
        }
    }

    [Serializable()]
    public class FillResult
    {
        public string Sql;
        public bool Error;
        public DataTable Result;
        public bool DBConnection;
        public bool SqlError;
        public string SqlException;

        public FillResult()
        {
        }
    }
}
