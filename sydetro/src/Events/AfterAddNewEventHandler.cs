namespace sydetro.Events
{
    /// <summary>
    /// 레이아웃에서 새로 추가후 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AfterAddNewEventHandler(object sender, AfterAddNewEventArgs e);
}
