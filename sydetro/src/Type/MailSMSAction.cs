namespace sydetro.Type
{
    // MailSMS를 보낼 때에 사용되는 행동들
    public enum MailSMSAction
    {
        /// <summary>
        /// Reg (0) is the default action.
        /// </summary>
        Reg = 0,
        Modify = 1,
        Exam = 2,
        Complete = 3
    }
}
