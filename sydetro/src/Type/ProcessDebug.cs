/*
 * One trace entry: index, class and function names, description, step kind, two time values and a
 * timestamp.
 */
using System;

namespace sydetro.Type
{
    public struct ProcessDebug
    {
        public int index;
        public string classname;
        public string functionname;
        public string description;
        public ProcessTypeFlag typeFlag;
        public double ProcessTime;
        public double FromPrevTime;
        public DateTime Time;
    }
}
