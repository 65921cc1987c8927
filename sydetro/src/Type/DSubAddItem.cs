using System;

namespace sydetro.Type
{
    /// <summary>
    /// DSub 영역을 DGrid에 추가시 추가된 Item 정보 저장용
    /// </summary>
    [Serializable()]
    public class DSubAddItem
    {
        public String CodeName;
        public String Code;
        public Int32 DataSet;
        public DateTime RegDate;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_Code">추가된 그리드 데이터 코드</param>
        /// <param name="m_CodeName">추가된 그리드 코드이름</param>
        /// <param name="m_DataSet">추가된 그리드 데이터셋</param>
        /// <param name="m_DT">추가된 그리드 데이터 추가 시각</param>
        public DSubAddItem(string m_Code, string m_CodeName, Int32 m_DataSet, DateTime m_DT)
        {
            // The constructor takes Code before CodeName, the reverse of the field order. RegDate
            // is the time passed in; nothing here reads the clock. There is no parameterless
            // constructor.
            Code = m_Code;
            DataSet = m_DataSet;
            CodeName = m_CodeName;
            RegDate = m_DT;
        }
    }
}
