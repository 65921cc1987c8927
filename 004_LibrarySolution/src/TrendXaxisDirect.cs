using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Stored as its number; renumbering breaks saved projects.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TrendXaxisDirect
    {
        [ProtoEnum]
        ToptoBottom = 1,
        [ProtoEnum]
        BottomtoTop = 2,
        [ProtoEnum]
        Bottom = 3,
        [ProtoEnum]
        Center = 4,
        [ProtoEnum]
        Reverse = 5,
        [ProtoEnum]
        Top = 6,
        [ProtoEnum]
        Up = 7,
        [ProtoEnum]
        항상사용 = 8
    }
}
