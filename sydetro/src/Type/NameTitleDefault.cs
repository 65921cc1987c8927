/*
 * Holds three strings, a name, a title and a default, all null unless given to the three-argument
 * constructor.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
    [Serializable]
    public class NameTitleDefault
    {
        public NameTitleDefault()
        {
        }

        public NameTitleDefault(string m_Name, string m_Title, string m_Default)
        {
            Name = m_Name;
            Title = m_Title;
            Default = m_Default;
        }
        public string Name { get; set; } = null;
        public string Title { get; set; } = null;
        public string Default { get; set; } = null;
    }
}
