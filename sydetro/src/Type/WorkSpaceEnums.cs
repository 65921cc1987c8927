/*
 * Alignment and direction enums for graph rulers, ellipses and headers, plus group admin and
 * horizontal or vertical layout modes. Aliases reuse the existing numbers.
 */
using System;

namespace sydetro.Type {
    public enum GraphRullerXAlignments {
        Center = 0,
        Top = 1,
        Bottom = 2,
        Custom = 3,
        /// <summary>
        /// Down, Up, Upper and the uppercase CENTER, TOP and BOTTOM alias the first three members.
        /// In, Out and in_out take 5, 7 and 10.
        /// </summary>
        Down = Bottom,
        In = 5,
        Middle = Center,
        Out = 7,
        Up = Top,
        Upper = Top,
        in_out = 10,
        CENTER = Center,
        TOP = Top,
        BOTTOM = Bottom
    }

    public enum GraphRullerYAlignments {
        Center = 0,
        Right = 1,
        Left = 2,
        Custom = 3,
        First = 4,
        Last = 5,
        Middle = Center,
        cross = 7,
        in_out = 8,
        inside = 9,
        outside = 10
    }

    public enum GroupAdminMode {
        NotUse = 0,
        Group = 1,
        GroupWithClassify = 2,
    }

    public enum HeaderImageDirect {
        Right = 0,
        Left = 1,
    }

    public enum HVAlign {
        Horizontal = 0,
        Vertical = 1
    }

    public enum GraphDirect {
        TopLeft = 0,
        TopRight = 1,
        BottomLeft = 2,
        BottomRight = 3,
        /// <summary>
        /// Compass and side aliases map onto the four corners, e.g. E and Left equal TopLeft (0),
        /// and SW and Upper equal BottomRight (3).
        /// </summary>
        E = TopLeft,
        Left = TopLeft,
        Lower = BottomLeft,
        Right = TopRight,
        RightMinus1 = BottomLeft,
        SE = BottomLeft,
        SW = BottomRight,
        Upper = BottomRight,
        W = TopRight
    }

    public enum GraphEllipseAlignments {
        Center = 0,
        In = 1,
        Out = 2,
        Align = 3,
        Both = 4,
        /// <summary>
        /// Inner, Inside and in_radial equal In (1), and out_radialIn is 12.
        /// </summary>
        Inner = In,
        Inside = In,
        Middle = Center,
        OffScreen = Out,
        Outside = Out,
        in_radial = In,
        out_radial = Out,
        out_radialIn = 12
    }
}
