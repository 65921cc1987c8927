/*
 * Four paging and line-stepping directions numbered 0 to 3, with down before up for each step
 * size.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum SystemLoggingTable_Sub
    {
        [ProtoEnum]
        PageDown = 0,
        [ProtoEnum]
        PageUp = 1,
        [ProtoEnum]
        LineDown = 2,
        [ProtoEnum]
        LineUp = 3,
    }
}
