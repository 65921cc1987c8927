/*
 * Two row modes for a time table: ByTime is 0 and Changed is 1.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TimeTableRow
    {
        [ProtoEnum]
        ByTime = 0,
        [ProtoEnum]
        Changed = 1,
    }
}
