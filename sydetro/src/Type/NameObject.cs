/*
 * Pairs a name with an object of any type; both default to null.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class NameObject
    {
        public NameObject()
        {
        }

        public NameObject(string m_Name, object m_Value)
        {
            Name = m_Name;
            Value = m_Value;
        }

        public string Name { get; set; } = null;
        public object Value { get; set; } = null;
    }
}
