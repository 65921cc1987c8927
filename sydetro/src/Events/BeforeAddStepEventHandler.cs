namespace sydetro.Events
{
    /// <summary>
    /// 레이아웃에서 스텝 추가 전에 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void BeforeAddStepEventHandler(object sender, BeforeAddStepEventArgs e);
}
