/*
 * Pairs a name and value with a list of extra strings and a setting string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class NameValueMore
    {
        public string Setting;


        public NameValueMore()
        {
        }

        public NameValueMore(string m_Name, string m_Value,string[] m_More, string m_Setting = "")
        {
            Name = m_Name;
            Value = m_Value;
            // Copies the array elements into a new list, so later changes to the array do not
            // reach More. A null array gives an empty list, while the parameterless constructor
            // leaves More null.
            More = new List<string>();
            if(m_More!=null){
                for (var i = 0; i < m_More.Length; i++) More.Add(m_More[i]);
            }
            this.Setting = m_Setting;
        }
        public string Name { get; set; } = null;
        public string Value { get; set; } = null;
        public List<String> More { get; set; } = null;
    }
}
