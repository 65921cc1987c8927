/*
 * 메일과 SMS를 보낼때 보낼 문장입니다.
 * */
using System;

namespace sydetro.Type
{
    /// <summary>
    /// Texts for one mail and one SMS. Every field starts as an empty string rather than null.
    /// </summary>
    public class MailSMSTitle
    {
        public string MailTitle = "";
        public string MailText = "";
        public string SmsText = "";
        public string SmsMoreText = ""; //메세지가 80바이트 이상일경우 MMS로 보낼지 되물으며 추가적으로 보내는 문장입니다.

        public MailSMSTitle()
        {
        }
    }
}
