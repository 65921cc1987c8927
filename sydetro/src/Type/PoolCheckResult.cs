/*
 * Result of a schedule check: the last and target run times, the time remaining, and whether a run
 * is needed.
 */
using System;

namespace sydetro.Type
{
    public class PoolCheckResult
    {
        public DateTime LastRunTime;
        public DateTime TargetTime;
        public TimeSpan RemainTime;
        public bool NeedRun = false;
    }
}
