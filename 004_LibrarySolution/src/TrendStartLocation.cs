using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Stored as its number; renumbering breaks saved projects.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TrendStartLocation
    {
        [ProtoEnum]
        RightToLeft = 1,
        [ProtoEnum]
        LefttoRight = 2,
        [ProtoEnum]
        Left = 3,
        [ProtoEnum]
        LeftBottom = 4,
        [ProtoEnum]
        Reverse = 5,
        [ProtoEnum]
        로그기준 = 6
    }
}
