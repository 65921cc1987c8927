namespace sydetro.Events
{
    /// <summary>
    /// 컴포넌트창 상태의 전역키 발생이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ProcessingKeyEventHandler(object sender, ProcessingKeyEventArgs e);
}
