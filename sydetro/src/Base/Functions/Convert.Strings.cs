/*
 * String helpers for parsing, padding, searching, hex text, bit strings and a name-value record
 * format, all as methods on the partial Convert class. Most searches lower-case both the text and
 * the pattern first, so matching ignores case. Several methods chain inside the class: ReplaceEx
 * hands each match to ReplaceExFnc, MakeSpace uses getWordByByte, the array form of Substring uses
 * SubstringEx to look ahead, and simpler overloads fill in defaults and forward. None of these
 * methods read or write fields, but DebugIE can open a browser through iasm.Process and ReplaceEx
 * can call iasm.DoEvents. ReadNameValueMore and MakeNameValueMoreText share the separator and
 * escape strings held in Var.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using sydetro;
using sydetro.Type;
using sydetro.Base;

namespace sydetro.Base.Functions
{
    public partial class Convert : CBase
    {
        #region TransTypeName
        /// <summary>
        /// Shortens a generic List type name to List(item). If the name contains the List type
        /// name, the text between the first brackets is taken, and any leftover bracket is
        /// stripped, since a nested type argument keeps an inner one. Anything from the first comma
        /// on is cut off. That drops assembly-qualified detail, so a name whose argument reads
        /// "[System.String, mscorlib]" ends as List(System.String). Other names come back
        /// unchanged.
        /// </summary>
        public string TransTypeName(string name)
        {
            string ret = name;
            if (ret.indexOfEx("System.Collections.Generic.List") >= 0)
            {
                string item = ret.Substring("[", "]", false, false);
                item = item.RemoveLeft("[").RemoveRight("]");
                if (item.indexOfEx(",") >= 0) item = item.Substring(0, item.indexOfEx(",")).ToTrim();
                ret = "List(" + item + ")";
            }
            return ret;
        }
        #endregion
        #region ClassDebugList
        /// <summary>
        /// Builds a name-to-text snapshot of an object's public properties, followed by its public
        /// fields, read through reflection. NameValueCollection.Set replaces an existing key, so a
        /// field whose name matches a property overwrites that property's entry. A null object
        /// gives an empty collection.
        /// </summary>
        public NameValueCollection ClassDebugList(object sourceObject)
        {
            NameValueCollection ret = new NameValueCollection();
            if (sourceObject == null) return ret;
            System.Type T = sourceObject.GetType();
            foreach (PropertyInfo property in T.GetProperties())
            {
                ret.Set(property.Name, property.GetValue(sourceObject, null).ToTrim(""));
            }
            foreach (FieldInfo field in T.GetFields())
            {
                ret.Set(field.Name, field.GetValue(sourceObject).ToTrim(""));
            }
            return ret;
        }
        #endregion
        #region Validate
        /// <summary>
        /// Turns any object into text. Null gives an empty string. A string is returned as it is,
        /// with no trimming. Other values go through System.Convert.ToString. If that throws, the
        /// object's own ToString is tried, and if that also throws, the result stays empty.
        /// </summary>
        public string Validate(object inputArg)
        {
            string retStr = "";
            if (inputArg == null)
            {
                return retStr;
            }
            try
            {
                if (inputArg.GetType().FullName == "System.String")
                {
                    return inputArg.ToString();
                }
                retStr = System.Convert.ToString(inputArg);
            }
            catch (Exception errConvert)
            {
                try
                {
                    retStr = inputArg.ToString();
                }
                catch (Exception errToString)
                {
                }
            }
            return retStr;
        }
        #endregion
        #region SplitCsvLine
        /// <summary>
        /// If the line holds a comma or any quote character, it is split on commas. Commas count
        /// only while an even number of double quotes has been seen, and double quotes are
        /// stripped from each field's ends. With none of these but with a space or tab, it is split
        /// on runs of whitespace and empty words are dropped. With neither, the whole text is the
        /// only field, and empty text gives an empty list.
        /// </summary>
        public List<string> SplitCsvLine(string s)
        {
            #region CSV처리루틴.

            int start = 0;
            int commaCount = 0;
            List<string> words = new List<string>();
            #region 콤마가 포함될 경우.
            // The mode is chosen once for the whole line. A single quote switches on comma mode
            // just as a double quote does, but only double quotes are counted below, so single
            // quotes never protect a comma.
            bool bCsvx = ((s.indexOfEx(",") >= 0 || s.indexOfEx("\"") >= 0 || s.indexOfEx("'") >= 0));
            #region 솜마가 포함되지 않을 경우
            //콤마가 없을 경우. 또는 탭,공백이 있을 경우만 Csv로 처리
            bool bLine = false;
            // Whitespace mode applies only when comma mode is off, so "a, b" is split on the comma
            // and keeps the space in " b".
            if (bCsvx == false)
                bLine = (s.indexOfEx(" ") >= 0 || s.indexOfEx("\t") >= 0);
            #endregion
            string lastString = "";
            #endregion
            for (int i = 0; i < s.Length; i++)
            {
                #region 콤마가 있을 경우
                if (bCsvx)
                {
                    switch (s[i])
                    {
                        case ',':
                            // Only double quotes are counted. An odd count means the position is
                            // inside a quote, so the comma belongs to the field. For example,
                            // a,"b,c",d gives a | b,c | d.
                            if ((commaCount & 0x1) == 0)
                            {
                                // The field runs from the end of the previous separator to this
                                // comma. Quotes are then trimmed from its ends only, so a quote
                                // inside the field stays.
                                string text2 = s.Substring(start, i - start).RemoveLeft("\"").RemoveRight("\"");
                                words.Add(text2);
                                start = i + 1;
                            }
                            break;

                        case '"':
                            commaCount++;
                            break;
                    }
                }
                #endregion
                #region 콤마가 없을경우
                else if (bLine) //line일 경우. 공백과 탭기준
                {
                    switch (s[i])
                    {
                        case '\t':
                        case ' ':
                            // A run of spaces or tabs closes at most one word, because lastString
                            // is empty after the first separator. For example, "a  \tb" gives a |
                            // b.
                            if (lastString != "")
                            {
                                words.Add(lastString);
                                lastString = "";
                            }
                            break;
                        default:
                            lastString += s[i];
                            break;
                    }

                }
                #endregion
            }
            #region 마지막 필드 처리
            // In comma mode the text after the last comma is always added, even when it is empty.
            // So "a," gives a and an empty field, and "," gives two empty fields.
            if (bCsvx)
            {
                string text3 = s.Substring(start).RemoveLeft("\"").RemoveRight("\"");
                words.Add(text3);
            }
            else
            {
                // A word still pending at the end is added here. With neither mode the whole text
                // is one field, while whitespace-only text in whitespace mode gives an empty list.
                if (lastString != "")
                {
                    words.Add(lastString);
                }
                else if (!bLine && s != "") words.Add(s);
            }
            #endregion
            return words;

            #endregion

        }
        #endregion
        #region ToClipboard
        /// <summary>
        /// Writes the points as CSV text. An optional title line comes first, then the No,X,Y
        /// header, then one row per point numbered from 1. For example, two points give the rows
        /// 1,x,y and 2,x,y.
        /// </summary>
        public string ToCSV(List<POINT> datas, string Title = "")
        {
            StringWriter ret = new StringWriter();
            if (Title != "") ret.WriteLine(Title);
            ret.WriteLine("No,X,Y");
            for (int i = 0; i < datas.Count; i++)
            {
                POINT point = datas[i];
                ret.WriteLine((i + 1).ToString() + "," + point.X.ToString() + "," + point.Y.ToString());
            }
            return ret.ToTrim("");
        }
        /// <summary>
        /// Renders the points as an HTML page. The page has a font style block, the title in an h3
        /// and a three-column table whose first column has a shaded background. An empty tbWidth
        /// leaves out the width attribute. When runie is true, the full HTML is handed to
        /// iasm.Process.RunInternetExplorerHtml before the text is returned.
        /// </summary>
        public string DebugIE(List<POINT> Datas, string Title = "",string tbWidth = "100%",bool runie=true)
        {
            StringWriter ret = new StringWriter();
            string[] Headers = new String[] { "No", "X", "Y" };
           
            ret.WriteLine("<style>");
            ret.WriteLine("BODY");
            ret.WriteLine(" {");
            ret.WriteLine("\t font-family:NanumGothic,나눔고딕,NanumGothicWeb,'맑은 고딕','Malgun Gothic',Dotum;");
            ret.WriteLine(" }");
            ret.WriteLine("</style>");
            ret.WriteLine("");
            ret.WriteLine("<h3>" + Title + "</h3>");
            ret.WriteLine("<table border=\"0\" cellspacing=\"1\" cellpadding=\"4\" " + (tbWidth != "" ? " width=\"" + tbWidth + "\" " : "") + " bgcolor=\"#cccccc\" bordercolor=\"#cccccc\">");
            ret.WriteLine("    <tr height=\"35\">");
            for (int i = 0; i < Headers.Length; i++) ret.WriteLine("        <th bgcolor=\"#f8fcfc\" style=\"color: rgb(88, 89, 91); font-size: 13px;\">" + Headers[i] + "</th>");
            ret.WriteLine("    </tr>");
            for (int i=0;i<Datas.Count;i++ )
            {
                POINT point = Datas[i];
                ret.WriteLine("    <tr height=\"32\">");
                string[] fields = new string[] { (i + 1).ToString(), point.X.ToString(), point.Y.ToString() };
                for (int j = 0; j < fields.Length;j++ )
                {
                    string bgColor = "#f5f5f5";
                    if (j > 0) bgColor = "white";
                    ret.WriteLine("        <td bgcolor=\"" + bgColor + "\" align=\"center\" style=\"color: rgb(88, 89, 91); font-size: 13px;\">" + fields[j] + "</td>");
                }
                ret.WriteLine("    </tr>");
            }
            ret.WriteLine("</table>");
            ret.WriteLine("");
            
                  if (runie ) iasm.Process.RunInternetExplorerHtml(ret.ToString());
            return ret.ToTrim("");

        }
        #endregion
        #region TransMenuTitle
        /// <summary>
        /// Turns a menu caption into plain text. Everything from the first "(&amp;" on is dropped,
        /// then every remaining ampersand is removed. So "Open(&amp;O)" gives "Open" and
        /// "&amp;File" gives "File". Null gives an empty string.
        /// </summary>
        public string TransMenuTitle(string source)
        {
            if (source == null) return "";
            string ret = source;
            if (ret.indexOfEx("(&") >= 0) ret = ret.Substring(0, ret.indexOfEx("(&"));
            ret = ret.Replace("&", "");
            return ret;
        }
        #endregion
        
        #region String 포맷
        public string ToPasswordChar(string source)
        {
            return ToPasswordChar(source, "*");
        }
        /// <summary>
        /// Writes replaceChar once for each character of the trimmed source, so "ab c " gives
        /// "****". A multi-character replaceChar is repeated whole, so the result can be longer
        /// than the source.
        /// </summary>
        public string ToPasswordChar(string source, string replaceChar)
        {
            int i = 0;
            StringWriter sw = new StringWriter();
            source = source.ToTrim();
            for (i = 0; i <= source.Length - 1; i += 1)
            {
                sw.Write(replaceChar);
            }
            return sw.ToString();
        }
        /// <summary>
        /// Left-pads the trimmed source with zeros to totalLength, so "42" with 5 gives "00042".
        /// Text already at or over that length is returned trimmed but not cut. Null counts as
        /// empty.
        /// </summary>
        public string ToZeroString(string source, int totalLength)
        {
            if (source == null) source = "";
            source = source.Trim();
            string result = "";
            int i = 0;
            int j = source.Length;
            for (i = 1; i <= totalLength - j; i += 1)
            {
                result += "0";
            }
            result = result + source;
            if (result == null) result = "";
            return result;
        }
        /// <summary>
        /// Pads the trimmed source with SP up to totalLength. When isLeft is true the padding goes
        /// in front, which right-aligns the text; otherwise it goes after. SP is repeated once per
        /// missing character, so a longer SP overshoots: "x" with 3 and "ab" gives "ababx".
        /// </summary>
        public string ToSpaceString(string source, int totalLength, string SP = " ", bool isLeft = true)
        {
            if (source == null) source = "";
            source = source.Trim();
            string result = "";
            int i = 0;
            int j = source.Length;
            if (isLeft)
            {
                for (i = 1; i <= totalLength - j; i += 1)
                {
                    result += SP;
                }
                result = result + source;
            }
            else
            {

                result = result + source;
                for (i = 1; i <= totalLength - j; i += 1)
                {
                    result = result + SP;
                }
            }

            if (result == null) result = "";
            return result;
        }
        /// <summary>
        /// 파일쓰기가 가능한 형태로 문자열 변환 \n을 \r\n으로 변환함.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public string ToFileText(string source)
        {
            string ret = source;
            // Only converts when the text contains no CRLF at all. Text that mixes CRLF and bare
            // LF is returned unchanged, while "a\nb" becomes "a\r\nb".
            if (source.IndexOf("\r\n") < 0 && source.IndexOf("\n") >= 0) ret = source.Replace("\n", "\r\n");
            return ret;
        }
        /// <summary>
        /// 지정된 길이로 문자열을 맞춤. 부족하면 우측에 공백을 채움.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="targetLength"></param>
        /// <returns></returns>
        public string ToFixedString(string source, int targetLength)
        {
            // Left-aligns the text by padding spaces on the right. Text longer than targetLength
            // is returned whole.
            return ToFixedString(source, targetLength, TextDirection.Right, ' ', true);
        }
        /// <summary>
        /// 지정된 길이로 문자열을 잘라냄. 축소된 경우는 source를 반환함.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="targetLength"></param>
        /// <returns></returns>
        public string ToFixedString(string source, int targetLength, TextDirection direction, char blankchar, bool ifOverReturnSource)
        {
            // TextDirection.Right appends the padding, and any other direction prepends it. For
            // example, "abc" with 5, a direction other than Right and '0' gives "00abc". With
            // over-long text, ifOverReturnSource keeps the source whole; otherwise the first
            // targetLength characters are kept.
            string ret = source;
            string b = blankchar.ToString();

            if (ret.Length > targetLength)
            {
                if (ifOverReturnSource)
                {
                }
                else
                {
                    ret = ret.Substring(0, targetLength);
                }
            }
            else
            {
                int i = 0;
                int n = targetLength - source.Length;
                string msg = "";
                for (i = 1; i <= n; i++) msg += b;
                if (direction == TextDirection.Right)
                {
                    ret += msg;
                }
                else
                {
                    ret = msg + ret;
                }
            }
            return ret;
        }
        public string ToTrim(string str)
        {
            return str.Validate().Trim();
        }
        /// <summary>
        /// These go through Validate, so null becomes empty and non-string values are turned into
        /// text before trimming and changing case.
        /// </summary>
        public string ToTrimLower(object str)
        {
            return Validate(str).Trim().ToLower();
        }
        public string ToTrimUpper(object str)
        {
            return Validate(str).Trim().ToUpper();
        }
        /// <summary>
        /// Upper-cases only the first character and leaves the rest as it is. An empty string
        /// returns empty.
        /// </summary>
        public string ToFirstCharUpper(string source)
        {
            string ret = "";
            if (source.Length <= 0) return ret;
            ret = source.Left(1).ToUpper() + source.Substring(1);
            return ret;
        }
        #region String Split

        /// <summary>
        /// Returns the trimmed text before the first occurrence of character, so "key = val" with
        /// '=' gives "key". If the character is absent, the whole line comes back untrimmed. If it
        /// is the first character, the result is empty. Null or empty gives empty.
        /// </summary>
        public string Left(string line, char character)
        {
            string ret = "";
            int index = -1;
            if (line == null) return ret;
            if (line == "") return ret;

            index = line.IndexOf(character);

            if (index == -1) return line;
            if (index == 0) return ret;

            ret = line.Substring(0, index);

            return ret.Trim();
        }
        /// <summary>
        /// Takes the first length characters, or the whole text when it is shorter. Null is treated
        /// as empty.
        /// </summary>
        public string Left(string sourceText, int length)
        {
            string ret = "";
            if (sourceText == null) sourceText = "";
            if (sourceText.Length < length)
            {
                ret = sourceText;
            }
            else
            {
                ret = sourceText.Substring(0, length);
            }
            return ret;
        }

        /// <summary>
        /// Returns the trimmed text after the first occurrence of character, so "key = val" with
        /// '=' gives "val". If the character is absent, the result is empty, unlike Left, which
        /// returns the whole line.
        /// </summary>
        public string Right(string line, char character)
        {
            string ret = "";
            int index = -1;
            if (line == null) return ret;
            if (line == "") return ret;
            index = line.IndexOf(character);

            if (index == -1) return ret;
            if (index == line.Length) return ret;

            ret = line.Substring(index + 1, line.Length - index - 1);

            return ret.Trim();
        }
        /// <summary>
        /// Takes the last length characters, or the whole text when it is shorter. Null gives
        /// empty.
        /// </summary>
        public string Right(string sourceText, int length)
        {
            string ret = "";
            if (sourceText == null) return ret;
            if (sourceText.Length < length)
            {
                ret = sourceText;
            }
            else
            {
                ret = sourceText.Substring(sourceText.Length - length);
            }
            return ret;
        }

        /// <summary>
        /// Counts the pieces left after splitting on spaces, periods and question marks, with empty
        /// pieces dropped. So "Hi. How are you?" gives 4. Tabs and line breaks are not separators.
        /// </summary>
        public int GetWordCount(string str)
        {

            return str.Split(new char[] { ' ', '.', '?' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }
        /// <summary>
        /// The third argument is a length, not an end position. The length is cut back at the end
        /// of the line, so "abcdef" with 2 and 10 gives "cdef". Null, blank text, negative
        /// arguments or a start past the end give an empty string.
        /// </summary>
        public string Mid(string line, int spos, int epos)
        {
            string ret = "";
            if (line == null) return ret;
            if (line.Trim() == "") return ret;
            if (spos < 0 || epos < 0) return ret;
            if (spos > line.Length - 1) return ret;
            if (spos + epos > line.Length)
                ret = line.Substring(spos, line.Length - spos);
            else
                ret = line.Substring(spos, epos);
            return ret;
        }
        public bool Exist(string line, char character)
        {

            if (line == null) return false;
            // The line is trimmed and lower-cased before the search, but the character itself is
            // used as given.
            if (line.ToTrimLower().IndexOf(character) == -1) return false;

            return true;
        }
        public bool Exist(string line, string str)
        {
            // Case-insensitive containment test on the trimmed, lower-cased forms of both strings.
            // A null or blank line, or a blank search string, gives false.
            if (line == null) return false;
            if (line.Trim() == "") return false;
            if (str.Trim() == "") return false;
            if (line.ToTrimLower().IndexOf(str.ToTrimLower()) == -1) return false;
            return true;
        }


        //Split sourceText 
        public string[] Split(string sourceText, string setpVar)
        {
            // The first pass counts the separator matches to size the array, and the second pass
            // fills it. Matches do not overlap because the search resumes after each separator.
            // Adjacent separators leave empty entries, so "a,,b" with "," gives "a", "", "b". Null
            // source returns null.
            if (sourceText == null) return null;
            string orgSetpVar = setpVar.ToString();
            string trimSetChar = setpVar.Trim();
            setpVar = setpVar.Validate();

            string[] ret = null;
            int i = 0;
            int j = 0;

            //구분자 갯수 체크
            while (true)
            {
                j = sourceText.IndexOf(setpVar, j);
                if (j < 0)
                {
                    break;
                }
                else
                {
                    i++;
                    j = j + setpVar.Length;
                }
            }


            //갯수에 따라 배열크기 설정
            ret = new string[i + 1];

            //자르기전 초기화
            i = 0;
            j = 0;
            int curIndex = 0;
            for (int k = 0; k < ret.Length; k++)
            {
                ret[k] = "";
            }

            while (true)
            {
                j = sourceText.IndexOf(setpVar, j);
                if (j < 0) break;
                if (curIndex > j) break;
                ret[i] = sourceText.Substring(curIndex, j - curIndex);
                curIndex = j + setpVar.Length;
                i++;
                j = j + setpVar.Length;
            }
            // The text after the last separator always fills the final slot. With no separator at
            // all, the result is a one-element array holding the whole source.
            ret[ret.Length - 1] = sourceText.Substring(curIndex);
            return ret;
        }
        /// <summary>
        /// Removes a prefix when the source starts with CatString. The comparison ignores case and
        /// trims both sides, and exactly CatString.Length characters are cut. So "HelloWorld" with
        /// "hello" gives "World". A blank CatString or an empty source is returned unchanged.
        /// </summary>
        public string RemoveLeft(string sourceText, string CatString)
        {
            if (CatString.ToTrim() == "") return sourceText;
            string ret = sourceText;
            if (ret == "") return ret;

            if (Left(sourceText, CatString.Length).ToLower().Trim() == CatString.ToLower().Trim())
            {
                ret = sourceText.Substring(CatString.Length);
            }
            return ret;
        }
        /// <summary>
        /// Drops the first Length characters. If the text is shorter than Length, it is returned
        /// unchanged rather than emptied.
        /// </summary>
        public string RemoveLeft(string sourceText, int Length)
        {
            if (Length == 0)
                return sourceText;

            string ret = sourceText;
            if (ret.Length >= Length)
            {
                ret = ret.Substring(Length);
            }
            return ret;

        }
        /// <summary>
        /// Removes a suffix that matches CatString without regard to case. The length check is
        /// needed because Right returns the whole text when it is shorter. For example, "file.TXT"
        /// with ".txt" gives "file".
        /// </summary>
        public string RemoveRight(string sourceText, string CatString)
        {
            if (string.IsNullOrEmpty(CatString)) return sourceText;
            string ret = sourceText;
            string a = Right(sourceText, CatString.Length).ToLower();
            if (a.Length == CatString.Length && a == CatString.ToLower())
            {
                ret = sourceText.Substring(0, sourceText.Length - CatString.Length);
            }
            return ret;
        }
        /// <summary>
        /// Drops the last Length characters, and leaves text shorter than Length unchanged.
        /// </summary>
        public string RemoveRight(string sourceText, int Length)
        {
            if (Length == 0)
                return sourceText;

            string ret = sourceText;
            if (ret.Length >= Length)
            {
                ret = ret.Substring(0, ret.Length - Length);
            }
            return ret;
        }
        /// <summary>
        /// Inserts addString directly before the first occurrence of beforestring. If beforestring
        /// is not found, the source is returned unchanged.
        /// </summary>
        public string InsertString(string source, string beforestring, string addString)
        {

            string ret = source;
            int i = source.indexOfEx(beforestring);
            if (i < 0) return ret;
            string a = source.Substring(0, i);
            string b = source.Substring(i);
            ret = a + addString + b;
            return ret;
        }

        /// <summary>
        /// Prepends chkString unless the source already starts with it, compared without regard to
        /// case. So "path" with "/" gives "/path", while "/path" stays. An empty source returns
        /// chkString. A source shorter than chkString is compared whole, so it normally gets the
        /// prefix.
        /// </summary>
        public string AddLeft(string source, string chkString)
        {
            string ret = source;
            if (ret.Length <= 0) return chkString;
            string justKey = source;
            if (source.Length >= chkString.Length)
                justKey = source.Substring(0, chkString.Length).ToLower();

            if (justKey != chkString.ToLower())
            {
                ret = chkString + source;
            }

            return ret;
        }
        /// <summary>
        /// Appends chkString unless the source already ends with it, ignoring case. So "C:\dir"
        /// with "\" gains a trailing backslash. A source shorter than chkString always gets it
        /// appended.
        /// </summary>
        public string AddRight(string source, string chkString)
        {
            if (source.Length < chkString.Length)
            {
                return source + chkString;
            }
            string ret = source;
            if (ret.Length <= 0) return ret;

            if (source.Substring(source.Length - chkString.Length).ToLower() != chkString.ToLower())
            {
                ret += chkString;
            }

            return ret;
        }
        /// <summary>
        /// Copies every character except spaces and tabs. Line breaks are kept.
        /// </summary>
        public string RemoveSpace(string sourceText)
        {
            string ret = "";
            for (int i = 0; i < sourceText.Length; i++)
            {
                string ch = sourceText.Substring(i, 1);
                if (ch != " " && ch != "" && ch != "\t")
                {
                    ret = ret + ch;
                }
            }
            return ret;
        }

        /// <summary>
        /// Decodes only the first byteCount UTF-8 bytes. If the cut falls inside a multi-byte
        /// character, the decoder puts a replacement character in its place. For example, "가나" is 6
        /// bytes, and 4 bytes decode to "가" followed by that replacement.
        /// </summary>
        private string getWordByByte(string src, int byteCount)
        {

            Encoding encoder = Encoding.UTF8;
            byte[] bytes = encoder.GetBytes(src);
            return encoder.GetString(bytes, 0, byteCount);

        }
        /// <summary>
        /// Fits text to byteCount UTF-8 bytes. Longer text is cut by bytes, and shorter text is
        /// padded with spaces, one byte each. For example, "가" is 3 bytes, so 5 gives "가" followed
        /// by two spaces.
        /// </summary>
        public string MakeSpace(string source, int byteCount)
        {
            string ret = source;
            int strLen = 0;

            Encoding encoder = Encoding.UTF8;
            byte[] bytes = encoder.GetBytes(source);
            strLen = bytes.Length;
            if (strLen > byteCount)
            {
                ret = getWordByByte(source, byteCount);
            }
            else
            {
                int k = 0;
                int n = byteCount - strLen;
                for (k = 1; k <= n; k++) ret += " ";
            }



            return ret;
        }
        /// <summary>
        /// Writes oneSpace after every PerCharCount characters but never after the last, so
        /// "12345678" with 4 gives "1234 5678".
        /// </summary>
        public string MakeInsideSpace(string sourceText, int PerCharCount, string oneSpace = " ")
        {
            StringWriter sw = new StringWriter();
            for (int i = 0; i < sourceText.Length; i++)
            {
                string ch = sourceText.Substring(i, 1);
                sw.Write(ch);
                if (i != sourceText.Length - 1 && (i + 1) % PerCharCount == 0)
                    sw.Write(oneSpace);
            }
            return sw.ToTrim("");
        }
        public int StringByteLen(string sourceText)
        {
            Encoding encoder = Encoding.UTF8;
            byte[] bytes = encoder.GetBytes(sourceText);
            return bytes.Length;
        }
        /// <summary>
        /// Adds up the UTF-8 bytes of each character in turn. It stops before the first character
        /// that would bring the total to maxBytes or more, and writes afterString there instead. So
        /// "abcde" with 5 gives "abcd.." while "abcd" with 5 stays whole. Text that fits never gets
        /// the suffix.
        /// </summary>
        public string MakeLimit(string sourceText, int maxBytes, string afterString = "..")
        {


            StringWriter sw = new StringWriter();
            int totalBytes = 0;
            for (int i = 0; i < sourceText.Length; i++)
            {

                string ch = sourceText.Substring(i, 1);
                Encoding encoder = Encoding.UTF8;
                byte[] bytes = encoder.GetBytes(ch);

                if (totalBytes + bytes.Length >= maxBytes)
                {
                    sw.Write(afterString);
                    break;
                }
                else
                {
                    sw.Write(ch);
                    totalBytes += bytes.Length;

                }
            }

            return sw.ToTrim("");
        }
        /// <summary>
        /// Keeps both markers in the result. If either marker is missing, the result is empty.
        /// </summary>
        public string Substring(string source, string startText, string endText)
        {
            return Substring(source, startText, endText, true, true);
        }
        /// <summary>
        /// Collects every span from startText to the next endText, moving on past each end marker,
        /// so the spans never overlap. For example, "&lt;b&gt;1&lt;/b&gt;&lt;b&gt;2&lt;/b&gt;" with
        /// both markers excluded gives "1" and "2". The search stops at the first start marker that
        /// has no end marker after it.
        /// </summary>
        public string[] SubstringList(string source, string startText, string endText, bool includeStartText, bool includeEndText)
        {
            List<string> list = new List<string>();

            int startIndex = source.indexOfEx(startText);
            while (startIndex >= 0)
            {
                int endIndex = source.indexOfEx(endText, startIndex + startText.Length);
                if (endIndex < 0)
                {
                    break;
                }
                else
                {
                    string card = "";
                    try
                    {
                        card = source.Substring(startIndex, endIndex - startIndex + endText.Length);
                    }
                    catch { }
                    if (!includeStartText) card = card.RemoveLeft(startText);
                    if (!includeEndText) card = card.RemoveRight(endText);
                    list.Add(card);
                    startIndex = source.indexOfEx(startText, endIndex + endText.Length);
                }
            }
            return list.ToArray();
        }

        public string Substring(string source, string startText, string endText, bool includeStartText, bool includeEndText, bool NotFindNull = true)
        {
            if (source == null) return "";
            source = source.ToString();
            startText = startText.ToString();
            endText = endText.ToString();
            string ret = source;
            int startLen = startText.Length;
            int endLen = endText.Length;
            // Both sides are lower-cased, so the markers match without regard to case. The end
            // marker is searched only after the whole start marker, so a start and end that are
            // the same string are not matched at one spot.
            int startIndex = source.ToLower().IndexOf(startText.ToLower());

            //카드태그 찾기
            if (startIndex >= 0)
            {
                int endIndex = source.ToLower().IndexOf(endText.ToLower(), startIndex + startLen);
                // For example, "Name: [abc] x" with "[" and "]" and both markers excluded gives
                // "abc". Each include flag adds the length of its own marker.
                if (endText != "" && endIndex >= 0)
                {
                    if (includeStartText)
                    {
                        if (includeEndText)
                        {
                            ret = source.Substring(startIndex, endIndex - startIndex + endLen);
                        }
                        else
                        {
                            ret = source.Substring(startIndex, endIndex - startIndex);
                        }
                    }
                    else
                    {
                        if (includeEndText)
                        {
                            ret = source.Substring(startIndex + startLen, endIndex - startIndex - startLen + endLen);
                        }
                        else
                        {
                            ret = source.Substring(startIndex + startLen, endIndex - startIndex - startLen);
                        }

                    }
                }
                else
                {
                    // An empty end marker means to take everything from the start marker to the
                    // end of the text.
                    if (endText == "")
                    {
                        if (includeStartText)
                        {
                            ret = source.Substring(startIndex);
                        }
                        else
                        {
                            ret = source.Substring(startIndex + startLen);
                        }
                    }
                    else
                    {
                        // With NotFindNull false, a missing marker returns the source unchanged
                        // instead of an empty string.
                        if (NotFindNull) ret = "";
                    }
                }

            }
            else
            {
                if (NotFindNull) ret = "";
            }
            return ret;
        }

        /// <summary>
        /// Copies up to Length characters from StartIndex and stops at the end of the text, so a
        /// start past the end gives an empty string. The count is checked after each copy; the
        /// array form of Substring skips empty end words, so it always asks for at least one
        /// character.
        /// </summary>
        public string SubstringEx(string source, int StartIndex, int Length)
        {
            StringWriter sw = new StringWriter();
            int i = StartIndex;
            int j = 0;
            while (true)
            {
                if (i >= source.Length) break;
                string ch = source.Substring(i, 1);
                sw.Write(ch);
                j++; i++;
                if (j >= Length) break;
            }
            return sw.ToString();
        }

        public string Substring(string source, int StartIndex, string endText, bool includeEndText, bool NotFindNull = true)
        {
            return Substring(source, StartIndex, new string[] { endText }, includeEndText, NotFindNull);
        }


        /// <summary>
        /// Scans forward one character at a time from StartIndex and, at each position, tries the
        /// end words in array order. The earliest position wins, and at one position the first
        /// matching word wins. Matching trims and lower-cases both sides. For example, "a=1;b=2"
        /// from 2 with ";" and the end word excluded gives "1". An included end word is written as
        /// given in the array, not as it appears in the source.
        /// </summary>
        public string Substring(string source, int StartIndex, string[] endText, bool includeEndText, bool NotFindNull = true)
        {
            if (source == null) return "";
            source = source.ToString();
            string ret = "";
            int endCount = endText.Length;
            if (StartIndex >= 0)
            {
                StringWriter sw = new StringWriter();
                int i = StartIndex;
                bool bFind = false;
                while (true)
                {
                    if (i >= source.Length) break;
                    for (int n = 0; n < endText.Length; n++)
                    {
                        string endWord = endText[n];
                        if (endWord == "") continue;
                        string endSource = SubstringEx(source, i, endWord.Length);

                        if (endWord.ToTrimLower() == endSource.ToTrimLower())
                        {
                            bFind = true;
                            if (includeEndText) sw.Write(endWord);
                            break;
                        }
                    }
                    if (bFind) break;
                    sw.Write(source.Substring(i, 1));
                    i++;
                }
                if (bFind)
                {
                    ret = sw.ToString();
                }
                else
                {
                    if (NotFindNull)
                    {
                        ret = "";
                    }
                    else
                    {
                        ret = source;
                    }
                }
            }
            else
            {
                if (NotFindNull)
                {
                    ret = "";
                }
                else
                {
                    ret = source;
                }
            }
            return ret;
        }

        /// <summary>
        /// Replaces every occurrence of target without regard to case, re-lowering the text after
        /// each splice. The next search starts after the inserted text, so a replacement that
        /// contains the target is not replaced again. For example, "Cat cat" with "CAT" and "dog"
        /// gives "dog dog". When doevents is set, iasm.DoEvents(false) is called after each
        /// replacement.
        /// </summary>
        public string ReplaceEx(string source, string target, string replacetxt, bool doevents = false)
        {
            if (source == null) source = "";
            if (source == "") return source;
            if (target == null || target == "") return source;
            string ret = source;

            string targetLower = target.ToLower();

            int source_len = ret.Length;
            int index = 0;
            while (true)
            {
                string sourceLower = ret.ToLower();
                int findIndex = sourceLower.IndexOf(targetLower, index);
                if (findIndex >= 0)
                {

                    ret = ReplaceExFnc(ret, target, replacetxt, findIndex);
                    index = findIndex + replacetxt.Length;
                }
                else
                {
                    break;
                }
                if (doevents)
                {
                    iasm.DoEvents(false);
                }
            }
            return ret;
        }
        /// <summary>
        /// Replaces the text between the first start marker and the next end marker after it,
        /// ignoring case. For example, "&lt;a&gt;old&lt;/a&gt;" with "&lt;a&gt;", "&lt;/a&gt;" and
        /// "new" gives "&lt;a&gt;new&lt;/a&gt;". Only the first pair is handled, and if either
        /// marker is missing the text is unchanged.
        /// </summary>
        public string ReplaceEx(string source, string Start, string End, string replacetxt)
        {
            if (source == null) source = "";
            string ret = source;
            string lowerSource = ret.ToLower();
            string lowerStart = Start.ToLower();
            string lowerEnd = End.ToLower();

            int lStart = lowerSource.IndexOf(lowerStart);
            if (lStart >= 0)
            {
                // The search starts right after the start marker, so an end marker directly after
                // it is found. Both markers stay in place, and only the text between them is replaced.
                int lEnd = lowerSource.IndexOf(lowerEnd, lStart + lowerStart.Length);
                if (lEnd >= 0)
                {
                    string a = ret.Substring(0, (lStart + lowerStart.Length));
                    string b = ret.Substring(lEnd);
                    ret = a + replacetxt + b;
                }
            }
            return ret;
        }
        /// <summary>
        /// Cuts exactly target.Length characters at index and puts replacetxt in their place. The
        /// index comes from a search on the lower-cased copy, so the cut lines up with the original
        /// text wherever lower-casing keeps the length the same.
        /// </summary>
        private string ReplaceExFnc(string source, string target, string replacetxt, int index)
        {
            string ret = source;
            string lowerSource = source.ToLower();
            string lowerTarget = target.ToLower();
            int targetLength = target.Length;

            string a = source.Substring(0, index);
            string b = source.Substring(index + targetLength);
            ret = a + replacetxt + b;
            return ret;
        }
        /// <summary>
        /// Returns the leading run of digits, signs and periods from the trimmed text, so "12.5kg"
        /// gives "12.5". The run is not checked for numeric form: "1-2.3x" gives "1-2.3". If the
        /// text starts with any other character, the result is empty.
        /// </summary>
        public string GetMixAfterNumber(string source)
        {
            string ret = "";
            int i = 0;
            source = source.ToTrim();
            for (i = 0; i <= source.Length - 1; i += 1)
            {
                string ch = source.Substring(i, 1);
                if (ch == "1" || ch == "2" || ch == "3" || ch == "4"
                    || ch == "5" || ch == "6" || ch == "7" || ch == "8"
                    || ch == "9" || ch == "0" || ch == "+" || ch == "-" || ch == ".")
                {
                    ret = ret + ch;
                }
                else
                {
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Mirror of GetMixAfterNumber. It scans from the end and returns the trailing characters
        /// up to the last digit, sign or period, so "12.5kg" gives "kg". The text is not trimmed
        /// first, so trailing spaces are kept.
        /// </summary>
        public string GetMixBeforeNumber(string source)
        {
            string ret = "";
            int i = 0;

            for (i = source.Length - 1; i >= 0; i -= 1)
            {
                string ch = source.Substring(i, 1);
                if (ch == "1" || ch == "2" || ch == "3" || ch == "4"
                    || ch == "5" || ch == "6" || ch == "7" || ch == "8"
                    || ch == "9" || ch == "0" || ch == "+" || ch == "-" || ch == ".")
                {
                    break;
                }
                else
                {
                    ret = ch + ret;
                }
            }
            return ret;

        }
        /// <summary>
        /// Counts line feeds only, so "a\nb" gives 1. Text with no trailing newline has one more
        /// line than this count.
        /// </summary>
        public int GetLineCount(string source)
        {
            int count = 0;
            for (int i = 0; i < source.Length; i++)
            {
                if (source[i] == '\n') count++;
            }
            return count;
        }
        #endregion
        #endregion
        #region Bit 연산
        /// <summary>
        /// Counts positions where bitString holds '1' and the mask in existBit also holds '1'. A
        /// null mask, or positions past the mask's end, count as enabled. For example, "1101" with
        /// "1001" gives 2.
        /// </summary>
        public int GetOnBitCount(string bitString, string existBit)
        {
            int ret = 0;
            int Total = bitString.Length;
            int i = 0;
            for (i = 0; i <= Total - 1; i += 1)
            {
                string exist = "1";
                if (existBit != null && i < existBit.Length)
                {
                    exist = existBit.Substring(i, 1);
                }
                if (bitString.Substring(i, 1) == "1" && exist == "1")
                {
                    ret = ret + 1;
                }
            }
            return ret;
        }
        /// <summary>
        /// Inverts each position the mask enables, so any character other than '1' becomes '1'.
        /// Disabled positions always become '0'. A mask that is too short throws on Substring; the
        /// throw is caught and the position stays enabled. For example, "1100" with "1010" gives
        /// "0010".
        /// </summary>
        public string ReverseBitString(string source, string existBit)
        {
            string ret = "";
            int i = 0;
            for (i = 0; i <= source.Length - 1; i += 1)
            {
                string exist = "1";
                if (existBit != null)
                {
                    try { exist = existBit.Substring(i, 1); }
                    catch
                    { }
                }

                if (exist == "1")
                {
                    if (source.Substring(i, 1) == "1")
                    {
                        ret = ret + "0";
                    }
                    else
                    {
                        ret = ret + "1";
                    }
                }
                else
                {
                    ret = ret + "0";
                }
            }
            return ret;

        }
        /// <summary>
        /// Bitwise-complements each byte of the text in Encoding.Default, so 0x41 becomes 0xBE,
        /// then decodes the bytes with the same encoding. Encoding.Default depends on the runtime
        /// and platform.
        /// </summary>
        public string ReverseByte(string str)
        {
            int i;
            string retText = "";
            byte[] bytes = Encoding.Default.GetBytes(str);
            for (i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)~bytes[i];
            }
            retText = Encoding.Default.GetString(bytes);
            return retText;
        }
        #endregion
        #region Index Of 비교
        /// <summary>
        /// Case-insensitive containment test in which a null on either side counts as an empty
        /// string. An empty target is always found.
        /// </summary>
        public bool FindEx(string source, string findTarget)
        {
            string sourceLower = source;
            if (sourceLower == null) sourceLower = "";
            sourceLower = sourceLower.ToLower();

            string findTarget2 = findTarget;
            if (findTarget2 == null) findTarget2 = "";
            findTarget2 = findTarget2.ToLower();

            if (sourceLower.IndexOf(findTarget2) >= 0)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Lower-cases both strings and treats null as empty before the IndexOf search. The index
        /// refers to the lower-cased copy, which matches the original where lower-casing keeps the
        /// length the same.
        /// </summary>
        public int indexOfEx(string source, string findTarget)
        {
            string sourceLower = source;
            if (sourceLower == null) sourceLower = "";
            sourceLower = sourceLower.ToLower();

            string findTarget2 = findTarget;
            if (findTarget2 == null) findTarget2 = "";
            findTarget2 = findTarget2.ToLower();

            return sourceLower.IndexOf(findTarget2);


        }
        /// <summary>
        /// Same as the two-argument form, but the search begins at startindex in the lower-cased
        /// text.
        /// </summary>
        public int indexOfEx(string source, string findTarget, int startindex)
        {
            string sourceLower = source;
            if (sourceLower == null) sourceLower = "";
            sourceLower = sourceLower.ToLower();

            string findTarget2 = findTarget;
            if (findTarget2 == null) findTarget2 = "";
            findTarget2 = findTarget2.ToLower();

            return sourceLower.IndexOf(findTarget2, startindex);

        }

        /// <summary>
        /// Last-occurrence version of indexOfEx, with the same lower-casing and null handling.
        /// </summary>
        public int LastIndexOfEx(string source, string findTarget)
        {
            string sourceLower = source;
            if (sourceLower == null) sourceLower = "";
            sourceLower = sourceLower.ToLower();

            string findTarget2 = findTarget;
            if (findTarget2 == null) findTarget2 = "";
            findTarget2 = findTarget2.ToLower();

            return sourceLower.LastIndexOf(findTarget2);
        }
        /// <summary>
        /// Searches backward from startindex, as String.LastIndexOf does.
        /// </summary>
        public int LastIndexOfEx(string source, string findTarget, int startindex)
        {
            string sourceLower = source;
            if (sourceLower == null) sourceLower = "";
            sourceLower = sourceLower.ToLower();

            string findTarget2 = findTarget;
            if (findTarget2 == null) findTarget2 = "";
            findTarget2 = findTarget2.ToLower();

            return sourceLower.LastIndexOf(findTarget2, startindex);
        }
        #endregion
        #region Hex
        public int HexTextToInteger(string HexText, bool revByte)
        {
            int ret = -1;
            int len = 4;
            // Spaces and every "0X" are removed after upper-casing, and the text is kept to 8 hex
            // digits. Text with an odd number of digits returns -1.
            string txt = HexText.Replace(" ", "").ToUpper().Replace("0X", "");
            if (txt.Length > len * 2) txt = txt.Substring(0, len * 2);
            string txt2 = "";
            if (txt.Length % 2 != 0) return ret;
            // Unless revByte is set, the byte pairs are read in reverse order, so "01 02" parses
            // as 0x0201 = 513, and with revByte it is 0x0102 = 258. Eight digits with the high bit
            // set give a negative value, so "FFFFFFFF" also returns -1, the same as a parse
            // failure.
            if (!revByte)
            {
                for (int i = 0; i < txt.Length; i += 2)
                {
                    txt2 = txt.Substring(i, 2) + txt2;
                }
                txt = txt2;
            }
            try
            {
                ret = System.Convert.ToInt32(txt, 16);
            }
            catch
            {
            }
            return ret;
        }
        /// <summary>
        /// Unsigned counterpart of HexTextToInteger, with the same cleanup, the same 8-digit limit
        /// and the same byte-order rule. Odd-length or unparsable text gives 0.
        /// </summary>
        public uint HexTextToUInteger(string HexText, bool revByte)
        {
            uint ret = 0;
            int len = 4;

            string txt = HexText.Replace(" ", "").ToUpper().Replace("0X", "");
            if (txt.Length > len * 2) txt = txt.Substring(0, len * 2);
            string txt2 = "";
            if (txt.Length % 2 != 0) return ret;
            if (!revByte)
            {
                for (int i = 0; i < txt.Length; i += 2)
                {
                    txt2 = txt.Substring(i, 2) + txt2;
                }
                txt = txt2;
            }
            try
            {
                ret = System.Convert.ToUInt32(txt, 16);
            }
            catch
            {
            }
            return ret;
        }
        /// <summary>
        /// Works like HexTextToUInteger but keeps at most 4 hex digits, so "3412" with revByte
        /// false gives 0x1234. Odd-length or unparsable text gives 0.
        /// </summary>
        public ushort HexTextToUShort(string HexText, bool revByte)
        {
            ushort ret = 0;
            int len = 2;
            string txt = HexText.Replace(" ", "").ToUpper().Replace("0X", "");
            if (txt.Length > len * 2) txt = txt.Substring(0, len * 2);
            string txt2 = "";
            if (txt.Length % 2 != 0) return ret;
            if (!revByte)
            {
                for (int i = 0; i < txt.Length; i += 2)
                {
                    txt2 = txt.Substring(i, 2) + txt2;
                }
                txt = txt2;
            }
            try
            {
                ret = System.Convert.ToUInt16(txt, 16);
            }
            catch
            {
            }
            return ret;
        }
        /// <summary>
        /// Converts hex pairs to bytes in the order written, with no byte reversal, so "0A FF"
        /// gives 0x0A, 0xFF. A pair that fails to parse leaves a 0 in its slot. With an odd digit
        /// count, the lone last digit is dropped. The length check runs before cleanup, so "0x"
        /// gives an empty array rather than null.
        /// </summary>
        public byte[] HexTextToByte(string txt)
        {
            if (txt.Length < 2) return null;
            int cnt = 0;
            txt = txt.Replace(" ", "").ToUpper().Replace("0X", "").ToTrim();
            byte[] r = new byte[txt.Length / 2];
            string sb = "";
            for (int i = 0; i < txt.Length; i += 2)
            {
                try
                {
                    sb = txt.Substring(i, 2);
                    r[cnt] = System.Convert.ToByte(sb, 16);
                }
                catch { }
                cnt++;
            }
            return r;
        }
        #endregion
        #region Korean
        /// <summary>
        /// Returns the initial consonant of the first character when it lies in the Hangul syllable
        /// range, and otherwise returns an empty string. The offset from the range start splits
        /// into initial, medial and final indices by base 28 and then 21. For example, '한' is
        /// offset 10588; 10588 % 28 = 4, 10584 / 28 = 378, and 378 / 21 = 18 gives 'ㅎ'.
        /// </summary>
        public string ToChoSong(string FindStr)

        {
            char chrKor = FindStr.ToCharArray(0, 1)[0];
            uint cho = 0, jung = 0, jong = 0;
            char[] chartCho = new char[]
            { 'ㄱ','ㄲ', 'ㄴ','ㄷ','ㄸ', 'ㄹ',
                'ㅁ','ㅂ', 'ㅃ','ㅅ','ㅆ','ㅇ',
                'ㅈ','ㅉ', 'ㅊ','ㅋ', 'ㅌ','ㅍ','ㅎ'};

            int tmpInt = System.Convert.ToInt32(chrKor);
            if (tmpInt < 44032 || tmpInt > 55203) // 한글 !
            {
                return "";
            }
            else
            {
                uint a = System.Convert.ToUInt32(chrKor - 44032);

                jong = a % 28;
                jung = (a - jong) / 28 % 21;
                cho = (a - jong) / 28 / 21;

                return chartCho[cho].ToString();
            }
        }
        #endregion   
        #region 메가 텍스트 관련
        /// <summary>
        /// Finds the first item whose trimmed, lower-cased name matches. The list's own object is
        /// returned, so changes to it show in the list. With no match, a new item with the original
        /// name, an empty value and an empty More list is returned but not added to the list.
        /// </summary>
        public NameValueMore GetNameValueMoreItem(List<NameValueMore> source, String name, bool ifBlankReturnNew = false)
        {
            NameValueMore ret = null;
            string oname = name;
            name = name.ToTrimLower();
            for (int i = 0; i < source.Count; i++)
            {
                if (source[i].Name.ToTrimLower() == name)
                {
                    ret = source[i];
                    break;
                }
            }
            if (ret == null)
            {
                ret = new NameValueMore();
                ret.Name = oname;
                ret.Value = "";
                ret.More = new List<String>();
            }
            return ret;
        }
        public List<NameValueMore> ReadNameValueMore(string sourceText)
        {
            List<NameValueMore> ret = new List<NameValueMore>();
            // Text with no field separator becomes a single item with a fixed name, holding the
            // whole text as its value. Empty text gives an empty list.
            if (sourceText.indexOfEx(Var.spField) < 0)
            {
                if (sourceText != "") ret.Add(new NameValueMore("설명", sourceText, null));
                return ret;
            }

            String[] records = sourceText.Split(Var.spRecord);
            for (int r = 0; r < records.Length; r++)
            {
                String record = records[r];
                String[] values = record.Split(Var.spField);
                String name = values[0];
                String value = "";
                // Only the value is unescaped, turning the escape tokens back into the separators.
                // Fields after the value go into More as they are, so a separator inside a More
                // entry cannot survive a round trip.
                if (values.Length > 1) value = values[1].Replace(Var.spFieldEnc, Var.spField).Replace(Var.spRecordEnc, Var.spRecord);
                List<String> more = new List<string>();
                for (int i = 2; i < values.Length; i++) more.Add(values[i]);

                NameValueMore nv = new NameValueMore(name, value, more.ToArray());
                ret.Add(nv);
            }
            return ret;
        }
        public String MakeNameValueMoreText(List<NameValueMore> source)
        {
            StringWriter sw = new StringWriter();
            for (int i = 0; i < source.Count; i++)
            {
                NameValueMore item = source[i];
                sw.Write(item.Name);

                // The value is encoded so that its separators survive a round trip. An empty value
                // writes no field separator unless "more" fields follow, so they keep their slots.
                string vl = item.Value.Replace(Var.spField, Var.spFieldEnc).Replace(Var.spRecord, Var.spRecordEnc);
                if (vl != "" || item.More.Count > 0) sw.Write(Var.spField + vl);

                if (item.More.Count > 0)
                {
                    for (int j = 0; j < item.More.Count; j++) sw.Write(Var.spField + item.More[j]);
                }
                sw.Write(Var.spRecord);
            }
            // Every record is written with a record separator after it, so the last one is
            // stripped. Without this, splitting in ReadNameValueMore would give an empty final
            // record.
            return sw.ToString().RemoveRight(Var.spRecord);
        }
        #endregion
    }
}
