/*
 * X-axis directions with only two values: BottomtoTop and Bottom are 2, while ToptoBottom and
 * every other name, including 항상사용, equal 1.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TrendXaxisDirect
    {
        [ProtoEnum]
        ToptoBottom = 1,
        [ProtoEnum]
        BottomtoTop = 2,
        [ProtoEnum]
        Bottom = BottomtoTop,
        [ProtoEnum]
        Center = ToptoBottom,
        [ProtoEnum]
        Reverse = ToptoBottom,
        [ProtoEnum]
        Top = ToptoBottom,
        [ProtoEnum]
        Up = ToptoBottom,
        [ProtoEnum]
        항상사용 = ToptoBottom
    }
}
