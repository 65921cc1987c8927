/*
 * Holds a name with four long values. The values default to zero and the name to null; unlike the
 * two- and three-value forms, it has no binary conversion.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class Name4LongValue
    {
        public Name4LongValue()
        {
        }

        public string Name { get; set; } = null;
        public long Value1 { get; set; } = 0;
        public long Value2 { get; set; } = 0;
        public long Value3 { get; set; } = 0;
        public long Value4 { get; set; } = 0;
    }
}
