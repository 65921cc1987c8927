using sydetro;

namespace sydetro.Type
{
    /// <summary>
    /// ObjectData 의 형변형 문제를 DW 가re-casting 하면서 발생시킴에 따라
    /// 임시로 필요한 문자열화 data 를 가지는 NameValueCollection 도 같이 가지도록 멤버 항목을 추가하였습니다.
    /// </summary>
    public class PublicData
    {
        public System.Collections.Specialized.NameValueCollection StringData = new System.Collections.Specialized.NameValueCollection();
        /// <summary>
        /// A value that can be read back as any type; StringData holds text copies of the same
        /// data, which can be used where casting ObjectData fails.
        /// </summary>
        public object ObjectData = null;
        /// <summary>
        /// 일반 생성자
        /// </summary>
        public PublicData() { }
    }


}
