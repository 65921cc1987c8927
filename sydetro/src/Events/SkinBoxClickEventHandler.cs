namespace sydetro.Events
{
    /// <summary>
    /// 박스 영역을 클릭시 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SkinBoxClickEventHandler(object sender, SkinBoxClickEventArgs e);
}
