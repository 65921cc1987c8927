/*
 * Two time-jump modes, Dependence as 0 and TimeBase as 1, serialized by number.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TimeJumpType
    {
        [ProtoEnum]
        Dependence = 0,
        [ProtoEnum]
        TimeBase = 1,
    }
}
