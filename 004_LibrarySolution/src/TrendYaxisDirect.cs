using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Stored as its number; renumbering breaks saved projects.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TrendYaxisDirect
    {
        [ProtoEnum]
        LeftToRight = 1,
        [ProtoEnum]
        RighttoLeft = 2,
        [ProtoEnum]
        Center = 3,
        [ProtoEnum]
        Left = 4,
        [ProtoEnum]
        LeftSide = 5,
        [ProtoEnum]
        Reverse = 6,
        [ProtoEnum]
        Right = 7,
        [ProtoEnum]
        항상사용 = 8
    }
}
