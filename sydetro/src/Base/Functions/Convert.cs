/*
 * Provides conversion helpers: it turns values into a requested type and back into trimmed
 * strings, and it converts colors, fonts and rectangles to and from comma strings. It also builds
 * RTF fragments, joins collections with separators, swaps separator tokens in socket, record and
 * log text, formats time spans, lists enum members, and writes ListView contents as CSV, debug
 * text or append-only log lines. It round-trips text through encodings and builds ToolStrip menu
 * items. Several overloads only forward to a fuller overload. ToColor(Color) and ToColor(string)
 * form a string round-trip pair, as do FromFont and ToFont, and the log writers pass every title,
 * cell and description through LogEnc.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using sydetro.Base.Socket;
using sydetro.Type;
using System.Collections.Specialized;
using System.Data;
using System.IO;

namespace sydetro.Base.Functions
{
    public partial class Convert : CBase
    {
        #region "Constructor & Destructer"

        /// <summary>
        /// Parameterless constructor; no CRoot is handed to the base class.
        /// </summary>
        public Convert()
        {
        }

        /// <summary>
        /// Hands the given root object to the CBase constructor.
        /// </summary>
        public Convert(CRoot pClass) : base(pClass)
        {
        }

        #endregion

        #region "값 변환 처리"
        /// <summary>
        /// Returns source converted to dtype, boxed as object, by picking the ExtensionObject or
        /// ExtensionDateTime helper that matches the requested type exactly. Any type not listed
        /// shows an information box and returns null, so callers must handle a null result.
        /// </summary>
        public object TypeConvert(object source, System.Type dtype)
        {
            object result = null;


            if (dtype == typeof(System.Int16))
            {
                result = ExtensionObject.ToShort(source);

                return result;
            }

            else if (dtype == typeof(System.UInt16))
            {
                result = ExtensionObject.ToUShort(source);

                return result;
            }

            else if (dtype == typeof(System.Int32))
            {
                result = ExtensionObject.ToInteger(source);

                return result;
            }

            else if (dtype == typeof(System.UInt32))
            {
                result = (uint)ExtensionObject.ToInteger(source);

                return result;

            }

            else if (dtype == typeof(System.Int64))
            {
                result = ExtensionObject.ToLong(source);

                return result;
            }

            else if (dtype == typeof(System.UInt64))
            {
                result = ExtensionObject.ToULong(source);

                return result;
            }


            else if (dtype == typeof(System.Byte))
            {
                result = (byte)ExtensionObject.ToInteger(source);

                return result;
            }
            else if (dtype == typeof(System.Byte[]))
            {
                // The text form of source is encoded as UTF-8, so a null source throws at ToString
                // here.
                result = System.Text.Encoding.UTF8.GetBytes(source.ToString());

                return result;
            }

            else if (dtype == typeof(System.Boolean))
            {
                result = ExtensionObject.ToBool(source);

                return result;
            }


            else if (dtype == typeof(System.Single))
            {
                result = (float)ExtensionObject.ToFloat(source);

                return result;
            }


            else if (dtype == typeof(System.Double))
            {
                result = (double)ExtensionObject.ToDouble(source);

                return result;
            }

            else if (dtype == typeof(System.String))
            {
                // Strings go through ToTrim with an empty default text.
                result = (string)ExtensionObject.ToTrim(source, "");

                return result;
            }

            else if (dtype == typeof(System.DateTime))
            {
                // This branch and the Decimal branch do not return early; they reach the final
                // return with the same result.
                result = (DateTime)ExtensionDateTime.ToDateTime(source);

            }
            else if (dtype == typeof(System.Decimal))
            {
                // System.Convert must be fully qualified because inside this class the name
                // Convert refers to the class itself. A null source gives 0, and a non-numeric
                // string throws FormatException.
                result = (decimal)System.Convert.ToDecimal(source);

            }
            else
            {
                // The message box is modal, so this call blocks the calling UI thread until it is
                // closed.
                System.Windows.Forms.MessageBox.Show("형식 해석은 알수 없는 형식입니다. " + dtype.FullName,
                                                     "추가확인",
                                                     MessageBoxButtons.OK,
                                                     MessageBoxIcon.Information);
            }

            return result;
        }


        /// <summary>
        /// Turns a value into display text, using FormatStr for the numeric branches, e.g.
        /// (3.14159, "0.00") gives "3.14". The branch is chosen by the exact runtime type of
        /// source.
        /// </summary>
        public string TypeConvertTrim(object source, string FormatStr = "")
        {
            string strtemp = "";


            // A null source throws NullReferenceException here, before any branch is tried.
            System.Type dtype = source.GetType();

            if (dtype == typeof(System.Int16))
            {
                strtemp = ExtensionObject.ToShort(source).ToString(FormatStr);

                return strtemp;
            }

            else if (dtype == typeof(System.UInt16))
            {
                strtemp = ExtensionObject.ToUShort(source).ToString(FormatStr);

                return strtemp;
            }

            else if (dtype == typeof(System.Int32))
            {
                strtemp = ExtensionObject.ToInteger(source).ToString(FormatStr);

                return strtemp;
            }


            else if (dtype == typeof(System.UInt32))
            {
                strtemp = ExtensionObject.ToInteger(source).ToString(FormatStr);

                return strtemp;

            }

            else if (dtype == typeof(System.Int64))
            {
                strtemp = ExtensionObject.ToLong(source).ToString(FormatStr);

                return strtemp;
            }

            else if (dtype == typeof(System.UInt64))
            {
                strtemp = ExtensionObject.ToULong(source).ToString(FormatStr);

                return strtemp;
            }


            else if (dtype == typeof(System.Byte))
            {
                strtemp = ExtensionObject.ToInteger(source).ToString();

                return strtemp;
            }
            else if (dtype == typeof(System.Byte[]))
            {
                // Mirror of the Byte[] branch in TypeConvert: the bytes are decoded as UTF-8.
                strtemp = System.Text.Encoding.UTF8.GetString((byte[])source);

                return strtemp;
            }

            else if (dtype == typeof(System.Boolean))
            {
                // Booleans become lowercase "true" or "false", unlike bool.ToString, which gives
                // "True" and "False".
                bool bData = (bool)source;

                if (bData)
                    strtemp = "true";
                else
                    strtemp = "false";

                return strtemp;
            }


            else if (dtype == typeof(System.Single))
            {
                strtemp = ExtensionObject.ToFloat(source).ToString(FormatStr);

                return strtemp;
            }


            else if (dtype == typeof(System.Double))
            {
                strtemp = ExtensionObject.ToDouble(source).ToString(FormatStr);

                return strtemp;
            }

            else if (dtype == typeof(System.String))
            {
                strtemp = ((string)source).Trim();

                return strtemp;
            }

            else if (dtype == typeof(System.DateTime))
            {
                DateTime tData = (DateTime)source;
                // Dates are formatted through ExtensionDateTime.ToStringDB for the MsSql database
                // type.
                strtemp = ExtensionDateTime.ToStringDB(tData,false,sydetro.Type.DataBaseType.MsSql);

            }

            else if (dtype == typeof(System.DBNull))
            {
                // Database nulls print as an empty string, so blank cells stay blank.
                strtemp = "";

            }

            else if (dtype == typeof(System.IO.StringWriter))
            {
                // Writer contents are trimmed, so the StringWriter returned by ToCSV or ToDebug
                // can be passed in directly.
                strtemp = ((System.IO.StringWriter)source).ToString().Trim();

            }
 

            else if (dtype == typeof(System.Decimal))
            {
                strtemp = ((System.Decimal)source).ToString(FormatStr);
            }

            else if (dtype == typeof(System.Exception)||dtype == typeof(IOException))
            {
                // The type test is exact, so other exception types reach the final else, where
                // ToString yields the same text.
                strtemp = ((System.Exception)source).ToString();
            }
            else
            {
                // Every other type falls back to its own ToString.
                strtemp = source.ToString();

            }


            return strtemp;
        }

        #endregion
        #region "확장형식 처리"
        /// <summary>
        /// Pen of width 1 with the color parsed from ColorStr.
        /// </summary>
        public Pen ToPen(string ColorStr)
        {
            return ToPen(ColorStr, 1);
        }

        public Pen ToPen(string ColorStr, int PenSize)
        {
            // The color goes through ToColor(string), so the same formats are accepted here.
            return new Pen(ToColor(ColorStr), PenSize);
        }

        public Pen ToPen(Color ColorData)
        {
            return new Pen(ColorData, 1.0f);
        }

        /// <summary>
        /// Parses the empty string, a packed ARGB integer, or "R,G,B[,A]". Null is treated as
        /// empty.
        /// </summary>
        public Color ToColor(string ColorStr) /* 색을 지정함 string 을 color 바꿈 */
        {
            if (ColorStr == null) ColorStr = "";

            if (ColorStr == "")
            {
                // Empty input gives the Desktop system color.
                return System.Drawing.Color.FromName("Desktop");
            }
            else
            {
                /* 255,255,255 */
                if (ColorStr.IndexOf(",") < 0)
                {
                    // Without a comma the whole string is read as one packed ARGB integer, e.g.
                    // -16777216 (0xFF000000) is opaque black.
                    return System.Drawing.Color.FromArgb(ColorStr.ToInteger());
                }
                else
                {
                    // Parts are read as R, G, B, then A, and any missing part keeps its default,
                    // e.g. "0,128" gives R 0, G 128, B 0, A 255. Color.FromArgb throws
                    // ArgumentException for a component outside 0–255.
                    string[] temp = ColorStr.Split(",");
                    int a = 255;
                    int r = 0;
                    int g = 0;
                    int b = 0;

                    if (temp.Length >= 1) r = ToInteger(temp[0]);
                    if (temp.Length >= 2) g = ToInteger(temp[1]);
                    if (temp.Length >= 3) b = ToInteger(temp[2]);
                    if (temp.Length >= 4) a = ToInteger(temp[3]);
                    return Color.FromArgb(a, r, g, b);
                }
            }
        }

        /// <summary>
        /// Writes "Name,Size,Style" with the style as its integer flag value, e.g. a bold 9-point
        /// Arial gives "Arial,9,1"; ToFont reads this form back.
        /// </summary>
        public string FromFont(Font fnt)
        {

            string fontText = "";
            fontText += fnt.Name + ",";
            fontText += fnt.Size.ToString() + ",";
            fontText += ExtensionObject.ToInteger(fnt.Style).ToString();
            return fontText;
        }

        public Font ToFont(string FontStr) /* Font을 지정 */
        {
            if (FontStr == null) FontStr = "";

            if (FontStr == "")
            {
                // Empty input returns the system menu font.
                return SystemInformation.MenuFont;
            }
            else
            {
                string[] parts = FontStr.Split(",");
                // Split always yields at least one element, so parts[0] exists; "Arial,9" has no
                // style part and gets a regular font.
                string FName = parts[0];
                string FSize = parts.Length > 1 ? parts[1] : "";
                string FStyle = parts.Length > 2 ? parts[2] : "";
                Font ttFont = null;

                if (FName != "" && FSize != "" && FStyle != "")
                {
                    ttFont = new Font(FName, FSize.ToFloat(), (FontStyle)FStyle.ToInteger());
                }
                else if (FName != "" && FSize != "")
                {
                    ttFont = new Font(FName, FSize.ToFloat());
                }


                // A name without a size leaves ttFont null, so callers must handle a null font.
                return ttFont;
            }
        }

        /// <summary>
        /// Writes R,G,B,A in the order ToColor(string) reads them. An empty color gives "0,0,0",
        /// which parses back as opaque black, not as Color.Empty.
        /// </summary>
        public string ToColor(Color Value)
        {
            string colorText = "0,0,0";

            if (!Value.IsEmpty)
            {
                colorText = Value.R.ToString() + "," +
                     Value.G.ToString() + "," +
                     Value.B.ToString() + "," +
                     Value.A.ToString();
            }

            return colorText;
        }


        /// <summary>
        /// The casts truncate toward zero, e.g. (1.9, -1.5, 10.7, 4.2) becomes (1, -1, 10, 4).
        /// </summary>
        public Rectangle ToRectangle(RectangleF Value)
        {
            return new Rectangle((int)(Value.Left),
                                  (int)(Value.Top),
                                  (int)(Value.Width),
                                  (int)(Value.Height));
        }

        /// <summary>
        /// Shrinks the rectangle by Space on every side, e.g. (0,0,100,50) with Space 5 gives
        /// (5,5,90,40). A negative Space grows it, and a Space over half a side gives a negative
        /// size.
        /// </summary>
        public Rectangle MakeSpace(Rectangle Value, int Space)
        {
            return new Rectangle(Value.Left + Space,
                                 Value.Top + Space,
                                 Value.Width - Space * 2,
                                 Value.Height - Space * 2);
        }

        /// <summary>
        /// Every int converts to float exactly at these magnitudes.
        /// </summary>
        public RectangleF ToRectangleF(Rectangle Value)
        {
            return new RectangleF((float)(Value.Left),
                                  (float)(Value.Top),
                                  (float)(Value.Width),
                                  (float)(Value.Height));
        }

        /// <summary>
        /// Makes a square centred on the given rectangle. With toMatchBig false the square has the
        /// short side, cropping the long side; with true it has the long side, extending the short
        /// side. tspace is then inset on every edge.
        /// </summary>
        public RectangleF ToImageRectangle(RectangleF ftnew, bool toMatchBig = true, float tspace = 0)
        {
            float max = 0;
            float pos = 0;
            if (!toMatchBig) // 짧은 변을 사각형으로 
            {
                if (ftnew.Width > ftnew.Height) // 이미지의 가로 세로 비율이 1:1 비율이 아닌 경우, 가로가 더 크다
                {

                    // E.g. 200x100 at (0,0): pos is 50, giving (50,0,100,100); with tspace 5 it
                    // gives (55,5,90,90).
                    max = ftnew.Height;
                    pos = (ftnew.Width - max) / 2.0f;
                    ftnew = new RectangleF(ftnew.X + pos + tspace, ftnew.Y + tspace,
                                           max - tspace * 2, ftnew.Height - tspace * 2);

                }
                else
                {

                    max = ftnew.Width;
                    pos = (ftnew.Height - max) / 2.0f;
                    ftnew = new RectangleF(ftnew.X + tspace, ftnew.Y + pos + tspace,
                                           ftnew.Width - tspace * 2, max - tspace * 2);

                }
            }
            else // 긴 변을 사각형으로 
            {
                if (ftnew.Width > ftnew.Height) // 이미지의 가로 세로 비율이 1:1 비율이 아닌 경우, 가로가 더 크다
                {

                    // E.g. 200x100 at (0,0): pos is 50, so Y moves to -50 and the height grows to
                    // 200, giving (0,-50,200,200) before tspace.
                    max = ftnew.Height;

                    pos = (ftnew.Width - max) / 2.0f;
                    ftnew = new RectangleF(ftnew.X + tspace, ftnew.Y - pos + tspace,
                                           ftnew.Width - tspace * 2, (ftnew.Height + pos * 2) - tspace * 2);


                }
                else
                {
                    max = ftnew.Width;

                    // E.g. 100x200: pos is 50, so X moves to -50 and the width grows to 200,
                    // giving (-50,0,200,200).
                    pos = (ftnew.Height - max) / 2.0f;
                    ftnew = new RectangleF(ftnew.X - pos + tspace, ftnew.Y + tspace,
                                           (ftnew.Width + pos * 2) - tspace * 2, ftnew.Height - tspace * 2);


                }

            }
            return ftnew;
        }
   
        /// <summary>
        /// Builds a complete one-group RTF document holding text in one color, size and style.
        /// Empty or null text returns "" instead of an empty document.
        /// </summary>
        public string ToRTF(string text, Color color, int fontSize, bool IsBold, bool IsUnderLine, bool IsStrike, bool IsItalic, bool addEnter)
        {

            if (text == null || text == "") return "";

            System.Text.StringBuilder strtemp = new System.Text.StringBuilder();


            // Only R, G and B reach the color table; the alpha channel is dropped.
            int rval = System.Convert.ToInt32(color.R);
            int gval = System.Convert.ToInt32(color.G);
            int bval = System.Convert.ToInt32(color.B);
            string strval = "";

            // ansicpg949 and fcharset129 declare Korean, so non-ASCII text is read in that code
            // page. Backslashes and braces in the text are escaped before it is added.
            strtemp.Append("{\\rtf1\\ansi\\ansicpg949\\deff0\\deflang1033\\deflangfe1042");
            strtemp.Append("{\\fonttbl{\\f0\\fnil\\fcharset129 \\'b5\\'b8\\'bf\\'f2;}}");
            // The leading ';' leaves entry 0 as the automatic color, so the given color is entry
            // 1, which \cf1 selects.
            strtemp.Append("{\\colortbl ;");
            strtemp.Append("\\red" + rval);
            strtemp.Append("\\green" + gval);
            strtemp.Append("\\blue" + bval + ";}");
            strtemp.Append("\\uc1\\pard\\cf1\\lang1042");

            // Style words are placed before the text and need no closing words, because the final
            // brace ends the group.
            if (IsBold) strtemp.Append("\\b");
            if (IsUnderLine) strtemp.Append("\\ul");
            if (IsStrike) strtemp.Append("\\strike");
            if (IsItalic) strtemp.Append("\\i");

            // A zero or negative size falls back to 10 points.
            if (fontSize <= 0) fontSize = 10;

            // \fs counts half-points, so a fontSize of 12 is written as \fs24.
            strtemp.Append("\\f0\\fs" + (fontSize * 2) + " ");
            // Backslashes are replaced first so the backslashes added before braces are not
            // doubled. Only CRLF pairs become \par; a lone \n is left as it is.
            strtemp.Append(text.ToString().Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}").Replace("\r\n", "\\par "));


            // addEnter adds a paragraph break before the group closes.
            if (addEnter)
            {
                strtemp.Append("\\par}");
            }
            else
            {
                strtemp.Append("}");
            }


            strval = strtemp.ToString();
            return strval;

        }

 
        /// <summary>
        /// Returns a new array of source followed by add, e.g. {"a"} and {"b","c"} give
        /// {"a","b","c"}. A null argument throws.
        /// </summary>
        public string[] AddArray(string[] source, string[] add)
        {
            string[] data = new string[source.Length + add.Length];

            source.CopyTo(data, 0);
            add.CopyTo(data, source.Length);

            return data;

        }
        #endregion 
        #region "Lisview 변환 처리"

        /// <summary>
        /// Writes a header line of column titles, then one line per item. The caller owns the
        /// returned writer and can pass it to TypeConvertTrim.
        /// </summary>
        public StringWriter ToCSV(ListView listData, bool OnlySelected = false)
        {
            StringWriter fstr = new StringWriter();
            int BaseData = 0;

            // With checkboxes shown, column 0 is left out of both the header and the rows.
            if (listData.CheckBoxes)
            {
                BaseData = 1;
            }

            for (int i = BaseData; i < listData.Columns.Count; i++)
            {
                // Every title and cell is followed by a comma, so each line ends with a trailing
                // comma.
                fstr.Write(listData.Columns[i].Text + ",");
            }

            fstr.WriteLine("");

            for (int j = 0; j < listData.Items.Count; j++)
            {

                if (OnlySelected)
                {
                    // OnlySelected filters on the item's Checked state, not on its selection.
                    if (!listData.Items[j].Checked) continue;
                }

                for (int i = BaseData; i < listData.Columns.Count; i++)
                {
                    // Commas in cell text become '.' so the field count per line stays fixed;
                    // there is no quoting. An item with fewer sub-items than columns throws
                    // ArgumentOutOfRangeException.
                    fstr.Write(listData.Items[j].SubItems[i].Text.Replace(",", ".") + ",");
                }

                fstr.WriteLine("");
            }

            return fstr;

        }

        /// <summary>
        /// Same column rule as ToCSV, but fields are separated by tab-pipe-tab and every item is
        /// written, with no checked filter.
        /// </summary>
        public StringWriter ToDebug(ListView listData)
        {
            StringWriter fstr = new StringWriter();
            int BaseData = 0;

            if (listData.CheckBoxes)
            {
                BaseData = 1;
            }

            for (int i = BaseData; i < listData.Columns.Count; i++)
            {
                fstr.Write(listData.Columns[i].Text + "\t|\t");
            }

            fstr.WriteLine("");

            for (int j = 0; j < listData.Items.Count; j++)
            {
                for (int i = BaseData; i < listData.Columns.Count; i++)
                {
                    fstr.Write(listData.Items[j].SubItems[i].Text + "\t|\t");
                }

                fstr.WriteLine("");
            }

            return fstr;

        }

        /// <summary>
        /// Looks up the entry whose name field matches Field, ignoring case and surrounding spaces.
        /// It returns that entry's Validation or Default field, or "" when no entry matches.
        /// </summary>
        public string GetDataFromDefault(string Field, string[] spDefStr, int DataType)
        {
            Field = Field.ToTrimLower();
            string retStr = "";

            for (int i = 0; i < spDefStr.Length; i++)
            {
                // Each entry is split on Var.spField; an entry with fewer than three fields is
                // skipped.
                string[] sp = spDefStr[i].Split(Var.spField);

                if (sp.Length < 3)
                    continue;

                if (sp[(int)SettingDefault.Enum_SettingDefault.Name].ToTrimLower() == Field)
                {
                    if (DataType == (int)Enum_DefaultType.Validation)
                    {
                        retStr = sp[(int)SettingDefault.Enum_SettingDefault.Validation];
                    }
                    else if (DataType == (int)Enum_DefaultType.Default)
                    {
                        retStr = sp[(int)SettingDefault.Enum_SettingDefault.Default];
                    }
                    // The search stops at the first matching name, even when DataType selects
                    // neither field, in which case the result stays "".
                    break;
                }

            }

            return retStr;
        }


        /// <summary>
        /// One line per element in the form "index : value", e.g. "0 : a".
        /// </summary>
        public string ToStringDebug(string[] source)
        {
            StringWriter fstr = new StringWriter();

            for (int i = 0; i < source.Length; i++)
            {
                fstr.WriteLine(i.ToString() + " : " + source[i]);
            }



            return fstr.ToString();
        }

        public string ToStringDebug(List<string> source)
        {
            StringWriter fstr = new StringWriter();

            for (int i = 0; i < source.Count; i++)
            {
                fstr.WriteLine(i.ToString() + " : " + source[i]);
            }



            return fstr.ToString();
        }
        /// <summary>
        /// Writes key + nvSP + value for each pair, with spData only between pairs, e.g. a=1 and
        /// b=2 give "a=1,b=2". Get(i) joins several values under one key with commas.
        /// </summary>
        public string ToAppendString(NameValueCollection source, string spData = ",", string nvSP = "=")
        {
            StringWriter fstr = new StringWriter();

            for (int i = 0; i < source.Count; i++)
            {
                fstr.Write(source.GetKey(i) + nvSP + source.Get(i));

                if (i != source.Count - 1) fstr.Write(spData);
            }


            return fstr.ToString();
        }

        public string ToAppendString(StringCollection source, string spData = ",")
        {
            StringWriter fstr = new StringWriter();

            for (int i = 0; i < source.Count; i++)
            {
                fstr.Write(source[i]);

                if (i != source.Count - 1) fstr.Write(spData);
            }


            return fstr.ToString();
        }

        /// <summary>
        /// Only this overload returns "" for null; the other ToAppendString overloads throw on a
        /// null source.
        /// </summary>
        public string ToAppendString(string[] source, string spData = ",")
        {
            if (source == null) return "";


            StringWriter fstr = new StringWriter();

            for (int i = 0; i < source.Length; i++)
            {
                fstr.Write(source[i]);

                if (i != source.Length - 1) fstr.Write(spData);
            }


            return fstr.ToString();
        }

        public string ToAppendString(List<string> source, string spData = ",")
        {
            StringWriter fstr = new StringWriter();

            for (int i = 0; i < source.Count; i++)
            {
                fstr.Write(source[i]);

                if (i != source.Count - 1) fstr.Write(spData);
            }


            return fstr.ToString();
        }

        /// <summary>
        /// Each int is written through TextWriter.Write, so a negative value keeps its sign, e.g.
        /// {1,-2} gives "1,-2".
        /// </summary>
        public string ToAppendString(int[] source, string spData = ",")
        {
            StringWriter fstr = new StringWriter();

            for (int i = 0; i < source.Length; i++)
            {
                fstr.Write(source[i]);

                if (i != source.Length - 1) fstr.Write(spData);
            }


            return fstr.ToString();
        }

        /// <summary>
        /// Floats are formatted with the writer's format provider, which for a new StringWriter is
        /// the current culture.
        /// </summary>
        public string ToAppendString(float[] source, string spData = ",")
        {
            StringWriter fstr = new StringWriter();
            for (int i = 0; i < source.Length; i++)
            {
                fstr.Write(source[i]);
                if (i != source.Length - 1) fstr.Write(spData);
            }

            return fstr.ToString();
        }

        /// <summary>
        /// Trims the text and replaces SOCKETDEFINE.spVar with ReplaceVar; ToDecodingSocketText
        /// reverses it. A round trip restores the text only when ReplaceVar did not already appear
        /// in it, and outer spaces are lost.
        /// </summary>
        public string ToEncodingSocketText(string data)
        {
            string retData = data.ToTrim().Replace(SOCKETDEFINE.spVar, SOCKETDEFINE.ReplaceVar);
            return retData;
        }


        public string ToDecodingSocketText(string data)
        {
            string retData = data.ToTrim().Replace(SOCKETDEFINE.ReplaceVar, SOCKETDEFINE.spVar);
            return retData;
        }

        /// <summary>
        /// The field separator is swapped before the record separator; ToDecodingSPText swaps both
        /// back in the same order.
        /// </summary>
        public string ToEncodingSPText(string data)
        {
            string retData = data.ToTrim().Replace(Var.spField, Var.spFieldEnc).Replace(Var.spRecord, Var.spRecordEnc);
            return retData;
        }


        public string ToDecodingSPText(string data)
        {
            string retData = data.ToTrim().Replace(Var.spFieldEnc, Var.spField).Replace(Var.spRecordEnc, Var.spRecord);
            return retData;
        }

        #endregion
        #region "값 환경 변수 변환"
        /// <summary>
        /// 00:00:00
        /// </summary>
        public string ToPeriodString(TimeSpan tt, bool ShowMilliSec = false, bool ShowDayPart = true, string MillisecFormat = "")
        {

            // Formats hours, minutes and seconds as two digits each, with an optional day prefix
            // and an optional milliseconds suffix.
            string strtemp = "";


            if (ShowDayPart)
            {
                // A day count appears only when it is nonzero, e.g. 1 day 2:03:04 gives "1일
                // 02:03:04".
                if (tt.Days == 0)
                {

                    strtemp = tt.Hours.ToString("00") + ":" +
                              tt.Minutes.ToString("00") + ":" +
                              tt.Seconds.ToString("00");

                }
                else
                {

                    strtemp = tt.Days.ToString() + "일 " +
                              tt.Hours.ToString("00") + ":" +
                              tt.Minutes.ToString("00") + ":" +
                              tt.Seconds.ToString("00");



                }
            }
            else
            {
                // Without the day part, days are folded into the hours, e.g. 1 day 2:03:04 gives
                // "26:03:04".
                strtemp = (tt.Days * 24 + tt.Hours).ToString("00") + ":" +
                          tt.Minutes.ToString("00") + ":" +
                          tt.Seconds.ToString("00");

            }


            // Milliseconds are appended as three digits, e.g. 7 ms gives ".007".
            if (ShowMilliSec) strtemp = strtemp + "." + tt.Milliseconds.ToString("000");

            return strtemp;
        }

        /// <summary>
        /// Splits a second count into hours, minutes and seconds, e.g. 3725 gives "01:02:05". The
        /// hours do not wrap at 24, so 90000 gives "25:00:00".
        /// </summary>
        public string ToPeriodString(int Secs)
        {
            string strtemp = "";
            strtemp = (Secs / 60 / 60).ToString("00") + ":" +
                      (Secs / 60 % 60).ToString("00") + ":" +
                      (Secs % 60).ToString("00");

            return strtemp;
        }

        /// <summary>
        /// Replaces the Enc log tokens with the Dec tokens; LogDec swaps them back. A null Source
        /// throws inside the try, the exception is caught, and null is returned.
        /// </summary>
        public string LogEnc(string Source)
        {
            try
            {
                Source = Source.Replace(Var.spLogLineEncRn, Var.spLogLineDecRn);
                Source = Source.Replace(Var.spLogLineEncn, Var.spLogLineDecn);
            }
            catch
            {
            }
            return Source;
        }

        public string LogDec(string Source)
        {
            try
            {
                Source = Source.Replace(Var.spLogLineDecRn, Var.spLogLineEncRn);
                Source = Source.Replace(Var.spLogLineDecn, Var.spLogLineEncn);
            }
            catch
            {
            }
            return Source;
        }

        #endregion

        #region "Control 기능 함수"

        /// <summary>
        /// Maps true to Set1 and false to Set2 for Enabled. It passes Current for Visible so
        /// visibility stays as it is across the whole subtree.
        /// </summary>
        public void SetEnable(Control pctrl, bool enable)
        {
            int enumEnable = (int)Enum_ControlStatusType.Current;

            if (enable == true)
                enumEnable = (int)Enum_ControlStatusType.Set1;
            else
                enumEnable = (int)Enum_ControlStatusType.Set2;

            SetControl(pctrl, enumEnable, (int)Enum_ControlStatusType.Current);


        }

        /// <summary>
        /// Mirror of SetEnable: it sets only Visible and passes Current for Enabled.
        /// </summary>
        public void SetVisible(Control pctrl, bool visible)
        {
            int enumVisible = (int)Enum_ControlStatusType.Current;

            if (visible == true)
                enumVisible = (int)Enum_ControlStatusType.Set1;
            else
                enumVisible = (int)Enum_ControlStatusType.Set2;

            SetControl(pctrl, (int)Enum_ControlStatusType.Current, enumVisible);


        }

        /// <summary>
        /// Applies the enable and visible codes to pctrl and, recursively, to every child control.
        /// Any code other than Set1 or Set2 leaves that property unchanged.
        /// </summary>
        public void SetControl(Control pctrl, int enable, int visible)
        {
            if (pctrl == null) return;

            if (enable == (int)Enum_ControlStatusType.Set1)
            {
                pctrl.Enabled = true;
            }
            else if (enable == (int)Enum_ControlStatusType.Set2)
            {
                pctrl.Enabled = false;
            }

            if (visible == (int)Enum_ControlStatusType.Set1)
            {
                pctrl.Visible = true;
            }
            else if (visible == (int)Enum_ControlStatusType.Set2)
            {
                pctrl.Visible = false;
            }


            for (int i = 0; i < pctrl.Controls.Count; i++)
            {
                SetControl(pctrl.Controls[i], enable, visible);
            }


        }

        /// <summary>
        /// Walks pctrl and all its children, setting each control's Text from the row column named
        /// after the control in lowercase. Containers such as panels also get their Text set when a
        /// column matches their name.
        /// </summary>
        public void SetDataRow(Control pctrl, DataRow drow)
        {
            if (pctrl == null) return;

            string strName = pctrl.Name.ToTrimLower();
            try
            {
                // A missing column or a null row throws here; the exception is caught so the walk
                // goes on to the children.
                pctrl.Text = drow[strName].ToString();
            }
            catch
            {
            }

            for (int i = 0; i < pctrl.Controls.Count; i++)
            {
                SetDataRow(pctrl.Controls[i], drow);
            }


        }
        #endregion
        #region "Enum값 변환 처리"

        /// <summary>
        /// Returns the value of the member whose name matches ignoring case and outer spaces.
        /// GetNames and GetValues list members in the same order, so index i pairs them. No match
        /// returns 0, which cannot be told apart from a member worth 0. The enum's underlying type
        /// must be int for the unboxing cast.
        /// </summary>
        public int GetEnumValue(Enum _enum, string name)
        {
            int result = 0;

            string[] nn = Enum.GetNames(_enum.GetType());

            Array av = Enum.GetValues(_enum.GetType());

            for (int i = 0; i < nn.Length; i++)
            {
                if (nn[i].ToTrimLower() == name.ToTrimLower())
                {
                    result = (int)av.GetValue(i);
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Maps each member name to its value as a string; aliases with the same value each get
        /// their own key.
        /// </summary>
        public NameValueCollection ToCollection(Enum _enum)
        {
            NameValueCollection nn = new NameValueCollection();

            string[] names = Enum.GetNames(_enum.GetType());

            Array av = Enum.GetValues(_enum.GetType());

            for (int i = 0; i < names.Length; i++)
            {
                nn.Set(names[i], ((int)av.GetValue(i)).ToString());
            }

            return nn;

        }
        /// <summary>
        /// GetValues returns members sorted by value, so aliases sit next to each other and
        /// comparing with the previous entry is enough to drop them.
        /// </summary>
        public List<NameValue> ToListNameValue(Enum _enum)
        {
            List<NameValue> nn = new List<NameValue>();

            string[] names = Enum.GetNames(_enum.GetType());

            Array av = Enum.GetValues(_enum.GetType());

            for (int i = 0; i < names.Length; i++)
            {
                // Another spelling of a member (same value) is no second entry; the entry takes
                // the name the enum declares first.
                if (i > 0 && av.GetValue(i).Equals(av.GetValue(i - 1))) continue;
                nn.Add(new NameValue(((Enum)av.GetValue(i)).ToDeclaredName(), ((int)av.GetValue(i)).ToString()));
            }

            return nn;

        }


        /// <summary>
        /// An array of an enum type lists its element enum. Any other non-enum type makes
        /// Enum.GetNames throw ArgumentException.
        /// </summary>
        public List<NameValue> ToListNameValue(System.Type _enum)
        {
            List<NameValue> nn = new List<NameValue>();
            string[] names;
            Array av;

            if (_enum.IsArray)
            {
                System.Type ty = _enum.GetElementType();

                if (ty.IsEnum)
                {
                    return ToListNameValue(ty);
                }

            }

            names = Enum.GetNames(_enum);

            av = Enum.GetValues(_enum);

            for (int i = 0; i < names.Length; i++)
            {
                // Another spelling of a member (same value) is no second entry; the entry takes
                // the name the enum declares first.
                if (i > 0 && av.GetValue(i).Equals(av.GetValue(i - 1))) continue;
                nn.Add(new NameValue(((Enum)av.GetValue(i)).ToDeclaredName(), ((int)av.GetValue(i)).ToString()));
            }

            return nn;

        }

        #endregion
        #region "ListView 변환 처리"

        /// <summary>
        /// Forwards with no description and no flexible column.
        /// </summary>
        public void ToLogFile(ListView view, string FileName)
        {
            ToLogFile(view, FileName, "", null);
        }

        /// <summary>
        /// Appends the list to a text log. A new file first gets a "[D]" description line and an
        /// "[H]" line describing the kept columns; then each item is written as one line of cell
        /// texts followed by its fore and back colors.
        /// </summary>
        public void ToLogFile(ListView view, string FileName, string FileDesc, ColumnHeader FlexibleHeader)
        {
            bool showColumnOmitZeroColumn = false;
            bool showColumnOmitCheckCond = false;


            if (view == null) return;


            // The header lines are written only when the file is not reported as existing, so
            // later calls add rows under the first header.
            if (!iasm.File.FileExist(FileName, true))
            {
                StringWriter head = new StringWriter();
                for (int i = 0; i < view.Columns.Count; i++)
                {
                    bool bAcc = true;
                    if (showColumnOmitZeroColumn && view.Columns[i].Width == 0) bAcc = false;
                    // Both flags are false, so zero-width columns are kept and columns titled
                    // "no", "chk" or "순번" are dropped.
                    if (!showColumnOmitCheckCond && (view.Columns[i].Text.ToTrimLower() == "no" || view.Columns[i].Text.ToTrimLower() == "chk" || view.Columns[i].Text.ToTrimLower() == "순번")) bAcc = false;

                    if (bAcc)
                    {
                        string strWidth = view.Columns[i].Width.ToString();

                        // The column passed as FlexibleHeader records "flex" instead of a pixel
                        // width.
                        if (view.Columns[i] == FlexibleHeader) strWidth = "flex";

                        head.Write(LogEnc(view.Columns[i].Text) + Var.spLog2
                                + strWidth + Var.spLog2
                                    + ((int)view.Columns[i].TextAlign).ToString()
                                        + Var.spLog1);
                    }
                }


                iasm.File.AppendLine(FileName, "[D]" + LogEnc(FileDesc), "");
                iasm.File.AppendLine(FileName, "[H]" + head.ToString(), "");
            }


            for (int j = 0; j < view.Items.Count; j++)
            {
                StringWriter sb = new StringWriter();

                ListViewItem dr = view.Items[j];
                // This filter must match the header filter so row fields line up with header
                // columns. It indexes view.Columns[i], so an item with more sub-items than columns
                // throws here.
                for (int i = 0; i < dr.SubItems.Count; i++)
                {
                    bool bAcc = true;
                    if (showColumnOmitZeroColumn && view.Columns[i].Width == 0) bAcc = false;
                    if (!showColumnOmitCheckCond && (view.Columns[i].Text.ToTrimLower() == "no" || view.Columns[i].Text.ToTrimLower() == "chk" || view.Columns[i].Text.ToTrimLower() == "순번")) bAcc = false;
                    if (bAcc) sb.Write(LogEnc(dr.SubItems[i].Text) + Var.spLog1);
                }
                // The colors are written as ARGB integers, e.g. black text gives -16777216.
                iasm.File.AppendLine(FileName, sb.ToString() + Var.spLog2 +
                                          dr.ForeColor.ToArgb().ToString() + Var.spLog2 + dr.BackColor.ToArgb().ToString(), "");
            }

        }

        public void ToLogFile(ListViewItem nn, string FileName)
        {
            ToLogFile(nn, FileName, "", null);
        }

        /// <summary>
        /// Single-item form of the ListView writer with the same header and row format; the item
        /// must belong to a ListView, or nothing is written.
        /// </summary>
        public void ToLogFile(ListViewItem nn, string FileName, string FileDesc, ColumnHeader FlexibleHeader)
        {

            if (nn == null || nn.ListView == null) return;

            ListView view = nn.ListView;


            bool showColumnOmitZeroColumn = false;
            bool showColumnOmitCheckCond = false;

            if (!iasm.File.FileExist(FileName, true))
            {
                StringWriter head = new StringWriter();
                for (int i = 0; i < view.Columns.Count; i++)
                {
                    bool bAcc = true;
                    if (showColumnOmitZeroColumn && view.Columns[i].Width == 0) bAcc = false;
                    if (!showColumnOmitCheckCond && (view.Columns[i].Text.ToTrimLower() == "no" || view.Columns[i].Text.ToTrimLower() == "chk" || view.Columns[i].Text.ToTrimLower() == "순번")) bAcc = false;

                    if (bAcc)
                    {
                        string strWidth = view.Columns[i].Width.ToString();

                        if (view.Columns[i] == FlexibleHeader) strWidth = "flex";

                        head.Write(LogEnc(view.Columns[i].Text) + Var.spLog2
                                + strWidth + Var.spLog2
                                    + ((int)view.Columns[i].TextAlign).ToString()
                                        + Var.spLog1);
                    }
                }

                iasm.File.AppendLine(FileName, "[D]" + LogEnc(FileDesc), "");
                iasm.File.AppendLine(FileName, "[H]" + head.ToString(), "");
            }

            StringWriter sb = new StringWriter();
            try
            {
                for (int i = 0; i < nn.SubItems.Count; i++)
                {
                    // A failure on one column skips only that cell; the outer catch hides any
                    // error from the file write.
                    try
                    {
                        bool bAcc = true;
                        if (showColumnOmitZeroColumn && nn.ListView.Columns[i].Width == 0) bAcc = false;
                        if (!showColumnOmitCheckCond && (nn.ListView.Columns[i].Text.ToTrimLower() == "no" || nn.ListView.Columns[i].Text.ToTrimLower() == "chk" || nn.ListView.Columns[i].Text.ToTrimLower() == "순번")) bAcc = false;
                        if (bAcc) sb.Write(LogEnc(nn.SubItems[i].Text) + Var.spLog1);
                    }
                    catch
                    {
                    }

                }
                iasm.File.AppendLine(FileName, sb.ToString() + Var.spLog2 +
                                          nn.ForeColor.ToArgb().ToString() + Var.spLog2 + nn.BackColor.ToArgb().ToString(), "");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes each column as "[Title]" followed by its value and a blank line. With
        /// VisibleCheck on, zero-width columns are skipped. nn.ListView must not be null.
        /// </summary>
        public string ToStringDebug(ListViewItem nn, bool VisibleCheck)
        {
            if (nn == null) return "";

            string spStr = "\r\n";


            StringWriter fstr = new StringWriter();
            for (int i = 0; i < nn.SubItems.Count; i++)
            {
                bool ss = true;

                // Sub-items beyond the column count have no title, so the loop stops there.
                if (i >= nn.ListView.Columns.Count)
                {
                    break;
                }

                if (VisibleCheck)
                    if (nn.ListView.Columns[i].Width == 0) ss = false;

                if (ss)
                {
                    fstr.Write("[" + nn.ListView.Columns[i].Text + "]" + spStr);
                    fstr.Write(nn.SubItems[i].Text + spStr + spStr);

                }
            }


            return fstr.ToString();
        }


        /// <summary>
        /// Returns code page 51949, the same code page the conversion methods below label EUC-KR.
        /// </summary>
        public System.Text.Encoding HanEncoding()
        {
            int codePage = 51949;
            System.Text.Encoding euckr = System.Text.Encoding.GetEncoding(codePage);

            return euckr;
        }

        /// <summary>
        /// Encodes text with the given encoding; a null text throws.
        /// </summary>
        public byte[] EncodingTextByte(System.Text.Encoding target, string text)
        {
            byte[] bytes = target.GetBytes(text);

            return bytes;


        }

        /// <summary>
        /// Decodes bytes with the given encoding; a null array throws.
        /// </summary>
        public string DeEncodingTextByte(System.Text.Encoding target, byte[] text)
        {
            return target.GetString(text);
        }

        /// <summary>
        /// Encodes to UTF-8 and decodes with UTF-8, so well-formed text comes back equal to the
        /// input.
        /// </summary>
        public string EucKrToUTF8(string KRText)
        {
            string result = "";

            System.Text.Encoding krEncoding;
            int codePage = 51949;

            System.Text.Encoding Utf8Encoding = System.Text.Encoding.UTF8; //UTF-8
            krEncoding = System.Text.Encoding.GetEncoding(codePage); // EUC-KR

            byte[] input = Utf8Encoding.GetBytes(KRText);
            result = Utf8Encoding.GetString(input);

            return result;


        }

        /// <summary>
        /// 유니코드 utf8 텍스트 -> 유니코드
        /// </summary>
        public string UTF8toUniCode(string utf8text)
        {
            string result = "";

            // The UTF-8 bytes are converted to UTF-16 before they are decoded as UTF-16.
            byte[] b = System.Text.Encoding.UTF8.GetBytes(utf8text);
            result = System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, b));
            return result;


        }


        /// <summary>
        /// Encodes and decodes with code page 51949, so characters that code page lacks come back
        /// as the default replacement '?' and all others are unchanged.
        /// </summary>
        public string UTF8ToEucKr(string UtfText)
        {
            string result = "";

            int codePage = 51949;

            System.Text.Encoding Utf8Encoding = System.Text.Encoding.UTF8; //UTF-8
            System.Text.Encoding krEncoding = System.Text.Encoding.GetEncoding(codePage); // EUC-KR

            byte[] input = krEncoding.GetBytes(UtfText);
            result = krEncoding.GetString(input);

            return result;


        }


        #endregion
        #region "Menu 변환 처리"
        /// <summary>
        /// Uses the button's name and text for the new item and gives it no image.
        /// </summary>
        public ToolStripMenuItem MakeMenu(ToolStripMenuItem pMenu, System.Windows.Forms.Button btn, string MenuDesc)
        {
            return MakeMenu(pMenu, btn.Name, btn.Text, MenuDesc, null);
        }

        /// <summary>
        /// The parent is taken from btn.ParentMenu and the image from btn.ButtonImage.
        /// </summary>
        public ToolStripMenuItem MakeMenu(Win.Tool.UI.ButtonEx btn, string MenuDesc)
        {
            return MakeMenu(btn.ParentMenu, btn.Name, btn.Text, MenuDesc, btn.ButtonImage);
        }

        /// <summary>
        /// Creates a new parent item and adds the child under it, but returns only the child.
        /// </summary>
        public ToolStripMenuItem MakeMenu(string pMenuKey, string pMenuText, string pMenuDesc, Image pImg,
                                                string MenuKey, string MenuText, string MenuDesc, Image Img = null)
        {

            ToolStripMenuItem pMenu = new ToolStripMenuItem();
            pMenu.Name = pMenuKey;
            pMenu.Text = pMenuText;
            pMenu.ToolTipText = pMenuDesc;
            pMenu.Image = pImg;
            return MakeMenu(pMenu, MenuKey, MenuText, MenuDesc, Img);
        }

        /// <summary>
        /// With a null pMenu the item is returned without being attached to any menu.
        /// </summary>
        public ToolStripMenuItem MakeMenu(ToolStripMenuItem pMenu, string MenuKey, string MenuText, string MenuDesc, Image Img = null)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = MenuKey;
            item.Text = MenuText;
            item.ToolTipText = MenuDesc;
            item.Image = Img;

            if (pMenu != null) pMenu.DropDownItems.Add(item);

            return item;

        }

        /// <summary>
        /// Copies name, text, sizing, tooltip, colors and text alignment into a new menu item; it
        /// assigns no click handlers and no sub-items. A null img keeps the source item's image.
        /// </summary>
        public ToolStripMenuItem MakeMenu(ToolStripItem pMenu, Image img)
        {
            ToolStripMenuItem nMenu = new ToolStripMenuItem();

            nMenu.Name = pMenu.Name;
            nMenu.Text = pMenu.Text;
            nMenu.AutoSize = pMenu.AutoSize;
            nMenu.AutoToolTip = pMenu.AutoToolTip;
            nMenu.ToolTipText = pMenu.ToolTipText;

            if (img == null)
            {
                nMenu.Image = pMenu.Image;
            }
            else
            {
                nMenu.Image = img;
            }

            nMenu.ForeColor = pMenu.ForeColor;
            nMenu.TextAlign = pMenu.TextAlign;

            return nMenu;

        }
        #endregion

    }
}
