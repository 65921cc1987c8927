using System;

namespace sydetro.Type
{
    /// <summary>
    /// Members have no explicit values and number from 0 in order, so inserting one shifts every
    /// later value.
    /// </summary>
    public enum XGT7SensorType
    {
        Display,
        Absolute,
        Thrust,
        Velecity,
        Acceleration,
        DC,
        Eccentricity,
        DiffElongation,
        DiffExpansion,
        CaseExpansion
    }

    //0：EU、1：μm、2：mm、3:inch、4:mils、5：mm/sec、6: in/sec、7:m/sec2、8:G
    public enum XGT7AmplitudeDisplayUnit
    {
        EU = 0,
        um = 1,
        mm = 2,
        inch = 3,
        mils = 4,
        mm_sec = 5,
        inch_sec = 6,
        m_sec2 = 7,
        G = 8
    }

    public enum RotationDirection
    {
        /// <summary>
        /// CW is 0, so a default direction is CW.
        /// </summary>
        CW,
        CCW
    }

    public enum XGT7SensorLocation
    {
        Left,
        Right
    }

    //0：rms、1：peak、2：peak peak
    public enum XGT7DisplayUnit
    {
        rms = 0,
        peak = 1,
        peak_to_peak = 2
    }
}
