/*
 * Pairs two ints, both zero by default or set together by the two-argument constructor.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class TwoIntValue
    {
        public TwoIntValue()
        {
        }

        public TwoIntValue(int m_Value1, int m_Value2)
        {
            Value1 = m_Value1;
            Value2 = m_Value2;
        }

        public int Value1 { get; set; } = 0;
        public int Value2 { get; set; } = 0;

    }
}
