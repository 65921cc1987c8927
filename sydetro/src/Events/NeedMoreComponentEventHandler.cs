namespace sydetro.Events
{
    /// <summary>
    /// 추가 컴포넌트가 필요할 때 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NeedMoreComponentEventHandler(object sender, NeedMoreComponentEventArgs e);
}
