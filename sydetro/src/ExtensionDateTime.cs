using System;
using System.Globalization;
using sydetro.Type;

namespace sydetro
{
    public static class ExtensionDateTime
    {
        private static readonly CultureInfo KR = new CultureInfo("ko-KR");

        /// <summary>
        /// object를 DateTime으로 변환 (iasm.Convert.ToDateTime)
        /// </summary>
        public static DateTime ToDateTime(this object source)
        {
            return iasm.Convert.ToDateTime(source);
        }

        /// <summary>
        /// SQL 문에 넣을 날짜 문자열 (yyyy-MM-dd HH:mm:ss[.fff])
        /// </summary>
        public static string ToStringDB(this DateTime source, bool useMilliSecond = false, DataBaseType sqlType = DataBaseType.MsSql)
        {
            return source.ToString(useMilliSecond ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL 문에 넣을 밀리초 포함 날짜 문자열 (yyyy-MM-dd HH:mm:ss.fff)
        /// </summary>
        public static string ToStringDBMIL(this DateTime source, bool useMilliSecond = true, DataBaseType sqlType = DataBaseType.MsSql)
        {
            return ToStringDB(source, useMilliSecond, sqlType);
        }

        /// <summary>
        /// 파일이름용 날짜 문자열 (yyyyMMdd[HHmmss][fff])
        /// </summary>
        public static string ToStringFileName(this DateTime source, bool useTime = true, bool useMilliSecond = false)
        {
            string format = "yyyyMMdd";
            if (useTime) format += "HHmmss";
            if (useMilliSecond) format += "fff";
            return source.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 전체 날짜시간 문자열 (yyyy-MM-dd HH:mm:ss[.fff], 구분자 없이는 yyyyMMdd HHmmss[fff])
        /// </summary>
        public static string ToStringFull(this DateTime source, bool useMilliSecond = true, bool useSeparator = true)
        {
            string format = useSeparator ? "yyyy-MM-dd HH:mm:ss" : "yyyyMMdd HHmmss";
            if (useMilliSecond) format += useSeparator ? ".fff" : "fff";
            return source.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 그 달의 첫날 (iasm.Convert.GetMonthFirstDate)
        /// </summary>
        public static DateTime GetMonthFirstDate(this DateTime source)
        {
            return iasm.Convert.GetMonthFirstDate(source);
        }

        /// <summary>
        /// 그 달의 마지막날 (iasm.Convert.GetMonthLastDate)
        /// </summary>
        public static DateTime GetMonthLastDate(this DateTime source)
        {
            return iasm.Convert.GetMonthLastDate(source);
        }

        /// <summary>
        /// 같은 날짜인지 (시간 무시)
        /// </summary>
        public static bool isSameDay(this DateTime source, DateTime target)
        {
            return source.Date == target.Date;
        }

        public static string ToStringYMD(this DateTime source)
        {
            return source.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static string ToStringYMDH(this DateTime source)
        {
            return source.ToString("yyyy-MM-dd HH", CultureInfo.InvariantCulture);
        }

        public static string ToStringYMDHM(this DateTime source)
        {
            return source.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }

        public static string ToStringMDHM(this DateTime source)
        {
            return source.ToString("MM-dd HH:mm", CultureInfo.InvariantCulture);
        }

        public static string ToStringTime(this DateTime source)
        {
            return source.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 한국식 짧은 날짜 (yyyy-MM-dd)
        /// </summary>
        public static string ToShortDateStringKR(this DateTime source)
        {
            return source.ToString(KR.DateTimeFormat.ShortDatePattern, KR);
        }

        /// <summary>
        /// 한국식 긴 시간 (오후 3:04:05)
        /// </summary>
        public static string ToLongTimeStringKR(this DateTime source)
        {
            return source.ToString(KR.DateTimeFormat.LongTimePattern, KR);
        }

        /// <summary>
        /// 월의 몇번째 주인지 (iasm.Convert.GetMonthWeekSeq)
        /// </summary>
        public static ResultMonthWeekSeq GetMonthWeekSeq(DateTime dtCur)
        {
            return iasm.Convert.GetMonthWeekSeq(dtCur);
        }

        /// <summary>
        /// 요일 한글 (iasm.Convert.ToWeekHan)
        /// </summary>
        public static string ToWeekHan(DayOfWeek flag, bool full)
        {
            return iasm.Convert.ToWeekHan(flag, full);
        }
    }

    public static class ExtensionTimeSpan
    {
        /// <summary>
        /// 기간 문자열 (iasm.Convert.ToPeriodString)
        /// </summary>
        public static string ToPeriodString(this TimeSpan source, bool ShowMilliSec = false, bool ShowDayPart = true)
        {
            return iasm.Convert.ToPeriodString(source, ShowMilliSec, ShowDayPart);
        }

        /// <summary>
        /// 밀리초를 기간 문자열로
        /// </summary>
        public static string ToPeriodString(double milliSeconds, bool ShowMilliSec = false, bool ShowDayPart = true)
        {
            return iasm.Convert.ToPeriodString(TimeSpan.FromMilliseconds(milliSeconds), ShowMilliSec, ShowDayPart);
        }

        /// <summary>
        /// 문자열(예: 00:01:30)을 TimeSpan 으로, 잘못된 값은 TimeSpan.Zero
        /// </summary>
        public static TimeSpan ToTimeSpan(this string source)
        {
            TimeSpan result;
            if (TimeSpan.TryParse((source ?? "").Trim(), CultureInfo.InvariantCulture, out result)) return result;
            return TimeSpan.Zero;
        }
    }
}
