/*
 * Pairs two objects, Name and Value, each of any type and null by default.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class ObjectNameValue
    {
        public ObjectNameValue()
        {
        }

        public ObjectNameValue(object m_Object, object m_Value)
        {
            Name = m_Object;
            Value = m_Value;
        }

        public object Name { get; set; } = null;
        public object Value { get; set; } = null;
    }
}
