/*
 * Answers yes/no classification questions about characters, strings, keyboard keys, types, arrays,
 * file names and text in a given culture. Most checks are hand-coded character code ranges or
 * fixed lists. Several string methods are built on the char overloads of IsNumber, IsDateTime and
 * isHangle, and the string membership tests compare trimmed, lower-cased values. Email validation
 * is the one place with instance state. IsValidEmail resets the invalid flag, Regex.Replace calls
 * DomainMapper, which may set it, and IsValidEmail reads it afterwards. The flag is therefore only
 * meaningful within a single call.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Media.TextFormatting;

namespace sydetro.Base.Functions
{
    /// <summary>
    /// 판별관련 함수
    /// </summary>
    public class Identify : CBase
    {
        #region 생성자/소멸자

        public Identify() : base()
        { }

        public Identify(CRoot pClass)
            : base(pClass)
        { }

        #endregion 생성자/소멸자

        #region public

        /// <summary>
        /// Reads Control.ModifierKeys at the moment of the call. This is a combination of the
        /// Shift, Control and Alt flags, not the state recorded with an earlier key event.
        /// </summary>
        public Keys GetModifierKeys()
        {
            return Control.ModifierKeys;
        }

        /// <summary>
        /// Tests only the Control bit, so it is also true when Shift or Alt is held along with it.
        /// </summary>
        public bool ControlKeyPressed()
        {
            return (Control.ModifierKeys & Keys.Control) != 0;
        }

        public bool IsNumber(object source)
        {

            bool result = false;

            if (source == null)
                return false;

            System.Type type = source.GetType();

            if (type == typeof(string))
            {
                return IsNumber((string)source);
            }
            else if (type == typeof(DateTime))
            {
                return false;
            }
            else if (type == typeof(DBNull))
            {
                return false;
            }

            // Temp is never read. Only whether the conversion throws decides the result.
            double Temp;
            try
            {
                Temp = iasm.Convert.ToDouble(source);
                result = true;
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Only strings and DateTime values can return true. A string passes if DateTime.TryParse,
        /// which uses the current culture, accepts the trimmed text. Failing that, it passes if its
        /// untrimmed text is exactly 17 characters, each accepted by IsNumber(char).
        /// </summary>
        public bool IsDateTime(object source)
        {
            bool result = false;
            if (source.GetType() == typeof(string))
            {
                DateTime d;
                if (DateTime.TryParse(source.ToTrim(), out d))
                    return true;

                string s = source.ToString();
                if (s.Length == 17)
                {
                    bool is8Long =true;
                    for (int i = 0; i < s.Length; i++)
                    {
                        if (!IsNumber(s[i]))
                        {
                            is8Long = false;
                            break;
                        }
                    }

                    if (is8Long)
                       return true;
                }
            }
            else if (source.GetType() == typeof(DateTime))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Accepts ASCII letters only: codes 65–90 are 'A'–'Z' and 97–122 are 'a'–'z'. Accented or
        /// non-Latin letters return false.
        /// </summary>
        public bool IsCharacter(char c)
        {
            int Code = (int)c;

            if (Code >= 65 && Code <= 90 || Code >= 97 && Code <= 122)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The limit is 255, not 127, so Latin-1 characters such as 'é' (233) still pass. An empty
        /// string returns true because the loop never runs.
        /// </summary>
        public bool IsASCII(string s)
        {
            bool isASCII = true;

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] > 255)
                {
                    isASCII = false;
                    break;
                }
            }

            return isASCII;
        }

        /// <summary>
        /// Compares the ToTrimLower result against a fixed list of names. "decimal", "sbyte" and
        /// "long" are not in the list and return false, while " Int32 " matches "int32".
        /// </summary>
        public bool isNumbericField(string typename)
        {
            bool result = false;
            typename = typename.ToTrimLower();
            if (typename == "")
                return result;

            if (typename == "uint16" || typename == "int16" || typename == "int" ||
                typename == "uint32" || typename == "int32" ||
                typename == "uint64" || typename == "int64" ||
                typename == "double" || typename == "single" || typename == "float" || typename == "byte")
                result = true;
            return result;

        }

        /// <summary>
        /// Uses exact Type equality. decimal, sbyte and nullable forms return false, because
        /// typeof(int?) is Nullable&lt;int&gt;, a distinct type from int.
        /// </summary>
        public bool isNumbericField(System.Type type)
        {
            bool result = false;
            if (type == null)
                return result;

            if (type == typeof(UInt16) || type == typeof(Int16) ||
                type == typeof(UInt32) || type == typeof(Int32) ||
                type == typeof(UInt64) || type == typeof(Int64) ||
                type == typeof(double) || type == typeof(float) || type == typeof(float)||type == typeof(byte))
                result = true;
            return result;

        }

        /// <summary>
        /// The integer subset of the numeric types above, including byte but not sbyte.
        /// </summary>
        public bool isNumberic_Jongsu_Field(System.Type type)
        {
            bool result = false;
            if (type == null)
                return result;

            if (type == typeof(UInt16) || type == typeof(Int16) ||
                type == typeof(UInt32) || type == typeof(Int32) ||
                type == typeof(UInt64) || type == typeof(Int64)|| type == typeof(byte))
                result = true;
            return result;

        }

        /// <summary>
        /// The floating-point subset: double and float only.
        /// </summary>
        public bool isNumberic_Silsu_Field(System.Type type)
        {
            bool result = false;
            if (type == null)
                return result;

            if (type == typeof(double) || type == typeof(float) || type == typeof(float) )
                result = true;
            return result;

        }

        /// <summary>
        /// Exact DateTime only. DateTimeOffset and DateTime? both return false.
        /// </summary>
        public bool isDateTimeField(System.Type type)
        {
            bool result = false;
            if (type == null)
                return result;

            if (type == typeof(DateTime))
                result = true;
            return result;

        }


        /// <summary>
        /// Digits plus '.', ',', '-' and '+' in any position. That is why "1-2" or "+,." pass
        /// IsNumber(string) even though they are not numbers.
        /// </summary>
        public bool IsNumber(char c)
        {
            int Code = (int)c;

            if (Code >= 48 && Code <= 57 || c == '.' || c == ',' || c == '-' || c == '+')
                return true;

            return false;
        }

        /// <summary>
        /// Accepts top-row digits, numpad digits and the OEM comma, period, minus and plus keys.
        /// The numpad Decimal, Add and Subtract keys are not listed. Shift is not considered, so D1
        /// pressed with Shift still counts.
        /// </summary>
        public bool IsNumber(Keys key)
        {
            if (key == Keys.D0 || key == Keys.D1 || key == Keys.D2 || key == Keys.D3 || key == Keys.D4 ||
                 key == Keys.D5 || key == Keys.D6 || key == Keys.D7 || key == Keys.D8 || key == Keys.D9 ||
                 key == Keys.NumPad0 || key == Keys.NumPad1 || key == Keys.NumPad2 || key == Keys.NumPad3 || key == Keys.NumPad4 ||
                  key == Keys.NumPad5 || key == Keys.NumPad6 || key == Keys.NumPad7 || key == Keys.NumPad8 || key == Keys.NumPad9 ||
                  key == Keys.Oemcomma || key == Keys.OemPeriod || key == Keys.OemMinus || key == Keys.Oemplus)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works by checking each character with IsNumber(char), not by parsing. If nothing is left
        /// after ToTrim, the loop never runs and the result stays true.
        /// </summary>
        public bool IsNumber(string c)
        {
            bool bresult = true;

            c = c.ToTrim();
            for (int i = 0; i < c.Length; i++)
            {
                string temp = c.Substring(i, 1);
                // Substring(i, 1) followed by Convert.ToChar gives the same character as c[i].
                if (!IsNumber(System.Convert.ToChar(temp)))
                {
                    bresult = false;
                    break;
                }
            }
            
            return bresult;
        }

        /// <summary>
        /// The IsNumber(char) set plus ':' and ' ', which cover time separators and the gap between
        /// date and time.
        /// </summary>
        public bool IsDateTime(char c)
        {
            int Code = (int)c;

            if (Code >= 48 && Code <= 57 || c == '.' || c == ',' || c == '-' || c == '+' || c == ':' || c == ' ')
                return true;

            return false;
        }

        /// <summary>
        /// An empty string returns false. Otherwise the two Hangul meridiem markers and "Am"/"Pm"
        /// are removed with ReplaceEx. Every remaining character must then pass IsDateTime(char),
        /// and the segment before the first '-' must not convert below 10.
        /// </summary>
        public bool IsDateTime(string c)
        {
            bool bresult = true;
            if ("" == c)
                return false;

            c = c.ToTrim().ReplaceEx("오전", "").
                           ReplaceEx("오후", "").
                           ReplaceEx("Am", "").
                           ReplaceEx("Pm", "");

            for (int i = 0; i < c.Length; i++)
            {
                string temp = c.Substring(i, 1);
                if (!IsDateTime(System.Convert.ToChar(temp)))
                {
                    bresult = false;
                    break;
                }
            }
            // string.Split always returns at least one element, so the check below always runs. A
            // first segment converting to 5 turns the result false, and one converting to 12
            // leaves it unchanged.
            string[] SearchWord1 = c.Split("-");

            if (SearchWord1.Length >=1)
            {
                if (SearchWord1[0].ToInteger() < 10)
                    bresult = false;
            }

            return bresult;
        }

        /// <summary>
        /// Accepts 0–9 (48–57), A–F (65–70) and a–f (97–102).
        /// </summary>
        public bool IsHexa(char c)
        {
            int Code = (int)c;
            if (Code >= 48 && Code <= 57 || Code >= 65 && Code <= 70 || Code >= 97 && Code <= 102)
                return true;
            return false;
        }

        /// <summary>
        /// Both null gives true and exactly one null gives false. Otherwise
        /// Enumerable.SequenceEqual with the default equality comparer decides, so length and order
        /// both matter: {1,2} against {2,1} is false.
        /// </summary>
        public bool isSameArray<TSource>(IEnumerable<TSource> first, IEnumerable<TSource> second)
        {
            bool result = false;
            if (first == null && second == null)
                return true;
            if (first != null && second == null)
                return result;
            if (first == null && second != null)
                return result;

            result = first.SequenceEqual(second);
            return result;
        }

        /// <summary>
        /// Trimmed, lower-cased match that stops at the first hit. A null or empty target returns
        /// false and null entries are skipped. ToLower uses the current culture.
        /// </summary>
        public bool isExistInArray(System.Collections.Specialized.StringCollection source, string targetData)
        {
            bool result = false;
            if (null == source || null == targetData || "" == targetData)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Count; iCounter++)
            {
                if (null != source[iCounter] && source[iCounter].ToLower().Trim() == targetData.ToLower().Trim())
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Enum membership by plain ==. A null array returns false. The PointDataClassify array and
        /// list overloads below follow the same pattern.
        /// </summary>
        public bool isExistInArray(DatePeriodType[] source, DatePeriodType targetData)
        {
            bool result = false;
            if (null == source)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Length; iCounter++)
            {
                if (source[iCounter] == targetData)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
        public bool isExistInArray(PointDataClassify[] source, PointDataClassify targetData)
        {
            bool result = false;
            if (null == source)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Length; iCounter++)
            {
                if (source[iCounter] == targetData)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
        public bool isExistInArray(List<PointDataClassify> source, PointDataClassify targetData)
        {
            bool result = false;
            if (null == source)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Count; iCounter++)
            {
                if (source[iCounter] == targetData)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// Same rules as the StringCollection overload, applied to an array.
        /// </summary>
        public bool isExistInArray(string[] source, string targetData)
        {
            bool result = false;
            if (null == source || null == targetData || "" == targetData)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Length; iCounter++)
            {
                if (null != source[iCounter] && source[iCounter].ToLower().Trim() == targetData.ToLower().Trim())
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the index of the first match under the same trim and lower-case rules. It
        /// returns -1 when nothing matches or when the array or target is null or empty. For {"A",
        /// " b "} and "B", the result is 1.
        /// </summary>
        public int isExistIndexArray(string[] source, string targetData)
        {
            int result = -1;
            if (null == source || null == targetData || "" == targetData)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Length; iCounter++)
            {
                if (null != source[iCounter] && source[iCounter].ToLower().Trim() == targetData.ToLower().Trim())
                {
                    result = iCounter;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Same search over HwCommList&lt;string&gt;, using its Count and indexer.
        /// </summary>
        public int isExistIndexArray(HwCommList<string> source, string targetData)
        {
            int result = -1;
            if (null == source || null == targetData || "" == targetData)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Count; iCounter++)
            {
                if (null != source[iCounter] && source[iCounter].ToLower().Trim() == targetData.ToLower().Trim())
                {
                    result = iCounter;
                    break;
                }
            }

            return result;
        }

        public bool isExistInArray(HwCommList<string> source, string targetData)
        {
            bool result = false;
            if (null == source || null == targetData || "" == targetData)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Count; iCounter++)
            {
                if (null != source[iCounter] && source[iCounter].ToLower().Trim() == targetData.ToLower().Trim())
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public bool isExistInArray(List<string> source, string targetData)
        {
            bool result = false;
            if (null == source || null == targetData || "" == targetData)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Count; iCounter++)
            {
                if (null != source[iCounter] && source[iCounter].ToLower().Trim() == targetData.ToLower().Trim())
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Matches by Type equality only, so a base or derived type of targetData does not match.
        /// </summary>
        public bool isExistInArray(System.Type[] source, System.Type targetData)
        {
            bool result = false;
            if (null == source || targetData == null)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Length; iCounter++)
            {
                if (null != source[iCounter] && source[iCounter] == targetData)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public bool isExistInArray(int[] source, int targetData)
        {
            bool result = false;
            if (null == source)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Length; iCounter++)
            {
                if (source[iCounter] == targetData)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Uses exact floating-point equality. NaN never matches, because NaN == NaN is false, and
        /// 0.1 + 0.2 does not match 0.3.
        /// </summary>
        public bool isExistInArray(double[] source, double targetData)
        {
            bool result = false;
            if (null == source)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Length; iCounter++)
            {
                if (source[iCounter] == targetData)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public bool isExistInArray(UInt16[] source, UInt16 targetData)
        {
            bool result = false;
            if (null == source)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Length; iCounter++)
            {
                if (source[iCounter] == targetData)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// True when any element of source equals any element of targetData after lower-casing and
        /// trimming. The break leaves only the inner loop; the outer loop keeps running but cannot
        /// reset result. {"a","b"} against {"B"} gives true.
        /// </summary>
        public bool isExistInArray(string[] source, string[] targetData)
        {
            bool result = false;
            if (null == source || null == targetData || null == targetData)
                return result;

            int iCounter = 0;
            for (iCounter = 0; iCounter < source.Length; iCounter++)
            {
                for (int i = 0; i < targetData.Length; i++)
                {
                    if (source[iCounter].ToLower().Trim() == targetData[i].ToLower().Trim())
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 널체크
        /// </summary>
        public bool isNull(object str)
        {
            if (str == null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 공백체크
        /// </summary>
        public bool isEmpty(string str)
        {
            // True for null or for text with nothing left after ToTrim.
            if (str == null)
                return true;

            if (str.ToTrim() == "")
                return true;

            return false;
        }

        /// <summary>
        /// 한글여부확인
        /// </summary>
        public bool isHangle(char c)
        {
            bool result = false;
            // '가' is U+AC00, and the range up to U+D7AF is the Hangul Syllables block. 12592–12687
            // is U+3130–U+318F, the Hangul Compatibility Jamo block. Conjoining Jamo at
            // U+1100–U+11FF is not included.
            if (c >= '가' && c <= '\uD7AF')
            {
                result = true;
            }
            else if (c >= 12592 && c <= 12687)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// True as soon as one character is Hangul. An empty string returns false.
        /// </summary>
        public bool isHangle(string c)
        {
            bool result = false;
            for (int i = 0; i < c.Length; i++)
            {
                char temp = c[i];
                if (isHangle(temp))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Index of the first Hangul character, or -1 if there is none; "abc가" gives 3.
        /// </summary>
        public int isHangleIndex(string c)
        {
            int result = -1;
            for (int i = 0; i < c.Length; i++)
            {
                char temp = c[i];
                if (isHangle(temp))
                {
                    result = i;
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// 프로그래밍 언어 소스코드 확장자와 비교하여 소스코드 해당여부 확인
        /// </summary>
        public bool isPgmSourceExt(string ext, string fullFIle,string lFileName="")
        {
            // A file counts as source code only if its extension is asp, cs, vb, h or cpp. When
            // fullFIle is non-empty, it is first rejected if the path includes a \bin\, \obj\ or
            // \_vti_cnf\ folder or the file name is one of the generated or boilerplate names
            // below. An empty fullFIle skips all of those filters.
            bool result = false;
            string tmpExt = ext.ToTrimLower();
            if (fullFIle != "")
            {
                if (fullFIle.indexOfEx("\\bin\\") >= 0 || fullFIle.indexOfEx("\\obj\\")>=0 || fullFIle.indexOfEx("\\_vti_cnf\\") >= 0)
                    return result;

                // Only derived when the caller left lFileName empty. A value supplied by the
                // caller is used as is, so it must already be trimmed and lower-case to match the
                // checks below.
                if (lFileName == "")
                    lFileName = iasm.File.GetFileName(fullFIle).ToTrimLower();

                if (lFileName == "resource.h")
                    return result;

                // 12 is the length of ".designer.cs", so "form1.designer.cs" is rejected. The
                // 11-character "resource.cs" suffix below also catches names such as
                // "myresource.cs".
                if (lFileName.Right(12) == ".designer.cs" || lFileName.Right(12) == ".designer.vb")
                    return result;

                if (lFileName == "assemblyinfo.cs" || lFileName == "assemblyinfo.vb")
                    return result;

                if (lFileName.Right(11) == "resource.cs" || lFileName.Right(11) == "resource.vb")
                    return result;
            }

            // ext is compared after ToTrimLower and without a leading dot, so "CS " matches but
            // ".cs" does not.
            switch (tmpExt)            {                
                case "asp":
                case "cs":
                case "vb":
                case "h":
                case "cpp":
                    result = true;
                    break;
            }
            return result;
        }
        /// <summary>
        /// 압축(zip) 파일인지 여부 확인
        /// </summary>
        public bool isZipFile(string FileName)
        {
            bool result = false;
            // Decided from the extension that iasm.File.GetFileExtension returns. The file's
            // content is never inspected.
            string Ext =iasm.File.GetFileExtension(FileName, true).ToTrimLower();
            if (Ext == "zip")
                result = true;
            return result;
        }

        /// <summary>
        /// Set by DomainMapper during the Regex.Replace in IsValidEmail and read right after it.
        /// This is the only state the class keeps between calls.
        /// </summary>
        private bool invalid = false;

        public bool IsValidEmail(string strIn)
        {
            // Reset first so that a failure left over from an earlier call is not reported again.
            invalid = false;
            if (string.IsNullOrEmpty(strIn))
                return false;

            // Use IdnMapping class to convert Unicode domain names.
            try
            {
                // The pattern captures the first '@' and everything after it. DomainMapper
                // converts that domain to its ASCII (Punycode) form so that the ASCII-only pattern
                // below can accept internationalised domains. Any exception thrown here returns
                // false.
                strIn = Regex.Replace(strIn, @"(@)(.+)$", this.DomainMapper,RegexOptions.None);
            }
            catch
            {
                return false;
            }

            // DomainMapper caught an ArgumentException for this domain and set the flag.
            if (invalid)
                return false;

            // Return true if strIn is in valid e-mail format.
            try
            {
                return Regex.IsMatch(strIn,
                      @"^(?(\"")(\""[^\""]+?\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                      @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,24}))$",
                      RegexOptions.IgnoreCase);
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Called once per match. Group 1 is the '@' and group 2 the domain. It returns '@' plus
        /// the ASCII domain, or the unchanged domain with invalid set when IdnMapping rejects it.
        /// </summary>
        private string DomainMapper(Match match)
        {
            // IdnMapping class with default property values.
            IdnMapping idn = new IdnMapping();

            string domainName = match.Groups[2].Value;
            try
            {
                domainName = idn.GetAscii(domainName);
            }
            catch (ArgumentException)
            {
                invalid = true;
            }
            return match.Groups[1].Value + domainName;
        }

        /// <summary>
        /// True only if every character is an ASCII letter, so digits and spaces fail. An empty
        /// string returns true because the loop never runs.
        /// </summary>
        public bool IsEnglishCheck(string str)
        {
            bool bResult = true;
            foreach (char oneChar in str.ToCharArray())
            {
                if (!(('a' <= oneChar && oneChar <= 'z') || ('A' <= oneChar && oneChar <= 'Z')))
                {
                    bResult = false;
                    break;
                }
            }

            return bResult;
        }
        /// <summary>
        /// True if any ASCII letter appears anywhere: "123" is false and "1a" is true.
        /// </summary>
        public bool IsEnglishContainCheck(string str)
        {
            bool bResult = true;
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("[a-zA-Z]");

            bool isMatched = reg.IsMatch(str, 0);
            if (!isMatched)
                bResult = false;

            return bResult;
        }
        public bool IsEnglishNumberCheck(string str)
        {
            bool bResult = true;

            string strResult = str.ToTrim();
            // Keeps only Latin letters, digits and Hangul syllables, so punctuation is ignored, as
            // English resource text needs. Any Hangul left then makes the result false, and so
            // does input with no letters or digits.
            strResult = System.Text.RegularExpressions.Regex.Replace(strResult, @"[^a-zA-Z0-9가-힣]", "",
                System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            if (strResult.IsNullOrEmpty())
            {
                bResult = false;
            }
            else
            {
                foreach (char oneChar in strResult.ToCharArray())
                {
                    // After the filter, only ASCII digits can reach this test as numbers, so this
                    // skip covers 0–9.
                    if (char.IsNumber(oneChar))
                    {
                        continue;
                    }
                    if (!(('a' <= oneChar && oneChar <= 'z') || ('A' <= oneChar && oneChar <= 'Z')))
                    {
                        bResult = false;
                        break;
                    }
                }
            }

            return bResult;
        }
        /// <summary>
        /// True when at least one ASCII letter or digit appears: "!!" is false and "#1" is true.
        /// </summary>
        public bool IsEnglishNumberContainCheck(string str)
        {
            bool isResult = true;
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[a-zA-Z]");
            bool isEngMatched = regex.IsMatch(str);
            System.Text.RegularExpressions.Regex numRegex = new System.Text.RegularExpressions.Regex("[0-9]");
            bool isNumMatched = numRegex.IsMatch(str);
            if (!isEngMatched && !isNumMatched)
                isResult = false;

            return isResult;
        }
        /// <summary>
        /// Strips the text to ASCII letters, digits and Hangul syllables, and treats an empty
        /// result as a match. It then round-trips the text through the OEM code page of the named
        /// culture; equal text means every remaining character is representable there. An unknown
        /// culture name throws from the CultureInfo constructor.
        /// </summary>
        public bool isTargetLanguageText(string LanguageNationText,string Text,bool includeASCII)
        {
            bool result = false;
            Text = System.Text.RegularExpressions.Regex.Replace(Text, @"[^a-zA-Z0-9가-힣]", "",
                       System.Text.RegularExpressions.RegexOptions.Singleline).ToTrim();
            if (Text == "")
                return true;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(LanguageNationText);
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(ci.TextInfo.OEMCodePage);
            byte[] bytes = encoding.GetBytes(Text);

            string str = encoding.GetString(bytes);

            // After the filter, Text holds only ASCII letters, digits and Hangul syllables, so
            // isASCII is false exactly when Hangul remains.
            bool isASCII = iasm.Identify.IsASCII(Text);
            bool isEnglishNation = LanguageNationText.ToTrimLower() == "en-us";

            // Without includeASCII and for a culture other than en-us, pure ASCII text is
            // rejected: "abc" with "ko-KR" round-trips, but isASCII is true, so the result is
            // false. With "en-US", the same text returns true.
            if (includeASCII | isEnglishNation)
            {
                if (str == Text)
                {
                    result = true;
                }
            }
            else
            {
                if (str == Text && !isASCII)
                {
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns true if the regex removed any character at all, so spaces, punctuation, Hangul
        /// jamo and non-ASCII letters all count. "a b" becomes "ab", and lengths 3 and 2 differ, so
        /// the result is true.
        /// </summary>
        public bool CheckspecialString(string CheckValue)
        {
            //영문/숫자/한글외 모든 특수문자 파악하여 검색
            string result = "";
            result = System.Text.RegularExpressions.Regex.Replace(CheckValue, @"[^a-zA-Z0-9가-힣]", "",
                        System.Text.RegularExpressions.RegexOptions.Singleline);

            //제거된 문자가 있으면 특수문자 포함
            if (CheckValue.Length != result.Length)
                return true;
            else
                return false;
        }
        #endregion public
    }
}
