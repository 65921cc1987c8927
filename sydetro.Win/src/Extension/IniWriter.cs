/*
 * Passes a section, key and value for a given INI file path straight to
 * API.WritePrivateProfileString.
 */
using System.Windows.Forms;
using sydetro.Type;

namespace sydetro.Win.Extension
{
    /// <summary>
    /// Ini 작성
    /// </summary>
    /// <remarks>sydetro.Win.Extension.IniWriter.WriteValue(Ininame, "Validation", "RTPS_Code", RTPSCode_textBox.Text);</remarks>
    public class IniWriter
    {
        public static void WriteValue(string iniSection, string iniKey, string iniValue, string iniFilePath)
        {
            // The argument order changes here: the file path comes last in both this method's
            // parameters and the call.
            API.WritePrivateProfileString(iniSection, iniKey, iniValue, iniFilePath);
        }
    }
}
