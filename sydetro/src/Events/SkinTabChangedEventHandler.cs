namespace sydetro.Events
{
    /// <summary>
    /// 스킨 탭이 변경될 때 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SkinTabChangedEventHandler(object sender, SkinTabChangedEventArgs e);
}
