namespace sydetro.Events
{
    /// <summary>
    /// 스킨이 적용되기전에 발생하며 일부 값을 변경할 수 있는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SkinLoadEventHandler(object sender, SkinLoadEventArgs e);
}
