using sydetro;

namespace sydetro.Type
{
    /// <summary>
    /// Server 정보가 지속적 연동시 생성기 기본정보를 누적시키는 ObjecClase
    /// </summary>
    public class FormManageData
    {
        /// <summary>
        /// 전체 폼
        /// </summary>
        public System.Windows.Forms.Form TargetForm = null;
        /// <summary>
        /// 해당 폼에 대한 정보
        /// </summary>
        public FormInfoData Data = null;
        /// <summary>
        /// 고유폼 Key문자열
        /// </summary>
        public string FormKey = "";
        /// <summary>
        /// 이미 종료 되었는지의 여부
        /// </summary>
        public bool Closed = false;
        /// <summary>
        /// 생성자
        /// </summary>
        public FormManageData() { }
        /// <summary>
        /// 소멸자
        /// </summary>
        ~FormManageData() { }
    }
}
