using sydetro;

namespace sydetro.Type
{
    /// <summary>
    /// 사용 버젼히스토리 보관
    /// </summary>
    public class VersionHistory
    {
        /// <summary>
        /// 버젼(예 1.0.0.0)문자열
        /// </summary>
        public string Version;
        /// <summary>
        /// 제목문자열
        /// </summary>
        public string Title;
        /// <summary>
        /// 설명문자열
        /// </summary>
        public string Desc;
        /// <summary>
        /// 적용일자
        /// </summary>
        public string ReleaseDate;
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public VersionHistory() { }
        /// <summary>
        /// 4개의 매개변수를 이용한 생성자
        /// </summary>
        /// <param name="m_Version"></param>
        /// <param name="m_ReleaseDate"></param>
        /// <param name="m_Title"></param>
        /// <param name="m_Desc"></param>
        public VersionHistory(string m_Version,string m_ReleaseDate, string m_Title, string m_Desc) { Version = m_Version;ReleaseDate = m_ReleaseDate; Title = m_Title; Desc = m_Desc; }
    }


}
