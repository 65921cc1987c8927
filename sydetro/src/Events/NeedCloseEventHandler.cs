namespace sydetro.Events
{
    /// <summary>
    /// 컴포넌트 창이 닫히기 직전에 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NeedCloseEventHandler(object sender, NeedCloseEventArgs e);
}
