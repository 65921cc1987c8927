namespace sydetro.Events
{
    /// <summary>
    /// 스킨이 적용될때 적용하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SkinApplyEventHandler(object sender, SkinApplyEventArgs e);
}
