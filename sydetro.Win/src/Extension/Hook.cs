namespace sydetro.Win.Extension
{
    /// <summary>
    /// 키보드 키 이벤트 가져오기 (talroRo.Hook).
    /// </summary>
    public class Hook
    {
    }
}
