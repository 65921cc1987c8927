namespace sydetro.Events
{
    /// <summary>
    /// 박스 사이즈 변경시 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SkinBoxReSizedEventHandler(object sender, SkinBoxReSizedEventArgs e);
}
