using System;

namespace sydetro.Type
{
    /// <summary>
    /// Mail address with its display name (sender/receiver of SendMailResult, cc/bcc of Mail.SendDirect).
    /// </summary>
    [Serializable]
    public class NameMailAddress
    {
        public string Email;
        public string Name;

        public NameMailAddress(string m_Email, string m_Name)
        {
            Email = m_Email;
            Name = m_Name;
        }
    }
}
