/*
 * Converts loosely typed values into dates, booleans, hex text, byte arrays and object copies, and
 * works out month and week layouts for a Sunday-first calendar. ToDateTime tries a fixed chain of
 * string layouts and returns at the first one that parses; for null, DBNull, float and int it
 * returns the value from iasm.Convert.FromTimeStamp(0). The calendar helpers anchor each
 * calculation at the first of the month through GetMonthFirstDate or MakeDayOne. The byte helpers
 * format bytes as two-digit hex, marshal structs through unmanaged memory, and serialize objects
 * with XmlSerializer or BinaryFormatter, while CopyClass either round-trips through XML or copies
 * public properties and fields by reflection.
 */
using System;
using System.Text;
using System.Reflection;

using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using sydetro.Base.Extension;
using System.Drawing;
using System.Data;
using sydetro.Type;
using System.Runtime.InteropServices.ComTypes;

namespace sydetro.Base.Functions
{
    public partial class Convert : CBase
    {
        /// <summary>
        /// object를 Datetime으로 반환
        /// </summary>
        public DateTime ToDateTime(object inputArg)
        {
            // Result kept for null, DBNull, float and int input; the string branch replaces it as
            // soon as any layout parses.
            DateTime result = iasm.Convert.FromTimeStamp(0);
            if (inputArg == null) return result;

            System.Type type = inputArg.GetType();
            if (type == typeof(string))
            {


                string szArg = (string)inputArg;
                // A 19-character value with no dashes or dots and colons at index 4 and 7 uses
                // colons as the date separator too. ReplaceOneChar turns the characters at
                // positions 5 and 8 into dashes before System.Convert.ToDateTime parses the value.
                // If the parse fails, control falls through to the later checks at the TO_DATE
                // test.
                if (szArg.Length == 19 && szArg.indexOfEx("-") < 0 && szArg.indexOfEx(".") < 0)
                {
                    if (szArg.Substring(4, 1) == ":" && szArg.Substring(7, 1) == ":")
                    {
                        szArg = szArg.ReplaceOneChar(5, "-");
                        szArg = szArg.ReplaceOneChar(8, "-");
                        try
                        {
                            result = System.Convert.ToDateTime(szArg);
                            return result;
                        }
                        catch { }
                    }
                }
                else
                {
                    // A dot at index 19 follows a 19-character date-time such as "2024-01-15
                    // 10:20:30.123". Dashes and colons become spaces, so the part before the first
                    // dot splits into year, month, day, hour, minute and second. The text between
                    // the first and second dot becomes the milliseconds.
                    if (szArg.Length >= 20 && szArg.Substring(19, 1) == ".")
                    {
                        var arrStr = szArg.Split(".");
                        var arrData = arrStr[0].ReplaceEx("-", " ").ReplaceEx(":", " ").Split(" ");
                        if (arrData.Length >= 6)
                        {
                            try
                            {
                                // The DateTime constructor throws for out-of-range parts,
                                // including a fraction longer than three digits (1234567 ms). The
                                // catch lets the later checks try the text.
                                result = new DateTime(arrData[0].ToInteger(), arrData[1].ToInteger(), arrData[2].ToInteger(), arrData[3].ToInteger(), arrData[4].ToInteger(), arrData[5].ToInteger(), arrStr[1].ToInteger());

                                return result;
                            }
                            catch { }
                        }
                    }
                    else
                        if (szArg.Length == 17)
                    {

                        // A 17-character value that iasm.Identify.IsDateTime accepts is split on a
                        // space into date and time halves. The Korean year, month and day unit
                        // characters become dashes, and the hour, minute and second unit
                        // characters become colons. A fourth time part, when present, becomes the
                        // milliseconds.
                        if (iasm.Identify.IsDateTime(szArg))
                        {
                            if (szArg.Length > 0)
                            {
                                var arrData = szArg.Split(" ");
                                var value1 = arrData[0].ReplaceEx("년", "-").ReplaceEx("월", "-").ReplaceEx("일", "-").Split("-");
                                var value2 = arrData[1].ReplaceEx("시", ":").ReplaceEx("분", ":").ReplaceEx("초", ":").Split(":");
                                int millisec = 0;
                                if (value2.Length >= 4)
                                {
                                    millisec = value2[3].ToInteger();
                                }

                                result = new DateTime(value1[0].ToInteger(), value1[1].ToInteger(), value1[2].ToInteger(), value2[0].ToInteger(), value2[1].ToInteger(), value2[2].ToInteger(), millisec);
                            }
                            else
                            {
                                result = DateTime.Now;
                            }
                            return result;
                        }
                        else if (szArg.Substring(0, 4).ToInteger() > 2000)
                        {
                            // Any other 17-character value whose first four characters are a
                            // number above 2000 is read as packed digits: "20240115102030123"
                            // gives 2024-01-15 10:20:30.123. The last three characters are the
                            // milliseconds.
                            try
                            {
                                result = new DateTime(szArg.Substring(0, 4).ToInteger(), szArg.Substring(4, 2).ToInteger(), szArg.Substring(6, 2).ToInteger(), szArg.Substring(8, 2).ToInteger(), szArg.Substring(10, 2).ToInteger(), szArg.Substring(12, 2).ToInteger(), szArg.Substring(14).ToInteger());
                                return result;
                            }
                            catch { }
                        }
                    }
                }


                // A SQL TO_DATE(...) literal is cut down through the Substring(string, string)
                // extension, with a single quote as both markers, so the checks below see only the
                // quoted date text.
                if (szArg.Left(8) == "TO_DATE(")
                {
                    szArg = szArg.Substring("'", "'");
                }

                // Eight digits are read as yyyyMMdd: "20240115" becomes "2024-01-15" before
                // DateTime.TryParse. A failed parse goes on to the next checks.
                if (szArg.Length == 8 && iasm.Identify.IsNumber(szArg))
                {
                    szArg = szArg.Substring(0, 4) + "-" + szArg.Substring(4, 2) + "-" + szArg.Substring(6, 2);
                    if (DateTime.TryParse(szArg, out result))
                    {
                        return result;
                    }
                }

                // After ToTrimLower, the words "now" and "datetime.now" give the current local
                // time. Untrimmed empty text does too.
                if (szArg.ToTrimLower() == "datetime.now" || szArg.ToTrimLower() == "now" || szArg == "")
                {
                    return DateTime.Now;
                }

                // Korean AM/PM markers are handled only for exactly three space-separated tokens:
                // a dashed date, the marker, and a colon time such as "2024-01-15 오후 3:05:07.250".
                // The date comes from the first token and the time from the third. Other forms
                // fall through to the general parse.
                if (szArg.indexOfEx("오전") >= 0 || szArg.indexOfEx("오후") >= 0)
                {
                    var arrData = szArg.Split(" ");
                    if (arrData.Length == 3 && arrData[0].indexOfEx("-") >= 0 && arrData[2].indexOfEx(":") >= 0)
                    {
                        var isAfternoon = (szArg.indexOfEx("오후") >= 0);
                        var arrDate = arrData[0].Split("-");
                        var arrTime = arrData[2].Split(":");

                        int sec = 0;
                        int msec = 0;
                        // Seconds may carry a dot fraction; the digits after the dot are used
                        // directly as the millisecond count, so ".250" gives 250 ms.
                        if (arrTime[2].indexOfEx(".") >= 0)
                        {
                            var arrSecond = arrTime[2].Split(".");
                            sec = arrSecond[0].ToInteger();
                            msec = arrSecond[1].ToInteger();
                        }
                        else
                        {
                            sec = arrTime[2].ToInteger();
                        }

                        int Time0 = arrTime[0].ToInteger();
                        // Converts a 12-hour clock to 24 hours: PM adds 12 to hours 1 to 11, so 3
                        // PM becomes 15. AM turns hour 12 into 0, so 12:30 AM becomes 00:30. 12 PM
                        // stays 12.
                        if (isAfternoon && Time0 > 0 && Time0 < 12) Time0 += 12;
                        if (!isAfternoon && Time0 == 12) Time0 = 0;
                        DateTime chDate = new DateTime(arrDate[0].ToInteger(), arrDate[1].ToInteger(), arrDate[2].ToInteger(), Time0, arrTime[1].ToInteger(), sec, msec);
                        result = chDate;
                        return result;
                    }
                }

                // A successful general parse keeps its value. On failure, TryParse sets result to
                // DateTime.MinValue, and the fallback below replaces it only when its own parse
                // succeeds.
                if (DateTime.TryParse(szArg, out result))
                {

                }
                else
                {

                    // Fallback for a date token followed by a time token. A time containing colons
                    // goes straight to ToTimeSpan; otherwise the Korean hour, minute and second
                    // units become colons first. The date is then parsed again with the time
                    // rebuilt as HH:mm:ss, so any fraction of a second is dropped. With fewer than
                    // two tokens, result stays MinValue.
                    var arrData = szArg.Split(" ");
                    TimeSpan timeSpan = new TimeSpan();
                    try
                    {
                        if (arrData.Length >= 2)
                        {
                            if (arrData[1].Contains(":"))
                            {
                                timeSpan = arrData[1].ToTimeSpan();
                            }
                            else
                            {
                                timeSpan = arrData[1].ReplaceEx("시", ":").ReplaceEx("분", ":").ReplaceEx("초", ":").ToTimeSpan();
                            }

                            DateTime.TryParse(arrData[0] + " " + timeSpan.Hours.ToString("00") + ":" + timeSpan.Minutes.ToString("00") + ":" + timeSpan.Seconds.ToString("00"), out result);
                        }
                    }
                    catch
                    {

                    }
                }


            }
            else if (type == typeof(DBNull))
            {
                // DBNull, float and int are not interpreted; each returns the FromTimeStamp(0)
                // default set at the top.
                return result;
            }
            else if (type == typeof(float))
            {
                return result;
            }
            else if (type == typeof(int))
            {
                return result;
            }
            else
            {
                try
                {
                    // Other types go through System.Convert.ToDateTime. If that throws, trimmed
                    // eight-character text starting with "2" is read as yyyyMMdd, so a long
                    // 20240115 becomes 2024-01-15 midnight.
                    result = System.Convert.ToDateTime(inputArg);
                }
                catch (Exception ex)
                {
                    string strOut = inputArg.ToTrim();
                    if (strOut.Left(1) == "2" && strOut.Length == 8)
                    {
                        result = new DateTime(strOut.Substring(0, 4).ToInteger(), strOut.Substring(4, 2).ToInteger(), strOut.Substring(6, 2).ToInteger());
                    }
                }
            }
            return result;

        }
        /// <summary>
        /// 해당 날짜가 몇월의 몇째주인지 넘김
        /// </summary>
        /// <param name="dtCur"></param>
        /// <returns></returns>
        public ResultMonthWeekSeq GetMonthWeekSeq(DateTime dtCur)
        {
            // Walks day by day from the first of the month and counts Saturday week-ends, with
            // weeks running Sunday to Saturday, until the week that holds dtCur closes. Example,
            // dtCur = 2024-01-17: January starts on a Monday, and Saturdays 6 and 13 raise WeekSeq
            // to 3. Day 17 sets isStartMonth, and Saturday 20 breaks the loop with WeekStart 14
            // and WeekEnd 20.
            ResultMonthWeekSeq Output = new();
            Output.WeekSeq = 1;
            Output.WeekStart = dtCur;
            Output.WeekEnd = dtCur;

            int nCurMonth = dtCur.Month;
            var firstdt = GetMonthFirstDate(dtCur);
            var dt = firstdt;
            bool isStartMonth = false;
            while (true)
            {
                // Days are matched by day number only; this works because dt never leaves dtCur's
                // month.
                if (dt.Day == dtCur.Day)
                {
                    isStartMonth = true;
                }

                var flag = dt.DayOfWeek;
                if (flag == DayOfWeek.Sunday)
                {
                    Output.WeekStart = dt;

                }
                else if (flag == DayOfWeek.Saturday)
                {
                    Output.WeekEnd = dt;

                    if (isStartMonth)
                    {
                        break;
                    }
                    else
                    {
                        Output.WeekSeq++;
                    }

                }

                Output.WeekEnd = dt;
                dt = dt.AddDays(1);
                // Stopping at the month change leaves WeekEnd on the month's last day, because it
                // was set to dt before the increment. The final partial week is therefore clipped,
                // not extended to the next Saturday.
                if (dt.Month != nCurMonth)
                {
                    break;
                }
            }
            // In the first week, WeekStart is the first of the month even when that day is not a
            // Sunday. Labels come from iasm.Module.GetIasmResource with the Korean ordinal as the
            // fallback argument. A WeekSeq outside 1 to 6 leaves WeekSeqName unset.
            if (Output.WeekSeq == 1)
            {
                Output.WeekSeqName = iasm.Module.GetIasmResource("__IAS_0006", "첫째주");
                Output.WeekStart = firstdt;
            }
            else if (Output.WeekSeq == 2)
            {
                Output.WeekSeqName = iasm.Module.GetIasmResource("__IAS_0007", "둘째주");
            }
            else if (Output.WeekSeq == 3)
            {
                Output.WeekSeqName = iasm.Module.GetIasmResource("__IAS_0008", "셋째주"); ;
            }
            else if (Output.WeekSeq == 4)
            {
                Output.WeekSeqName = iasm.Module.GetIasmResource("__IAS_0009", "넷째주");
            }
            else if (Output.WeekSeq == 5)
            {
                Output.WeekSeqName = iasm.Module.GetIasmResource("__IAS_0010", "다섯째주"); ;
            }
            else if (Output.WeekSeq == 6)
            {
                Output.WeekSeqName = iasm.Module.GetIasmResource("__IAS_0011", "여섯째주"); ;
            }

            // Normalizes the times: WeekStart becomes midnight, WeekEnd becomes 23:59:59 of its
            // day, and WeekEndP becomes the next midnight, which can serve as an exclusive upper
            // bound.
            Output.WeekStart = new DateTime(Output.WeekStart.Year, Output.WeekStart.Month, Output.WeekStart.Day);
            Output.WeekEnd = new DateTime(Output.WeekEnd.Year, Output.WeekEnd.Month, Output.WeekEnd.Day, 23, 59, 59);
            Output.WeekEndP = new DateTime(Output.WeekEnd.Year, Output.WeekEnd.Month, Output.WeekEnd.Day).AddDays(1);
            return Output;
        }

        /// <summary>
        /// 해당 월의 첫날
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public DateTime GetMonthFirstDate(DateTime dt)
        {
            // Subtracts Day - 1 days and keeps the time of day, so 2024-03-15 14:00 becomes
            // 2024-03-01 14:00. A date already on the first is returned unchanged.
            int dayOffset = -1 * dt.Day + 1;
            if (dayOffset == 0) return dt;
            return dt.AddDays(dayOffset);
        }
        /// <summary>
        /// 해당 월의 최종일자
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public DateTime GetMonthLastDate(DateTime dt)
        {
            // First of the month, plus one month, minus one day: 2024-02-10 goes to 2024-03-01 and
            // then to 2024-02-29. The time of day from dt is kept.
            return GetMonthFirstDate(dt).AddMonths(1).AddDays(-1);
        }
        /// <summary>
        /// 해당 날짜의 요일을 반환
        /// </summary>
        /// <param name="flag">일=0, 월=1…, 토=6</param>
        /// <param name="full">0=짧은 글, 1=긴 글</param>
        /// <returns></returns>
        public string ToWeekHan(DayOfWeek flag, bool full)
        {
            // Each name comes from iasm.Module.GetIasmResource, with the Korean day name as the
            // fallback argument.
            string strRet = "";
            if (flag == DayOfWeek.Sunday)
            {
                strRet = iasm.Module.GetIasmResource("__IAS_0012", "일요일");
            }
            else if (flag == DayOfWeek.Monday)
            {
                strRet = iasm.Module.GetIasmResource("__IAS_0013", "월요일");
            }
            else if (flag == DayOfWeek.Tuesday)
            {
                strRet = iasm.Module.GetIasmResource("__IAS_0014", "화요일");
            }
            else if (flag == DayOfWeek.Wednesday)
            {
                strRet = iasm.Module.GetIasmResource("__IAS_0015", "수요일");
            }
            else if (flag == DayOfWeek.Thursday)
            {
                strRet = iasm.Module.GetIasmResource("__IAS_0016", "목요일");
            }
            else if (flag == DayOfWeek.Friday)
            {
                strRet = iasm.Module.GetIasmResource("__IAS_0017", "금요일");
            }
            else if (flag == DayOfWeek.Saturday)
            {
                strRet = iasm.Module.GetIasmResource("__IAS_0018", "토요일");
            }
            // The short form keeps only the first character of the resolved name.
            if (!full) strRet = strRet.Substring(0, 1);
            return strRet;
        }
        /// <summary>
        /// 해당월의 첫날 반환
        /// </summary>
        /// <param name="Cur"></param>
        /// <returns></returns>
        public DateTime MakeDayOne(DateTime Cur)
        {
            // Same arithmetic as GetMonthFirstDate: 2024-03-15 becomes 2024-03-01 and keeps its
            // time of day.
            return Cur.AddDays(-Cur.Day + 1);
        }
        /// <summary>
        /// 해당월의 달력 정보  
        /// </summary>
        /// <param name="Month">1일이 아니라도 상관없음</param>
        /// <returns></returns>
        public CalendarDateInfo CalculateCalendar(DateTime Month)
        {
            // Lays out a Sunday-first month grid. The loop walks from the first of the month, adds
            // a row at each Sunday after day one, and stops at the first Sunday after the last
            // day, so calEnd is the Saturday that closes the final week. RowCnt then gets one more
            // for the opening week, and calStart is walked back to the previous Sunday. Example,
            // January 2024: Sundays 7, 14, 21 and 28 give 4, plus one makes 5 rows, with calStart
            // 2023-12-31 and calEnd 2024-02-03.
            CalendarDateInfo rank = new CalendarDateInfo();
            DayOfWeek WeekStart = DayOfWeek.Sunday;
            //전체 월 마지막 날 반환
            //전체 월 시작일 반환
            Month = MakeDayOne(Month);
            DateTime MonthLastDay = Month.AddMonths(1);
            MonthLastDay = MonthLastDay.AddDays(-1);
            int nLastDay = MonthLastDay.Day;
            // Rebuilds the last day from year, month and day, which drops any time of day carried
            // over from the input.
            MonthLastDay = new DateTime(Month.Year, Month.Month, nLastDay);
            DateTime calStart = Month;
            DateTime calEnd = Month;
            int ColCnt = 7; //열갯수 = 7(요일)
            int RowCnt = 0;
            string[] WeekName = new string[ColCnt];
            int OneCol = 0;
            int OneRow = 0;
            //우선 월의 시작일과 끝날을 알아냅니다 반환(MonthLastDay)
            //1일의 위치(요일)
            //마지막일의 위치(요일)
            DateTime LoopDay = Month;
            int intLoopToDay = 0;
            int nDay = 0;
            int row = 0;

            bool isLast = false;
            bool StartHan = false;
            bool isStart1Day = false;
            while (true)
            {
                // intLoopToDay != 0 skips day one itself. A month that starts on Sunday therefore
                // counts its first week only through the RowCnt++ correction after the loop.
                if ((LoopDay.DayOfWeek == WeekStart) && (intLoopToDay != 0)) //주초마다.. 첫째주의 시작은 일요일이 아닌 1일부터 시작
                {
                    if (isLast)
                    {
                        calEnd = LoopDay.AddDays(-1);
                        break;  //break out of loop
                    }

                    RowCnt++;//row count
                    StartHan = true;
                    row = 0;
                }
                else
                {
                    if (StartHan) row++; //요일 시작
                }

                // From the first counted Sunday on, WeekName[row] receives the current culture's
                // full day name, so index 0 is Sunday and index 6 is Saturday. Later weeks write
                // the same names again.
                if (StartHan && !isStart1Day)
                {
                    WeekName[row] = LoopDay.ToString("dddd");
                    if (row == ColCnt) isStart1Day = true;
                }
                //가장 마지막 날짜인지 체크합니 다. 
                if (LoopDay.Day == nLastDay)
                {
                    // Once the last day has been seen, the loop keeps running until the next
                    // Sunday, so calEnd lands on a week boundary.
                    isLast = true; //가장 마고막날까지만 돔
                }

                LoopDay = LoopDay.AddDays(1);
                intLoopToDay++;
            }
            RowCnt++; //주카운트 보정
            // calStart steps back one day at a time to the nearest earlier Sunday. This covers the
            // leading days of the previous month shown in the grid.
            if (Month.DayOfWeek != WeekStart)
            {
                while (true)
                {
                    if (calStart.DayOfWeek == WeekStart)
                    {
                        break;  //출력 달력 시작일
                    }
                    calStart = calStart.AddDays(-1);//달력시작일찾기
                }
            }
            rank.WeekStart = WeekStart; //달력 요일 시작일
            rank.MonthLastDay = MonthLastDay; //전체월의  마지막날
            rank.calStart = calStart;   //달력 시작일
            rank.calEnd = calEnd;       //달력 끝날짜
            rank.ColCnt = ColCnt;       //총 달력 열개수
            rank.RowCnt = RowCnt;       //총 달력 주 개수          
            rank.WeekName = WeekName; //달력요일 시작순서대로 요일 데이터(문자)           
            rank.OneCol = OneCol;       //첫주의 and 마지막주의 컬럼시작위치
            rank.OneRow = OneRow;        //첫주의 and 마지막주의 로우(주) 시작위치

            return rank;

        }
        /// <summary>
        /// 현재월의 전체주를 반환
        /// </summary>
        /// <param name="CurDt"></param>
        /// <returns></returns>
        public int GetWeekCount(DateTime CurDt)
        {
            //근무표기간 내 주의시작점(주의 날의 수)
            if (CurDt.Ticks == 0) return 5;
            // A zero-tick date returns 5 above. Otherwise WorkWeekStart is the Sunday on or before
            // the first of the month and WorkWeekEnd is the Sunday on or before the last day. The
            // count is their day-of-year gap divided by 7, plus one. Example, January 2024: the
            // start is 2023-12-31 and the end is 2024-01-28, so (28 - 0) / 7 + 1 = 5.
            DateTime WorkPeriodStart = CurDt.AddDays(1 - CurDt.Day);
            DateTime WorkWeekStart = WorkPeriodStart.AddDays(0 - (int)WorkPeriodStart.DayOfWeek);
            int LastDayCount = 7 - (int)WorkPeriodStart.DayOfWeek;
            DateTime WorkPeriodEnd = WorkPeriodStart.AddMonths(1).AddDays(-1);
            DateTime WorkWeekEnd = WorkPeriodEnd.AddDays(0 - (int)WorkPeriodEnd.DayOfWeek);
            int DayCount = WorkPeriodEnd.DayOfYear - WorkWeekEnd.DayOfYear + 1;
            int WorkWeekSD = WorkWeekStart.DayOfYear;
            // When the starting Sunday falls in the previous year, its day-of-year is shifted back
            // by that year's length (365 becomes 0). Both ends then use the new year's numbering.
            if (WorkPeriodStart.Year != WorkWeekStart.Year) WorkWeekSD -= DateTime.IsLeapYear(WorkWeekStart.Year) ? 366 : 365;
            int WeekCount = (WorkWeekEnd.DayOfYear - WorkWeekSD) / 7 + 1;

            return WeekCount;
        }
        /// <summary>
        /// Three tests run in order, and any one of them sets true: a byte equal to 1, Validate
        /// text equal to "true" or "1" after ToTrimLower, or a ToInteger value above zero. Null
        /// returns false. An exception stops the tests and returns whatever result was reached.
        /// </summary>
        public bool ToBool(object inputArg)
        {
            var result = false;
            if (inputArg == null)
            {
                return result;
            }
            // 변환합니다.
            try
            {
                if (inputArg.GetType() == typeof(byte))
                {
                    if ((byte)inputArg == 1) result = true;
                }
                string s = this.Validate(inputArg).ToTrimLower();
                if (s == "true" || s == "1")
                {
                    result = true;
                }
                if (result == false && inputArg.ToInteger() > 0) result = true;

            }
            catch (Exception ex)
            {
                var errMsg = ex;
            }
            return result;
        }
        /// <summary>
        /// 값을 변환
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        public bool ToBool(int Source)
        {
            // 1 and above map to true; zero and negatives map to false.
            bool Value = false;
            if (Source >= 1) Value = true;

            return Value;
        }
        /// <summary>
        /// 값을 변환
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool ToBool(string Value)
        {
            // Null is treated as empty. Trimmed, lower-cased "true", "1", "on" and "yes" give
            // true, and "false", "0", "off" and "no" give false. Empty text is false. Anything
            // else is true only when this.ToInteger returns more than zero, so "5" is true and
            // "-3" is false.
            if (Value == null) Value = "";
            bool rb = false;

            // 1-true, true-true,on-true,yes-true
            // 0-false, false-false, off-false, no-false
            // null,obj,"",numeric-int>0

            if (Value.ToLower().Trim() == "true" || Value.ToLower().Trim() == "1" || Value.ToLower().Trim() == "on" || Value.ToLower().Trim() == "yes")
                return true;
            else if (Value.ToLower().Trim() == "false" || Value.ToLower().Trim() == "0" || Value.ToLower().Trim() == "off" || Value.ToLower().Trim() == "no")
                return false;
            else if (Value == "")
            {
                //공백은 false
                return false;


            }
            else
            {
                int i = this.ToInteger(Value);
                if (i <= 0)
                {
                    rb = false;
                }
                else
                {
                    rb = true;
                }
            }
            return rb;
        }
        /// <summary>
        /// byte를 두자리 16진수 문자열로 전환합니다.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public string ByteToHexDisplay(byte source)
        {
            // System.Convert.ToString(byte, 16) gives unpadded lowercase hex, so 10 becomes "a".
            // ToSpaceString is then called with width 2 and "0" as the fill.
            return iasm.Convert.ToSpaceString(System.Convert.ToString(source, 16), 2, "0");
        }
        /// <summary>
        /// EQ: A5 00 00 55 → 55 00 00 A5
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public string ByteToHexDisplayRev(byte[] source)
        {
            // Starts from the uppercase, space-separated form "A5 00 00 55" and prepends each
            // three-character group. The output is in reverse byte order with a leading space: "
            // 55 00 00 A5".
            string strAF = ByteToHexDisplay(source);
            string RevString = "";

            for (int i = 0; i < strAF.Length; i += 3)
            {
                RevString = " " + strAF.Substring(i, 1) + strAF.Substring(i + 1, 1) + RevString;
            }
            return RevString;
        }

        /// <summary>
        /// EQ: A5 00 00 55 → 55 00 00 A5
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public string HexStringRev(string source)
        {
            // Expects hex text with no separators and an even length, and reverses it two
            // characters at a time: "A5000055" becomes "550000A5".
            string RevString = "";

            for (int i = 0; i < source.Length; i += 2)
            {
                RevString = source.Substring(i, 1) + source.Substring(i + 1, 1) + RevString;
            }
            return RevString;
        }
        /// <summary>
        /// 문자열을 뒤집어 반환
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string ReverseString(string data)
        {
            // Builds the reversal by prepending one character at a time, so "abc" becomes "cba".
            string permutation = "";
            for (int i = 0; i < data.Length; i++)
            {
                permutation = data.Substring(i, 1) + permutation;
            }
            return permutation;
        }
        /// <summary>
        /// byte배열을 DB쿼리용 16진수스트링으로 반환합니다.
        /// 반전되지 않으므로 장치에서 사용하는게 아니라 DB에서만 사용하는 데이터의 경우 이곳을 활용합니다.
        /// DB데이터값 전환시 Convert를 바로 사용하지 마세요. NULL! 이후 값이 다 짤림
        /// 
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public string ToStringDB(byte[] source)
        {
            // Produces a SQL hex literal. Null becomes the keyword NULL, {0x0A, 0xFF} becomes
            // "0x0AFF" (BitConverter's uppercase digits with its dashes removed), and an empty
            // array gives "0x".
            if (source == null) return "NULL";
            return "0x" + BitConverter.ToString(source).Replace("-", "");
        }
        /// <summary>
        /// byte배열을 16진수 문자열로 반환합니다.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public string ByteToHexDisplay(byte[] source)
        {
            // Delegates with no line breaks, titles or right-hand notes, so the result is
            // uppercase, space-separated and trimmed, such as "A5 00 00 55".
            return ByteToHexDisplay(source, null, null, null);
        }
        /// <summary>
        /// A title that starts with "ㆍ" is shown as an indented, square-bracketed sub-label without
        /// that mark. Any other title gets heavy CJK brackets.
        /// </summary>
        private string ByteToHexDisplayTitle(string title)
        {
            string strTitle = "";
            if (title.Left(1) == "ㆍ")
            {
                strTitle = "  [ " + title.RemoveLeft("ㆍ") + "] ";
            }
            else
            {
                strTitle = "【 " + title + "】 ";
            }
            return strTitle;
        }
        /// <summary>
        /// byte배열을 16진수 문자열로 반환합니다.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="enterLength">몇바이트마다 줄바꿈을 할것인지</param>
        /// <param name="enterTitle">줄바꿈 후 앞에 붙을 문자</param>
        /// <returns></returns>
        public string ByteToHexDisplay(byte[] source, int[] enterLength, string[] enterTitle, string[] addRight, bool af2Space = true)
        {
            // enterLength[k] is the byte count for line k. After that many bytes, addRight[k] is
            // appended if present, a line break is written, and enterTitle[k+1] starts the next
            // line. Once enterLength runs out, the remaining bytes stay on the last line. Example:
            // 6 bytes with enterLength {2, 4} give two bytes on the first line and four on the
            // second. Null source returns an empty string.
            if (source == null) return "";

            var Output = new StringWriter();
            int cntLoop = 0; int cntRead = 0;
            try
            {
                // The first title is written only when both enterTitle and enterLength are given.
                // An empty enterTitle array throws inside the try, and the exception is ignored.
                if (enterTitle != null && enterLength != null) Output.Write(ByteToHexDisplayTitle(enterTitle[cntLoop]));
            }
            catch { }


            for (int i = 0; i < source.Length; i++)
            {
                Output.Write(System.Convert.ToString(source[i], 16).PadLeft(2, '0'));
                if (af2Space) Output.Write(" ");

                if (enterLength != null && enterLength.Length > cntLoop)
                {
                    // cntRead counts bytes already placed on the current line, so cntRead + 1
                    // counts the current byte too.
                    if (cntRead + 1 >= enterLength[cntLoop])
                    {
                        //주소+:추가
                        if (addRight != null && addRight.Length > cntLoop)
                        {
                            Output.Write("   " + addRight[cntLoop]);
                        }
                        Output.WriteLine("");
                        cntLoop++;
                        cntRead = 0;
                        try
                        {
                            if (enterTitle != null && enterTitle.Length > cntLoop) Output.Write(ByteToHexDisplayTitle(enterTitle[cntLoop]));
                        }
                        catch
                        {

                        }

                    }
                    else
                    {
                        cntRead++;
                    }
                }
            }
            // Trim drops the trailing space and the final line break. ToUpper also upper-cases the
            // titles and the addRight text.
            return Output.ToString().Trim().ToUpper();
        }
        /// <summary>
        /// Writes lowercase two-digit hex plus a space for each byte, and inserts WriteEnterText
        /// after every enterLength bytes. addLeftRowNo adds the " ROW 1 - " prefix. A " ROW n - "
        /// prefix follows each break that has more bytes after it. Example: 5 bytes with
        /// enterLength 2 give rows of 2, 2 and 1 bytes. Null source returns an empty writer.
        /// </summary>
        public StringWriter ByteToHexDisplay(byte[] source, int enterLength, string WriteEnterText = "\r\n", bool addLeftRowNo = false)
        {
            var Output = new StringWriter();
            if (source == null) return Output;
            int Row = 1;
            for (int i = 0; i < source.Length; i++)
            {
                if (addLeftRowNo && i == 0) Output.Write(" ROW 1 - ");
                Output.Write(System.Convert.ToString(source[i], 16).PadLeft(2, '0') + " ");
                if (i != 0 && (i + 1) % enterLength == 0)
                {
                    Output.Write(WriteEnterText);
                    if (i != source.Length - 1)
                    {
                        Row += 1;
                        Output.Write(" ROW " + Row.ToString() + " - ");
                    }

                }
            }
            return Output;
        }
        /// <summary>
        /// Byte문자열, DWORD문자열, 진수(Base)의 변환
        /// 2, 10, 16 에서 10진수 결과는 무조건 문자열로 반환
        /// 나머지는 byte배열, DWORD배열, 2진수는 2진수로 반환
        /// </summary>
        /// <param name="SourceText"></param>
        /// <param name="sourceBase"></param>
        /// <param name="toBase"></param>
        /// <returns></returns>
        public string ByteConvert(string SourceText, int sourceBase, int toBase)
        {
            // Binary to decimal parses the whole string at once, so "1010" becomes "10". Other
            // binary input is read in 4-bit groups, so its length must be a multiple of four:
            // "10100101" to base 16 becomes "a" + "5" = "a5" in lowercase. Decimal input is parsed
            // as one Int32, and any other base is converted one character at a time. With toBase
            // 2, each group is passed to ToZeroString with width 4.
            string strRet = "";
            int i = 0;
            if (sourceBase == 2 && toBase == 10)
            {
                return System.Convert.ToInt32(SourceText, sourceBase).ToString();
            }
            if (sourceBase == 2)
            {
                for (i = 0; i < SourceText.Length; i += 4)
                {
                    int nVal = System.Convert.ToInt32(SourceText.Substring(i, 4).ToString(), sourceBase);
                    var st = System.Convert.ToString(nVal, toBase);
                    if (toBase == 2)
                    {
                        strRet += ToZeroString(st, 4);
                    }
                    else
                    {
                        strRet += st;
                    }
                }
            }
            else if (sourceBase == 10)
            {
                int nVal = System.Convert.ToInt32(SourceText);
                var st = System.Convert.ToString(nVal, toBase);
                strRet = st;
            }
            else
            {
                for (i = 0; i < SourceText.Length; i += 1)
                {
                    int nVal = System.Convert.ToInt32(SourceText[i].ToString(), sourceBase);
                    var st = System.Convert.ToString(nVal, toBase);
                    if (toBase == 2)
                    {
                        strRet += ToZeroString(st, 4);
                    }
                    else
                    {
                        strRet += st;
                    }
                }
            }
            return strRet;
        }
        /// <summary>
        /// 구조체값을 바이너리배열로 반환
        /// </summary>
        /// <param name="structs"></param>
        /// <returns></returns>
        public byte[] StructToMarshalBytes(object structs)
        {
            // Copies the struct into a temporary unmanaged block of Marshal.SizeOf bytes and then
            // into a managed array. The bytes therefore follow the type's marshalled layout
            // (StructLayout, MarshalAs), not its managed layout.
            int size = Marshal.SizeOf(structs);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure to release.
            Marshal.StructureToPtr(structs, buffer, false);
            byte[] datas = new byte[size];
            Marshal.Copy(buffer, datas, 0, size);
            Marshal.FreeHGlobal(buffer);
            return datas;

        }

        /// <summary>
        /// 바이너리배열을 구조체로 반환
        /// </summary>
        /// <param name="rawdatas"></param>
        /// <param name="structstype"></param>
        /// <returns></returns>
        public object BytesToMarshalStruct(byte[] rawdatas, System.Type structstype)
        {
            // Input shorter than the marshalled size returns null. Longer input is read only for
            // its first SizeOf bytes, so trailing data is ignored.
            int rawsize = Marshal.SizeOf(structstype);
            if (rawsize > rawdatas.Length) return null;
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            Marshal.Copy(rawdatas, 0, buffer, rawsize);
            object retobj = Marshal.PtrToStructure(buffer, structstype);
            Marshal.FreeHGlobal(buffer);
            return retobj;
        }



        /// <summary>
        /// 바이너리배열을 구조체로 반환
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="dataSize"></param>
        /// <returns></returns>
        public T BytesToMarshalStruct<T>(byte[] data, int dataSize = -1)
        {
            try
            {
                if (data == null) return default(T);
                // A dataSize of zero or less means the whole array. Then dataSize bytes from the
                // start of data are copied to unmanaged memory and read back as T. Any exception,
                // such as a dataSize larger than the array, returns default(T), and so does null
                // data.
                if (dataSize <= 0) dataSize = data.Length;
                IntPtr buf = Marshal.AllocHGlobal(dataSize);
                Marshal.Copy(data, 0, buf, dataSize);
                T result = (T)Marshal.PtrToStructure(buf, typeof(T));
                Marshal.FreeHGlobal(buf);
                return result;
            }
            catch (Exception ex)
            {
                return default(T);
            }
            finally
            {

            }
        }
        /// <summary>
        /// 바이너리배열을 구조체로 반환
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="SourceSrcIndex"></param>
        /// <param name="dataSize"></param>
        /// <returns></returns>
        public T BytesToMarshalStruct<T>(byte[] data,int SourceSrcIndex,  int dataSize)
        {
            try
            {
                if (data == null) return default(T);
                // Same as the overload above, except that copying starts at SourceSrcIndex. With a
                // dataSize of zero or less the full array length is used, so a nonzero index needs
                // an explicit dataSize. Any exception returns default(T).
                if (dataSize <= 0) dataSize = data.Length;
                IntPtr buf = Marshal.AllocHGlobal(dataSize);
                Marshal.Copy(data, SourceSrcIndex, buf, dataSize);
                T result = (T)Marshal.PtrToStructure(buf, typeof(T));
                Marshal.FreeHGlobal(buf);
                return result;
            }
            catch (Exception ex)
            {
                return default(T);
            }
            finally
            {

            }
        }

        /// <summary>
        /// 구조체(엔티티) 이진화후 공간제거 WaveLotT 의 경우 35~44 까지 부딪힘
        /// </summary>
        /// <param name="structs"></param>
        /// <returns></returns>
        private byte[] StructToXmlBytes(object structs)
        {
            // Serializes the runtime type with XmlSerializer into a UTF-8 StreamWriter over a
            // memory stream and returns the stream's buffer. On failure it writes a debug trace
            // when Var.DiagnosticsWrite is set and returns null.
            byte[] reBytes = null;
            StreamWriter sw = null;
            MemoryStream stm = null;
            try
            {            
                XmlSerializer ser = new XmlSerializer(structs.GetType());
                stm = new MemoryStream();
                sw = new StreamWriter(stm, Encoding.UTF8);
                bool useNameSpace = true;
                if (!useNameSpace)
                {
                    var nms = new XmlSerializerNamespaces();
                    nms.Add("", "");
                    ser.Serialize(sw, structs, nms);
                }
                else
                {
                    ser.Serialize(sw, structs);
                }
             

                reBytes = stm.GetBuffer();
            }
            catch(Exception ex)
            {
                if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                reBytes = null;
            }
            finally
            {
                // The array taken from the stream stays valid after Close, so reBytes can still be
                // read once the writer and stream are closed.
                if (sw != null) sw.Close();
                if (stm != null) stm.Close();
            }
            return reBytes;
        }

        /// <summary>
        /// 구조체를 원래 엔티티로 전환
        /// </summary>
        /// <param name="xmlbuffer"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private object XmlBytesToStruct(byte[] xmlbuffer, System.Type type)
        {           
            // Deserializes with a new XmlSerializer for the requested type. Malformed XML, a type
            // mismatch, or a null buffer (which makes the MemoryStream constructor throw) is
            // traced when Var.DiagnosticsWrite is set and returns null.
            XmlSerializer ser;
            MemoryStream stm = null;
            try
            {
                ser = new XmlSerializer(type);
                stm = new MemoryStream(xmlbuffer);
                object cur = ser.Deserialize(stm);
                return cur;
            }
            catch (Exception ex)
            {
                if (Var.DiagnosticsWrite) System.Diagnostics.Debug.WriteLine(MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                return null;
            }
            finally
            {
                if (stm != null) stm.Close();
            }
        }
    

        /// <summary>
        /// 엔티티구조체 복사
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public object CopyClass(object data, System.Type copyType)
        {
            // Copies by serializing data to XML and reading it back as copyType, both through
            // iasm.Convert. Only what XmlSerializer handles survives: public read/write members of
            // types with a parameterless constructor.
            byte[] cd = iasm.Convert.StructToXmlBytes(data);            
            return iasm.Convert.XmlBytesToStruct(cd, copyType);
        }

        /// <summary>
        /// HW 통신 구조체 전용 복사함수(CopyClass 로 하면 string -> byte[] 이런식으로 강제 형변환되버림)
        /// </summary>
        /// <param name="sourceObject"></param>
        /// <param name="desObject"></param>
        /// <param name="TargetPropertyNames"></param>
        /// <param name="SkipPropertyNames"></param>
        /// <returns></returns>
        public bool OLD_CopyHwCommStruct(sydetro.Type.HwCommStruct sourceObject, sydetro.Type.HwCommStruct desObject, string[] TargetPropertyNames = null, string[] SkipPropertyNames = null)
        {
            // Encodes the source with ToBytes in FullMode at the source's own Version, then
            // decodes those bytes into desObject with FromBytes, passing the target and skip name
            // lists through. Returns true only when both steps report success.
            bool isSuccess = false;

            var sourceBuffers = sourceObject.ToBytes(CommWorkMode.FullMode, (int)sourceObject.Version);
            if (sourceBuffers.isSuccess)
            {
                var FromBytes = desObject.FromBytes(CommWorkMode.FullMode, sourceBuffers.Result, null, TargetPropertyNames, SkipPropertyNames);
                if (FromBytes.isSuccess)
                {
                    isSuccess = true;                   
                }
                else
                {

                }
            }
            return isSuccess;
        }

        public T CopyHwCommStruct<T>(T sourceObject)
        {
            // The source is encoded to a buffer by HwCommStruct.ToByteSW, and a new T is decoded
            // from that buffer by FromByteSW.
            var sourceBuffer = HwCommStruct.ToByteSW<T>(sourceObject);
            return HwCommStruct.FromByteSW<T>(sourceBuffer);
        }


        /// <summary>
        /// 클래스복사
        /// </summary>
        /// <typeparam name="T">속성만 복사한다</typeparam>
        /// <param name="sourceObject"></param>
        /// <param name="destObject"></param>
        /// <param name="skipIfNull">원본의 값이 NULL이면 타깃을 NULL로 설정하지 않고 Skip한다.</param>
        /// <param name="skipName">복사하지 않을 속성명들.</param>
        public void CopyClass<T>(T sourceObject, ref T destObject, bool skipIfNull = false, string[] skipName = null)
        {
            // Copies public properties first and then public fields, matched by name on the
            // destination's runtime type. Names in skipName are passed over. With skipIfNull, a
            // null source value leaves the destination value unchanged. A null source or
            // destination makes the call do nothing.
            if (sourceObject == null || destObject == null) return;
            System.Type sourceType = sourceObject.GetType();
            System.Type DestType = destObject.GetType();
            //속성 복사
            foreach (PropertyInfo info in sourceType.GetProperties())
            {
                PropertyInfo propertyInfo = DestType.GetProperty(info.Name);
                if (propertyInfo == null)
                {
                    continue;
                }
                if (skipName != null && iasm.Identify.isExistInArray(skipName, info.Name))
                {
                    continue;
                }
                object value = null;
                try
                {
                    // Properties whose getter throws, such as indexers, are skipped. A failing
                    // setter is swallowed too, so a read-only or mismatched destination property
                    // keeps its old value.
                    value = info.GetValue(sourceObject, null);
                }
                catch (Exception)
                {
                    continue;
                    //무시
                }
                //null값 포함 여부
                if (skipIfNull && value == null)
                {
                    continue;
                }
                try
                {
                    propertyInfo.SetValue(destObject, value, null);
                }
                catch
                {

                }

            }
            //필드 복사
            foreach (FieldInfo info in sourceType.GetFields())
            {
                FieldInfo propertyInfo = DestType.GetField(info.Name);
                if (propertyInfo == null)
                {
                    continue;
                }
                if (skipName != null && iasm.Identify.isExistInArray(skipName, info.Name))
                {
                    continue;
                }
                // Field reads and writes have no try, so a field whose type does not fit the
                // same-named destination field throws out of the method.
                object value = info.GetValue(sourceObject);
                if (skipIfNull && value == null)
                {
                    continue;
                }
                // A PointF is rebuilt from X and Y. A PointF array is copied into a new array so
                // source and destination don't share it. Other reference-type field values are
                // assigned by reference.
                if (value != null)
                {
                    //클래스복사
                    if (value.GetType() == typeof(System.Drawing.PointF))
                    {
                        PointF ch = (PointF)value;
                        PointF CopyValue = new PointF(ch.X, ch.Y);
                        value = CopyValue;
                    }
                    else if (value.GetType() == typeof(System.Drawing.PointF[]))
                    {
                        PointF[] ch = (PointF[])value;
                        PointF[] CopyValue = new PointF[ch.Length];
                        Array.Copy(ch, CopyValue, CopyValue.Length);
                        value = CopyValue;

                    }

                }
               
                propertyInfo.SetValue(destObject, value);
            }
        }

        
        /// <summary>
        /// 객체를 바이너리로 전환(컴포넌트 포함) --운전정보 배치
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte[] ObjectToBytes(object data)
        {
            // Serializes with BinaryFormatter, which throws for types in the object graph that are
            // not marked serializable. The bytes are meant to be read back by BytesToObject.
            MemoryStream mStream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Serialize(mStream, data);
            byte[] xBuff = mStream.ToArray();
            mStream.Close();
            return xBuff;
        }
        /// <summary>
        /// 바이너리를 원래 객체로 전환 --운전정보 배치
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public object BytesToObject(byte[] data)
        {
            // Rebuilds an object from BinaryFormatter bytes such as those from ObjectToBytes. The
            // caller casts the returned object to its type.
            MemoryStream mStream = new MemoryStream(data);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            object xTable = bf.Deserialize(mStream);
            mStream.Close();
            return xTable;
        }
        public string ObjectToXMLString(object data, bool showMessage = true)
        {

            // A null result from any serialization failure becomes an empty string. Otherwise the
            // XML bytes are decoded as UTF-8.
            byte[] Source = ObjectToXMLBytes(data, showMessage);
            if (Source == null)
            {
                return "";
            }
            else
            {
                return Encoding.UTF8.GetString(Source);
            }

        }

        public byte[] ObjectToXMLBytes(object data, bool showMessage)
        {
            byte[] retVal = null;
            MemoryStream stream = new MemoryStream();
            try
            {
                // Creating the serializer and serializing are guarded separately, but both
                // failures end the same way: an optional MessageBox with the exception text and a
                // null result.
                XmlSerializer serializer = new XmlSerializer(data.GetType());
                try
                {
                    serializer.Serialize(stream, data);
                    retVal = stream.ToArray();
                }
                catch (Exception ex)
                {
                    if (showMessage) MessageBox.Show(ex.ToString());

                }
            }
            catch (Exception ex)
            {
                if (showMessage) MessageBox.Show(ex.ToString());

            }
            finally
            {
                stream.Close();
            }
            return retVal;
        }


        /// <summary>
        /// XML바이너리를 원래 객체로 전환
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public object XMLBytesToObject(byte[] data, System.Type returnType, bool useTxtReader = true)
        {

            // Null data returns null, and so does any deserialization failure. With useTxtReader,
            // the XmlTextReader has Normalization off, so attribute whitespace is not normalized
            // and characters outside the XML range are not rejected, and with no XmlResolver,
            // external resources are not resolved. Without it, the serializer reads the stream
            // directly.
            if (data == null) return null;
            try
            {
                if (useTxtReader)
                {
                    XmlSerializer serializer = new XmlSerializer(returnType);
                    MemoryStream fStream = new MemoryStream(data);
                    XmlTextReader xReader = new XmlTextReader(fStream);
                    xReader.Normalization = false;
                    xReader.XmlResolver = null;
                    object objData = serializer.Deserialize(xReader);
                    fStream.Close();
                    return objData;

                }
                else
                {
                    XmlSerializer serializer = new XmlSerializer(returnType);
                    MemoryStream fStream = new MemoryStream(data);
                    object objData = serializer.Deserialize(fStream);
                    fStream.Close();
                    return objData;

                }

            }
            catch (Exception ex)
            {

                return null;
            }

        }

        /// <summary>
        /// 바이트배열을 변환한다.  Byte 배열은 4바이트(Int32)길이 정보가 앞에 포함되어 있어야함
        /// </summary>
        /// <param name="Bytes"></param>
        /// <returns></returns>
        public string BytesToString(byte[] Bytes, bool includeCount = true, Encoding enc = null)
        {
            // With includeCount, the first four bytes are a little-endian Int32 byte count,
            // followed by that many encoded bytes. For example, 03 00 00 00 41 42 43 decodes to
            // "ABC" in UTF-8. ReadBytes returns fewer bytes if the array ends early. Without
            // includeCount the whole array is decoded. The encoding defaults to UTF-8.
            if (enc == null) enc = Encoding.UTF8;
            string strReturn = "";
            if (includeCount)
            {
                using (MemoryStream ms = new MemoryStream(Bytes))
                {
                    using (BinaryReader br = new BinaryReader(ms))
                    {
                        int ct = br.ReadInt32();
                        byte[] datas = br.ReadBytes(ct);
                        strReturn = enc.GetString(datas);
                        br.Close();
                        ms.Close();
                    }
                }
            }
            else
            {
                strReturn = enc.GetString(Bytes);
            }

            return strReturn;

        }

    }
}
