using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    /// <summary>
    /// Value is written as System.Type because plain Type would resolve to the sydetro.Type
    /// namespace.
    /// </summary>
    [Serializable]
    public class NameType
    {
        public NameType()
        {
        }

        public NameType(string m_Name, System.Type m_Value)
        {
            Name = m_Name;
            Value = m_Value;
        }

        public string Name { get; set; } = null;
        public System.Type Value { get; set; } = null;
    }
}
