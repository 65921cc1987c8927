using System;
using System.Windows.Forms;


namespace sydetro.Type {
    public enum DateDisplayMode {
        DisplayAll = 1,
        DisplayDate = 2,
        DisplayYearMonth = 3,
        DisplayMonthDay = 4,
        DateDate = 5,
        MonthDay = 6,
        YMD = 7,
        YearMonth = 8
    }
    /// <summary>
    /// The numbers do not follow the declaration order. OneHourSelect is 8 and MultiHourSelect is
    /// 9, added after the day-to-year members 1 to 7.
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
        /// <summary>
        /// The values 97 to 100 mark modes that are not a calendar span, apart from the span range
        /// 1 to 9.
        /// </summary>
        OverTime = 97,
        LastDataCount = 98,
        AllPeriod = 99,
        NonePeriod = 100,
        All = 101,
        DateRange = 102,
        DateToDate = 103,
        FromRange = 104,
        LastNData = 105,
        MultiDay = 106,
        MultiHour = 107,
        MultiMonth = 108,
        MultiYear = 109,
        OnYear = 110,
        OneDay = 111,
        OneHour = 112,
        OneMonth = 113,
        OneWeek = 114,
        PrevDay = 115,
        PrevHour = 116,
        PrevMonth = 117,
        PrevYear = 118,
        Range = 119,
        TimeAgo_85 = 120,
        TimeAgo_95 = 121,
        TodayRange = 122
    }
    /// <summary>
    /// Result only holds a parsed date when isValid is true. A default instance has isValid false
    /// and Result equal to DateTime.MinValue.
    /// </summary>
    public struct DateValidateResult {
        public bool isValid;
        public string ValidErr;
        public string Source;
        public DateTime Result;
    }
}
