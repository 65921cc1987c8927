/*
 * Plain holder for a calendar layout: the shown date range, which starts as now for both ends, the
 * first weekday, the month's last day, grid column and row counts, weekday names and the OneCol
 * and OneRow values.
 */
using System;

namespace sydetro.Type
{
    public class CalendarDateInfo
    {
        public DateTime calStart = DateTime.Now;
        public DateTime calEnd = DateTime.Now;
        public DayOfWeek WeekStart;
        public DateTime MonthLastDay;
        public int ColCnt;
        public int RowCnt;
        public string[] WeekName;
        public int OneCol;
        public int OneRow;
    }
}
