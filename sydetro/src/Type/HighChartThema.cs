/*
 * Chart theme choices run 0 to 5, with Default as 0.
 */
using System;

namespace sydetro.Type {
    public enum HighChartThema {
        Default = 0,
        Grid = 1,
        Skies = 2,
        Gray = 3,
        DarkBlue = 4,
        DarkGreen = 5
    }
}
