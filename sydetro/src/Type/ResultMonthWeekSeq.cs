/*
 * Holds a week sequence number and name, with DateTime fields for its start, its end and WeekEndP.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class ResultMonthWeekSeq
    {
        public int WeekSeq;
        public string WeekSeqName;
        public DateTime WeekStart;
        public DateTime WeekEnd;
        public DateTime WeekEndP;
    }
}
