namespace sydetro.Events
{
    /// <summary>
    /// 엑셀 업로드 시 한 필드의 SQL 값 (OnExcelUploadEventArgs.SqlItems)
    /// </summary>
    public class SqlItem
    {
        public string Field = "";
        public string Value = "";
        public bool isNumeric = false;
        public bool isDateTime = false;
    }
}
