/*
 * Enums for a 3D graph: axes, camera moves and rotations, winding direction, log-scale range
 * classes, planes, ruler directions and types, shown views and 3D text alignment. Many of them
 * carry aliases that share a number, so a switch may list only one name per value.
 */
using System;

namespace sydetro.Type {
    public enum Graph3DAxies {
        X = 0,
        Y = 1,
        Z = 2,
        A = 3,
        None = 4
    }

    public enum Graph3DCameraMoveTypes {
        ZOOM = 0, Move = 1
    }

    /// <summary>
    /// Theta and X equal Pitch (0), Phi equals Yaw (1), and Psi and Z equal Roll (2). No alias is
    /// given for Y.
    /// </summary>
    public enum Graph3DCameraRotateTypes {
        Pitch = 0,
        Yaw = 1,
        Roll = 2,
        Phi = Yaw,
        Psi = Roll,
        Theta = Pitch,
        X = Pitch,
        Z = Roll
    }

    public enum Graph3DClockWise {
        CW = 0,
        CCW = 1,
        AntiClock = CCW,
        Clock = CW,
        CloseWise = CW,
        /// <summary>
        /// Reverse is 5, outside the CW 0 and CCW 1 pair that the other aliases map to.
        /// </summary>
        Reverse = 5
    }

    public enum Graph3DLogScaleRange {
        PTP = 0,
        ZTP = 1,
        MTP = 2,
        MTZ = 3,
        MTM = 4,
        InvalidRange = 5,
        /// <summary>
        /// The descriptive aliases group onto the five codes and InvalidRange, e.g. Positive, Large
        /// and PositiveOnly are PTP (0), while Unknown, None and Original are InvalidRange (5).
        /// </summary>
        AllLargeNumber = PTP,
        AllNegative = MTM,
        Large = PTP,
        MinErr = InvalidRange,
        MinToZero = MTZ,
        MinusPlusBoth = MTP,
        Mix = MTP,
        Mixed = MTP,
        NegativLarge = MTZ,
        NegativSmall = MTM,
        Negative = MTM,
        NegativeMixed = MTZ,
        NegativeOnly = MTM,
        NegativeZero = ZTP,
        None = InvalidRange,
        Original = InvalidRange,
        Positive = PTP,
        PositiveAndNegative = MTP,
        PositiveOnly = PTP,
        Small = ZTP,
        Unknown = InvalidRange,
        ZeroAndNegative = MTZ,
        ZeroAndPositive = ZTP,
        ZeroToMax = ZTP
    }
    public enum Graph3DPlaneDirect {
        X = 0,
        Y = 1,
        Z = 2,
        XtY = X,
        YtZ = Y,
        ZtX = Z
    }
    public enum Graph3DRullerDirects {
        None = 0,
        PLUS = 1,
        CENTER = 2,
        MINUS = 3,
        Both = CENTER,
        Left = MINUS,
        Right = PLUS
    }
    public enum Graph3DRullerTypes {
        XtY = 0,
        XtZ = 1,
        YtZ = 2,
        YtX = 3,
        ZtX = 4,
        ZtY = 5,
        X1 = 6,
        X2 = 7,
        Y1 = 8,
        Y2 = 9,
        Z1 = 10,
        Z2 = 11
    }
    public enum Graph3DShowView {
        YZPlane = 0,//Y과 Z를 가지는 면
        ZYPlane = 1,//Z과 Y를 가지는 면
        ZXPlane = 2,//Z과 X를 가지는 면
        XZPlane = 3,//X과 Z를 가지는 면
        XYPlane = 4,//X과 Y를 가지는 면
        YXPlane = 5, //Y과 X를 가지는 면
        /// <summary>
        /// Single-letter views alias the planes, e.g. X is YZPlane (0) and Xr is ZYPlane (1).
        /// Likewise Z is XYPlane (4) and Zr is YXPlane (5).
        /// </summary>
        X = YZPlane,
        Xr = ZYPlane,
        Y = ZXPlane,
        Yr = XZPlane,
        Z = XYPlane,
        Zr = YXPlane
    }

    public enum Graph3DTextXAlignments3D {
        Center = 0,
        Right = 1,
        Left = 2
    }
    public enum Graph3DTextYAlignments3D {
        Center = 0,
        Bottom = 1,
        Top = 2
    }

}
