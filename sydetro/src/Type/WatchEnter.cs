/*
 * Declares a protobuf-marked enum of watch triggers: time units from seconds to years, then
 * script, rule engine, value check and alarm check.
 */
using System;

using ProtoBuf;

namespace sydetro.Type
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum WatchEnter
    {
        [ProtoEnum]
        TimeSec = 0,
        [ProtoEnum]
        TimeMin = 1,
        [ProtoEnum]
        TimeHour = 2,
        [ProtoEnum]
        TimeDay = 3,
        [ProtoEnum]
        TimeMonth = 4,
        [ProtoEnum]
        TimeYear = 5,
        /// <summary>
        /// The time units use 0–5. The other triggers start at 10 and skip 13.
        /// </summary>
        [ProtoEnum]
        Script = 10,
        [ProtoEnum]
        RuleEngine = 11,
        [ProtoEnum]
        ValueCheck = 12,
        [ProtoEnum]
        AlarmCheck = 14
    }
}
