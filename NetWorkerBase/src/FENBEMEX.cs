/*
 * Exposes fixed strings for a console's processing-password prompt, plus a check of whether the
 * current machine is one of two named hosts.
 */
using System;

namespace NetWorkerBase
{
    public static class FENBEMEX
    {
        #region Fenbemex 콘솔 처리를 위한 변수

        /// <summary>
        /// Lowercases the machine name before comparing, so a host name that differs only in case
        /// still matches.
        /// </summary>
        public static Boolean isWharfPC { get { if (Environment.MachineName.ToLower() == "networker" || Environment.MachineName.ToLower() == "devhome") return true; else return false; } }

        public static string WebAppPWD { get { return "<WEB_APP_PASSWORD>"; } }

        public static string SuperID { get { return "superuser"; } }

        public static string WharfPWD { get { return "<PROCESS_PASSWORD>"; } }

        public static string ProcessPWDASK { get { return "Need Processing Work Password. Please Enter Password."; } }

        public static string ProcessText { get { return "Fenbemex Processing Work"; } }
        #endregion
    }
}
