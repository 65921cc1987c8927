namespace sydetro.Events
{
    /// <summary>
    /// 컴포넌트 창이 Activate될때 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ActivatingFormEventHandler(object sender, ActivatingFormEventArgs e);
}
