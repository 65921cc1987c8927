/*
 * Generates a series of strings from one or two seed strings, the way a spreadsheet drag-fill
 * does. CoreAutoFillSingle and AutoFillDoubleCore each find the last run of number characters in a
 * seed. ConvertNumberData or ConvertDataCore then steps that run once per output slot, by one unit
 * or by the gap between two seeds. The stepped text is spliced back between the seed's remaining
 * prefix and suffix. CoreAutoFillDouble chooses between a gap-based series and two interleaved
 * single series, and when a TagDataList is given each generated name is suffixed until it matches
 * no existing TagName.
 */
using sydetro;
using static sydetro.iasm;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LibrarySolution
{
    /// <summary>
    /// 自動填充常用功能
    /// </summary>
    public static class AutoFillFunc
    {
        public static void Init() { }
        
        /// <summary>
        /// Auto Fill 核心方法
        /// </summary>
        /// <param name="Tag"></param>
        /// <param name="startindex"></param>
        /// <param name="endindex"></param>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <param name="isDown"></param>
        public static string[] CoreAutoFillDouble(TagDataList Tag, int startindex, int endindex, string Start, string End, bool isDown)
        {
            // The result has |startindex - endindex| entries, so equal indices give an empty array
            // and every later loop does nothing.
            string[] ret = new string[Math.Abs(startindex - endindex)];
            List<char> chars_start = Start.ToCharArray().ToList();
            List<char> chars_end = End.ToCharArray().ToList();
            // Removes each character Identify.IsNumber accepts, leaving only the surrounding text
            // of each seed for comparison. The i-- re-examines the index that the removal shifted
            // down.
            for (int i = 0; i < chars_start.Count; i++)
            {
                if (Identify.IsNumber(chars_start[i]))
                {
                    chars_start.RemoveAt(i);
                    i--;
                }
            }
            for (int i = 0; i < chars_end.Count; i++)
            {
                if (Identify.IsNumber(chars_end[i]))
                {
                    chars_end.RemoveAt(i);
                    i--;
                }
            }
            // When both seeds leave the same text after ToTrimLower (for example "Item2" and
            // "Item5" both leave "Item"), the two numbers form one series whose step is their
            // difference.
            if (new string(chars_start.ToArray()).ToTrimLower() == new string(chars_end.ToArray()).ToTrimLower())
            { ret = AutoFillDoubleCore(Tag, startindex, endindex, Start, End, isDown); }
            else
            {
                // Otherwise each seed gets its own full-length single-step series, and the two are
                // interleaved. For four slots the result is start[0], end[0], start[1], end[1], so
                // only the first half of each array is used.
                string[] ret_start = CoreAutoFillSingle(Tag, startindex, endindex, Start, isDown);
                int ret_start_index = 0;
                string[] ret_end = CoreAutoFillSingle(Tag, startindex, endindex, End, isDown);
                int ret_end_index = 0;
                for (int i = 0; i < ret.Length; i++)
                {
                    if(i%2 == 0)
                        ret[i] = ret_start[ret_start_index++];
                    else
                        ret[i] = ret_end[ret_end_index++];
                }
            }
            return ret;
        }
        /// <summary>
        /// Auto Fill 核心方法
        /// </summary>
        /// <param name="Tag"></param>
        /// <param name="startindex"></param>
        /// <param name="endindex"></param>
        /// <param name="Data"></param>
        /// <param name="isDown"></param>
        public static string[] CoreAutoFillSingle(TagDataList Tag, int startindex, int endindex, string Data, bool isDown = false)
        {
            string[] ret = new string[Math.Abs(startindex - endindex)];
            List<char> chars = new List<char>();
            // 歸0位置 counts down from Data.Length as the string is read backwards, so inside the
            // loop it holds the index of the current character c.
            int 歸0位置 = Data.Length;
            bool flag = false;
            int clip1 = 0, clip2 = 0;
            // Reads right to left to find the last run of number characters. clip1 is the index of
            // the run's last digit, and clip2 is the index of its first kept character. clip2 is
            // set only when a non-number character ends the run, so clip2 stays 0 exactly when the
            // run reaches the start of Data.
            foreach (char c in Enumerable.Reverse(Data.ToCharArray()))
            {
                歸0位置--;
                if (Identify.IsNumber(c))
                {
                    if (!flag)
                    {
                        // Separators seen before any digit are skipped, so a trailing '.' or ','
                        // (as in "A5.") stays outside the run and ends up in the reattached
                        // suffix.
                        if (c == '.' || c == ',')
                        {
                            continue;
                        }
                        clip1 = 歸0位置;
                        flag = true;
                    }                    
                    chars.Add(c);
                }
                else
                {
                    if (flag)
                    {
                        // A separator just before the run's first digit is dropped from the
                        // number, and clip2 moves past it. For "A.5", chars ends as "5" and clip2
                        // = 0 + 2 = 2.
                        if (chars[chars.Count - 1] == ',' || chars[chars.Count - 1] == '.')
                        {
                            chars.RemoveAt(chars.Count - 1);
                            clip2 = 歸0位置 + 2;
                        }
                        else
                            clip2 = 歸0位置 + 1;
                        
                        break;
                    }
                }
            }
            // chars was filled back to front, so reversing puts the run in reading order.
            chars.Reverse();
            // The whole seed is numeric, so OnlyNumber stays true and integers are zero-padded to
            // Data.Length: "007" steps to "008", "009".
            if (chars.Count == Data.Length){ ConvertNumberData(Data, new string(chars.ToArray()), isDown, ref ret); }
            else if(chars.Count == 0)
            {
                // With no digits at all, a 0-based counter is appended. "Tag" gives "Tag0",
                // "Tag1", "Tag2" downward and "Tag0", "Tag-1", "Tag-2" upward.
                for (int i = 0; i < ret.Length; i++)
                {
                    if (isDown)
                        ret[i] = Data + i.ToString();
                    else
                        ret[i] = Data + (-i).ToString();
                }
            }
            else
            {
                // Mixed text and digits: only the run is stepped, padded to the run's own length
                // because OnlyNumber is false, and the seed's other text is reattached below.
                ConvertNumberData(Data, new string(chars.ToArray()), isDown,ref ret,false);
                if (clip2 == 0)
                {
                    // clip2 == 0 means the digits open the string. RemoveLeft is given the run
                    // length clip1 - clip2 + 1, and its result is appended after each value.
                    string left = Data.RemoveLeft(clip1 - clip2 + 1);
                    for (int j = 0; j < ret.Length; j++)
                        ret[j] = ret[j] + left;
                }
                else if (clip1 == Data.Length - 1)
                {
                    // The digits end the string, so the text before them is put in front of each
                    // value. RemoveRight receives the run length clip1 - clip2 + 1, which is 2 for
                    // "AB12", where clip1 = 3 and clip2 = 2.
                    string right = Data.RemoveRight(clip1 - clip2 + 1);
                    for (int j = 0; j < ret.Length; j++)
                        ret[j] = right + ret[j];
                }
                else
                {
                    // The digits sit inside the text, so the part before index clip2 and the part
                    // after clip1 wrap each value. For "A12B" downward, clip2 = 1 and clip1 = 2,
                    // the run 12 steps to 13, 14, 15, and Substring(3, 1) supplies the suffix "B".
                    string left = Data.Left(clip2);
                    string right = Data.Substring(clip1 + 1, Data.Length - clip1 - 1);
                    for (int j = 0; j < ret.Length; j++)
                        ret[j] = left + ret[j] + right;
                }
            }

            // Each result is compared with every TagName in Tag.AllTagList. On a match "_1" is
            // appended and goto re rechecks the same slot from the first tag, so "X" can become
            // "X_1_1" before it matches nothing. Results are not compared with one another.
            if (Tag != null)
            {
                for (int i = 0; i < ret.Length; i++)
                {
                re:;

                    string check = ret[i];
                    //檢查 Var 重複
                    foreach (TagData tagdata in Tag.AllTagList)
                    {
                        foreach (TagDataSubItem subItem in tagdata.TagItem)
                        {
                            if (subItem.TagName == check)
                            {
                                ret[i] = ret[i] + "_1";
                                goto re;
                            }
                        }
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// Auto Fill 核心方法
        /// </summary>
        /// <param name="Tag"></param>
        /// <param name="startindex"></param>
        /// <param name="endindex"></param>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <param name="isDown"></param>
        private static string[] AutoFillDoubleCore(TagDataList Tag,int startindex, int endindex, string Start, string End, bool isDown = false)
        {
            string[] ret = new string[Math.Abs(startindex - endindex)];
            string newData_start = new string(GetNumberCharDatas(Start).ToArray());
            string newData_end = new string(GetNumberCharDatas(End).ToArray());
            // Only the last numeric run of each seed is converted, so "Item2" and "Item5" give 2
            // and 5.
            decimal decimalValue_start = newData_start.ToDecimal();
            decimal decimalValue_end = newData_end.ToDecimal();
            // For a non-negative End the gap is End minus Start, for example 5 - 2 = 3. For a
            // negative End it is Start minus End.
            decimal between = decimalValue_end >= 0 ? decimalValue_end - decimalValue_start : decimalValue_start - decimalValue_end;
            // ConvertDataCore steps the other way for an upward fill, where Start is the lower seed.
            if (!isDown) between = -between;

            // The series always continues from the End seed.
            string Data = End;

            if (isDown)
                Data = End;
            else
                Data = End;

            List<char> chars = new List<char>();
            int 歸0位置 = Data.Length;
            bool flag = false;
            int clip1 = 0, clip2 = 0;
            // Same backward scan as in CoreAutoFillSingle, here giving End's run characters and
            // its clip1 and clip2.
            foreach (char c in Enumerable.Reverse(Data.ToCharArray()))
            {
                歸0位置--;
                if (Identify.IsNumber(c))
                {
                    if (!flag)
                    {
                        if (c == '.' || c == ',')
                        {
                            continue;
                        }
                        clip1 = 歸0位置;
                        flag = true;
                    }
                    chars.Add(c);
                }
                else
                {
                    if (flag)
                    {
                        if (chars[chars.Count - 1] == ',' || chars[chars.Count - 1] == '.')
                        {
                            chars.RemoveAt(chars.Count - 1);
                            clip2 = 歸0位置 + 2;
                        }
                        else
                            clip2 = 歸0位置 + 1;

                        break;
                    }
                }
            }
            chars.Reverse();
            // An all-numeric End is padded to the seed length and stepped by between.
            if (chars.Count == Data.Length) { ConvertDataCore(Data, new string(chars.ToArray()), isDown, ref ret, between); }
            else if (chars.Count == 0)
            {
                for (int i = 0; i < ret.Length; i++)
                {
                    // When End has no digits, the gap is not used and the same 0-based counter as
                    // the single fill is appended.
                    if (isDown)
                        ret[i] = Data + i.ToString();
                    else
                        ret[i] = Data + (-i).ToString();
                }
            }
            else
            {
                // Worked case: Start "Item2", End "Item5", downward over three slots. between = 3,
                // and the run "5" (clip1 = 4, clip2 = 4) steps to 8, 11, 14 with format "0". The
                // clip1 == Data.Length - 1 branch then puts the text before the digits in front of
                // each value.
                ConvertDataCore(Data, new string(chars.ToArray()), isDown, ref ret, between,false);
                if (clip2 == 0)
                {
                    string left = Data.RemoveLeft(clip1 - clip2 + 1);
                    for (int j = 0; j < ret.Length; j++)
                        ret[j] = ret[j] + left;
                }
                else if (clip1 == Data.Length - 1)
                {
                    string right = Data.RemoveRight(clip1 - clip2 + 1);
                    for (int j = 0; j < ret.Length; j++)
                        ret[j] = right + ret[j];
                }
                else
                {
                    string left = Data.Left(clip2);
                    string right = Data.Substring(clip1 + 1, Data.Length - clip1 - 1);
                    for (int j = 0; j < ret.Length; j++)
                        ret[j] = left + ret[j] + right;
                }
            }

            // Same duplicate-name suffixing as in CoreAutoFillSingle, applied to the gap-based
            // results.
            if (Tag != null)
                for (int i = 0; i < ret.Length; i++)
                {
                re:;

                    string check = ret[i];
                    //檢查 Var 重複
                    foreach (TagData tagdata in Tag.AllTagList)
                    {
                        foreach (TagDataSubItem subItem in tagdata.TagItem)
                        {
                            if (subItem.TagName == check)
                            {
                                ret[i] = ret[i] + "_1";
                                goto re;
                            }
                        }
                    }
                }
            
            return ret;
        }

        //找出差
        private static void ConvertDataCore(string Data, string Newdata, bool isDown, ref string[] ret,decimal Between,bool OnlyNumber = true)
        {
            // The format depends on the run text. A '.' gives an N format with countPoint decimal
            // places. A ',' alone gives thousands grouping with no decimals. Anything else gives
            // zero padding. Each slot applies one more Between step than the one before, so slot 0
            // already differs from the seed.
            if (Newdata.Contains('.'))
            {
                decimal newdecimalValue = Newdata.ToDecimal();
                string str = "0.";
                // countPoint is the length of Newdata.Right('.') and serves as the N format's
                // number of decimal places.
                int countPoint = Newdata.Right('.').Length;
                for (int i = 0; i < countPoint; i++)
                {
                    if (i == countPoint - 1)
                        str += "1";
                    else
                        str += "0";
                }
                // The direction depends on the seed's sign. With isDown, a non-negative value has
                // Between added and a negative one has it subtracted. Upward does the reverse.
                bool temp = newdecimalValue >= 0;

                //這個if判斷為了要不要加千分位
                if (Newdata.Contains(','))
                {
                    for (int i = 0; i < ret.Length; i++)
                    {
                        if (isDown)
                        {
                            if (temp)
                                newdecimalValue += Between;
                            else
                                newdecimalValue -= Between;
                        }
                        else
                        {
                            if (temp)
                                newdecimalValue -= Between;
                            else
                                newdecimalValue += Between;
                        }
                        // N formatting uses the current culture's separators and rounds to
                        // countPoint places. Group separators are kept here because the seed
                        // contained ','.
                        ret[i] = string.Format("{0:N" + countPoint.ToString() + "}", newdecimalValue);
                    }
                }
                else
                {
                    for (int i = 0; i < ret.Length; i++)
                    {
                        if (isDown)
                        {
                            if (temp)
                                newdecimalValue += Between;
                            else
                                newdecimalValue -= Between;
                        }
                        else
                        {
                            if (temp)
                                newdecimalValue -= Between;
                            else
                                newdecimalValue += Between;
                        }
                        // Same N formatting, with ',' removed because the seed had no grouping.
                        ret[i] = string.Format("{0:N" + countPoint.ToString() + "}", newdecimalValue).Replace(",", "");
                    }
                }
            }
            else if (Newdata.Contains(','))
            {//千分位
                decimal newdecimalValue = Newdata.ToDecimal();
                bool temp = newdecimalValue >= 0;
                for (int i = 0; i < ret.Length; i++)
                {
                    if (isDown)
                    {
                        if (temp)
                            newdecimalValue += Between;
                        else
                            newdecimalValue -= Between;
                    }
                    else
                    {
                        if (temp)
                            newdecimalValue -= Between;
                        else
                            newdecimalValue += Between;
                    }

                    // This branch steps by Between and formats with group separators and no decimals.
                    ret[i] = newdecimalValue.ToString("#,##0");
                }
            }
            else
            {//整數
                decimal newdecimalValue = Newdata.ToDecimal();
                string temp = "";
                // When the whole seed is numeric, the value is padded to Data.Length, otherwise to
                // the run length. Each '0' in a custom format is a required digit, so "00" renders
                // 5 as "05".
                if (OnlyNumber)
                {
                    for (int i = 0; i < Data.Length; i++)
                        temp += "0";
                }
                else
                {
                    for (int i = 0; i < Newdata.Length; i++)
                        temp += "0";
                }

                bool temp12 = newdecimalValue >= 0;
                for (int i = 0; i < ret.Length; i++)
                {
                    if (isDown)
                    {
                        if (temp12)
                            newdecimalValue += Between;
                        else
                            newdecimalValue -= Between;
                    }
                    else
                    {
                        if (temp12)
                            newdecimalValue -= Between;
                        else
                            newdecimalValue += Between;
                    }
                    ret[i] = newdecimalValue.ToString(temp);
                }
            }
        }

        private static void ConvertNumberData(string Data, string Newdata, bool isDown, ref string[] ret,bool OnlyNumber = true)
        {
            // Mirrors ConvertDataCore with a fixed step of one unit in the seed's last place. For
            // decimals the step is "0." followed by countPoint - 1 zeros and a 1. "1.25" has
            // countPoint 2, so it steps by 0.01 and yields "1.26", "1.27" downward.
            if (Newdata.Contains('.'))
            {
                decimal newdecimalValue = Newdata.ToDecimal();
                string str = "0.";
                int countPoint = Newdata.Right('.').Length;
                for(int i =0;i< countPoint; i++)
                {
                    if (i == countPoint - 1)
                        str += "1";
                    else
                        str += "0";
                }

                decimal str2 = str.ToDecimal();
                // Downward moves away from zero and upward moves toward it. "3" upward over three
                // slots gives "2", "1", "0" when padded to one digit.
                bool temp = newdecimalValue >= 0;
                // temp2 keeps group separators only when the seed already contained ','.
                var temp2 = Newdata.Contains(',');
                for (int i = 0; i < ret.Length; i++)
                {
                    if (isDown)
                    {
                        if (temp)
                            newdecimalValue += str2;
                        else
                            newdecimalValue -= str2;
                    }
                    else
                    {
                        if (temp)
                            newdecimalValue -= str2;
                        else
                            newdecimalValue += str2;
                    }
                    if (temp2)
                        ret[i] = string.Format("{0:N" + countPoint.ToString() + "}", newdecimalValue);
                    else
                        ret[i] = string.Format("{0:N" + countPoint.ToString() + "}", newdecimalValue).Replace(",", "");
                }
            }
            else if (Newdata.Contains(','))
            {//千分位
                // Grouped integers step by one and render through "#,##0", which groups thousands
                // and shows no fraction digits.
                decimal newdecimalValue = Newdata.ToDecimal();
                bool temp = newdecimalValue >= 0;
                for (int i = 0; i < ret.Length; i++)
                {
                    if (isDown)
                    {
                        if (temp)
                            newdecimalValue += 1;
                        else
                            newdecimalValue -= 1;
                    }
                    else
                    {
                        if (temp)
                            newdecimalValue -= 1;
                        else
                            newdecimalValue += 1;
                    }

                    ret[i] = newdecimalValue.ToString("#,##0");
                }
            }
            else
            {//整數
                decimal newdecimalValue = Newdata.ToDecimal();
                string temp = "";
                // The padding width follows the same OnlyNumber rule as in ConvertDataCore.
                if (OnlyNumber)
                {
                    for (int i = 0; i < Data.Length; i++)
                        temp += "0";
                }
                else
                {
                    for(int i =0;i< Newdata.Length;i++)
                        temp += "0";
                }

                bool temp12 = newdecimalValue >= 0;
                for (int i = 0; i < ret.Length; i++)
                {
                    if (isDown)
                    {
                        if(temp12)
                            newdecimalValue += 1;
                        else
                            newdecimalValue -= 1;
                    }
                    else
                    {
                        if (temp12)
                            newdecimalValue -= 1;
                        else
                            newdecimalValue += 1;
                    }
                    ret[i] = newdecimalValue.ToString(temp);
                }
            }
        }

        //取出數字跟小數點 字串
        private static List<char> GetNumberCharDatas(string Data)
        {
            // Runs the same right-to-left scan as the fill methods and returns only the last
            // number run in reading order. A separator next to either end of the run is excluded.
            int 歸0位置 = Data.Length;
            bool flag = false;
            int clip1 = 0, clip2 = 0;
            List<char> chars = new List<char>();
            foreach (char c in Enumerable.Reverse(Data.ToCharArray()))
            {
                歸0位置--;
                if (Identify.IsNumber(c))
                {
                    if (!flag)
                    {
                        if (c == '.' || c == ',')
                        {
                            continue;
                        }
                        clip1 = 歸0位置;
                        flag = true;
                    }
                    chars.Add(c);
                }
                else
                {
                    if (flag)
                    {
                        if (chars[chars.Count - 1] == ',' || chars[chars.Count - 1] == '.')
                        {
                            chars.RemoveAt(chars.Count - 1);
                            clip2 = 歸0位置 + 2;
                        }
                        else
                            clip2 = 歸0位置 + 1;

                        break;
                    }
                }
            }
            chars.Reverse();
            return chars;
        }
    }
}
