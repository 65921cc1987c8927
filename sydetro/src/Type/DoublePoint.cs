/*
 * A mutable three-dimensional point of doubles, with every coordinate starting at zero.
 */
using System;

namespace sydetro.Type
{
    public class DoublePoint
    {
        public double X = 0;
        public double Y = 0;
        public double Z = 0;

        public DoublePoint()
        {
        }
    }
}
