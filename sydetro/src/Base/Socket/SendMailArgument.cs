using System;
using System.Collections.Generic;
using sydetro.Type;

namespace sydetro.Base.Socket
{
    /// <summary>
    /// MD_MAIL_SEND 패킷으로 받는 메일 발송 요청 (iasm.Mail.SendDirect 의 인자)
    /// </summary>
    [Serializable]
    public class SendMailArgument
    {
        public string toAddress = "";
        public string toName = "";
        public string MailSenderAddr = "";
        public string MailSenderName = "";
        public string Subject = "";
        public string HtmlBody = "";
        public int RetryCnt = 10;
        /// <summary>
        /// String fields start empty rather than null, while AttachFiles, cc and bcc start null, so
        /// readers of this request must check those three before use.
        /// </summary>
        public string[] AttachFiles = null;
        public List<NameMailAddress> cc = null;
        public List<NameMailAddress> bcc = null;
        public string SMTPServer = "";
        public int SMTPPort = 25;
        public string SMTPServerID = "";
        public string SMTPServerPWD = "";
    }
}
