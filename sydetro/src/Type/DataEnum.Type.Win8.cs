/*
 * Options for tile-style screens: link behavior, how tiles are grouped into rows, background
 * transparency and a fixed palette of tile colors.
 */
using System;

namespace sydetro.Type
{
    public enum Win8Link
    {
        None = 0,
        HelpShowAndClick = 1,
        RunAfterShow = 2,
    }

    public enum Win8TileAlign
    {
        InputedWidth = 0,
        OneLineOneGroup = 1,
        AutoAlign = 2,
    }

    public enum Win8TileBackMode
    {
        Solid = 0,
        HalfTrans = 1,
        Trans = 2,
    }

    /// <summary>
    /// Colors are numbered 0 to 16 in declaration order, so a stored number selects the color at
    /// that position.
    /// </summary>
    public enum Win8TileColor
    {
        blue = 0,
        blueLight = 1,
        blueDark = 2,
        green = 3,
        greenLight = 4,
        greenDark = 5,
        red = 6,
        yellow = 7,
        orange = 8,
        orangeDark = 9,
        pink = 10,
        pinkDark = 11,
        purple = 12,
        darken = 13,
        lighten = 14,
        white = 15,
        grayDark = 16,
    }
}
