using System;
using System.Text;
using System.Windows.Forms;


namespace sydetro.Type
{
   public  class TimeSpanMils
    {
        private long Mils=0;

        public TimeSpanMils()
        {
        }
        public void Compute(DateTime dt)
        {
            TimeSpan ts = DateTime.Now.Subtract(dt);
            // Adds the span since dt in milliseconds, so repeated calls accumulate; e.g. 1 min 2.5
            // s adds 62,500.
            Mils += ts.Milliseconds + ts.Seconds * 1000 + ts.Minutes * 1000 * 60 + ts.Hours*1000*60*60 + ts.Days*1000*60*60*24;
        }
        public string ToPeriod(bool ShowMilliSec=false, bool ShowDayPart=true)
        {
            TimeSpan ts = TimeSpan.FromMilliseconds(Mils);
            return ts.ToPeriodString(ShowMilliSec, ShowDayPart);
        }
    }
   public static class ArrayUtil {
       public static string ToString<T>(T[] array, string format = "") {
           StringBuilder builder = new StringBuilder();
           // The format is inserted after the index, so pass ":F2" to get "{0:F2}". An empty array
           // gives an empty string.
           string formatStr = "{0" + format + "}";
           for (int c = 0; c < array.Length; c++) {
               if (c < array.Length - 1) {
                   builder.AppendFormat(formatStr + ", ", array[c]);
               } else {
                   builder.AppendFormat(formatStr, array[c]);
               }
           }
           return builder.ToString();
       }
   }

}
