/*
 * Seven values, 0 to 6, plus aliases; SELECT names ExecuteScalar, declared later as an alias of
 * ExecuteSclar (1).
 */
namespace sydetro.Type
{
    public enum ProjectSqlExecuteType
    {
        ExecuteNoneQuery = 0,
        ExecuteSclar = 1,
        Fill = 2,
        FillRow = 3,
        NewCommander = 4,
        Conn = 5,
        EDITOR = 6,
        FillDataRow = FillRow,
        FillDataSet = Fill,
        FillDr = FillRow,
        FillDt = Fill,
        SELECT = ExecuteScalar,
        UPDATE = ExecuteNoneQuery,
        ExecuteScalar = ExecuteSclar
    }
}
