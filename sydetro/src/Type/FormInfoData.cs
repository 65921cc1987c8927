using sydetro;

using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace sydetro.Type
{
    /// <summary>
    /// 폼에 대한 정보를 담고 있는 Class 로 새로운 폼에 대한 요청이 있을 시
    /// 생성할 폼,파라메타 및 초기 액션정보가 담겨 올 수 있다.
    /// </summary>
    public class FormInfoData
    {
        /// <summary>
        /// 폼에 실제 이미지가 로딩된 부분(단, Xml 로 직렬화 될 수는 없다)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Drawing.Bitmap FormImage
        {
            get;
            set;
        }
        /// <summary>
        /// FormImage 를 Byte배열로 변형하여 로딩시 직렬화를 이용해 외부에서 조작할 수 있도록 했다
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Xml.Serialization.XmlElement("FormImage")]
        public byte[] FormImageSerialized
        {
            get
            {
                // A null image serializes as a null array, and the setter turns that back into a
                // null image, so the round trip is preserved.
                if (FormImage == null)
                    return null;
                using (MemoryStream ms = new MemoryStream())
                {
                    if (UseJPEG == true)
                    {
                        // A quality of 100 gives the least compression; the value applies only
                        // when UseJPEG is true.
                        long quality = 100;// 0 ~ 100 값으로 압축 정도를 설정할수 있다.
                        ImageCodecInfo myImageCodecInfo;
                        myImageCodecInfo = null;
                        ImageCodecInfo[] encoders;
                        encoders = ImageCodecInfo.GetImageEncoders();

                        for (int y = 0; y < encoders.Length; y++)
                        {
                            // The encoder is matched by MIME type. If none matches, the codec
                            // stays null when it is passed to Save.
                            if (encoders[y].MimeType == "image/jpeg")
                            {
                                myImageCodecInfo = encoders[y];
                                break;
                            }
                        }
                        EncoderParameter myEncoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                        EncoderParameters myEncoderParameters = new EncoderParameters(1);
                        myEncoderParameters.Param[0] = myEncoderParameter;
                        FormImage.Save(ms, myImageCodecInfo, myEncoderParameters);
                    }
                    else
                    {
                        // Without JPEG the image is stored as an uncompressed BMP, which can make
                        // the serialized data much larger.
                        FormImage.Save(ms, ImageFormat.Bmp);
                    }
                    return ms.ToArray();
                }
            }
            set
            {
                if (value == null)
                {
                    FormImage = null;
                    return;
                }
                using (MemoryStream tm = new MemoryStream(value))
                using (System.Drawing.Bitmap tb = new System.Drawing.Bitmap(tm))
                {
                    FormImage = new System.Drawing.Bitmap(tb);
                }
            }
        }
        /// <summary>
        /// 폼이미지를 만들때 JPEG 방식으로 화질을 조절한 압축을 이용할 것인가 여부
        /// </summary>
        public bool UseJPEG = false;
        /// <summary>
        /// This attribute sits above the XML doc comment, so the doc comment is not attached to
        /// TargetForm.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        /// <summary>
        /// 실제 만들어진 폼객체
        /// </summary>
        public System.Windows.Forms.Form TargetForm = null;
        /// <summary>
        /// 폼에 임시정보를 인식하기 위한 해쉬데이타
        /// </summary>
        public ControlHashEx HashData = new ControlHashEx();
        /// <summary>
        /// 폼 별 고유 KEY
        /// </summary>
        public string FormKey = "";
        /// <summary>
        /// 폼 이름
        /// </summary>
        public string FormName = "";
        /// <summary>
        /// 연결된 상대방 소켓ID
        /// </summary>
        public string SocketUserID = "";
        /// <summary>
        /// 폼의 상태 모드
        /// </summary>
        public FormDataMode Mode = FormDataMode.Start;
        /// <summary>
        /// 폼에서 이벤트 액션을 올려줄 컨트롤 이름
        /// </summary>
        public string AfterActionControl = "";
        /// <summary>
        /// 폼에서 예약된 이벤트 명
        /// </summary>
        public string AfterActionEvents = "";
        /// <summary>
        /// 내부적으로 허용할 타입들
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        private System.Type[] targetType = null;
        /// <summary>
        /// 해쉬 생성시 건너뛸 컨트롤을 판별하는 함수
        /// </summary>
        private Func<object, System.Type, bool> HashSkip = null;
        /// <summary>
        /// 일반 생성자
        /// </summary>
        public FormInfoData() { }
        /// <summary>
        /// 소멸자
        /// </summary>
        ~FormInfoData() { }
        /// <summary>
        /// 확대된 폼 생성자(전체 폼,JPEG여부를 매개변수로 함)
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="m_useJPEG"></param>
        public FormInfoData(Form frm,System.Type[] m_targetType=null, bool m_useJPEG = false, Func<object, System.Type, bool> m_HashSkip=null)
        {
            this.TargetForm = frm;
            // The key is the form name, a timestamp and a random number from 0 to 99999, so two
            // captures of the same form in the same time unit can still get different keys.
            this.FormKey = frm.Name + "_" + ExtensionDateTime.ToStringFileName(DateTime.Now,true,true) + "_" + Var.RND.Next(100000).ToString();
            this.FormName = this.TargetForm.Text;
            this.targetType = m_targetType;
            // The window is captured during construction, before the control hash is built, so the
            // image shows the form as it is at this moment.
            this.FormImage = iasm.Picture.CaptureWindow(frm);
            // UseJPEG is read only when FormImageSerialized is read, so setting it after the
            // capture still takes effect.
            this.UseJPEG = m_useJPEG;
            int CountChange = 0 ;
            HashSkip = m_HashSkip;

            iasm.Forms.MakeControlHash(this.HashData, frm,frm, true, ref CountChange, targetType, HashSkip);
        }
        public void RefreshHash()
        {
            int CountChange = 0;
            // Building a fresh table instead of clearing the old one means anyone still holding
            // the previous HashData keeps the old snapshot.
            this.HashData = new ControlHashEx();
            // The same type filter and skip function given to the constructor are reused. A
            // FormInfoData made with the empty constructor has a null TargetForm here.
            iasm.Forms.MakeControlHash(this.HashData, TargetForm, TargetForm, true, ref CountChange, targetType, HashSkip);
        }
    }
}
