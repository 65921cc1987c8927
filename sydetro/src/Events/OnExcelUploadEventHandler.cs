namespace sydetro.Events
{
    /// <summary>
    /// 엑셀 로우의 Insert 전에 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void OnExcelUploadEventHandler(object sender, OnExcelUploadEventArgs e);
}
