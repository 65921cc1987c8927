/*
 * Holds a type name, a name, a value, a description and a tag object.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class TypeNameValueDesc
    {
        public TypeNameValueDesc()
        {
        }

        public TypeNameValueDesc(string m_TypeName, string m_Name, string m_Value, string m_Desc, object m_Tag)
        {
            this.TypeName = m_TypeName;
            Name = m_Name;
            Value = m_Value;
            Desc = m_Desc;
            Tag = m_Tag;
        }

        /// <summary>
        /// Leaves TypeName and Tag null and stores the integer as its ToString text, so 3 becomes
        /// "3".
        /// </summary>
        public TypeNameValueDesc(string m_Name, int m_Value, string m_Desc)
        {
            Name = m_Name;
            Value = m_Value.ToString();
            Desc = m_Desc;
        }

        public string TypeName { get; set; } = null;
        public string Name { get; set; } = null;
        public string Value { get; set; } = null;
        public string Desc { get; set; } = null;
        public object Tag { get; set; } = null;
    }
}
