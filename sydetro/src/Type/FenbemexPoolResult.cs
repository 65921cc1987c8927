/*
 * Mutable status for one scheduled program: identifiers and title, a run-needed flag, a daily mode
 * with an after-hour value, directory, day and remaining-time text, running and loading flags, and
 * a Label to show it.
 */
using System;
using System.Windows.Forms;

namespace sydetro.Type
{
    public class FenbemexPoolResult
    {
        public bool NeedRun = false;

        public string PGMS = "";
        public string PGMID = "";
        public string PGMTITLE = "";
        public bool isDayRun = false;
        public int AfterHour = 0;
        public Label lbl = null;
        public string tDir = "";
        public string tDay = "";
        public bool WaitNextDay = false;
        public string RemainTime = "";
        public bool isRunning = false;
        public bool isLoading = false;
    }
}
