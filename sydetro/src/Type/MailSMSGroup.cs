namespace sydetro.Type
{
    // Server가 참여하는 DB항목 구분
    public enum MailSMSGroup
    {
        /// <summary>
        /// Personal (0) is the default group.
        /// </summary>
        Personal = 0,
        Company = 1,
        Project = 2,
        FenbeMex = 3,
        PrjBoard = 4
    }
}
