using sydetro;

namespace sydetro.Type
{
    /// <summary>
    /// 버젼 상단 출력항목
    /// </summary>
    public struct TopDataStruct
    {
        /// <summary>
        /// 제목
        /// </summary>
        public string Title;
        /// <summary>
        /// 설명
        /// </summary>
        public string Desc;
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_Title"></param>
        /// <param name="m_Desc"></param>
        public TopDataStruct(string m_Title, string m_Desc) { Title = m_Title;Desc = m_Desc; }
    }

}
