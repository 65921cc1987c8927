namespace sydetro.Events
{
    /// <summary>
    /// 완료후 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AfterLoadEventHandler(object sender, AfterLoadEventArgs e);
}
