/*
 * Records an authorization entry for an assembly name: a VelraniaAuthType flag, an auth date and
 * an int NoAuthTerminate value.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class VelraniaAuthData
    {
        public string AsmName { get; set; } = null;
        public VelraniaAuthType AuthFlag { get; set; }
        /// <summary>
        /// The parameterless constructor keeps this default, DateTime.MinValue, and leaves AuthFlag
        /// at the enum's zero value.
        /// </summary>
        public DateTime AuthDate { get; set; } = new DateTime();
        public int NoAuthTerminate { get; set; } = 0;
        public VelraniaAuthData()
        {
        }

        public VelraniaAuthData(string m_AsmName, int m_NoAuthTerminate, VelraniaAuthType m_AuthFlag)
        {
            AsmName = m_AsmName;
            NoAuthTerminate = m_NoAuthTerminate;
            AuthFlag = m_AuthFlag;
            // Without a date argument, the auth date is set to a fixed early date rather than the
            // DateTime default.
            AuthDate = new DateTime(1900, 1, 1);
        }
        public VelraniaAuthData(string m_AsmName, int m_NoAuthTerminate, VelraniaAuthType m_AuthFlag, DateTime m_AuthDate)
        {
            AsmName = m_AsmName;
            NoAuthTerminate = m_NoAuthTerminate;
            AuthFlag = m_AuthFlag;
            AuthDate = m_AuthDate;
        }
    }
}
