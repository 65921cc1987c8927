/*
 * Lenient conversion and formatting helpers for the Convert class. The To* parsers return zero
 * instead of throwing for null, empty or non-numeric input. FormatNumber and FormatByte turn
 * numbers into text, TransUnit and ToMeasureUnit rescale by factors of 1000, and the date helpers
 * build fixed text layouts. Most methods stand alone: the FormatNumber overloads all end in the
 * (double, int, bool) version, AddDouble sizes its rounding with GetDotAfterSize, and the array
 * random helpers fill through their per-element draws. Every random value comes from the shared
 * Var.RND generator, so all callers draw from one sequence.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using sydetro.Type;

namespace sydetro.Base.Functions
{
    public partial class Convert : CBase
    {
        /// <summary>
        /// Renders each item as one block of text with inline HTML styling. The value part is
        /// always Value followed by the More list passed through ToAppendString(",") and
        /// RemoveRight(","). One of four layouts is picked by an exact, case-sensitive match on
        /// Name, and ToTrim runs on the assembled text.
        /// </summary>
        public string MakeNameValueMoreDisplay(List<NameValueMore> source, bool valueblankSkip = true)
        {
            var underLine = "<div style=\"background-color:whitesmoke;height:1px;margin-top:10px;margin-bottom:5px;margin-left:5px;margin-right:5px;\"></div>";
            var sw = new StringWriter();
            for (int i = 0; i < source.Count; i++)
            {
                var item = source[i];
                // The skip looks only at Value, so with valueblankSkip left true an item with an
                // empty Value is dropped even when its More list has entries.
                if (item.Value == "" && valueblankSkip) continue;
                // Highlighted layout: blank line, divider, bracketed name in one color, value in
                // another, divider, blank line.
                if (item.Name == "주요이벤트")
                {
                    sw.WriteLine("");
                    sw.Write(underLine);
                    sw.WriteLine("<span style=\"color:steelblue;\">[" + item.Name + "]</span>");
                    sw.Write("<span style=\"color:red;\">");
                    sw.WriteLine(item.Value + item.More.ToAppendString(",").RemoveRight(","));
                    sw.Write("</span>");
                    sw.WriteLine(underLine);
                    sw.WriteLine("");
                }
                else if (item.Name == "아빠일기")
                {
                    // Same framing as the highlighted layout, without colors.
                    sw.WriteLine("");
                    sw.Write(underLine);
                    sw.WriteLine("[" + item.Name + "]");
                    sw.WriteLine(item.Value + item.More.ToAppendString(",").RemoveRight(","));
                    sw.WriteLine(underLine);
                    sw.WriteLine("");
                }
                else if (item.Name == "설명")
                {
                    // This layout writes the value alone, with no name label.
                    sw.WriteLine(item.Value + item.More.ToAppendString(",").RemoveRight(","));
                }
                else
                {
                    // Default layout is "Name : value" on one line.
                    sw.Write(item.Name + " : ");
                    sw.WriteLine(item.Value + item.More.ToAppendString(",").RemoveRight(","));
                }
            }
            return sw.ToTrim();
        }
        /// <summary>
        /// Inserts Inststr before the zero-based position CharNo, so "abc" with CharNo 1 and "X"
        /// gives "aXbc". A CharNo below zero or past the end makes Substring throw, and the catch
        /// appends instead, so CharNo 9 gives "abcX".
        /// </summary>
        public string InsertString(string source, int CharNo, string Inststr)
        {
            string PreString, NextString, NewString;
            try
            {
                PreString = source.Substring(0, CharNo);
                NextString = source.Substring(CharNo);
                NewString = PreString + Inststr + NextString;
            }
            catch
            {
                NewString = source + Inststr;
            }

            return NewString;
        }

        /// <summary>
        /// Replaces the character at one-based position CharNo. The prefix keeps CharNo - 1
        /// characters and the suffix starts at CharNo, so "abcd" with CharNo 2 and "X" gives
        /// "aXcd". A CharNo of 0 or less, or greater than the length plus... past the end, throws
        /// in Substring, and the catch returns source unchanged.
        /// </summary>
        public string ReplaceOneChar(string source, int CharNo, string reaplcestr)
        {
            string PreString, NextString, NewString;
            try
            {
                PreString = source.Substring(0, CharNo - 1);
                NextString = source.Substring(CharNo);
                NewString = PreString + reaplcestr + NextString;
            }
            catch
            {
                NewString = source;
            }

            return NewString;
        }

        public string AgeDesc(int Age)
        {
            // 그해 12지 구하기

            string[] a12 = new string[] { "쥐", "소", "호랑이", "토끼", "용", "뱀", "말", "양", "원숭이", "닭", "개", "돼지" };
            // The birth year is counted as the current year minus Age plus one, and i is that
            // year's offset from 1900. The same i prints as the year and picks the animal, with
            // index 0 falling on 1900: an offset of 95 prints "95년" and takes a12[95 % 12] =
            // a12[11], the last entry. A negative offset gives a negative remainder, which throws
            // IndexOutOfRangeException.
            int i = DateTime.Now.Year - Age + 1 - (1900);

            string rt;
            rt = i.ToString() + "년 " + a12[i % 12] + "띠";
            return rt;
        }
        /// <summary>
        /// Pulls a run of digits out of OCR text, starting at tindex. Digits are kept, b, s, o and
        /// d in either case become 8, 5, 0 and 0, a few listed characters each become a fixed
        /// two-digit pair, and anything else is dropped. Characters in skipText are passed over
        /// without counting, and a character in endText stops the scan.
        /// </summary>
        public string OcrNumberTrans(string numAreaString, int tindex = 0, string[] skipText = null, string[] endText = null, int maxCount = 100)
        {
            int i = 0, cnt = 0;
            string outstr = "";
            string ch;
            for (i = tindex; i < numAreaString.Length; i++)
            {
                ch = numAreaString.Substring(i, 1);
                if (skipText != null && iasm.Identify.isExistInArray(skipText, ch))
                    continue;
                if (endText != null && iasm.Identify.isExistInArray(endText, ch))
                {
                    break;
                }
                // The counter rises before the check, so the character that reaches maxCount is
                // never mapped. With the default 100 at most 99 characters are handled, and
                // maxCount 1 returns empty text.
                cnt++;
                if (cnt >= maxCount)
                    break;
                if (ch == "0" ||
                    ch == "1" ||
                    ch == "2" ||
                    ch == "3" ||
                    ch == "4" ||
                    ch == "5" ||
                    ch == "6" ||
                    ch == "7" ||
                    ch == "8" ||
                    ch == "9"
                    )
                {
                    outstr = outstr + ch;
                }
                else if (ch == "b" || ch == "B")
                {
                    outstr = outstr + "8";
                }
                else if (ch == "s" || ch == "S")
                {
                    outstr = outstr + "5";
                }
                else if (ch == "o" || ch == "O")
                {
                    outstr = outstr + "0";
                }
                else if (ch == "d" || ch == "D")
                {
                    outstr = outstr + "0";
                }
                else if (ch == "碼")
                {
                    outstr = outstr + "05";
                }
                else if (ch == "花")
                {
                    outstr = outstr + "76";
                }
                else if (ch == "租")
                {
                    outstr = outstr + "70";
                }
                else if (ch == "이" || ch == "미")
                {
                    outstr = outstr + "01";
                }
                else if (ch == "져")
                {
                    outstr = outstr + "71";
                }
                else if (ch == " ")
                {
                    // A space is ignored while the output has fewer than three characters. After
                    // that it counts as a gap only when the next character is one the loop would
                    // map; otherwise the scan ends. So "12 34" gives "1234", "123 x" gives "123",
                    // and "123 4" gives "1234".
                    if (outstr.Length < 3) continue;
                    try
                    {
                        // This lookahead ignores skipText and endText. A trailing space makes
                        // Substring throw, the empty catch swallows it, and the break below ends
                        // the scan.
                        ch = numAreaString.Substring(i + 1, 1);
                        if (
                            ch == "0" ||
                            ch == "1" ||
                            ch == "2" ||
                            ch == "3" ||
                            ch == "4" ||
                            ch == "5" ||
                            ch == "6" ||
                            ch == "7" ||
                            ch == "8" ||
                            ch == "9"
                            ) continue;
                        if (ch == "b" || ch == "B") continue;
                        if (ch == "s" || ch == "S") continue;
                        if (ch == "o" || ch == "O") continue;
                        if (ch == "d" || ch == "D") continue;
                        if (ch == "碼") continue;
                        if (ch == "租") continue;
                        if (ch == "花") continue;
                        if (ch == "이" || ch == "미") continue;
                        if (ch == "져") continue;
                    }
                    catch { }
                    break;
                }

            }
            outstr = outstr.ToTrim().ReplaceEx("o", "0").ReplaceEx("O", "0");
            return outstr;
        }

        /// <summary>
        /// Returns 0 for null, DBNull, strings rejected by IsNumber, and anything System.Convert
        /// cannot turn into an int. Strings lose their commas and everything from the first '.', so
        /// "1,234.9" becomes 1234 once IsNumber accepts it. A double goes straight to
        /// Convert.ToInt32, which rounds to nearest with ties to even: 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public int ToInteger(object inputArg)
        {
            int result = 0;
            if (inputArg == null) return result;
            if (inputArg == DBNull.Value) return result;
            if (inputArg == "") return result;
            if (inputArg.GetType() == typeof(string)) {
                if(!iasm.Identify.IsNumber(inputArg.ToString())) return result;
            }
            if (inputArg.GetType() == typeof(string))
            {
                var source = (string)inputArg;
                if (!iasm.Identify.IsNumber(source))
                {
                    return result;
                }
                string argValue = source.Replace(",", "");
                if (argValue.IndexOf(".") >= 0)
                    argValue = argValue.Substring(0, argValue.IndexOf("."));
                // A string that starts with '.' is empty after the cut and becomes "0", so ".5"
                // gives 0.
                if (argValue == "")
                    argValue = "0";
                inputArg = argValue;
            }
            try
            {
                // Values outside the int range throw OverflowException here, and the catch leaves
                // 0.
                result = System.Convert.ToInt32(inputArg);
            }
            catch (Exception ex2)
            {
                if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex2.ToString());
            }
            return result;
        }
        /// <summary>
        /// Cleans strings the same way as ToInteger. A negative value that reaches
        /// Convert.ToUInt32, such as "-5", throws OverflowException and comes back as 0, as does
        /// anything above uint.MaxValue.
        /// </summary>
        public uint ToUInteger(object inputArg)
        {
            uint result = 0;
            if (inputArg == null) return result;
            if (inputArg == DBNull.Value) return result;
            if (inputArg == "") return result;
            if (inputArg.GetType() == typeof(string))
            {
                if (!iasm.Identify.IsNumber(inputArg.ToString())) return result; ;
            }


            if (inputArg.GetType() == typeof(string))
            {
                string argValue = ((string)inputArg).Replace(",", "");
                if (argValue.IndexOf(".") >= 0)
                    argValue = argValue.Substring(0, argValue.IndexOf("."));
                if (argValue == "")
                    argValue = "0";
                inputArg = argValue;
            }
            try
            {
                result = System.Convert.ToUInt32(inputArg);
            }
            catch (Exception ex2)
            {
                if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodBase.GetCurrentMethod().Name + "\n" + ex2.ToString());
            }
            return result;
        }

        /// <summary>
        /// Maps true to 1 and false to 0.
        /// </summary>
        public int ToInteger(bool Source)
        {
            int Result = 0;
            if (Source)
                Result = 1;
            return Result;
        }

        // 아규먼트 변환 함수 부분
        public short ToShort(object inputArg)
        {
            // ToShort, ToLong, ToULong and ToUShort pass strings to System.Convert without
            // removing commas or cutting at the decimal point. So "1.5" or "1,000" throws
            // FormatException inside the try and gives 0 whenever IsNumber lets it through. There
            // is no DBNull check: System.Convert throws InvalidCastException for DBNull, which is
            // also caught and gives 0.
            short Result = 0;
            if (inputArg == null) return Result;
            if (inputArg == "") return Result;
            if (inputArg.GetType() == typeof(string))
            {
                if (!iasm.Identify.IsNumber(inputArg.ToString())) return Result; ;
            }
            try
            {
                Result = System.Convert.ToInt16(inputArg);
            }
            catch (Exception ex2)
            {
                Exception ex3 = ex2;
            }
            return Result;
        }

        /// <summary>
        /// Same rules as ToShort over the long range; a double is rounded by Convert.ToInt64, not
        /// truncated.
        /// </summary>
        public long ToLong(object inputArg)
        {
            long Result = 0;
            if (inputArg == null) return Result;
            if (inputArg == "") return Result;
            if (inputArg.GetType() == typeof(string))
            {
                if (!iasm.Identify.IsNumber(inputArg.ToString())) return Result; ;
            }
            try
            {
                Result = System.Convert.ToInt64(inputArg);
            }
            catch (Exception ex2)
            {
                Exception ex3 = ex2;
            }
            return Result;
        }
        /// <summary>
        /// Same rules over the ulong range; negative numbers overflow and give 0.
        /// </summary>
        public ulong ToULong(object inputArg)
        {
            ulong Result = 0;
            if (inputArg == null) return Result;
            if (inputArg == "") return Result;
            if (inputArg.GetType() == typeof(string))
            {
                if (!iasm.Identify.IsNumber(inputArg.ToString())) return Result; ;
            }
            try
            {
                Result = System.Convert.ToUInt64(inputArg);
            }
            catch (Exception ex2)
            {
                Exception ex3 = ex2;
            }
            return Result;
        }

        public UInt16 ToUShort(object inputArg)
        {
            // Same rules over the 0 to 65535 range; anything outside it overflows and gives 0.
            UInt16 Result = 0;
            if (inputArg == null) return Result;
            if (inputArg == "") return Result;
            if (inputArg.GetType() == typeof(string))
            {
                if (!iasm.Identify.IsNumber(inputArg.ToString())) return Result; ;
            }
            try
            {
                Result = System.Convert.ToUInt16(inputArg);
            }
            catch (Exception ex2)
            {
                Exception ex3 = ex2;
            }
            return Result;
        }

        // 아규먼트 변환 함수 부분
        public float ToFloat(object inputArg)
        {
            // Convert.ToSingle parses strings with the current culture's separators, so a fraction
            // or group separator survives here, unlike in ToShort or ToLong.
            float Result = 0f;
            if (inputArg == null) return Result;
            if (inputArg == "") return Result;
            if (inputArg.GetType() == typeof(string))
            {
                if (!iasm.Identify.IsNumber(inputArg.ToString())) return Result; ;
            }
            try
            {
                Result = System.Convert.ToSingle(inputArg);
            }
            catch (Exception ex2)
            {
                Exception ex3 = ex2;
            }
            return Result;
        }

        public double ToDouble(object inputArg)
        {
            double Result = 0;
            if (inputArg == null) return Result;
            var inputType = inputArg.GetType();
            if (inputType == typeof(DBNull)) return 0;
            if (inputType==typeof(string) && (string)inputArg == "") return Result;
            if (inputType == typeof(string) && !iasm.Identify.IsNumber(inputArg.ToString()))
            {
                if (inputArg.ToString().Contains("e"))
                {
                    double.TryParse(inputArg.ToString(), out Result);
                }
                else
                {
                    return Result;
                }
            }
            if (inputType.IsArray || inputType.IsGenericType) {
                return Result; 
            }
            if (inputType == typeof(DateTime))
            {
                DateTime resDT = (DateTime)inputArg;
                Result = resDT.ToUnixTimeMil();
                return Result;
            }
            

            try
            {
                Result = System.Convert.ToDouble(inputArg);
            }
            catch (Exception ex2)
            {
                Exception ex3 = ex2;
            }
            return Result;
        }

        /// <summary>
        /// There is no DBNull branch: Convert.ToDecimal throws InvalidCastException for DBNull,
        /// which is caught and gives 0. Strings that pass IsNumber are parsed with the current
        /// culture, so "1,234.5" gives 1234.5 where ',' groups and '.' marks decimals.
        /// </summary>
        public Decimal ToDecimal(object inputArg)
        {
            Decimal Result;
            Result = 0;
            if (inputArg == null) return Result;
            if (inputArg.GetType() == typeof(string) && (string)inputArg == "") return Result;
            if (inputArg.GetType() == typeof(string) && !iasm.Identify.IsNumber(inputArg.ToString())) return Result;

            try
            {
                Result = System.Convert.ToDecimal(inputArg);
            }
            catch (Exception ex2)
            {
                Exception ex3 = ex2;
            }
            return Result;
        }

        /// <summary>
        /// Cuts at the first '.', so "12.34" gives "12" and "1.2.3" gives "1"; text without a dot
        /// comes back unchanged.
        /// </summary>
        public string RemoveDot(string txt)
        {
            string res = txt;
            if (txt.IndexOf(".") >= 0)
                res = txt.Substring(0, txt.IndexOf("."));
            return res;
        }

        /// <summary>
        /// Counts the characters after the first '.': "12.345" gives 3, and both "12." and text
        /// without a dot give 0.
        /// </summary>
        public int GetDotAfter(string txt)
        {
            string res = "";
            if (txt.IndexOf(".") >= 0)
                res = txt.Substring(txt.IndexOf(".") + 1);
            return res.Length;
        }

        public string FormatNumber(double source)
        {
            // The double, int and long shortcuts all format with no decimal places through the
            // double overload below.
            return FormatNumber(source, 0);
        }
        public string FormatNumber(int source)
        {
            return FormatNumber(source, 0);
        }
        public string FormatNumber(long source)
        {
            return FormatNumber(source, 0);
        }

        /// <summary>
        /// Text that IsNumber rejects yields an empty string instead of a formatted number.
        /// </summary>
        public string FormatNumber(string source, int dotafter)
        {
            string rt = "";
            if (iasm.Identify.IsNumber(source))
            {
                rt = FormatNumber(System.Convert.ToDouble(source), dotafter);
            }
            return rt;
        }

        /// <summary>
        /// Builds a custom pattern from a fixed grouping mask plus '.' and dotafter zeros. So
        /// 1234567.891 with dotafter 2 gives "1,234,567.89" under a culture using ',' and '.'. A
        /// negative dotafter adds no decimal part, and NoComa removes every ',' from the result.
        /// </summary>
        public string FormatNumber(double source, int dotafter, bool NoComa = false)
        {
            string rt = "";
            int i;
            string dotstr = "";
            if (dotafter >= 0)
            {
                dotstr = ".";
                for (i = 1; i <= dotafter; i += 1)
                {
                    dotstr = dotstr + "0";
                }
            }

            rt = source.ToString("###,###,###,###,###,##0" + dotstr);
            if (NoComa) rt = rt.Replace(",", "");
            return rt;
        }



        /// <summary>
        /// Estimates decimal places from the default string form of a double. Plain text counts the
        /// digits after '.', so 0.125 gives 3. Exponent text returns the absolute exponent, so
        /// "1e-05" gives 5, and 1.5e-05 also gives 5 because only the exponent counts. The '.'
        /// search depends on the current culture writing that separator.
        /// </summary>
        public int GetDotAfterSize(double chkValue)
        {
            int rt = 0;
            string s = chkValue.ToString().ToLower();
            if (s.IndexOf("e") >= 0)
            {
                try
                {
                    int ss = System.Convert.ToInt32(s.Substring(s.IndexOf("e") + 1));
                    rt = Math.Abs(ss);
                }
                catch
                {

                }
            }
            else
            if (s.IndexOf(".") >= 0)
            {
                rt = s.Length - s.IndexOf(".") - 1;
            }

            return rt;
        }

        /// <summary>
        /// Rounds the sum to one more decimal place than the longer operand, which removes binary
        /// noise. For example 0.1 + 0.2 is 0.30000000000000004 raw; both operands have one decimal,
        /// so the sum is rounded to 2 places and 0.3 is returned.
        /// </summary>
        public double AddDouble(double value1, double value2)
        {
            int i;
            double rt = 0;
            int d1 = GetDotAfterSize(value1);
            int d2 = GetDotAfterSize(value2);
            int dotsize = Math.Max(d1, d2);
            string dotstr = "";
            if (dotsize != 0)
            {
                dotstr = "0.";
                for (i = 1; i <= dotsize; i += 1)
                {
                    dotstr = dotstr + "0";
                }
            }

            // The cap keeps dotsize + 1 at 15 or below, the largest digit count Math.Round
            // accepts.
            if (dotsize >= 15)
            {
                dotsize = 14;
            }

            rt = Math.Round(value1 + value2, dotsize + 1);
            return rt;
        }


        public string TransUnit(string source, string toUnit)
        {
            // Passes an empty format, so results use the default double ToString.
            return TransUnit(source, toUnit, "");
        }

        /// <summary>
        /// Lowercases both arguments, then rescales between the prefixes "", m, u and n, each step
        /// a factor of 1000. fromStr and toStr come from GetMixBeforeNumber and the number from
        /// GetMixAfterNumber. From m to u, a value of 2 gives 2000; from m to "", 1500 gives 1.5.
        /// Equal prefixes only reformat the number, and any other pair returns the lowercased
        /// source.
        /// </summary>
        public string TransUnit(string source, string toUnit, string toFormat)
        {
            source = source.ToLower();
            toUnit = toUnit.ToLower();

            double Result = 0;
            string ResultStr = "";

            string fromStr = GetMixBeforeNumber(source);
            string toStr = GetMixBeforeNumber(toUnit);
            string Mix64 = GetMixAfterNumber(source);
            double mixdbl = Mix64.ToDouble();
            if (fromStr == toStr)
            {
                if (toFormat == "")
                    ResultStr = mixdbl.ToString();
                else
                    ResultStr = mixdbl.ToString(toFormat);
            }
            else
            {
                bool isResult = true;

                if (fromStr == "")
                {
                    if (toStr == "m")
                        Result = mixdbl * 1000d;
                    else if (toStr == "u")
                        Result = mixdbl * 1000d * 1000d;
                    else if (toStr == "n")
                        Result = mixdbl * 1000d * 1000d * 1000d;
                    else
                        isResult = false;
                }
                else if (fromStr == "m")
                {
                    if (toStr == "")
                        Result = mixdbl / 1000d;
                    else if (toStr == "u")
                        Result = mixdbl * 1000d;
                    else if (toStr == "n")
                        Result = mixdbl * 1000d * 1000d;
                    else
                        isResult = false;
                }
                else if (fromStr == "u")
                {
                    if (toStr == "")
                        Result = (mixdbl / 1000d) / 1000d;
                    else if (toStr == "m")
                        Result = mixdbl / 1000d;
                    else if (toStr == "n")
                        Result = mixdbl * 1000d;
                    else
                        isResult = false;
                }
                else if (fromStr == "n")
                {
                    if (toStr == "")
                        Result = ((mixdbl / 1000d) / 1000d) / 1000d;
                    else if (toStr == "m")
                        Result = (mixdbl / 1000d) / 1000d;
                    else if (toStr == "u")
                        Result = mixdbl / 1000d;
                    else
                        isResult = false;
                }
                else
                    isResult = false;

                if (!isResult)
                {
                    ResultStr = source; // 바꿀수 없으면 원본을 별도로 처리한다.
                }
                else
                {
                    if (toFormat == "")
                        ResultStr = Result.ToString();
                    else
                        ResultStr = Result.ToString(toFormat);
                }
            }
            return ResultStr;
        }

        public string ToMeasureUnit(object source, bool includeSplit)
        {
            string rt = "";
            string unitwise = "";
            string split = "";
            if (includeSplit) split = "\n";
            // Only a boxed double produces output; any other type, int and float included, returns
            // an empty string.
            if (source.GetType().FullName == "System.Double")
            {
                double source1 = (double)source;
                double abs = Math.Abs(source1);
                string sign = "";
                if (source1 < 0)
                {
                    sign = "-";
                }

                // The magnitude picks the suffix: N for [1e-9, 1e-6), U for [1e-6, 1e-3), M for
                // [1e-3, 1). Everything else, including zero, values under 1e-9 and values of 1 or
                // more, prints unscaled with no letter. For example -0.0047 gives "-4.70M", or
                // "-4.70\nM" with includeSplit.
                if (abs >= 0.000000001 && abs < 0.000001)
                {
                    unitwise = "N";
                    rt = (source1 * 1E+09).ToString("0.00") + split + unitwise;
                }
                else if (abs >= 0.000001 && abs < 0.001)
                {
                    unitwise = "U";
                    rt = (source1 * 1000000.0).ToString("0.00") + split + unitwise;
                }
                else if (abs >= 0.001 && abs < 1)
                {
                    unitwise = "M";
                    rt = (source1 * 1000.0).ToString("0.00") + split + unitwise;
                }
                else
                {
                    unitwise = "";
                    rt = (source1).ToString("0.00") + split + unitwise;
                }

            }

            return rt;
        }

        /// <summary>
        /// Each character first picks one of the enabled groups at random, then a random member of
        /// that group: a digit, a code from 97 to 122 ('a' to 'z'), or one from 65 to 90 ('A' to
        /// 'Z'). Because the group is chosen first, with digits and lowercase both enabled each
        /// digit has a 1/20 chance and each letter 1/52.
        /// </summary>
        public string MakeSerialNoString(int Length, bool useNumber = true, bool useAscIISmall = false, bool useAscIIBig = false)
        {
            StringWriter sw = new StringWriter();
            // wise holds the enabled groups in order (1 digits, 2 lowercase, 3 uppercase), and
            // curIndex counts them, so Next(0, curIndex) only reaches filled slots.
            int[] wise = new int[3];
            int curIndex = 0;

            if (useNumber)
            {
                wise[curIndex] = 1;
                curIndex++;
            }
            if (useAscIISmall)
            {
                wise[curIndex] = 2;
                curIndex++;
            }
            if (useAscIIBig)
            {
                wise[curIndex] = 3;
                curIndex++;
            }
            if (curIndex == 0) return "";
            int j;
            for (j = 1; j <= Length; j++)
            {
                int i = Var.RND.Next(0, curIndex);
                int curSel = wise[i];

                if (curSel == 1)
                {
                    sw.Write(Var.RND.Next(0, 10).ToString());
                }
                else if (curSel == 2)
                {
                    sw.Write((char)Var.RND.Next(97, 123));
                }
                else if (curSel == 3)
                {
                    sw.Write((char)Var.RND.Next(65, 91));
                }
            }


            return sw.ToString();
        }

        public int MakeRandomNumber()
        {
            return MakeRandomNumber(0);
        }
        public int MakeRandomNumber(int Max)
        {
            // A Max of 0 means no bound and calls Next(); any other Max is passed on as the
            // exclusive upper bound.
            int Result = 0;
            if (Max == 0)
            {
                Result = Var.RND.Next();
            }
            else
            {
                Result = Var.RND.Next(Max);
            }
            return Result;
        }

        /// <summary>
        /// Left-pads with zeros to totalLength, so 42 with 5 gives "00042". A number that already
        /// has totalLength digits or more is returned unchanged.
        /// </summary>
        public string ToZeroString(int source, int totalLength)
        {
            string s = source.ToString();
            s = s.Trim();
            string rt = "";
            int i;
            int curLen = s.Length;
            for (i = 1; i <= totalLength - curLen; i++)
            {
                rt = rt + "0";
            }
            rt = rt + source.ToString();

            if (rt == null) rt = "";
            return rt;
        }

        /// <summary>
        /// Same padding for long values.
        /// </summary>
        public string ToZeroString(long source, int totalLength)
        {
            string s = source.ToString();
            s = s.Trim();
            string rt = "";
            int i;
            int curLen = s.Length;
            for (i = 1; i <= totalLength - curLen; i++)
            {
                rt = rt + "0";
            }
            rt = rt + source.ToString();

            if (rt == null) rt = "";
            return rt;
        }

        public string FormatByte(double inputByte)
        {
            // The double and int shortcuts use style 1, and the long shortcut uses style 2.
            return FormatByte(inputByte, 1);

        }

        public string FormatByte(int inputByte)
        {
            return FormatByte(inputByte, 1);
        }

        public string FormatByte(long inputByte)
        {
            return FormatByte(inputByte, 2);
        }

        /// <summary>
        /// Picks the unit from the digit count of the integer part, then divides by 1024 per unit.
        /// Style 1 prints up to 3 digits raw and larger values as whole K. Style 2 splits larger
        /// values: 1234567 has 7 digits, so it prints the value divided by 1024 twice as M, then
        /// the digits "234" taken at length-6, then " K". Style 3 gives M one decimal place above 6
        /// digits. Any other style returns an empty string.
        /// </summary>
        public string FormatByte(double inputByte, int style)
        {
            string rt = "";
            double chkByte = inputByte.ToDouble();
            string cBytestr = chkByte.ToString();
            if (cBytestr.IndexOf(".") > 0)
            {
                cBytestr = cBytestr.Substring(0, cBytestr.IndexOf("."));
            }
            double span = 1024;
            switch (style)
            {
                case 1:
                    if (cBytestr.Length > 0 && cBytestr.Length <= 3)
                    {
                        rt = chkByte.ToString();
                    }
                    else if (cBytestr.Length > 3)
                    {
                        rt = (chkByte / span).FormatNumber(0) + " K";
                    }
                    break;
                case 2:
                    if (cBytestr.Length > 0 && cBytestr.Length <= 3)
                    {
                        rt = chkByte.ToString();
                    }
                    else if (cBytestr.Length > 3 && cBytestr.Length <= 6)
                    {
                        rt = (chkByte / span).FormatNumber(0) + " K";
                    }
                    else if (cBytestr.Length > 6 && cBytestr.Length <= 9)
                    {
                        rt = (chkByte / span / span).FormatNumber(0) + " M " + cBytestr.Substring(cBytestr.Length - 6, 3) + " K";
                    }
                    else if (cBytestr.Length > 9)
                    {
                        rt = (chkByte / span / span / span).FormatNumber(0) + " G " + cBytestr.Substring(cBytestr.Length - 9, 3) + " M " + cBytestr.Substring(cBytestr.Length - 6, 3) + " K";
                    }

                    break;

                case 3:
                    if (cBytestr.Length > 0 && cBytestr.Length <= 3)
                    {
                        rt = chkByte.ToString();
                    }
                    else if (cBytestr.Length > 3 && cBytestr.Length <= 6)
                    {
                        rt = (chkByte / span).FormatNumber(0) + " K";
                    }
                    else if (cBytestr.Length > 6)
                    {
                        rt = (chkByte / span / span).FormatNumber(1) + " M";
                    }

                    break;




            }
            return rt;
        }

        public int GetRandomInt()
        {
            int rt = 0;
            rt = Var.RND.Next();
            return rt;
        }

        public int GetRandomInt(int maxValue)
        {
            int rt = 0;
            rt = Var.RND.Next(maxValue);
            return rt;
        }

        public int GetRandomInt(int minValue, int maxValue)
        {
            int rt = 0;
            rt = Var.RND.Next(minValue, maxValue);
            return rt;
        }

        /// <summary>
        /// Fills the caller's array in place; each element is drawn on its own, so duplicates can
        /// occur.
        /// </summary>
        public void GetRandomInt(int[] source, int minValue, int maxValue)
        {
            int i;
            for (i = 0; i < source.Length; i++)
            {
                source[i] = Var.RND.Next(minValue, maxValue);
            }
        }

        public int[] CreateRandomInt(int Count, int minValue, int maxValue)
        {
            // A Count of 0 or less still returns a one-element array.
            if (Count <= 0) Count = 1;
            int[] src = new int[Count];
            GetRandomInt(src, minValue, maxValue);
            return src;
        }

        /// <summary>
        /// The value comes from the integer Next(), so it is always a whole number.
        /// </summary>
        public float GetRandomFloat()
        {
            float rt = 0;
            rt = Var.RND.Next();
            return rt;
        }

        /// <summary>
        /// Works in hundredths: both bounds are multiplied by 100 and truncated to int, the draw is
        /// divided by 100, and the upper bound is exclusive. For 1.5 to 2.5 this is Next(150, 250)
        /// / 100, a value from 1.50 to 2.49 in steps of 0.01.
        /// </summary>
        public float GetRandomFloat(float minValue, float maxValue)
        {
            return (float)Var.RND.Next((int)(minValue * 100), (int)(maxValue * 100)) / 100;
        }

        public void GetRandomFloat(float[] source, float minValue, float maxValue)
        {
            int i;
            for (i = 0; i < source.Length; i++)
            {
                source[i] = (float)Var.RND.Next((int)(minValue * 100), (int)(maxValue * 100)) / 100;
            }
        }

        public float[] CreateRandomFloat(int Count, float minValue, float maxValue)
        {
            // Same one-element minimum as CreateRandomInt; the elements use the two-decimal draw
            // above.
            if (Count <= 0) Count = 1;
            float[] src = new float[Count];
            GetRandomFloat(src, minValue, maxValue);
            return src;
        }

        public byte GetRandomByte()
        {
            byte rt = 0;
            // Next(0, 256) spans the full byte range 0 to 255.
            rt = (byte)Var.RND.Next(0, 256);
            return rt;
        }

        public byte GetRandomByte(int minValue, int maxValue)
        {
            byte rt = 0;
            rt = (byte)Var.RND.Next(minValue, maxValue);
            return rt;
        }

        public void GetRandomByte(byte[] source, int minValue, int maxValue)
        {
            int i;
            for (i = 0; i < source.Length; i++)
            {
                source[i] = (byte)Var.RND.Next(minValue, maxValue);
            }
        }

        public byte[] GetRandomByte(int Count, int minValue, int maxValue)
        {
            // Builds and fills a new array, keeping the one-element minimum for a Count of 0 or
            // less.
            if (Count <= 0) Count = 1;
            byte[] src = new byte[Count];
            GetRandomByte(src, minValue, maxValue);
            return src;
        }

        /// <summary>
        /// Maps a day number running from 1 for Sunday to 7 for Saturday onto DayOfWeek, which
        /// starts at 0 for Sunday. Any number outside 1 to 7 also gives Sunday.
        /// </summary>
        public DayOfWeek DBWeekToNetWeek(int DbWeek)
        {
            DayOfWeek rt;
            rt = DayOfWeek.Sunday;
            if (DbWeek == 1)
            {
                rt = DayOfWeek.Sunday;
            }
            else if (DbWeek == 2)
            {
                rt = DayOfWeek.Monday;
            }
            else if (DbWeek == 3)
            {
                rt = DayOfWeek.Tuesday;
            }
            else if (DbWeek == 4)
            {
                rt = DayOfWeek.Wednesday;
            }
            else if (DbWeek == 5)
            {
                rt = DayOfWeek.Thursday;
            }
            else if (DbWeek == 6)
            {
                rt = DayOfWeek.Friday;
            }
            else if (DbWeek == 7)
            {
                rt = DayOfWeek.Saturday;
            }

            return rt;

        }

        /// <summary>
        /// Scales source by a random percentage with two decimals, from LowPercent up to but not
        /// including HighPercenrt. The draw is in hundredths of a percent and is divided by 10000,
        /// so source 200 with bounds 50 and 100 and a draw of 7500 gives 200 * 7500 / 10000 = 150.
        /// </summary>
        public double RNDMinMax(double source, int LowPercent, int HighPercenrt = 100)
        {
            double rt = 0;
            rt = source * Var.RND.Next(LowPercent * 100, HighPercenrt * 100) / 10000;
            return rt;

        }

        public string ToDateShort(DateTime dt)
        {
            // Fixed year.month.day hour:minute:second layout on a 24-hour clock, with no culture
            // dependence. "00" only sets a minimum width, so a four-digit year stays whole.
            return dt.Year.ToString("00") + "." + dt.Month.ToString("00") + "." + dt.Day.ToString("00") + " " + dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00") + ":" + dt.Second.ToString("00");
        }

        /// <summary>
        /// Hours is the component within a day, so whole days drop out: 1 day and 2 hours shows
        /// "02:00:00".
        /// </summary>
        public string ToTimeSpanShort(TimeSpan dt)
        {
            return dt.Hours.ToString("00") + ":" + dt.Minutes.ToString("00") + ":" + dt.Seconds.ToString("00");
        }

        /// <summary>
        /// Leads with the largest nonzero unit among hours, minutes and seconds, with smaller ones
        /// after it. Whole days are ignored, so exactly one day, zero, negative and sub-second
        /// spans all fall to the fixed fallback text.
        /// </summary>
        public string ToTimeSpanLong(TimeSpan dt)
        {
            if (dt.Hours > 0)
            {
                return dt.Hours.ToString() + "시간 " + dt.Minutes.ToString() + "분 " + dt.Seconds.ToString() + "초";
            }
            else if (dt.Minutes > 0)
            {
                return dt.Minutes.ToString() + "분 " + dt.Seconds.ToString() + "초";
            }
            else if (dt.Seconds > 0)
            {
                return dt.Seconds.ToString() + "초";
            }
            else return "알수 없음";
        }

        public string ToMYSqlDateTime(DateTime dt)
        {
            // Builds the yyyy-MM-dd HH:mm:ss text MySQL accepts for DATETIME. The Kind is ignored
            // and no time-zone conversion happens.
            return dt.Year.ToString("0000") + "-" + dt.Month.ToString("00") + "-" + dt.Day.ToString("00") + " " + dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00") + ":" + dt.Second.ToString("00");
        }

        /// <summary>
        /// Counts seconds from an Unspecified Unix epoch, so dt is measured as given with no
        /// local-to-UTC step. Convert.ToInt32 rounds fractional seconds and throws
        /// OverflowException once the count leaves the int range.
        /// </summary>
        public int ToTimeStamp(DateTime dt)
        {
            DateTime dt1970 = new DateTime(1970, 1, 1, 0, 0, 0);
            TimeSpan i = dt.Subtract(dt1970);
            int unixTimeStamp = System.Convert.ToInt32(i.TotalSeconds);
            return unixTimeStamp;
        }

        public DateTime FromTimeStamp(long tick, int MilTime = 0)
        {
            // MilTime sets the epoch's millisecond part, so tick 10 with MilTime 250 lands 10.25
            // seconds after it. A MilTime outside 0 to 999 makes this constructor throw
            // ArgumentOutOfRangeException.
            DateTime dt1970 = new DateTime(1970, 1, 1, 0, 0, 0, MilTime);
            DateTime tdate = dt1970.AddSeconds(tick);
            return tdate;
        }

        public string ToString(DateTime dt)
        {
            // Uses the current culture's short date and long time patterns, so the text changes
            // with culture settings.
            return dt.ToShortDateString() + " " + dt.ToLongTimeString();

        }





    }
}
