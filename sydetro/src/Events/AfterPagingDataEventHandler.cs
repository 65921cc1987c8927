namespace sydetro.Events
{
    /// <summary>
    /// 레이아웃에서 페이징완료후 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AfterPagingDataEventHandler(object sender, AfterPagingDataEventArgs e);
}
