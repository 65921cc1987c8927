/*
 * Pairs a name, null by default, with a long value, zero by default.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class NameLongValue
    {
        public NameLongValue()
        {
        }

        public string Name { get; set; } = null;
        public long Value { get; set; } = 0;
    }
}
