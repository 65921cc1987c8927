using System.ComponentModel.Design;
using System.Windows.Forms;

namespace sydetro
{
    /// <summary>
    /// Bool 타입 변환 확장
    /// </summary>
    public static class ExtensionBool
    {
        /// <summary>
        /// 소문자 문자열로 변환
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToTrimLower(this bool str)
        {
            // Returns fixed lowercase text that does not depend on culture.
            string rtnStr = "false";
            if (str) rtnStr = "true";
            return rtnStr;
        }
        /// <summary>
        /// 숫자로 변환 (true=1, false=0)
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int ToInteger(this bool source)
        {
            // true maps to 1 and false to 0, matching the byte overload.
            if (!source) return 0;
            return 1;
        }
        /// <summary>
        /// 바이트로 변환 (true=1, false=0)
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static byte ToByte(this bool source)
        {
            if (source) return 1;
            return 0;
        }
        /// <summary>
        /// 예/아니오 문자열로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToYesNoString(this bool source)
        {
            // Fixed Korean text; use the overload with strings for other languages.
            if (source) return "예";
            return "아니오";
        }
        /// <summary>
        /// 지정한 예/아니오 문자열로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="YesString"></param>
        /// <param name="NoString"></param>
        /// <returns></returns>
        public static string ToYesNoString(this bool source, string YesString, string NoString)
        {
            if (source) return YesString;
            return NoString;
        }
        /// <summary>
        /// DataGridViewTriState로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static DataGridViewTriState ToDataGridViewTriState(this bool source)
        {
            // NotSet is never returned, since a bool is always true or false.
            DataGridViewTriState rtnState = DataGridViewTriState.NotSet;
            if (source)
                rtnState = DataGridViewTriState.True;
            else
                rtnState = DataGridViewTriState.False;
            return rtnState;
        }
    }
}
