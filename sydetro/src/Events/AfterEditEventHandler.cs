namespace sydetro.Events
{
    /// <summary>
    /// 레이아웃에서 수정후 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AfterEditEventHandler(object sender, AfterEditEventArgs e);
}
