using System;
using sydetro;

namespace sydetro.Type
{
    /// <summary>
    /// 포인트 좌표
    /// </summary>
    public class Valueinfo
    {
        /// <summary>
        /// 포인트
        /// </summary>
        public double Point;
        /// <summary>
        /// 값
        /// </summary>
        public double Value;

        /// <summary>
        /// One plotted point: the Point value is X and Value is Y.
        /// </summary>
        public Valueinfo(double m_Point, double m_Value)
        {
            this.Point = m_Point;
            this.Value = m_Value;
        }
    }
}
