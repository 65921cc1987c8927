/*
 * Enums for date display and period selection, plus a struct that reports the outcome of a date
 * validation.
 */
using System;
using System.Windows.Forms;


namespace sydetro.Type {
    public enum DateDisplayMode {
        DisplayAll = 1,
        DisplayDate = 2,
        DisplayYearMonth = 3,
        DisplayMonthDay = 4,
        DateDate = 5,
        /// <summary>
        /// MonthDay and YearMonth alias 4 and 3, and 6 has no member.
        /// </summary>
        MonthDay = DisplayMonthDay,
        YMD = 7,
        YearMonth = DisplayYearMonth
    }
    /// <summary>
    /// Values are not in declared order: OneHourSelect is 8 and MultiHourSelect is 9, placed after
    /// the day-to-year members that hold 1 to 7.
    /// </summary>
    public enum DatePeriodType {
        None = 0,
        OneHourSelect = 8,
        OneDaySelect = 1,
        OneWeekSelect = 2,
        OneMonthSelect = 3,
        OneYearSelect = 4,
        MultiHourSelect = 9,
        MultiDaySelect = 5,
        MultiMonthSelect = 6,
        MultiYearSelect = 7,
        OverTime = 97,
        LastDataCount = 98,
        AllPeriod = 99,
        NonePeriod = 100,
        All = AllPeriod,
        DateRange = 102,
        DateToDate = 103,
        FromRange = 104,
        LastNData = LastDataCount,
        MultiDay = MultiDaySelect,
        MultiHour = MultiHourSelect,
        MultiMonth = MultiMonthSelect,
        MultiYear = MultiYearSelect,
        OnYear = OneYearSelect,
        OneDay = OneDaySelect,
        OneHour = OneHourSelect,
        OneMonth = OneMonthSelect,
        OneWeek = OneWeekSelect,
        PrevDay = 115,
        PrevHour = 116,
        PrevMonth = 117,
        PrevYear = 118,
        Range = 119,
        TimeAgo_85 = 120,
        TimeAgo_95 = 121,
        TodayRange = 122,
        /// <summary>
        /// Short aliases share the select numbers, e.g. Day, Days and OneDay are 1, and Month and
        /// Mounth are 3. Ignore equals AllPeriod (99).
        /// </summary>
        Day = OneDaySelect, Days = OneDaySelect, Hour = OneHourSelect, Week = OneWeekSelect, Month = OneMonthSelect, Mounth = OneMonthSelect, Year = OneYearSelect,
        HourToHour = MultiHourSelect, DaysToDays = MultiDaySelect, MounthToMounth = MultiMonthSelect, YearToYear = MultiYearSelect, Ignore = AllPeriod
    }
    /// <summary>
    /// As a struct, its default gives isValid false, null strings and DateTime.MinValue for Result.
    /// </summary>
    public struct DateValidateResult {
        public bool isValid;
        public string ValidErr;
        public string Source;
        public DateTime Result;
    }
}
