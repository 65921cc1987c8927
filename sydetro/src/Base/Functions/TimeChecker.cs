/*
 * Measures elapsed wall-clock time from a start mark and formats it as text, and estimates the
 * time left for a counted job from that job's own start time.
 */
using System;
using sydetro.Base;

namespace sydetro.Base.Functions
{
    public class TimeChecker : CBase
    {
#region Menbers
        /// <summary>
        /// Both marks are set at construction, so reading before StartTimer measures from when the
        /// object was created.
        /// </summary>
        private DateTime dtStart = System.DateTime.Now;
        private DateTime dtEnd = System.DateTime.Now;
#endregion 
		
#region 생성자 소멸자
        public TimeChecker() : base()
        {
        }
        public TimeChecker(CRoot pClass) : base(pClass)
        {
        }
#endregion

#region Methods
        public void StartTimer()
        {
            dtStart = DateTime.Now;
			dtEnd = DateTime.Now;
        }
        public string GetTime()
        {
            dtEnd = DateTime.Now;
            System.TimeSpan sp = dtEnd.Subtract(dtStart);
            // Only the hours component is shown, so whole days are dropped: 25 h 3 min 4 s gives
            // "01:03:04".
            return sp.Hours.ToString("00") + ":" + sp.Minutes.ToString("00") + ":" + sp.Seconds.ToString("00");
        }
        public string GetSeconds(string format = "0.00000")
        {
            dtEnd = DateTime.Now;
            TimeSpan sp = dtEnd.Subtract(dtStart);
            double userTime = sp.Milliseconds / 1000d;
            // TotalSeconds includes the whole seconds, so 1.5 s formats as "1.50000" with the
            // default format.
            userTime = sp.TotalSeconds;
            return userTime.ToString(format);
        }
        public string MakeTimeSeconds(TimeSpan sp, string format = "0.00000")
        {
            double userTime = sp.Milliseconds / 1000d;
            userTime = sp.TotalSeconds;
            return userTime.ToString(format);
        }
        public string RemainTime(DateTime dtStart, int TotalCount, int CurCount)
        {
            TimeSpan sp = System.DateTime.Now.Subtract(dtStart);

            // Linear projection: 30 s elapsed with 25 of 100 done gives 30 * 75 / 25 = 90 s.
            // CurCount must be above zero, and the int cast below drops any fraction.
            double rtn = sp.TotalSeconds * (TotalCount - CurCount) / CurCount;

            TimeSpan sp2 = new System.TimeSpan(0, 0, 0, (int)rtn);
            return sp2.ToPeriodString(false, true);
        }
#endregion
    }
}
