using sydetro.Type;

namespace sydetro.Events
{
    /// <summary>
    /// Uploader 가 호스트에 파일작업(불러오기, 올리기, 내려받기, 삭제)을 요청할 때의 정보.
    /// 호스트가 작업한 결과를 isSucces 에 돌려준다.
    /// </summary>
    public class NeedFileWorkEventArgs : System.EventArgs
    {
        public object Sender;
        public FileUploadMode Mode;
        public FileUploadData Data;
        public bool isServer;
        public string LocalFile = "";
        public string HttpFile = "";
        public string ServerFile = "";
        public string SiteKey = "";

        public UploadFileUse FileUse = UploadFileUse.TableAttach;
        public string ForcedServerFile = "";
        public int RecordNo = 0;
        public string ForcedTable = "";

        public bool isSucces = false;

        public NeedFileWorkEventArgs(object m_Sender, FileUploadMode m_Mode, FileUploadData m_Data, bool m_isServer, string m_SiteKey)
        {
            Sender = m_Sender;
            Mode = m_Mode;
            Data = m_Data;
            isServer = m_isServer;
            SiteKey = m_SiteKey;
        }

        /// <summary>
        /// 내려받기 요청 : 서버파일(HttpFile, ServerFile)을 LocalFile 로 받는다.
        /// </summary>
        public NeedFileWorkEventArgs(object m_Sender, FileUploadMode m_Mode, FileUploadData m_Data, string m_LocalFile, string m_HttpFile, string m_ServerFile, string m_SiteKey)
            : this(m_Sender, m_Mode, m_Data, true, m_SiteKey)
        {
            LocalFile = m_LocalFile;
            HttpFile = m_HttpFile;
            ServerFile = m_ServerFile;
        }
    }

    /// <summary>
    /// 그림파일 미리보기 요청, FileName 이 "" 이면 미리보기를 지운다.
    /// 처리한 호스트는 isExecuted 를 true 로 한다. (false 면 기본 프로그램으로 연다)
    /// </summary>
    public class NeedImageViewerEventArgs : System.EventArgs
    {
        public string FileName;
        public bool isExecuted = false;

        public NeedImageViewerEventArgs(string m_FileName)
        {
            FileName = m_FileName;
        }
    }
}
