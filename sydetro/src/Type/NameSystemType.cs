/*
 * Pairs a name with a SystemType value; both default to null.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class NameSystemType
    {
        public NameSystemType()
        {
        }

        /// <summary>
        /// Wraps the given System.Type by passing it to the SystemType constructor. The other
        /// overload stores an existing SystemType as given.
        /// </summary>
        public NameSystemType(string m_Name, System.Type m_Value)
        {
            Name = m_Name;
            Value = new SystemType( m_Value);
        }

        
        public NameSystemType(string m_Name, SystemType m_Value)
        {
            Name = m_Name;
            Value = m_Value;
        }

        public string Name { get; set; } = null;
        public SystemType Value { get; set; } = null;
    }
}
