/*
 * Y-axis directions with only two values: RighttoLeft and Right are 2, while LeftToRight and every
 * other name, including Center and 항상사용, equal 1.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TrendYaxisDirect
    {
        [ProtoEnum]
        LeftToRight = 1,
        [ProtoEnum]
        RighttoLeft = 2,
        [ProtoEnum]
        Center = LeftToRight,
        [ProtoEnum]
        Left = LeftToRight,
        [ProtoEnum]
        LeftSide = LeftToRight,
        [ProtoEnum]
        Reverse = LeftToRight,
        [ProtoEnum]
        Right = RighttoLeft,
        [ProtoEnum]
        항상사용 = LeftToRight
    }
}
