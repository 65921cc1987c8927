using System;
namespace sydetro.Base.Socket
{
    /// <summary>
    /// 통신에러 이벤트헨들러
    /// </summary>
    public class OnCommErrorEventArgs : EventArgs
    {
        /// <summary>
        /// 에러타입
        /// </summary>
        public CommErrorType ErrorType = CommErrorType.ConnectionError;
        /// <summary>
        /// 메시지
        /// </summary>
        public string ErrorMessage;
        /// <summary>
        /// Null when the error is not tied to a particular client connection.
        /// </summary>
        public ClientSocketInfo ClientInfo = null;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="m_ErrorType"></param>
        /// <param name="m_ErrorMessage"></param>
        /// <param name="clientInfo"></param>
        public OnCommErrorEventArgs(CommErrorType m_ErrorType, string m_ErrorMessage, ClientSocketInfo clientInfo)
        {
            // All three values are stored as given; null is accepted for the message and the
            // client.
            ErrorType = m_ErrorType;
            ErrorMessage = m_ErrorMessage;
            this.ClientInfo = clientInfo;
        }
    }
}
