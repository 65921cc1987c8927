/*
 * Serializable result structs whose Result is a byte array rather than a DataTable. The paged form
 * has the same fields as FillPagingResult, except that it adds MaxRank and has no Argument.
 */
using System;


namespace sydetro.Type {
    [Serializable]
    public struct FillPagingResultJS {
        public bool Error;
        public byte[] Result;
        public bool DBConnection;
        public bool SqlError;
        public string SqlException;
        public string Sql;
        public int PageSize;
        public int CurPage;
        public int StartRow;
        public int EndRow;
        public int MaxRank;
        public bool isFullTextSearch;
        public string SearchText;
        public int TotalCount;
        public int PageCount;
        public int PagingStart;
        public int PagingEnd;
    }

    /// <summary>
    /// FillResultJS and FillRowResultJS declare the same fields in the same order, but they are
    /// separate types, so a value of one cannot be assigned to the other.
    /// </summary>
    [Serializable]
    public struct FillResultJS {
        public string Sql;
        public bool Error;
        public byte[] Result;
        public bool DBConnection;
        public bool SqlError;
        public string SqlException;
    }

    [Serializable]
    public struct FillRowResultJS {
        public string Sql;
        public bool Error;
        public byte[] Result;
        public bool DBConnection;
        public bool SqlError;
        public string SqlException;
    }
}
