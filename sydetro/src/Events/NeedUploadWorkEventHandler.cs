namespace sydetro.Events
{
    /// <summary>
    /// 서버에 파일전송요청이 필요할 경우 발생하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void NeedUploadWorkEventHandler(object sender, NeedUploadWorkEventArgs e);
}
