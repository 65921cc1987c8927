namespace sydetro.Events
{
    /// <summary>
    /// 아이템이 변경되기전에 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SelectedItemChangeEventHandler(object sender, SelectedItemChangeEventArgs e);
}
