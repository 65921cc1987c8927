/*
 * Two trend start positions: RightToLeft is 1, and every other name, including 로그기준, is an alias
 * of LefttoRight at 2.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TrendStartLocation
    {
        [ProtoEnum]
        RightToLeft = 1,
        [ProtoEnum]
        LefttoRight = 2,
        [ProtoEnum]
        Left = LefttoRight,
        [ProtoEnum]
        LeftBottom = LefttoRight,
        [ProtoEnum]
        Reverse = LefttoRight,
        [ProtoEnum]
        로그기준 = LefttoRight
    }
}
