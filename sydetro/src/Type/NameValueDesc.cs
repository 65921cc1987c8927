/*
 * Holds a name, value and description as strings. The integer constructor stores m_Value as its
 * ToString text, so 7 is kept as "7".
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class NameValueDesc
    {
        public NameValueDesc()
        {
        }

        public NameValueDesc(string m_Name, string m_Value, string m_Desc)
        {
            Name = m_Name;
            Value = m_Value;
            Desc = m_Desc;
        }

        public NameValueDesc(string m_Name, int m_Value, string m_Desc)
        {
            Name = m_Name;
            Value = m_Value.ToString();
            Desc = m_Desc;
        }
        public string Name { get; set; } = null;
        public string Value { get; set; } = null;
        public string Desc { get; set; } = null;
    }
}
