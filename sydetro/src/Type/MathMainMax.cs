/*
 * Stores chart axis ranges. MathMainMax is a plain x/y min/max set, marked for protobuf
 * serialization of all its public fields. MathMainData adds DateTime ranges, a second y range,
 * axis reversal flags and unit settings. Each constructor overload fills either the numeric or the
 * date range of each axis and leaves the other form at its default.
 */
using System;
using ProtoBuf;

namespace sydetro.Type
{
    [Serializable()]
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class MathMainMax
    {
        public double xMin = 0;
        public double xMax = 0;
        public double yMin = 0;
        public double yMax = 0;

        public MathMainMax(double _xMin, double _xMax, double _yMin, double _yMax)
        {
            xMin = _xMin;
            xMax = _xMax;
            yMin = _yMin;
            yMax = _yMax;
        }

        /// <summary>
        /// The parameterless constructor lets serializers create instances before filling the
        /// fields.
        /// </summary>
        public MathMainMax()
        {
        }
    }

    public class MathMainData
    {
        public double xMin = 0;
        public double xMax = 0;
        /// <summary>
        /// Date minimums start at MaxValue and maximums at MinValue, so an unset date range has its
        /// minimum later than its maximum.
        /// </summary>
        public DateTime xdtMin = DateTime.MaxValue;
        public DateTime xdtMax = DateTime.MinValue;
        public double yMin = 0;
        public double yMax = 0;
        public DateTime ydtMin = DateTime.MaxValue;
        public DateTime ydtMax = DateTime.MinValue;
        public double y1Min = 0;
        public double y1Max = 0;
        public Boolean ReverseX = false;
        public Boolean ReverseY = false;
        public Boolean XUsedUnit = false;
        public double XUnit = 0;
        public Boolean YUsedUnit = false;
        public double YUnit = 0;
        public Boolean Y1UsedUnit = false;
        public double Y1Unit = 0;

        public MathMainData(double _xMin, double _xMax, double _yMin, double _yMax)
        {
            xMin = _xMin;
            xMax = _xMax;
            yMin = _yMin;
            yMax = _yMax;
        }


        /// <summary>
        /// A null minmax leaves every numeric range at zero but still applies the reverse flags.
        /// </summary>
        public MathMainData(MathMainMax minmax, Boolean _ReverseX, Boolean _ReverseY)
        {
            if (minmax != null)
            {
                this.xMin = minmax.xMin;
                this.xMax = minmax.xMax;
                this.yMin = minmax.yMin;
                this.yMax = minmax.yMax;
            }
            ReverseX = _ReverseX;
            ReverseY = _ReverseY;
        }

        public MathMainData()
        {
        }

        /// <summary>
        /// Dates go on x and numbers on y; xMin and xMax stay 0.
        /// </summary>
        public MathMainData(DateTime m_xdtMin, DateTime m_xdtMax, double m_yMin, double m_yMax)
        {
            xdtMin = m_xdtMin;
            xdtMax = m_xdtMax;
            yMin = m_yMin;
            yMax = m_yMax;
        }

        /// <summary>
        /// Both axes take dates; the numeric ranges stay 0.
        /// </summary>
        public MathMainData(DateTime m_xdtMin, DateTime m_xdtMax, DateTime m_ydtMin, DateTime m_ydtMax)
        {
            xdtMin = m_xdtMin;
            xdtMax = m_xdtMax;
            ydtMin = m_ydtMin;
            ydtMax = m_ydtMax;
        }

        /// <summary>
        /// Numbers go on x and dates on y; yMin and yMax stay 0.
        /// </summary>
        public MathMainData(double m_xMin, double m_xMax, DateTime m_ydtMin, DateTime m_ydtMax)
        {
            xMin = m_xMin;
            xMax = m_xMax;
            ydtMin = m_ydtMin;
            ydtMax = m_ydtMax;
        }


    }
}
