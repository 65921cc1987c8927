namespace sydetro.Events
{
    /// <summary>
    /// 레이아웃에서 삭제후 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AfterDeleteCompleteEventHandler(object sender, AfterDeleteCompleteEventArgs e);
}
