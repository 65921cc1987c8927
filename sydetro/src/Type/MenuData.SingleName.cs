/*
 * A single-language menu record with an ID, name, description and auth-skip flag; the UI item
 * array and source item are kept out of XML.
 */
using System;
using System.Xml.Serialization;

namespace sydetro.Type
{
	public class MenuData
	{
        public string MenuID;
        public string MenuName;
        public string MenuDesc;
        public Boolean SkipAuth;
        [XmlIgnore()] public object[] MenuItem;
        [XmlIgnore()] public object SourceItem;

        public MenuData()
            : base()
        {
            //기본생성자
        }

        public MenuData(string m_MenuID, string m_MenuName, string m_MenuDesc, Boolean m_SkipAuth, object m_MenuItem)
        {
            MenuID = m_MenuID;
            MenuName = m_MenuName;
            MenuDesc = m_MenuDesc;
            SkipAuth = m_SkipAuth;
            // The item is always wrapped in a one-element array, even when it is null.
            MenuItem = new object[] { m_MenuItem };
        }
    }
}
