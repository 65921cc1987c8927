namespace sydetro.Events
{
    /// <summary>
    /// 각종 검색기, 테이블 등에서 필드 정보를 추가한 다음 발생하는  이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AfterAddFieldEventHandler(object sender, AfterAddFieldEventArgs e);
}
