namespace sydetro.Events
{
    /// <summary>
    /// 서버에 파일요청이 필요할 경우 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NeedFileWorkEventHandler(object sender, NeedFileWorkEventArgs e);
}
