/*
 * Plain containers for a date-period selection: a period type, a count, one date for each
 * single-unit choice and start/end pairs for multi-unit ranges. Every date defaults to the moment
 * the object is created. UIPeriodData pairs a mode and a count with a selection, and its Data
 * starts null.
 */
using System;
using sydetro.Win.Tool.UI;
namespace sydetro.Type
{
    public class PeriodSelectData
    {
        public DatePeriodType DateType;
        public int txtLast;
        public DateTime dtOneHourSelect = DateTime.Now;
        public DateTime dtOneDaySelect = DateTime.Now;
        public DateTime dtOneWeekSelect = DateTime.Now;
        public DateTime dtOneMonthSelect = DateTime.Now;
        public DateTime dtOneYearSelect = DateTime.Now;
        public DateTime dtMultiHourSelect1 = DateTime.Now;
        public DateTime dtMultiHourSelect2 = DateTime.Now;
        public DateTime dtMultiDaySelect1 = DateTime.Now;
        public DateTime dtMultiDaySelect2 = DateTime.Now;
        public DateTime dtMultiMonthSelect1 = DateTime.Now;
        public DateTime dtMultiMonthSelect2 = DateTime.Now;
        public DateTime dtMultiYearSelect1 = DateTime.Now;
        public DateTime dtMultiYearSelect2 = DateTime.Now;
    }
    public class UIPeriodData
    {
        public int RdoMode;
        public int LastDataCount;
        public PeriodSelectData Data;
    }
}
