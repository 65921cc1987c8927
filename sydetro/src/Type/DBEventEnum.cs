/*
 * Two protobuf-contract enums set how a deadband is chosen and when it applies. Both carry
 * [Flags], yet their members are plain counts rather than single bits. Combining them with |
 * therefore lands on other members, e.g. Percent | Absolute is 3, the same as DataCount.
 */
using System;


namespace sydetro.Type
{
    [Flags]
    [ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllFields)]
    public enum DeadBandApplyType
    {
        [ProtoBuf.ProtoEnum]
        Always = 0,
        [ProtoBuf.ProtoEnum]
        ApplyTime = 1,
    }

    [Flags]
    [ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllFields)]
    public enum DeadBandType
    {
        [ProtoBuf.ProtoEnum]
        SaveAll = 0,
        [ProtoBuf.ProtoEnum]
        Percent = 1,
        [ProtoBuf.ProtoEnum]
        Absolute = 2,
        [ProtoBuf.ProtoEnum]
        DataCount = 3,
        [ProtoBuf.ProtoEnum]
        TimeSec = 4,
        [ProtoBuf.ProtoEnum]
        TimeMin = 5,
        [ProtoBuf.ProtoEnum]
        TimeHour = 6,
        [ProtoBuf.ProtoEnum]
        TimeDay = 7,
        [ProtoBuf.ProtoEnum]
        TimeMonth = 8,
        [ProtoBuf.ProtoEnum]
        TimeYear = 9,
        [ProtoBuf.ProtoEnum]
        Script = 10,
        [ProtoBuf.ProtoEnum]
        Alarm = 11,
        [ProtoBuf.ProtoEnum]
        Oper = 12,
        /// <summary>
        /// NumberKeyValue is 14, and no member has 13.
        /// </summary>
        [ProtoBuf.ProtoEnum]
        NumberKeyValue = 14,
        /// <summary>
        /// None and ValueChange are aliases of SaveAll, so all three are 0 and compare equal.
        /// </summary>
        None = SaveAll,
        ValueChange = SaveAll
    }
}
