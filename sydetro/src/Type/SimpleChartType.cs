/*
 * Declares enums for simple chart axis scaling, label placement, cursor calculation mode and
 * drawing back end.
 */
using System;

namespace sydetro.Type
{
    public enum SimpleChartScaleMode
    {
        /// <summary>
        /// This enum starts at 1, so default(SimpleChartScaleMode) is 0 and matches no name.
        /// Automatic and FixedValue alias Auto and Manual.
        /// </summary>
        Auto = 1,
        Manual = 2,
        Automatic = Auto,
        FixedValue = Manual
    }
    public enum SimpleChartLableLocations
    {
        Top = 0,
        Bottom = 1,
        Custom = 2
    }
    public enum SimpleChartCursorCalCulTypes
    {
        Index = 0,
        Value = 1,
        Precision = 2,
        Synchro = 3
    }

    public enum SimpleChartDrawingTypes
    {
        GDI = 0,
        WPF = 1,
        WindowForm = 2
    }
}
