/*
 * Enumerations for charts: how the X axis is laid out, how time-line points are grouped, whether
 * an axis is numeric or date-time, and how grouped Y values are combined (sum, average, max, min,
 * count, or a top row).
 */
using System;

namespace sydetro.Type
{
    public enum XAxisTypes
    {
        Sampleing = 0,
        Index = 1,
        Time = 2,
        /// <summary>
        /// Sample is an alias with the same value 0 as Sampleing, so the two names compare equal.
        /// </summary>
        Sample = Sampleing
    }

    /// <summary>
    /// Values are explicit and not in order, e.g. TimeLine_MergeMinute is 13 while
    /// TimeLine_MergeHour is 8.
    /// </summary>
    public enum XMerge_TimeLine
    {
        TimeLine = 7,
        TimeLine_MergeMinute = 13,
        TimeLine_MergeHour = 8,
        TimeLine_MergeDay = 9,
        TimeLine_MergeMonth = 10,
        TimeLine_MergeYear = 11,
    }

    public enum XMerge_TimeMerge
    {
        Minute = 12,
        Hour = 1,
        Day = 2,
        Week = 3,
        Month = 4,
        Year = 12,
    }

    public enum XYType
    {
        Number = 0,
        DateTime = 1,
        /// <summary>
        /// Date and Value are aliases that share the values 1 and 0 with DateTime and Number.
        /// </summary>
        Date = DateTime,
        Value = Number
    }

    [Serializable]
    public enum YMapType
    {
        YAHOO_MAP_REG = 1,
        YAHOO_MAP_SAT = 2,
        YAHOO_MAP_HYB = 3,
        YAHOO_MAP_PSY = 4,
    }

    public enum YMergeType
    {
        SUM = 0,
        AVG = 1,
        MAX = 2,
        MIN = 3,
        COUNT = 4,
    }

    public enum YMergeType_Top
    {
        TOP1_GroupSQL = 0,
        TOP1_UnionSQL = 1,
        TopByDate = 2
    }

    public enum YSumCommand
    {
        SUM = 0,
        AVG = 1,
        MAX = 2,
        MIN = 3,
    }
}
