/*
 * Describes a menu entry with its ID, image, department data, authorization flags, attached UI
 * items, related table and view names, and per-language texts in SUB. MenuName, MenuDesc and
 * HelpUser each scan SUB for the current language and fall back as their shared rule describes.
 * MENUSUB holds one language's name, description and help texts. The UI item list and the source
 * item are left out of XML, while the name lists and SUB are saved.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace sydetro.Type
{
    public class MENUDATA
    {
        public string MenuID;
        public string ImageID;
        public string DeptData;
        public Boolean SkipAuth;
        public bool HaveAuth;
        [XmlIgnore()]
        public List<object> MenuItem = new List<object>();
        [XmlIgnore()]
        public Object SourceItem = null;
        public List<string> DBTableName = new List<string>();
        public List<string> DBViewName = new List<string>();
        public List<MENUSUB> SUB = new List<MENUSUB>();

        public MENUDATA()
        {
        }

        /// <summary>
        /// Wraps a single menu item into the list when it is not null. Empty table or view names
        /// are skipped, so each list gets at most one name. A null name is not equal to "" and is
        /// added as null.
        /// </summary>
        public MENUDATA(string m_DeptData, string m_MenuID, string m_ImageID, Boolean m_SkipAuth, object m_MenuItem, string m_DBTableName, string m_DBViewName)
        {
            DeptData = m_DeptData;
            MenuID = m_MenuID;
            ImageID = m_ImageID;
            SkipAuth = m_SkipAuth;
            if (m_MenuItem != null)
                MenuItem.Add(m_MenuItem);
            if ((string)m_DBTableName != "")
                DBTableName.Add(m_DBTableName);
            if ((string)m_DBViewName != "")
                DBViewName.Add(m_DBViewName);
        }

        /// <summary>
        /// Unlike the single-item overload, this stores the caller's list itself, so later changes
        /// to either are shared. A null list keeps the fresh empty list.
        /// </summary>
        public MENUDATA(string m_DeptData, string m_MenuID, string m_ImageID, Boolean m_SkipAuth, List<object> m_MenuItem, string m_DBTableName, string m_DBViewName)
        {
            DeptData = m_DeptData;
            MenuID = m_MenuID;
            ImageID = m_ImageID;
            SkipAuth = m_SkipAuth;
            if (m_MenuItem != null)
                MenuItem = m_MenuItem;
            if ((string)m_DBTableName != "")
                DBTableName.Add(m_DBTableName);
            if ((string)m_DBViewName != "")
                DBViewName.Add(m_DBViewName);
        }

        /// <summary>
        /// The current iasm.Language is compared trimmed and lower-cased. When no SUB entry
        /// matches it, the entry whose language equals Var.MultiLangNation[0] is used, and failing
        /// that "". That fallback value is compared as is, so it only matches if it is already
        /// trimmed lower-case. With duplicate languages, the last matching entry wins.
        /// </summary>
        public string MenuName
        {
            get
            {
                string V = "";
                string KorV = "";
                bool LV = false;
                string l_Language = iasm.Language.ToTrimLower();
                // Both tests run on every entry, so one entry can fill V and KorV at once. If SUB
                // has entries for languages A and B and the current language is B, B's name is
                // returned. If the current language is C, the fallback value is returned instead.
                for (int i = 0; i < SUB.Count; i++)
                {
                    if (SUB[i].Language.ToTrimLower() == l_Language)
                    {
                        V = SUB[i].MenuName;
                        LV = true;
                    }
                    if (SUB[i].Language.ToTrimLower() == Var.MultiLangNation[0])
                    {
                        KorV = SUB[i].MenuName;
                    }
                }
                if (!LV)
                    V = KorV;
                return V;
            }
        }

        /// <summary>
        /// Uses the same lookup and fallback as MenuName, but returns each entry's MenuDesc.
        /// </summary>
        public string MenuDesc
        {
            get
            {
                string V = "";
                string KorV = "";
                bool LV = false;
                string l_Language = iasm.Language.ToTrimLower();
                for (int i = 0; i < SUB.Count; i++)
                {
                    if (SUB[i].Language.ToTrimLower() == l_Language)
                    {
                        V = SUB[i].MenuDesc;
                        LV = true;
                    }
                    if (SUB[i].Language.ToTrimLower() == Var.MultiLangNation[0])
                    {
                        KorV = SUB[i].MenuDesc;
                    }
                }
                if (!LV)
                    V = KorV;
                return V;
            }
        }

        /// <summary>
        /// Uses the same lookup and fallback as MenuName, but returns each entry's HelpUser.
        /// </summary>
        public string HelpUser
        {
            get
            {
                string V = "";
                string KorV = "";
                bool LV = false;
                string l_Language = iasm.Language.ToTrimLower();
                for (int i = 0; i < SUB.Count; i++)
                {
                    if (SUB[i].Language.ToTrimLower() == l_Language)
                    {
                        V = SUB[i].HelpUser;
                        LV = true;
                    }
                    if (SUB[i].Language.ToTrimLower() == Var.MultiLangNation[0])
                    {
                        KorV = SUB[i].HelpUser;
                    }
                }
                if (!LV)
                    V = KorV;
                return V;
            }
        }

    }

    public class MENUSUB
    {
        public string Language;
        public string MenuName;
        public string MenuDesc;
        public string HelpUser;
        public string HelpDev;

        public MENUSUB()
        {
        }

        /// <summary>
        /// An empty language is replaced by iasm.Language as it is at construction time. A null
        /// language is kept as null.
        /// </summary>
        public MENUSUB(string m_Language, string m_MenuName, string m_MenuDesc)
        {
            Language = m_Language;
            if ((string)Language == "")
                Language = iasm.Language;
            MenuName = m_MenuName;
            MenuDesc = m_MenuDesc;
        }

        /// <summary>
        /// Follows the same empty-language rule as the three-argument constructor, and also stores
        /// the user and developer help texts.
        /// </summary>
        public MENUSUB(string m_Language, string m_MenuName, string m_MenuDesc, string m_HtmlUser, string m_HtmlDev)
        {
            Language = m_Language;
            if ((string)Language == "")
                Language = iasm.Language;
            MenuName = m_MenuName;
            MenuDesc = m_MenuDesc;
            HelpUser = m_HtmlUser;
            HelpDev = m_HtmlDev;
        }
    }
}
