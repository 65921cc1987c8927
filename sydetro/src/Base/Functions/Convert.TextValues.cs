/*
 * Converts values between their runtime types and text for editing, storage and debug listings,
 * and builds a header block at the top of a tool-strip drop-down menu. ToTextBoxEx and
 * FromTextBoxEx form one pair, keyed on InputMode and the target type, for showing and reading
 * values in a text box. ToStringValue and FromStringValue form a second pair: collections are
 * joined with a caller-chosen separator, and Var.spFieldEnc stands in for that separator inside
 * items. EncodeTextArray and DecodeTextArray do the same for plain string arrays with Var.spField.
 * ClassDebug, ClassDebugSimple and ClassDebugAll read an object's public properties and fields by
 * reflection and render values through ToStringValue, with ClassDebugAll recursing into nested
 * objects with indentation.
 */
using System;
using sydetro.Type;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using sydetro;
namespace sydetro.Base.Functions
{
    public partial class Convert : CBase{
        #region #1 작업 기능 함수 구현(Methord)
        /// <summary>
        /// 특정 버튼에 DescText가 있는 메뉴를 추가한다.
        /// </summary>
        /// <param name="AddedButton">추가하고자 하는 버튼 객체</param>
        /// <param name="DescText">Description 글자</param>
        /// <param name="Line2">2번째 줄 Defalut.Null</param>
        /// <param name="imgIcon">버튼 앞 아이콘</param>
        /// <param name="MaxMenuWidth">최대 메뉴 폭 Defalut.250</param>
        /// <returns></returns>
        public ToolStripMenuItem AddButtonTopDesc(ToolStripDropDownButton AddedButton, string DescText, string Line2 = "", Image imgIcon = null, int MaxMenuWidth = 250)
        {
            // With a null button nothing is inserted and null is returned. Otherwise the value
            // returned is the description item, not the strips placed around it.
            if (AddedButton == null) return null;
            AddedButton.AutoToolTip = false; AddedButton.ToolTipText = "";

            // Items go in at fixed indexes from 0, so they sit above whatever the drop-down
            // already holds, and calling twice stacks two header blocks. Final order: a 1-pixel
            // Gainsboro strip at 0, the description at 1, the optional second line at 2, then a
            // 2-pixel Gainsboro strip and a 1-pixel Gray strip.
            ToolStripMenuItem tsmiT = new ToolStripMenuItem();
            // Every header item is disabled, so clicking it does nothing.
            tsmiT.Enabled = false;
            tsmiT.Name = "descItem0";            tsmiT.Text = "";            tsmiT.BackColor = Color.Gainsboro;
            // AutoSize is turned off again after Width is set to MaxMenuWidth, so the explicit
            // 1-pixel Height that follows is kept rather than sized automatically.
            tsmiT.AutoSize = true; tsmiT.Width = MaxMenuWidth; tsmiT.AutoSize = false;            tsmiT.Height = 1;
            tsmiT.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            AddedButton.DropDownItems.Insert(0, tsmiT);

            ToolStripMenuItem tsmi = new ToolStripMenuItem();
            tsmi.Enabled = false;
            tsmi.Name = "descItem"; tsmi.Text = DescText; tsmi.ForeColor = System.Drawing.Color.Silver; tsmi.BackColor = System.Drawing.Color.Ivory;
            if (imgIcon != null) tsmi.Image = imgIcon;
            AddedButton.DropDownItems.Insert(1, tsmi);
            // i marks where the closing strips go: 2 with no second line, 3 when Line2 takes index
            // 2. The last strip then lands at i + 1, which is index 3 or 4.
            int i = 2;     
            // Only the exact empty string skips the second line; a null Line2 still inserts an
            // item.
            if (Line2 != "")
            {
                ToolStripMenuItem tsmi2 = new ToolStripMenuItem();
                tsmi2.Enabled = false;
                tsmi2.Name = "descItem2";                tsmi2.Text = Line2;                tsmi2.ForeColor = Color.Silver;                tsmi2.BackColor = Color.Ivory;
                AddedButton.DropDownItems.Insert(2, tsmi2);
                i = 3;
            }

            ToolStripMenuItem tsmi3 = new ToolStripMenuItem();
            tsmi3.Enabled = false;
            tsmi3.Name = "descItem3";            tsmi3.Text = "";            tsmi3.BackColor = Color.Gainsboro;
            tsmi3.AutoSize = true;            tsmi3.Width = MaxMenuWidth;            tsmi3.AutoSize = false;            tsmi3.Height = 2;
            AddedButton.DropDownItems.Insert(i, tsmi3);

            ToolStripMenuItem tsmi4 = new ToolStripMenuItem();
            tsmi4.Enabled = false;
            tsmi4.Name = "descItem4";            tsmi4.Text = "";            tsmi4.BackColor = Color.Gray;
            tsmi4.AutoSize = true;            tsmi4.Width = MaxMenuWidth;            tsmi4.AutoSize = false;            tsmi4.Height = 1;
            AddedButton.DropDownItems.Insert(i + 1, tsmi4);
            return tsmi;
        }

        /// <summary>
        /// 1개 이상의 InputMode를 1개로 만든다. (배열 형식 -> 단일 형식)
        /// </summary>
        /// <param name="tMode">입력형식</param>
        public InputMode ToSingleInputMode(InputMode tMode)
        {
            // Any mode not listed is returned unchanged, so modes that are already single pass
            // straight through.
            switch (tMode)
            {
                case InputMode.DoubleArray: tMode = InputMode.NumberInputMode; break;
                case InputMode.IntArray: tMode = InputMode.NumberInputMode; break;
                case InputMode.NameValueArray: tMode = InputMode.NameValue; break;
                case InputMode.StringArray: tMode = InputMode.Normal; break;
            }
            return tMode;
        }

        /// <summary>
        /// 컨트롤 형식에 따른 TextBox용 보여지는 값을 가져온다. [Main] + [ColorValue]
        /// </summary>
        /// <param name="tMode">입력 형식</param>
        /// <param name="SourceType">Source형식</param>
        /// <param name="value">값</param>
        /// <returns></returns>
        public string ToTextBoxEx(InputMode tMode, System.Type SourceType, object value)
        {
            // Branches are tried in a fixed order and the first match wins: enum, array, bool,
            // number, then colour. A value whose type is an enum or a number is therefore
            // formatted by that earlier branch even in ColorSelector mode. With no type, the
            // result is the empty string.
            string result = "";
            if (SourceType == null) return result;
            // 1. Enum - 번호
            if (SourceType.IsEnum)
            {
                // Enums are shown as their underlying number. FromTextBoxEx passes this text to
                // Enum.Parse, which accepts numeric strings, so the value reads back to the same
                // member.
                result = value.ToInteger().ToString();
            }
            // 2. 배열 형식 - / \r\n
            else if (SourceType.IsArray)
            {
                // Each item is written followed by Var.spField, and RemoveRight with that
                // separator is applied to the joined text. FromTextBoxEx splits on the same
                // separator.
                StringWriter rr = new StringWriter();
                IEnumerable en = value as IEnumerable;
                // A value that is not enumerable, null included, leaves the writer empty.
                if (en != null)
                {
                    foreach (object sss in en)
                        rr.Write(sss.ToString() + Var.spField);                    
                }
                result = rr.ToString().RemoveRight(Var.spField);
            }
            else if (SourceType == typeof(bool))
            {
                // Bools are written through ToTrimLower and read back by FromTextBoxEx with
                // ToBool.
                result = value.ToBool().ToTrimLower();
            }
            else if (SourceType.isNumberField())
            {
                // Numbers use the same ToTrim text as the fallback; FromTextBoxEx then chooses the
                // parser from the exact numeric type.
                result = value.ToTrim("");
            }
            else if (tMode == InputMode.ColorSelector)
            {
                // A Color becomes its signed ARGB integer text; opaque white, for example, gives
                // -1. FromTextBoxEx turns that text back with Color.FromArgb. If the cast fails,
                // the value's plain text is used. For ColorSelector with any other source type,
                // the result stays empty.
                if (SourceType == typeof(System.Drawing.Color))
                {                    
                    // Color 형식.
                    try
                    {
                        result = ((Color)value).ToArgb().ToString();
                    }
                    catch
                    {
                        result = value.ToTrim("");
                    }
                }
            }
            else
            {
                // Every remaining type falls back to the ToTrim text of the value.
                result = value.ToTrim("");
            }
            return result;
        }
                
        /// <summary>
        /// 텍스트 박스에 있는 값을 실제 변수 형식으로 만든다 [Main + ColorValue]
        /// </summary>
        /// <param name="tMode">입력 형식</param>
        /// <param name="SourceType">변환되서 들어가려고하는 객체 형식</param>
        /// <param name="text">텍스트 박스에 입력되어 있는 값</param>
        public object FromTextBoxEx(InputMode tMode, System.Type SourceType, string text)
        {
            // Uses the same branch order as ToTextBoxEx. Failures inside the try blocks are
            // swallowed and leave the result null, so callers get null back for text that will not
            // convert.
            object result = null;
            if (SourceType == null)return result;
            if (SourceType.IsEnum)
            {
                try
                {
                    // Enum.Parse accepts a member name or the number written by ToTextBoxEx; text
                    // that is neither leaves the result null.
                    result = Enum.Parse(SourceType, text);
                }
                catch { }
            }

            else if (SourceType.IsArray)
            {
                // Empty text yields null, not an empty array.
                if (text == "") return null;
                string[] datas = text.Split(Var.spField);
                System.Type Element = SourceType.GetElementType();
                // The array length equals the number of pieces after splitting on Var.spField,
                // matching the join done in ToTextBoxEx.
                Array arr = iasm.Convert.GetNewObjectArray(Element, datas.Length);
                for (int i = 0; i < arr.Length; i++)
                {
                    // Each element is converted on its own. An exception there is swallowed and
                    // only that slot is left as it was, so one bad piece does not lose the others.
                    try
                    {
                        if (Element == typeof(ushort))
                        {
                            arr.SetValue(datas[i].ToUShort(), i);
                        }
                        else if (Element == typeof(short))
                        {
                            arr.SetValue(datas[i].ToShort(), i);
                        }
                        else if (Element == typeof(uint))
                        {
                            arr.SetValue(datas[i].ToUInteger(), i);
                        }
                        else if (Element == typeof(int))
                        {
                            arr.SetValue(datas[i].ToInteger(), i);
                        }
                        else if (Element == typeof(ulong))
                        {
                            arr.SetValue(datas[i].ToULong(), i);
                        }
                        else if (Element == typeof(long))
                        {
                            arr.SetValue(datas[i].ToLong(), i);
                        }
                        else
                        {
                            // Element types not listed above receive the raw piece text.
                            arr.SetValue(datas[i], i);
                        }
                    }
                    catch
                    {
                    }

                }
                result = arr;
            }
            else if (SourceType == typeof(bool))
            {
                result = text.ToBool();
            }
            else if (SourceType.isNumberField())
            {
                // ushort, short, ulong and long use the framework System.Convert parsers, which
                // throw on empty, non-numeric or out-of-range text; the catch then leaves the
                // result null. For example, "70000" read as ushort overflows, so null is returned.
                if (SourceType == typeof(ushort))
                {
                    try
                    {
                        result = System.Convert.ToUInt16(text);
                    }
                    catch
                    {
                    }
                }
                else if (SourceType == typeof(short))
                {
                    try
                    {
                        result = System.Convert.ToInt16(text);
                    }
                    catch
                    {
                    }
                }
                else if (SourceType == typeof(uint))
                {
                    result = text.ToUInteger();
                }
                else if (SourceType == typeof(int))
                {
                    result = text.ToInteger();
                }
                else if (SourceType == typeof(ulong))
                {
                    try
                    {
                        result = System.Convert.ToUInt64(text);
                    }
                    catch
                    {
                    }
                }
                else if (SourceType == typeof(long))
                {
                    try
                    {
                        result = System.Convert.ToInt64(text);
                    }
                    catch
                    {
                    }
                }
                else if (SourceType == typeof(float))
                {
                    result = text.ToFloat();
                }
                else if (SourceType == typeof(double))
                {
                    result = text.ToDouble();
                }
                else if (SourceType == typeof(byte))
                {
                    try
                    {
                        // The text is first read as an int and then cast to byte.
                        result = (byte)text.ToInteger();
                    }
                    catch
                    {
                    }
                }

            }
            else if (tMode == InputMode.ColorSelector)
            {                
                if (SourceType == typeof(System.Drawing.Color))
                {
                    try
                    {
                        // Color.FromArgb reverses the ToArgb text written by ToTextBoxEx, so -1
                        // gives opaque white again. Any other source type under ColorSelector
                        // returns null.
                        result = Color.FromArgb(text.ToInteger());
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // Every remaining type keeps the text exactly as typed, which is what string
                // targets receive.
                result = text;
            }
            return result;
        }

        /// <summary>
        /// Object를 생성한다
        /// </summary>
        /// <param name="t">객체 형식</param>
        /// <returns></returns>
        public Object GetNewObject(System.Type t)
        {
            // Activator.CreateInstance needs a public parameterless constructor, which value types
            // always have. A null type, an abstract type or a constructor that throws ends in the
            // catch, and null is returned.
            try
            {
                return Activator.CreateInstance(t);
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// 지정한 형식에 따라 배열 유형을 생성한다.
        /// </summary>
        /// <param name="t">객체 형식</param>
        /// <param name="TLen">배열 개수</param>
        /// <returns></returns>
        public System.Array GetNewObjectArray(System.Type t, int TLen)
        {
            // Array.CreateInstance fills every slot with the element type's default, such as 0,
            // false or null. A negative TLen throws ArgumentOutOfRangeException, which is not
            // caught here.
            System.Array arr = System.Array.CreateInstance(t, TLen);
            return arr;
        }

        /// <summary>
        /// 텍스트 배열을 하나의 문자로 만든다
        /// </summary>
        /// <param name="sourceText">해당 문자열</param>
        public string EncodeTextArray(string[] sourceText)
        {
            // A null array gives the empty string. In each item, Var.spField is replaced by
            // Var.spFieldEnc before writing, so a separator inside an item cannot split it later.
            // DecodeTextArray splits first and restores the separator inside each piece
            // afterwards.
            if (sourceText == null) return "";
            StringWriter sw = new StringWriter();
            for (int i = 0; i < sourceText.Length; i++)
            {
                sw.Write(sourceText[i].ReplaceEx(Var.spField, Var.spFieldEnc, false));
                sw.Write(Var.spField);
            }
            // Every item, the last included, is followed by spField, and RemoveRight with spField
            // is applied to the result.
            return sw.ToString().RemoveRight(Var.spField);
        }

        /// <summary>
        /// 하나로 합쳐진 문자를 다시 배열로 나눈다.
        /// </summary>
        /// <param name="sourceText">해당 문자열</param>
        /// <returns></returns>
        public string[] DecodeTextArray(string sourceText)
        {
            // Empty or blank text gives null rather than an empty array, so callers must check for
            // null.
            if (sourceText.ToTrim() == "") return null;
            // With no separator, the text is returned as one item, with spFieldEnc restored.
            if (sourceText.indexOfEx(Var.spField) < 0)
            {
                return new string[] { sourceText.ReplaceEx(Var.spFieldEnc, Var.spField, false) };    
            }
            // Splitting happens before the escape is undone. Undoing it first would turn escaped
            // separators back into real ones and break items apart.
            string[] rData = sourceText.Split(Var.spField);
            for ( int i = 0 ; i < rData.Length; i++)
                rData[i] = rData[i].ReplaceEx(Var.spFieldEnc, Var.spField, false);
            return rData;
        }

        /// <summary>
        /// 선택한 문자배열 인덱스에 해당되는 문자열을 불러온다
        /// </summary>
        /// <param name="sourceText">해당 시스템 문자열</param>
        /// <param name="index">스트링 배열 인덱스</param>
        /// <returns></returns>
        public string GetDecodeTextArray(string sourceText, int index)
        {
            // The result is the empty string when the text decodes to null or the index is past
            // the end. Example: for items "a" and "b" joined by spField, index 1 gives "b" and
            // index 2 gives "".
            string ss = "";
            string[] rData = DecodeTextArray(sourceText);
            if (rData != null && rData.Length > index)ss = rData[index];
            return ss;
        }

        /// <summary>
        /// Object 형식을 문자 형식으로 변환한다. [1차원 배열만 사용 가능]
        /// </summary>
        /// <param name="Value">만들고자하는 객체</param>
        /// <param name="AppendData">배열 값 사이의 구분자 [기본 , ]</param>
        /// <param name="enterData">2차원 배열일 때의 행 변환 구분자 [기본 ₩n]</param>
        public string ToStringValue(object Value, string AppendData = ",", string enterData = "\r\n")
        {
            // Null gives the empty string. Unlike ToTextBoxEx, the branch is chosen from the
            // runtime type of Value, and only the exact types listed are recognised. Anything
            // else, such as byte, decimal or byte[], falls to the last branch.
            string result = "";
            if (Value == null) return result;
            System.Type tp = Value.GetType();
            if (tp == typeof(List<POINT>))
            {
                StringWriter rr = new StringWriter();
                // The header uses Type.Name, which for a generic list is "List`1". Each point
                // follows on its own line, numbered from 1, and the text ends with a line break.
                // Example: points (3,4) and (5,6) give "[List`1]", "[1] 3 , 4" and "[2] 5 , 6".
                rr.WriteLine("[" + tp.Name + "]");
                List<POINT> points = Value as List<POINT>;
                for (int i = 0; i < points.Count; i++) rr.WriteLine("[" + (i + 1).ToString() + "] " + points[i].X.ToString() + " , " + points[i].Y.ToString());
                return rr.ToString();
            }
            // 형식 문자
            if (tp.IsEnum)
            {
                // Enum, string, bool and the listed number types are written with plain ToString.
                // FromStringValue reads them back with Enum.Parse, ToBool or ToNumberValue.
                result = Value.ToString();
            }

            else if (tp == typeof(string))
            {
                result = Value.ToString();
            }

            else if (tp == typeof(bool))
            {
                result = Value.ToString();
            }

            // 숫자.
            else if (tp == typeof(Int16) || tp == typeof(int) || tp == typeof(long) || tp == typeof(UInt16) || tp == typeof(UInt32) || tp == typeof(UInt64) || tp == typeof(float) || tp == typeof(double))
            {
                result = Value.ToString();
            }
            // 숫자 배열 1차원
            else if (tp == typeof(Int16[]) || tp == typeof(Int32[]) || tp == typeof(Int64[]) || tp == typeof(UInt16[]) || tp == typeof(UInt32[]) || tp == typeof(UInt64[]) || tp == typeof(float[]) || tp == typeof(double[])
                || tp == typeof(List<Int16>) || tp == typeof(List<Int32>) || tp == typeof(List<Int64>) || tp == typeof(List<UInt16>) || tp == typeof(List<UInt32>) || tp == typeof(List<UInt64>) || tp == typeof(List<float>) || tp == typeof(List<double>)
                || tp == typeof(HwCommList<Int16>) || tp == typeof(HwCommList<Int32>) || tp == typeof(HwCommList<Int64>) || tp == typeof(HwCommList<UInt16>) || tp == typeof(HwCommList<UInt32>) || tp == typeof(HwCommList<UInt64>) || tp == typeof(HwCommList<float>) || tp == typeof(HwCommList<double>)
                )
            {
                // Inside each item, AppendData is replaced by Var.spFieldEnc before writing.
                // FromStringValue splits on AppendData first and then restores it, so an item
                // containing the separator survives the round trip. Example with ",": string items
                // "a,b" and "c" are written as "a", spFieldEnc, "b,c,", and RemoveRight is then
                // applied with ",".
                StringWriter rr = new StringWriter();
                IEnumerable en = Value as IEnumerable;
                if (en != null)
                {
                    foreach (object sss in en)
                    {
                        rr.Write(sss.ToString().ReplaceEx(AppendData, Var.spFieldEnc, false) + AppendData);
                    }
                    result = rr.ToString().RemoveRight(AppendData);
                }
            }
            // 문자 배열
            else if (tp == typeof(string[]) || tp == typeof(List<string>) || tp == typeof(HwCommList<string>))
            {
                // String arrays and lists use the same joining and escaping as the number lists.
                StringWriter rr = new StringWriter();
                IEnumerable en = Value as IEnumerable;
                if (en != null)
                {
                    foreach (object sss in en)
                    {
                        rr.Write(sss.ToString().ReplaceEx(AppendData, Var.spFieldEnc, false) + AppendData);
                    }
                    result = rr.ToString().RemoveRight(AppendData);
                }
            }
            // 컬렉션
            else if (tp == typeof(StringCollection))
            {
                // A StringCollection is joined the same way and is read back as a StringCollection
                // by FromStringValue.
                StringWriter rr = new StringWriter();
                IEnumerable en = Value as IEnumerable;
                if (en != null)
                {
                    foreach (object sss in en)
                    {
                        rr.Write(sss.ToString().ReplaceEx(AppendData, Var.spFieldEnc, false) + AppendData);
                    }
                    result = rr.ToString().RemoveRight(AppendData);
                }
            }
            // 문자배열 배열 & 숫자배열 배열.
            else if (tp == typeof(List<short[]>) || tp == typeof(List<int[]>) || tp == typeof(List<long[]>) || tp == typeof(List<ushort[]>) || tp == typeof(List<uint[]>) || tp == typeof(List<ulong[]>) || tp == typeof(List<float[]>) || tp == typeof(List<double[]>) || tp == typeof(List<string[]>)
                || tp == typeof(HwCommList<short[]>) || tp == typeof(HwCommList<int[]>) || tp == typeof(HwCommList<long[]>) || tp == typeof(HwCommList<ushort[]>) || tp == typeof(HwCommList<uint[]>) || tp == typeof(HwCommList<ulong[]>) || tp == typeof(HwCommList<float[]>) || tp == typeof(HwCommList<double[]>)
                || tp == typeof(HwCommList<string[]>)
                )
            {
                // Rows are separated by enterData, and each item in a row is followed by
                // AppendData, so every row keeps its trailing separator. Inside items, AppendData
                // becomes spFieldEnc and enterData becomes spRecordEnc. Example with the defaults:
                // a List<int[]> holding {1,2} and {3} gives "1,2," then "\r\n" then "3," then
                // "\r\n", and RemoveRight is applied with "\r\n".
                StringWriter rr = new StringWriter();
                IEnumerable en = Value as IEnumerable;
                if (en != null)
                {
                    foreach (object s in en)
                    {
                        IEnumerable subStr = s as IEnumerable;
                        foreach (object ss in subStr)
                        {
                            rr.Write(ss.ToString().ReplaceEx(AppendData, Var.spFieldEnc, false).ReplaceEx(enterData,Var.spRecordEnc, false) + AppendData);
                        }
                        rr.Write(enterData);
                    }
                    result = rr.ToString().RemoveRight(enterData);
                }
            }
            // 키 벨류 형식.
            else if (tp == typeof(NameValueCollection))
            {
                // Each pair is written as key, AppendData, value, with Var.spRecordIn between
                // pairs and none after the last. In both key and value, AppendData becomes
                // spFieldEnc and spRecordIn becomes spRecordEnc, and FromStringValue undoes both
                // after splitting. Get(i) returns a key's several values joined with commas, so a
                // key with many values is read back as one combined value.
                NameValueCollection pairs = (NameValueCollection)Value;
                StringWriter rr = new StringWriter();
                for (int i = 0; i < pairs.Count; i++)
                {
                    rr.Write(pairs.GetKey(i).ReplaceEx(AppendData, Var.spFieldEnc, false).ReplaceEx(Var.spRecordIn,Var.spRecordEnc,false) + AppendData + pairs.Get(i).ReplaceEx(AppendData, Var.spFieldEnc, false).ReplaceEx(Var.spRecordIn, Var.spRecordEnc, false));
                    if (i != pairs.Count - 1) rr.Write(Var.spRecordIn);
                }
                result = rr.ToTrim("");
            }
            else
            {
                // Unrecognised types are written as the full type name in brackets followed by the
                // value's text; a byte, for example, gives text starting with "[System.Byte] ".
                // FromStringValue's enum branch drops everything up to the first "]".
                result = "[" + tp.FullName + "] " + Value.ToTrim("");
            }
            return result;
        }

        /// <summary>
        /// 문자를 TagData 형식으로 변환한다. [1차원 배열만 사용 가능]
        /// </summary>
        /// <param name="Value">TagData 형식의 데이터 ( 예: System.Int32[] )</param>
        /// <param name="tp">변환시키고자하는 형식</param>
        /// <param name="AppendData">배열 값 사이의 구분자 [기본 , ]</param>
        public object FromStringValue(string Value, System.Type tp, string AppendData = ",")
        {
            // tp must not be null, since tp.IsEnum is read first. Types that match no branch
            // return null, and that includes the list-of-array types that ToStringValue can write.
            object result = null;
            if (tp.IsEnum)
            {
                // Everything up to and including the first "]" is dropped, so text in the
                // "[TypeName] value" form is accepted as well as a bare member name. Enum.Parse is
                // not wrapped in a try, so an unknown member throws to the caller.
                if (Value.indexOfEx("]") >= 0)
                {
                    Value = Value.Substring(Value.indexOfEx("]") + 1).Trim();
                }             
                result = Enum.Parse(tp, Value);
            }
            else if (tp == typeof(string))
            {
                result = Value;
            }
            else if (tp == typeof(bool))
            {
                result = Value.ToBool();
            }

            else if (tp == typeof(Int16) || tp == typeof(int) || tp == typeof(long) || tp == typeof(UInt16) || tp == typeof(UInt32) || tp == typeof(UInt64) || tp == typeof(float) || tp == typeof(double))
            {
                // Scalar numbers are converted by ToNumberValue, which picks the converter from
                // tp.
                result = ToNumberValue(Value,tp);
            }
            else if (tp == typeof(Int16[]) || tp == typeof(Int32[]) || tp == typeof(Int64[]) || tp == typeof(UInt16[]) || tp == typeof(UInt32[]) || tp == typeof(UInt64[]) || tp == typeof(float[]) || tp == typeof(double[]))
            {
                System.Type ttExt = tp.GetElementType();
                // Value is trimmed and split on AppendData, and only then does each piece have
                // Var.spFieldEnc turned back into AppendData, the reverse of ToStringValue. The
                // array length equals the number of pieces.
                string[] datas = Value.ToTrim().Split(AppendData);
                Array arr = Array.CreateInstance(ttExt, datas.Length);
                for (int i = 0; i < datas.Length; i++)
                {
                    string item = datas[i].ReplaceEx(Var.spFieldEnc, AppendData, false);
                    arr.SetValue(ToNumberValue(item, ttExt), i);
                }
                result = arr;
            }

            else if (tp == typeof(List<Int16>) || tp == typeof(List<Int32>) || tp == typeof(List<Int64>) || tp == typeof(List<UInt16>) || tp == typeof(List<UInt32>) || tp == typeof(List<UInt64>) || tp == typeof(List<float>) || tp == typeof(List<double>))
            {
                // The element type comes from the list's single generic argument. Each piece is
                // converted with ToNumberValue and added in order.
                System.Type ttExt = tp.GetGenericArguments()[0];
                // The List is built through velrania's GetNewObject and cast to IList. A null from
                // it would throw on Add.
                IList arr = (IList)iasm.Convert.GetNewObject(tp);
                string[] datas = Value.ToTrim().Split(AppendData);
                for (int i = 0; i < datas.Length; i++)
                {
                    string item = datas[i].ReplaceEx(Var.spFieldEnc, AppendData, false);
                    arr.Add(ToNumberValue(item, ttExt));
                }
                result = arr;
            }
            else if (tp == typeof(string[]))
            {
                // Uses the same split-then-unescape order as the number arrays, with the pieces
                // stored as strings.
                System.Type ttExt = tp.GetElementType();
                string[] datas = Value.ToTrim().Split(AppendData);
                Array arr = Array.CreateInstance(ttExt, datas.Length);
                for (int i = 0; i < datas.Length; i++)
                {
                    string item = datas[i].ReplaceEx(Var.spFieldEnc, AppendData, false);
                    arr.SetValue(item, i);
                }
                result = arr;
            }

            else if (tp == typeof(List<string>))
            {
                System.Type ttExt = tp.GetGenericArguments()[0];
                // The string list is created through iasm.Convert.GetNewObject and filled with the
                // unescaped pieces in order.
                IList arr = (IList)iasm.Convert.GetNewObject(tp);
                string[] datas = Value.ToTrim().Split(AppendData);
                for (int i = 0; i < datas.Length; i++)
                {
                    string item = datas[i].ReplaceEx(Var.spFieldEnc, AppendData, false);
                    arr.Add(item);
                }
                result = arr;
            }

            else if (tp == typeof(StringCollection))
            {
                // Uses the same split-then-unescape rule to fill a new StringCollection.
                string[] datas = Value.ToTrim().Split(AppendData);
                StringCollection sc = new StringCollection();
                for (int i = 0; i < datas.Length; i++)
                {
                    string item = datas[i].ReplaceEx(Var.spFieldEnc, AppendData, false);
                    sc.Add(item);
                }
                result = sc;
            }

            else if (tp == typeof(NameValueCollection))
            {
                NameValueCollection arr = new NameValueCollection();
                // Records are split on Var.spRecordIn, then each record on AppendData, giving the
                // key as piece 0 and the value as piece 1. In both, spFieldEnc and spRecordEnc are
                // turned back into AppendData and spRecordIn. Set replaces any earlier value, so
                // when a key repeats, the last record wins.
                string[] datas = Value.ToTrim().Split(Var.spRecordIn);
                for (int i = 0; i < datas.Length; i++)
                {
                    string record = datas[i];
                    // Empty text is one blank piece and holds no record.
                    if (record == "") continue;
                    string[] datas2 = record.ToTrim().Split(AppendData);
                    string key = datas2[0].ReplaceEx( Var.spFieldEnc, AppendData, false).ReplaceEx(Var.spRecordEnc, Var.spRecordIn, false);
                    string value = datas2[1].ReplaceEx(Var.spFieldEnc, AppendData, false).ReplaceEx(Var.spRecordEnc, Var.spRecordIn, false);
                    arr.Set(key, value);
                }
                result = arr;
            }
            return result;
        }

        /// <summary>
        /// 숫자로 변환시킨다. (int, long, float, double, short, uint, ushort, ulong)
        /// </summary>
        /// <param name="Value">값</param>
        /// <param name="tp">형식</param>
        /// <returns></returns>
        public object ToNumberValue(object Value, System.Type tp)
        {
            // Picks the converter from the target type. Any type not listed, such as byte, decimal
            // or string, gets Value back unchanged. FromStringValue calls this for scalars and for
            // each element of number arrays and lists.
            object result = null;
            if (tp == typeof(Int16))
            {
                result = Value.ToShort();
            }
            else if (tp == typeof(UInt16))
            {
                result = Value.ToUShort();
            }
            else if (tp == typeof(Int32))
            {
                result = Value.ToInteger();
            }
            else if (tp == typeof(UInt32))
            {
                result = Value.ToUInteger();
            }
            else if (tp == typeof(Int64))
            {
                result = Value.ToLong();
            }
            else if (tp == typeof(UInt64))
            {
                result = Value.ToULong();
            }
            else if (tp == typeof(float) || tp == typeof(float))
            {
                result = Value.ToFloat();
            }
            else if (tp == typeof(double))
            {
                result = Value.ToDouble();
            }
            else
            {
                result = Value;
            }
            return result;
        }

        /// <summary>
        /// 첫번째줄은 2가지 과정으로 Value와 Name을 표시합니다.
        /// </summary>
        /// <param name="tstruct">해당 객체</param>
        /// <returns></returns>
        public string ClassDebugSimple(object tstruct)
        {
            // tstruct must not be null, since GetType is called on it. GetFields and GetProperties
            // without flags return public members only, static ones included, and properties that
            // cannot be read are skipped.
            System.Type t_type = tstruct.GetType();
            System.Reflection.FieldInfo[] fields = t_type.GetFields();
            System.Reflection.PropertyInfo[] properties = t_type.GetProperties();
            Dictionary<string, object> values = new Dictionary<string, object>();
            Array.ForEach(fields, field => values.Add(field.Name, field.GetValue(tstruct)));
            Array.ForEach(properties, property => { if (property.CanRead) values.Add(property.Name, property.GetValue(tstruct, null)); });
            // string.Join writes each dictionary entry through KeyValuePair's ToString, so each
            // line reads like "[Name, value]".
            return string.Join("\r\n", values); 
        }


        /// <summary>
        /// 클래스 정보를 문자로 변환한다
        /// </summary>
        /// <param name="sourceObject">원본소스</param>
        /// <param name="AfterKey">각 항목 사이 구분자</param>
        /// <param name="AfterLine">끝 줄 구문자</param>
        /// <param name="AppendData">Object를 문자로 만들때 다른 데이터 구분자 [Defalut.콤마(",")]</param>
        /// <param name="useUrlEncode">URL EnCoding을 사용할 것인가에 대한 여부</param>
        /// <param name="WriteType">형식 정보를 추가로 출력하시겠습니까?</param>
        /// <param name="SkipName">나타내지 않을 형식의 이름이 있는 배열</param>
        /// <returns></returns>
        public string ClassDebug(Object sourceObject, string AfterKey = "=", string AfterLine = "", string AppendData = ",", bool useUrlEncode = false, bool WriteType = true,string[] SkipName = null)
        {
            // Null gives the empty string. Simple values return at once without a type header:
            // strings and numbers as trimmed text, bools through ToTrimLower, and DateTime through
            // ToStringDB for DataBaseType.MsSql.
            System.IO.StringWriter rr = new StringWriter();
            if (sourceObject == null) return "";
            // 형식: {Value.GetType().FullName}
            System.Type tType = sourceObject.GetType();
            if (tType == typeof(string))
                return sourceObject.ToTrim("");
            else if (tType == typeof(bool))   return sourceObject.ToBool().ToTrimLower();
            else if (iasm.Identify.isNumbericField(tType)) return sourceObject.ToTrim("");
            else if (tType == typeof(DateTime))
            {
                return sourceObject.ToDateTime().ToStringDB(false, DataBaseType.MsSql);
            } 
            else if (tType == typeof(List<POINT>))
            {
                List<POINT> points = sourceObject as List<POINT>;
                rr.WriteLine("[" + TransTypeName(tType.FullName) + "]");
                for (int i = 0; i < points.Count; i++) rr.WriteLine("[" + (i + 1).ToString() + "] " + points[i].X.ToString() + " , " + points[i].Y.ToString());
                return rr.ToString();
            }
            else
            {
                // An enum returns its member name text.
                if (tType.IsEnum)
                {
                    try
                    {
                        return sourceObject.ToString();
                    }
                    catch { }
                }

                if (iasm.Identify.IsDateTime(tType)) return sourceObject.ToDateTime().ToStringDB(false, DataBaseType.MsSql);

                // Any remaining enumerable value, such as an array or a list, is written as its
                // items' ToString text joined with Var.spField. It gets no type header and returns
                // before the dictionary and member paths.
                IEnumerable en = sourceObject as IEnumerable;
                if (en != null)
                {
                    StringWriter rr2 = new StringWriter();
                    foreach (object sss in en)
                        rr2.Write(sss.ToString() + Var.spField);
                    return rr2.ToString().RemoveRight(Var.spField);
                }

                // The header line is written only when WriteType is set, and it comes before the
                // members.
                if (WriteType) rr.WriteLine("[형식:" + TransTypeName(tType.FullName) + "]");
                // 클래스
                IDictionary<string, object> values = null;
                try
                {
                    values = sourceObject as IDictionary<string, object>;
                }
                catch { }
                // For a dictionary of string to object, each entry becomes one line: key,
                // AfterKey, value, AfterLine. Keys found in SkipName are left out, and values go
                // through ToStringValue with "\r\n" as the row separator.
                if (values != null)
                {
                    using (System.Collections.Generic.IEnumerator<KeyValuePair<string, object>> geer = values.GetEnumerator())
                    {
                        while (geer.MoveNext())
                        {
                            KeyValuePair<string, object> kvp = geer.Current;
                            if (SkipName != null && iasm.Identify.isExistInArray(SkipName, kvp.Key))continue;
                            string val = ToStringValue(kvp.Value, AppendData, "\r\n");
                            rr.Write(kvp.Key + AfterKey + val);
                            rr.Write(AfterLine);
                            rr.WriteLine();
                        }
                    }
                    return rr.ToTrim("");
                }
                // 클래스
                else
                {
                    // Properties come first, then public fields, each written as Name, AfterKey,
                    // value text and AfterLine on its own line. Names in SkipName are left out.
                    // Each member sits in its own try, so a getter that throws drops only that
                    // member's line.
                    foreach (System.Reflection.PropertyInfo Item in tType.GetProperties())
                    {
                        try
                        {
                            if (SkipName != null && iasm.Identify.isExistInArray(SkipName, Item.Name)) continue;
                            object value = Item.GetValue(sourceObject, null);
                            string SourceValue = "";
                            // A null property value is written as empty text. With useUrlEncode,
                            // only the value text, not the name, is passed through
                            // iasm.Net.UrlEncode.
                            if (value != null) SourceValue = ToStringValue(value, AppendData, "\r\n");
                            if (useUrlEncode) SourceValue = iasm.Net.UrlEncode(SourceValue);
                            rr.Write(Item.Name + AfterKey + SourceValue);
                            rr.Write(AfterLine);
                            rr.WriteLine();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    foreach (System.Reflection.FieldInfo Item in tType.GetFields())
                    {
                        try
                        {
                            if (SkipName != null && iasm.Identify.isExistInArray(SkipName, Item.Name)) continue;
                            string SourceValue = ToStringValue(Item.GetValue(sourceObject), AppendData, "\r\n");
                            if (useUrlEncode) SourceValue = iasm.Net.UrlEncode(SourceValue);
                            rr.Write(Item.Name + AfterKey + SourceValue);
                            rr.Write(AfterLine);
                            rr.WriteLine();
                        }
                        catch
                        {
                        }
                    }
                    return rr.ToTrim("");
                }

            }
        }

        /// <summary>
        /// 클래스 정보를 문자로 변환한다 (하위 정보도 모두 표시한다)
        /// </summary>
        /// <param name="sourceObject">원본소스</param>
        /// <param name="AfterKey">각 항목 사이 구분자</param>
        /// <param name="AfterLine">끝 줄 구문자</param>
        /// <param name="AppendData">Object를 문자로 만들때 다른 데이터 구분자 [Defalut.콤마(",")]</param>
        /// <param name="useUrlEncode">URL EnCoding을 사용할 것인가에 대한 여부</param>
        /// <param name="WriteType">형식 정보를 추가로 출력하시겠습니까?</param>
        public string ClassDebugAll(Object sourceObject, string AfterKey = "=", string AfterLine = "",  string AppendData = ",", bool useUrlEncode = false, bool WriteType = true, string DeptSpace = " ")
        {
            // All output goes into one StringWriter, starting at depth 0. The private overload
            // appends to it recursively, and the text is returned only after the whole tree is
            // written.
            System.IO.StringWriter rr = new StringWriter();
            ClassDebugAll(rr, sourceObject, AfterKey, AfterLine, AppendData, useUrlEncode, WriteType, 0, DeptSpace);
            return ExtensionObject.ToTrim(rr, "");
        }
        /// <summary>
        /// 클래스 정보를 문자로 변환한다 (하위 정보도 모두 표시한다)
        /// </summary>
        /// <param name="sourceObject">원본소스</param>
        /// <param name="AfterKey">각 항목 사이 구분자</param>
        /// <param name="EndofLineNotEnter">끝 줄 구문자</param>
        /// <param name="AppendData">Object를 문자로 만들때 다른 데이터 구분자 [Defalut.콤마(",")]</param>
        /// <param name="useUrlEncode">URL EnCoding을 사용할 것인가에 대한 여부</param>
        /// <param name="WriteType">형식 정보를 추가로 출력하시겠습니까?</param>
        private void ClassDebugAll(System.IO.StringWriter rr, Object sourceObject, string AfterKey = "=", string EndofLineNotEnter = "", string AppendData = ",", bool useUrlEncode = false, bool WriteType = true, int Dept = 0, string DeptSpace = " ")
        {
            // A null object writes nothing, which also ends recursion on null members.
            if (sourceObject == null) return;
            System.Type tType = sourceObject.GetType();
            int Dept2 = Dept + 1;
            // DeptChar is DeptSpace repeated Dept times. Example: depth 2 with the default " "
            // gives two spaces, and member lines at that depth are also tagged "[2] ".
            string DeptChar = "";
            for (int i = 0; i < Dept; i++) DeptChar += DeptSpace;
            if (WriteType)
            {
                rr.Write(DeptChar);
                rr.WriteLine("[형식:" + TransTypeName(tType.FullName) + "]");
            }
            // Each property line holds the indent, a "[depth] " tag below the top level, the name,
            // the type in parentheses when WriteType is set, then AfterKey, the value text and
            // EndofLineNotEnter.
            foreach (System.Reflection.PropertyInfo Item in tType.GetProperties())
            {
                try
                {

                    object value = Item.GetValue(sourceObject, null);
                    string SourceValue = ToStringValue(value, AppendData, "\r\n");
                    System.Type _type = Item.PropertyType;
                    if (useUrlEncode) SourceValue = iasm.Net.UrlEncode(SourceValue);
                    rr.Write(DeptChar);
                    if (Dept > 0) rr.Write("[" + Dept.ToString() + "] ");
                    rr.Write(Item.Name);
                    if (WriteType) rr.Write("(" + TransTypeName(_type.FullName) + ") ");
                    rr.Write(AfterKey + SourceValue);
                    rr.Write(EndofLineNotEnter);
                    rr.WriteLine();
                    // A property's object is dumped beneath it only when its declared type passes
                    // this class test and Dept2 is below 10. A call at depth 8 still recurses and
                    // one at depth 9 does not, so nested properties go no deeper than level 9.
                    if (_type.IsClass && _type.IsAutoLayout && !_type.IsLayoutSequential && _type.IsSecurityCritical && !_type.IsValueType && Dept2 < 10)
                        ClassDebugAll(rr, value, AfterKey, EndofLineNotEnter, AppendData, useUrlEncode, WriteType, Dept2, DeptSpace);

                }
                catch
                {
                }
            }
            // Fields are written after properties. A top-level field line starts with "- ", while
            // deeper lines carry the "[depth] " tag.
            foreach (System.Reflection.FieldInfo Item in tType.GetFields())
            {
                try
                {
                    object value = Item.GetValue(sourceObject);
                    string SourceValue = ToStringValue(value, AppendData, "\r\n");
                    System.Type _type = Item.FieldType;
                    // isClassType uses the same class test and depth limit as the property
                    // recursion. It decides both the class marker text and the nested dump written
                    // after the line break.
                    bool isClassType = (_type.IsClass && _type.IsAutoLayout && !_type.IsLayoutSequential && _type.IsSecurityCritical && !_type.IsValueType && Dept2 < 10);
                    IEnumerable value2 = value as IEnumerable;
                    if (useUrlEncode) SourceValue = iasm.Net.UrlEncode(SourceValue);
                    rr.Write(DeptChar);
                    if (Dept > 0)
                    {
                        rr.Write("[" + Dept.ToString() + "] ");
                    }
                    else
                    {
                        rr.Write("- ");
                    }
                    rr.Write(Item.Name);
                    // A value is listed item by item only when it is enumerable and its declared
                    // type is an array or generic. A string field is enumerable but neither, so it
                    // prints as a plain value.
                    if (value2 != null && (_type.IsArray || _type.IsGenericType))
                    {
                        if (value2.Count() == 0)
                        {
                            rr.Write(" = Array Count 0");
                        }
                        else
                        {
                            // Each item gets a "[*ARRAY i]" line numbered from 1 and is then
                            // dumped at the next depth, so its members appear indented under that
                            // marker.
                            rr.Write(" 배열 형식↓");
                            int i = 1;
                            rr.WriteLine();
                            foreach (object sss in value2)
                            {
                                rr.WriteLine(DeptChar + " [*ARRAY " + i.ToString() + "]");
                                ClassDebugAll(rr, sss, AfterKey, EndofLineNotEnter, AppendData, useUrlEncode, WriteType, Dept2, DeptSpace);                                  
                                i++;
                            }
                        }
                    }
                    else
                    {
                        if (isClassType)
                        {
                            rr.Write(" 클래스 형식↓");
                        }
                        else
                        {
                            rr.Write(AfterKey + SourceValue);
                            rr.Write(EndofLineNotEnter);
                        }
                    }
                    // The line ends here for all three forms, so a class marker's nested dump
                    // starts on the next line.
                    rr.WriteLine();

                    if (isClassType)
                        ClassDebugAll(rr, value, AfterKey, EndofLineNotEnter, AppendData, useUrlEncode, WriteType, Dept2, DeptSpace);

                }
                catch
                {
                }
            }
        }
        #endregion
    }
}
