using sydetro;
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Type
{
    /// <summary>
    /// Server 정보가 지속적 연동시 외부에서 들어오는 생성기 기본정보 클래스
    /// </summary>
    public class ServerAddData
    {
        /// <summary>
        /// 로딩화면 Form 객체
        /// </summary>
        public Form tForm;
        /// <summary>
        /// 생성형식에 대한 KEY문자열
        /// </summary>
        public string Name;
        /// <summary>
        /// 폼의 제목
        /// </summary>
        public string Title;
        /// <summary>
        /// 폼의 전경 출력문자열
        /// </summary>
        public string Display;
        /// <summary>
        /// 폼의 축약문자열
        /// </summary>
        public string SmallName;
        /// <summary>
        /// 로딩되면서 나오는 출력문자열
        /// </summary>
        public string LoadingMessage;
        /// <summary>
        /// 출력될 이미지 Bitmap Object
        /// </summary>
        public Bitmap Image;
        /// <summary>
        /// 본 클래스 생성자
        /// </summary>
        public ServerAddData() { }
    }

}
