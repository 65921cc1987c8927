/*
 * Holds a record number, an order, a value, its display text and an attached object for one
 * ordered entry.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class RecordORderValueString
    {
        /// <summary>
        /// Neither constructor sets this field, so it stays null until a caller assigns it.
        /// </summary>
        public int[] spRecordNo = null;
        public object ValueData = null;

        public RecordORderValueString()
        {
        }

        public RecordORderValueString(string m_RecordNo, int m_Order, string m_Value, string m_DisplayValue,object m_ValueData)
        {
            RecordNo = m_RecordNo;
            Order = m_Order;
            Value = m_Value;
            // The display text comes from m_DisplayValue and is kept apart from Value.
            Display = m_DisplayValue;
            ValueData = m_ValueData;
        }
        public string RecordNo { get; set; } = null;
        public int Order { get; set; } = 0;
        public string Value { get; set; } = null;
        public string Display { get; set; } = null;
        
    }
}
