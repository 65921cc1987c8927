namespace sydetro.Events
{
    /// <summary>
    /// 스킨 박스를 생설할 때 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SkinMakeEventHandler(object sender, SkinMakeEventArgs e);
}
