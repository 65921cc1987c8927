using AForge.Imaging;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace sydetro
{
    /// <summary>
    /// 숫자 타입 변환 확장
    /// </summary>
    public static class ExtensionNumber
    {
        /// <summary>
        /// 양쪽 공백제거
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToTrim(this int str)
        {
            return iasm.Convert.Validate(str).Trim();
        }
        /// <summary>
        /// 공백제거 소문자 변환
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToTrimLower(this int str)
        {
            return iasm.Convert.Validate(str).Trim().ToLower();
        }
        /// <summary>
        /// Format으로 표시
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string FormatNumber(this int source)
        {
            return iasm.Convert.FormatNumber(source, 0);
        }
        /// <summary>
        /// Format으로 표시
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string FormatNumber(this uint source)
        {
            return iasm.Convert.FormatNumber(source, 0);
        }
        /// <summary>
        /// Format으로 표시
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string FormatNumber(this short source)
        {
            return iasm.Convert.FormatNumber(source, 0);
        }
        /// <summary>
        /// Format으로 표시
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string FormatNumber(this ushort source)
        {
            return iasm.Convert.FormatNumber(source, 0);
        }
        /// <summary>
        /// Format으로 표시
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string FormatNumber(this long source)
        {
            return iasm.Convert.FormatNumber(source, 0);
        }
        /// <summary>
        /// Format으로 표시
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string FormatNumber(this ulong source)
        {
            return iasm.Convert.FormatNumber(source, 0);
        }
        /// <summary>
        /// Point를 쉽표로 합쳐서 PointText 같이 출력
        /// </summary>
        /// <param name="source"></param>
        /// <param name="floatFormat">0.00</param>
        /// <param name="spData">,</param>
        /// <returns></returns>
        public static string ToAppendString(this PointF source, string floatFormat="0.00",String spData=",")
        {
            return source.X.ToString(floatFormat)+spData+source.Y.ToString(floatFormat);
        }
        /// <summary>
        /// Format으로 표시
        /// </summary>
        /// <param name="source"></param>
        /// <param name="DotAfter"></param>
        /// <param name="NoComa"></param>
        /// <returns></returns>
        public static string FormatNumber(this float source, int DotAfter, bool NoComa = false)
        {
            return iasm.Convert.FormatNumber(source, DotAfter, NoComa);
        }
        /// <summary>
        /// 숫자에 일정한 Zero문자열 채워서 반환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="totalLength"></param>
        /// <returns></returns>
        public static string ToZeroString(this int source, int totalLength)
        {
            return iasm.Convert.ToZeroString(source, totalLength);
        }
        /// <summary>
        /// 숫자에 일정한 Zero문자열 채워서 반환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="totalLength"></param>
        /// <returns></returns>
        public static string ToZeroString(this long source, int totalLength)
        {
            return iasm.Convert.ToZeroString(source, totalLength);
        }
        /// <summary>
        /// 숫자에 일정한 Zero문자열 채워서 반환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="totalLength"></param>
        /// <returns></returns>
        public static string ToZeroString(this ushort source, int totalLength)
        {
            return iasm.Convert.ToZeroString(source, totalLength);
        }
        /// <summary>
        /// Format으로 표시
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string FormatNumber(this double source)
        {
            return iasm.Convert.FormatNumber(source, 0);
        }
        /// <summary>
        /// Format으로 표시
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string FormatNumber(this double source,int dotafter)
        {
            return iasm.Convert.FormatNumber(source, dotafter);
        }
        /// <summary>
        /// 소숫점 몇째 자리까지 있는지 확인
        /// </summary>
        /// <param name="chkValue"></param>
        /// <returns></returns>
        public static int GetDotAfterSize(this double chkValue)
        {
            return iasm.Convert.GetDotAfterSize(chkValue);
        }
       /// <summary>
        /// 소숫점 오류 없게 더하기
       /// </summary>
       /// <param name="value1"></param>
       /// <param name="value2"></param>
       /// <returns></returns>
        public static double AddDouble(this double value1, double value2)
        {
            return iasm.Convert.AddDouble(value1, value2);
        }
        /// <summary>
        /// x Byte 형식으로 계산하여 표시
        /// </summary>
        /// <param name="inputByte"></param>
        /// <returns></returns>
        public static string FormatByte(this int inputByte)
        {
            return iasm.Convert.FormatByte(inputByte);
        }
        /// <summary>
        /// x Byte 형식으로 계산하여 표시
        /// </summary>
        /// <param name="inputByte"></param>
        /// <returns></returns>
        public static string FormatByte(this long inputByte)
        {
            return iasm.Convert.FormatByte(inputByte);
        }
        /// <summary>
        /// x Byte 형식으로 계산하여 표시
        /// </summary>
        /// <param name="inputByte"></param>
        /// <returns></returns>
        public static string FormatByte(this ulong inputByte)
        {
            return iasm.Convert.FormatByte(inputByte);
        }
        /// <summary>
        /// x Byte 형식으로 계산하여 표시
        /// </summary>
        /// <param name="inputByte"></param>
        /// <returns></returns>
        public static string FormatByte(this uint inputByte)
        {
            return iasm.Convert.FormatByte(inputByte);
        }
        /// <summary>
        /// x Byte 형식으로 계산하여 표시
        /// </summary>
        /// <param name="inputByte"></param>
        /// <param name="style">0=byte 1=byte 소숫점 1째 2=byte 소수점 2째</param>
        /// <returns></returns>
        public static string FormatByte(this long inputByte,int style=2)
        {
            return iasm.Convert.FormatByte(inputByte,style);
        }
        /// <summary>
        /// x Byte 형식으로 계산하여 표시 byte to GB
        /// </summary>
        /// <param name="inputByte"></param>
        /// <returns></returns>
        public static string FormatByte(this double inputByte)
        {
            return iasm.Convert.FormatByte(inputByte);
        }

        /// <summary>
        /// x Byte 형식으로 계산하여 표시
        /// </summary>
        /// <param name="inputByte"></param>
        /// <param name="style">0=byte 1=byte 소숫점 1째 2=byte 소수점 2째</param>
        /// <returns></returns>
        public static string FormatByte(this double inputByte,int style)
        {
            return iasm.Convert.FormatByte(inputByte,style);
        }
        /// <summary>
        /// 숫자값을 바이트 배열형태로 리턴
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static byte[] ToBytes(this int source)
        {
            return iasm.Convert.ToBytes(source);
        }
        /// <summary>
        /// 숫자값을 바이트 배열형태로 리턴
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static byte[] ToBytes(this uint source)
        {
            return iasm.Convert.ToBytes(source);
        }
        /// <summary>
        /// 숫자값을 바이트 배열형태로 리턴
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static byte[] ToBytes(this short source)
        {
            return iasm.Convert.ToBytes(source);
        }
        /// <summary>
        /// 숫자값을 바이트 배열형태로 리턴
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static byte[] ToBytes(this ushort source)
        {
            return iasm.Convert.ToBytes(source);
        }
        /// <summary>
        /// 숫자를 HEX 표시하는 방식으로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToHexDisplay(this ushort source)
        {
            // BitConverter yields bytes in machine order, so on little-endian hardware the low
            // byte is printed first, e.g. 0x1234 gives bytes 34 12.
            Byte[] buffer = BitConverter.GetBytes(source); 
            return iasm.Convert.ByteToHexDisplay(buffer);
        }
        /// <summary>
        /// 숫자를 HEX 표시하는 방식으로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToHexDisplay(this int source)
        {
            // Four bytes in machine order; on little-endian hardware 1 prints as 01 00 00 00.
            Byte[] buffer = BitConverter.GetBytes(source);
            return iasm.Convert.ByteToHexDisplay(buffer);
        }
        /// <summary>
        /// 숫자를 HEX 표시하는 방식으로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToHexDisplay(this uint source)
        {
            // Same byte order as the int overload: four bytes, lowest first on little-endian
            // hardware.
            Byte[] buffer = BitConverter.GetBytes(source);
            return iasm.Convert.ByteToHexDisplay(buffer);
        }
        /// <summary>
        /// 숫자를 HEX 표시하는 방식으로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="FileExtension">filesave</param>
        /// <returns></returns>
        public static string ToHexFileName(this int source, string FileExtension)
        {
            // The reversed display puts the high byte first and spaces are stripped, so on
            // little-endian hardware 255 with "txt" gives 000000FF.txt.
            Byte[] buffer = BitConverter.GetBytes(source);
            // A leading dot on FileExtension is removed first so ".txt" and "txt" both yield a
            // single dot.
            string Printregion = iasm.Convert.ByteToHexDisplayRev(buffer).Replace(" ", "") + "."+ ExtensionString.RemoveLeft(FileExtension,".");
            return Printregion;
        }
        /// <summary>
        /// 숫자를 HEX 표시하는 방식으로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="FileExtension"></param>
        /// <returns></returns>
        public static string ToHexFileName(this uint source, string FileExtension)
        {
            // Same naming rule as the int overload; uint values above int.MaxValue stay positive
            // in the hex digits.
            Byte[] buffer = BitConverter.GetBytes(source);
            string Printregion = iasm.Convert.ByteToHexDisplayRev(buffer).Replace(" ", "") + "." + ExtensionString.RemoveLeft(FileExtension, ".");
            return Printregion;
        }
        /// <summary>
        /// 숫자를 HEX 표시하는 방식으로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="revByte">리틀 에디안 </param>
        /// <returns></returns>
        public static string ToHexDisplay(this ushort source, bool revByte)
        {
            Byte[] buffer = BitConverter.GetBytes(source);
            // Reversing the machine-order bytes shows the high byte first on little-endian
            // hardware.
            if (revByte) buffer = ExtensionByte.Reverse(buffer);
            return iasm.Convert.ByteToHexDisplay(buffer);
        }
        /// <summary>
        /// Bigendian 본 엔디안 하여 하나의 바이트를 반환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isbigEndian"></param>
        /// <returns></returns>
        public static string ToHexDisplayEndian(this byte source, bool isbigEndian)
        {
            // A single byte has no order to swap, so isbigEndian does not change the result.
            Byte[] buffer = new byte[] { source };
            return iasm.Convert.ByteToHexDisplay(buffer);
        }
        /// <summary>
        /// Bigendian 본 엔디안 하여 표시
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isbigEndian"></param>
        /// <returns></returns>
        public static string ToHexDisplayEndian(this ushort source, bool isbigEndian)
        {
            Byte[] buffer = BitConverter.GetBytes(source);
            // BitConverter gives machine order; reversing gives big-endian output only on
            // little-endian hardware.
            if (isbigEndian) buffer = ExtensionByte.Reverse(buffer); //bigendian by
            return iasm.Convert.ByteToHexDisplay(buffer);
        }
        /// <summary>
        /// Bigendian 본 엔디안 하여 표시
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isbigEndian"></param>
        /// <returns></returns>
        public static string ToHexDisplayEndian(this uint source, bool isbigEndian)
        {
            Byte[] buffer = BitConverter.GetBytes(source);
            if (isbigEndian) buffer = ExtensionByte.Reverse(buffer); //bigendian by
            return iasm.Convert.ByteToHexDisplay(buffer);
        }
        /// <summary>
        /// Bigendian 본 엔디안 하여 표시
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isbigEndian"></param>
        /// <returns></returns>
        public static string ToHexDisplayEndian(this ulong source, bool isbigEndian)
        {
            // Eight bytes are produced; the reversal swaps all eight, not each half separately.
            Byte[] buffer = BitConverter.GetBytes(source);
            if (isbigEndian) buffer = ExtensionByte.Reverse(buffer); //bigendian by
            return iasm.Convert.ByteToHexDisplay(buffer);
        }

        /// <summary>
        /// 숫자를 HEX 표시하는 방식으로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="revByte"></param>
        /// <returns></returns>
        public static string ToHexDisplay(this int source, bool revByte)
        {
            Byte[] buffer = BitConverter.GetBytes(source);
            if (revByte) buffer = ExtensionByte.Reverse(buffer);
            return iasm.Convert.ByteToHexDisplay(buffer);
        }
        /// <summary>
        /// 숫자를 HEX 표시하는 방식으로 변환
        /// </summary>
        /// <param name="source"></param>
        /// <param name="revByte"></param>
        /// <returns></returns>
        public static string ToHexDisplay(this uint source, bool revByte)
        {
            Byte[] buffer = BitConverter.GetBytes(source);
            if (revByte) buffer = ExtensionByte.Reverse(buffer);
            return iasm.Convert.ByteToHexDisplay(buffer);
        }
        /// <summary>
        /// 초단위 시간을 한달,10일 20시 20분 표시
        /// </summary>
        /// <param name="Secs"></param>
        /// <returns></returns>
        public static string ToPeriodString(this int Secs)
        {
            return iasm.Convert.ToPeriodString(Secs);
        }
        /// <summary>
        /// DB에 저장된 숫자의 요일번호를 PC.NET의 DayOfWeek로 변환
        /// </summary>
        /// <param name="DbWeek"></param>
        /// <returns></returns>
        public static DayOfWeek DBWeekToNetWeek(this int DbWeek)
        {
            return iasm.Convert.DBWeekToNetWeek(DbWeek);
        }
        /// <summary>
        /// 껏 컴퍼팅
        /// </summary>
        /// <param name="cur"></param>
        /// <param name="CompairBit"></param>
        /// <returns></returns>
        public static bool HaveBit(this int cur,System.Enum CompairBit)
        {
            bool rtnBool = false;
            int thisBit= cur;
            // The flag is converted to its integer value so it can be masked against cur.
            int EnumBit = CompairBit.ToInteger();
            // True only when every bit of the flag is set in cur, so a zero flag always matches.
            if((thisBit&EnumBit)==EnumBit) rtnBool = true;
            return rtnBool;
        }
        /// <summary>
        /// Datetime를 Unix시간으로
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static long ToUnixTime(this DateTime dt)
        {
            // The base has Unspecified kind, so dt is subtracted as is with no time zone
            // conversion; a local time gives a local-offset count.
            DateTime unixBase = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // The cast drops the fraction toward zero, so 1.9 seconds becomes 1 and times before
            // 1970 round toward zero.
            return (long)(dt - unixBase).TotalSeconds;
        }
        /// <summary>
        /// Datetime를 Unix시간 밀리세컨으로 
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static long ToUnixTimeMil(this DateTime dt)
        {
            // Whole seconds times 1000 plus the millisecond part, e.g. 10 s and 250 ms gives
            // 10250.
            return  dt.ToUnixTime() * 1000 + dt.Millisecond;
        }
        /// <summary>
        /// Unix타임으로 Datetime으로
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DateTime FromUnixTime(this uint dt, int MilTime = 0)
        {
            // MilTime must be 0 to 999 or the DateTime constructor throws before the try block.
            DateTime unixTime = new DateTime(1970, 1, 1, 0, 0, 0, MilTime);
            try
            {
                // A value that overflows DateTime is swallowed and the bare epoch plus MilTime is
                // returned.
                unixTime = unixTime.AddSeconds(dt);
            }
            catch { }
            return unixTime;
        }
        /// <summary>
        /// Unix타임으로 Datetime으로
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DateTime FromUnixTime(this long dt, int MilTime = 0)
        {
            DateTime unixTime = new DateTime(1970, 1, 1, 0, 0, 0, MilTime);
            try
            {
                // Negative seconds move before 1970; an out-of-range result leaves the epoch in
                // place.
                unixTime = unixTime.AddSeconds(dt);
            }
            catch { }
            return unixTime;
        }
        public static DateTime FromUnixTimeMil(this long dt)
        {
            // Splits milliseconds into seconds and a remainder, e.g. 10250 gives 10 s and 250 ms.
            long lo_Sec = dt / 1000;
            // For a negative input the remainder is negative and the DateTime constructor throws
            // outside the try block.
            int lo_MilSec= (int)(dt % 1000);
            DateTime unixTime = new DateTime(1970, 1, 1, 0, 0, 0, lo_MilSec);
            try
            {
                unixTime = unixTime.AddSeconds(lo_Sec);
            }
            catch { }
            return unixTime;
        }
        public static DateTime FromUnixTimeMil(this DateTime dt,long value)
        {
            // Same split as the long overload: 1500 gives 1 s and 500 ms.
            long lo_Sec = value / 1000;
            int lo_MilSec = (int)(value % 1000);
            DateTime unixTime = new DateTime(1970, 1, 1, 0, 0, 0, lo_MilSec);
            try
            {
                unixTime = unixTime.AddSeconds(lo_Sec);
                // dt is a value-type parameter, so this assignment does not reach the caller; only
                // the return value carries the result.
                dt = unixTime;
            }
            catch { }
            return unixTime;
        }

        /// <summary>
        /// 셔플 테이블 만들기
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int[] Shuffle(this int[] source)
        {
            // Each position swaps with any index in the whole array, including itself; the array
            // is changed in place and returned.
            int loop = source.Length;
            for (int n = 0; n < loop; n++)
            {
                int s = n;
                // Uses the shared random source, so results are not repeatable without reseeding
                // it.
                int d = Type.Var.RND.Next(0, loop);
                int tmp = source[s];
                source[s] = source[d];
                source[d] = tmp;
            }
            return source;
        }
        /// <summary>
        /// 랜덤한 테이블 만들기
        /// </summary>
        /// <param name="source"></param>
        /// <param name="StartNo"></param>
        /// <returns></returns>
        public static int[] Shuffle(this int[] source, int StartNo)
        {
            // Only the length of source is used; its contents are ignored and left untouched.
            int loop = source.Length;
            int[] RndArray = new int[loop];
            for (int i = 0; i < loop; i++)
            {
                // Fills StartNo, StartNo+1, ... so length 3 from 5 gives a shuffle of 5,6,7.
                RndArray[i] = i + StartNo;
            }
            return RndArray.Shuffle();
        }
        /// <summary>
        /// Debug할수 있게 변환
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToHtmlDebug(this int[] source)
        {
            return iasm.Convert.ToHtmlDebug(source, true);
        }
        /// <summary>
        /// Debug할수 있게 변환
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string ToHtmlDebug(this int[] source,bool ShowHeader)
        {
            return iasm.Convert.ToHtmlDebug(source, ShowHeader);
        }
        /// <summary>
        /// 타입이 숫자인지 check 함
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool isNumberField(this System.Type type)
        {
            // Only these primitive types count; decimal, sbyte and nullable forms return false.
            if ((type == typeof(ushort))||
                (type ==typeof(short))||
                (type ==typeof(uint))||
                (type ==typeof(int))||
                (type ==typeof(ulong))||
                (type ==typeof(long))||
                (type ==typeof(double))||
                (type ==typeof(float))||
                (type ==typeof(byte)))
                return true;
            return false;
        }
        /// <summary>
        /// 타입이 날짜인지 check 함
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool isDateTimeField(this System.Type type)
        {
            if ((type == typeof(DateTime)))
                return true;
            return false;
        }
        /// <summary>
        /// 타입이 문자인지 check 함
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool isStringField(this System.Type type)
        {
            // Arrays of string and char count as text here as well as single values.
            if ((type == typeof(string)) ||
                (type == typeof(char)) ||
                (type == typeof(char[])) ||
                (type == typeof(string[])))
                return true;
            return false;
        }
        /// <summary>
        /// Double 배열을 float배열로
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static float[] ToFloats(this double[] source)
        {
            // An empty array gives null, not an empty array, so callers must check for null.
            if (source == null || source.Length == 0) return null;
            float[] rtnData = new float[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                // Narrowing can lose precision, and values beyond the float range become infinity.
                rtnData[i] = (float)source[i];
            }
            return rtnData;
        }
        /// <summary>
        /// float 배열을 double배열로
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static double[] ToDoubles(this float[] source)
        {
            // Empty input returns null, matching ToFloats.
            if (source == null || source.Length == 0) return null;
            double[] rtnData = new double[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                rtnData[i] = source[i];
            }
            return rtnData;
        }
        /// <summary>
        /// float 배열을 double배열로 + addData
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static double[] ToDoubles(this float[] source,double addData)
        {
            if (source == null || source.Length == 0) return null;
            double[] rtnData = new double[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                // addData is applied after widening, so the sum is computed in double.
                rtnData[i] = source[i]+addData;
            }
            return rtnData;
        }
        /// <summary>
        /// 더블배열의 중앙 위치 값을 리턴
        /// </summary>
        /// <param name="xs"></param>
        /// <returns></returns>
        public static double Median(this List<double> xs)
        {
            if(xs.Count>0)
            {
                // The copy is sorted, so the list itself keeps its order.
                double[] ys = (double[])xs.ToArray().Clone();              
                Array.Sort(ys);
                // For 4 items mid is 1.5, averaging indexes 1 and 2; for 5 items mid is 2 and
                // index 2 is used twice.
                double mid = (ys.Length - 1) / 2.0;
                return (ys[(int)(mid)] + ys[(int)(mid + 0.5)]) / 2;
            }
            // An empty list yields 0 rather than NaN.
            return 0;
        }
        /// <summary>
        /// 평균값 구하기
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static double Mean(this List<double> values)
        {
            // An empty list gives 0 here, but the range overload divides by zero when start equals
            // end.
            return values.Count == 0 ? 0 : Mean(values, 0, values.Count);
        }
        /// <summary>
        /// 평균값 구하기
        /// </summary>
        /// <param name="values"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static double Mean(this List<double> values, int start, int end)
        {
            double s = 0;
            // end is exclusive, so start 0 and end Count covers every element.
            for (int i = start; i < end; i++)
            {
                s += values[i];
            }
            return s / (end - start);
        }
        /// <summary>
        /// 편차(분산값)
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static double Variance(this List<double> values)
        {
            // On an empty list this divides 0 by 0 and gives NaN.
            return Variance(values, Mean(values), 0, values.Count);
        }
        /// <summary>
        /// 편차(분산값)
        /// </summary>
        /// <param name="values"></param>
        /// <param name="mean"></param>
        /// <returns></returns>
        public static double Variance(this List<double> values, double mean)
        {
            return Variance(values, mean, 0, values.Count);
        }
        /// <summary>
        /// 편차(분산값)
        /// </summary>
        /// <param name="values"></param>
        /// <param name="mean"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static double Variance(this List<double> values, double mean, int start, int end)
        {
            double variance = 0;
            for (int i = start; i < end; i++)
            {
                variance += Math.Pow((values[i] - mean), 2);
            }
            // Every range uses its own size n as the divisor, whatever its start.
            int n = end - start;
            return variance / n;
        }
        /// <summary>
        /// 표준편차
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static double StandardDeviation(this List<double> values)
        {
            // An empty list returns 0 before reaching the NaN-producing division.
            return values.Count == 0 ? 0 : StandardDeviation(values, 0, values.Count);
        }
        /// <summary>
        /// 표준편차
        /// </summary>
        /// <param name="values"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static double StandardDeviation(this List<double> values, int start, int end)
        {
            double mean = Mean(values, start, end);
            double variance = Variance(values, mean, start, end);
            return Math.Sqrt(variance);
        }
        /// <summary>
        /// 포인트속에 영역의 크기를 값
        /// </summary>
        /// <param name="vertices"></param>
        /// <returns></returns>
        public static float AreaSize(this List<PointF> vertices)
        {
            // A null list throws here; an empty list returns 0.
            if (vertices.Count <= 0) return 0;
            // Appends the first point to close the shape, which changes the caller's list by one
            // item on every call.
            vertices.Add(vertices[0]);
            // Shoelace formula over each edge; the absolute value makes clockwise and
            // counterclockwise give the same area, e.g. the unit square gives 1.
            return Math.Abs(vertices.Take(vertices.Count - 1)
                           .Select((p, i) => (p.X * vertices[i + 1].Y) - (p.Y * vertices[i + 1].X)).Sum() / 2);
        }
        /// <summary>
        /// 포인트속에 영역의 크기를 값
        /// </summary>
        /// <param name="vertices"></param>
        /// <returns></returns>
        public static double AreaSize(this List<sydetro.Type.SimplePointData> vertices)
        {
            // Null throws; an empty list returns 0.
            if (vertices.Count <= 0) return 0;
            // Adds the first point again to the caller's list, so repeated calls keep growing it.
            vertices.Add(vertices[0]);
            // Same shoelace sum in double precision; self-crossing outlines give the net signed
            // area, not the covered area.
            return Math.Abs(vertices.Take(vertices.Count - 1)
                           .Select((p, i) => (p.X * vertices[i + 1].Y) - (p.Y * vertices[i + 1].X)).Sum() / 2);
        }
    }
}
