/*
 * A serializable result of a paged query holding the DataTable, error and connection flags, the
 * SQL, page size and number, row range, full-text settings, total and page counts, paging bounds
 * and an argument string.
 */
using System;
using System.Data;

namespace sydetro.Type {
    [Serializable]
    public struct FillPagingResult {
        public bool Error;
        public DataTable Result;
        public bool DBConnection;
        public bool SqlError;
        public string SqlException;
        public string Sql;
        public int PageSize;
        public int CurPage;
        public int StartRow;
        public int EndRow;
        public bool isFullTextSearch;
        public string SearchText;
        public int TotalCount;
        public int PageCount;
        public int PagingStart;
        public int PagingEnd;
        public string Argument;
    }

}
