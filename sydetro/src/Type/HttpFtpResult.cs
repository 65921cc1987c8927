/*
 * Records the outcome of an HTTP or FTP upload or download: direction, protocol, success flag,
 * error code, a Korean error message, the exception text and the response text. SetError marks the
 * result as failed, stores the code and exception text, and picks a message by code. For most
 * transfer errors the exception text is appended to that message. The callback, FTP login and FTP
 * download errors use a fixed message alone. Codes without a case, NoError among them, leave
 * ErrorMessage as it was.
 */
using System;

namespace sydetro.Type
{
    public class HttpFtpResult
    {
        public WebUpDownType isUpload;
        public WebProtocol isFtp;
        public bool isSuccess;
        public HF_Error ErrorCode;
        public string ErrorMessage;
        public string ExceptionText;
        public string ResponseText;

        public HttpFtpResult()
        {
        }

        /// <summary>
        /// Only the message is set; isSuccess stays false and ErrorCode keeps the enum's default
        /// value.
        /// </summary>
        public HttpFtpResult(string _ErrorMessage)
        {
            ErrorMessage = _ErrorMessage;
        }

        /// <summary>
        /// Starts with NoError, but isSuccess is not set here and stays false.
        /// </summary>
        public HttpFtpResult(WebUpDownType m_isUpload, WebProtocol m_isFtp)
        {
            isUpload = m_isUpload;
            isFtp = m_isFtp;
            ErrorCode = HF_Error.NoError;
        }

        public void SetError(HF_Error m_ErrorCode, string m_ExceptionText)
        {
            isSuccess = false;
            ExceptionText = m_ExceptionText;
            ErrorCode = m_ErrorCode;
            switch (ErrorCode)
            {
                case HF_Error.UrlNotCorrect:
                    // The exception text follows the message directly, with no separator.
                    ErrorMessage = "URI가 잘못되었습니다." + m_ExceptionText;
                    break;
                case HF_Error.ErrorRequestStream:
                    ErrorMessage = "Request Stream이 잘못되었습니다." + m_ExceptionText;
                    break;
                case HF_Error.ErrorStreamWrite:
                    ErrorMessage = "Stream을 서버로 올리는중 오류가 발생하였습니다." + m_ExceptionText;
                    break;
                case HF_Error.FileNotExist:
                    ErrorMessage = "파일이 존재 하지 않습니다." + m_ExceptionText;
                    break;
                case HF_Error.ErrorResponse:
                    ErrorMessage = "응답 받으려니 오류가 발생하였습니다." + m_ExceptionText;
                    break;
                case HF_Error.WebRequesting_Error:
                    ErrorMessage = "주소 요청(WebRequest및WebResponse)중에 오류가 발생하였습니다." + m_ExceptionText;
                    break;
                case HF_Error.File_Stream_Open_Error:
                    ErrorMessage = "파일 생성중 오류가 발생하였습니다." + m_ExceptionText;
                    break;
                case HF_Error.Stream_Reader_Error:
                    ErrorMessage = "Binary Reader 생성시 오류가 발생하였습니다." + m_ExceptionText;
                    break;
                case HF_Error.Stream_Reading_Error:
                    ErrorMessage = "다운로드 중간에 오류가 발생하였습니다." + m_ExceptionText;
                    break;
                case HF_Error.RequestStreamCallBack_Error:
                    // Unlike the cases above, from here on m_ExceptionText goes only into
                    // ExceptionText, not into the message.
                    ErrorMessage = "파일 요청중 오류가 발생하였습니다.";
                    break;
                case HF_Error.ResponseCallBack_Error:
                    ErrorMessage = "파일 응답에 오류가 발생하였습니다.";
                    break;
                case HF_Error.FTP_Login_Error:
                    ErrorMessage = "로그인에 오류가 있습니다. 정확한 계정을 입력 하십시요.";
                    break;
                case HF_Error.FTP_Download_Error:
                    ErrorMessage = "다운로드중 오류가 발생하였습니다.";
                    break;
            }
        }
    }
}
