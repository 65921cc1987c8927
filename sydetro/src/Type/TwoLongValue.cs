/*
 * Pairs two longs, both zero by default and set only through their properties.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class TwoLongValue
    {
        public TwoLongValue()
        {
        }

        public long Value1 { get; set; } = 0;
        public long Value2 { get; set; } = 0;

    }
}
