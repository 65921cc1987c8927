namespace sydetro.Type
{
    /// <summary>
    /// 메시지 박스 버튼 목록의 한 항목 (표시 이름, 키)
    /// </summary>
    public class MessageBoxButtonListinfo
    {
        public string Name = "";
        public string Key = "";
    }
}
