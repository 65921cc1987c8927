using System;

namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// Coarse category of what is inserted; None means no insert tool is active.
    /// </summary>
    public enum InsertLargeTypes
    {
        None,
        Shape,
        Object,
        Arithmetic,
        Basecis,
        CoreShape,
        Device,
        One,
        Parts,
        Point,
        Repeat,
        SPECIAL,
        SmartKey,
        Standard,
        전체더블,
        Draw,
        List,
        SingleItem
    }
}
