namespace sydetro.Type
{
    public enum ProjectSqlExecuteType
    {
        /// <summary>
        /// ExecuteNoneQuery (0) is the default execution type.
        /// </summary>
        ExecuteNoneQuery = 0,
        ExecuteSclar = 1,
        Fill = 2,
        FillRow = 3,
        NewCommander = 4
    }
}
