/*
 * Distinct values are None 0, Shape 1, Object 2, Arithmetic 3, Repeat 10, SmartKey 12, Standard 13
 * and 전체더블 14; all other names alias Shape or Object.
 */
using System;

namespace GraphicDrawingPannelLibrary
{
    public enum InsertLargeTypes
    {
        None,
        Shape,
        Object,
        Arithmetic = 3,
        Basecis = Shape,
        CoreShape = Shape,
        Device = Object,
        One = Object,
        Parts = Object,
        Point = Shape,
        /// <summary>
        /// Values 4 to 9 and 11 have no name, though casting them still succeeds.
        /// </summary>
        Repeat = 10,
        SPECIAL = Object,
        SmartKey = 12,
        Standard = 13,
        전체더블 = 14,
        Draw = Shape,
        List = Object,
        SingleItem = Shape
    }
}
