/*
 * Holds one named, grouped data item with its type, byte size, raw bytes, original source value
 * and text value, plus a combined sort key.
 */
using System;


namespace sydetro.Type
{
    public class MDFByteData
    {                      
        public string SortedKey;

        public int index;
        public string Group;
        public string Name;
        public MDFDataType Type;
        public int Size;
        public object SourceValue;
        public string Value;
        public byte[] sourceByte;
        public string Description;

        public MDFByteData() { }

        public MDFByteData(int m_index, string m_Group, string m_Name, string m_Description, MDFDataType m_Type, int m_ByteSize, object m_SourceValue, string m_Value, byte[] m_sourceByte)
        {
            this.index = m_index;
            this.Group = m_Group;
            this.Name = m_Name;
            this.Description = m_Description;
            this.Type = m_Type;
            this.Size = m_ByteSize;
            this.SourceValue = m_SourceValue;
            this.Value = m_Value;
            this.sourceByte = m_sourceByte;
            // SortedKey is set only by this constructor, as Group, "::" and Name. For example,
            // Group "Motor" and Name "Speed" give "Motor::Speed". The parameterless constructor
            // leaves it null.
            this.SortedKey = m_Group + "::" + m_Name;            
        }        
    }
}
