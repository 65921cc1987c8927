/*
 * Pairs a name with a DataRow reference; both stay null until set through the constructor or the
 * properties.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class NameDataRow
    {
        public NameDataRow()
        {
        }

        public NameDataRow(string m_Name, System.Data.DataRow m_Value)
        {
            Name = m_Name;
            Value = m_Value;
        }

        public string Name { get; set; } = null;
        public System.Data.DataRow Value { get; set; } = null;
    }
}
