/*
 * Keeps two static catalogs of languages, one for vector fonts and one for bitmap fonts, and
 * answers lookups against them and against a project's resource tables. Catalog lookups scan in
 * list order, compare names or codes after ToTrimLower on both sides, and return the first match,
 * or "" or null when nothing matches. Resource lookups pick a table by key, then a language column
 * by the project's default language index for that font kind, then a row by RowIndex.
 * LanguageInfomation, the catalog entry type, also carries an optional sorted tag store that is
 * created on first use.
 */
using sydetro;
using sydetro.Type;
using System.Collections.Generic;
using System.Linq;

namespace LibrarySolution
{
    public static class LanguageFunc
    {
        /// <summary>
        /// Vector catalog of 29 entries with codes 1 to 29, each used once. vi-VN has code 29 but
        /// sits after code 7, so list position and code differ, and code lookups must scan rather
        /// than index. Display names are fetched through GetAppResource while the static fields
        /// initialize and are stored as strings, so each keeps the text returned at that moment.
        /// The bitmap catalog below repeats seven of these cultures with the same codes but
        /// different FontType values.
        /// </summary>
        public static List<LanguageInfomation> VectorLanguageInfos = new List<LanguageInfomation>()
        {
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2974", "그리스어(그리스)"), LanguageName = "el-GR",FontType="DODUM AH",LanguageCode= 1},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2975", "네덜란드어(네덜란드)"), LanguageName = "nl-NL",FontType="DODUM AH",LanguageCode= 2},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2976", "네덜란드어(벨기에)"), LanguageName = "nl-BE",FontType="DODUM AH",LanguageCode= 3},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2977", "노르웨이어(복말,노르웨이)"), LanguageName = "nb-NO",FontType="DODUM AH",LanguageCode= 4},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2978", "덴마크어(덴마크)"), LanguageName = "da-DK",FontType="DODUM AH",LanguageCode= 5},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2979", "독일어(독일)"), LanguageName = "de-DE",FontType="DODUM AH",LanguageCode= 6},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2980", "러시아어(러시아)"), LanguageName = "ru-RU",FontType="DODUM AH",LanguageCode= 7},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2981", "베트남어(베트남)"), LanguageName = "vi-VN",FontType="DODUM AH",LanguageCode= 29},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2982", "스웨덴어(스웨덴)"), LanguageName = "sv-SE",FontType="DODUM AH",LanguageCode= 8},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2983", "스페인어(스페인,국제 정렬)"), LanguageName = "es-ES",FontType="DODUM AH",LanguageCode= 9},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2984", "스페인어(스페인,전통 정렬)"), LanguageName = "es-ES_tradnl",FontType="DODUM AH",LanguageCode= 10},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2985", "아랍어(사우디아라비아)"), LanguageName = "ar-SA",FontType="DODUM AH",LanguageCode= 11},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2986", "영어(미국)"), LanguageName = "en-US",FontType="DODUM AH" ,LanguageCode= 12},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2987", "영어(영국)"), LanguageName = "en-GB",FontType="DODUM AH" ,LanguageCode= 13},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2988", "영어(캐나다)"), LanguageName = "en-CA",FontType="DODUM AH" ,LanguageCode= 14},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2989", "이탈리아어(이탈리아)"), LanguageName = "it-IT",FontType="DODUM AH" ,LanguageCode= 15},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2990", "일본어(일본)"), LanguageName = "ja-JP",FontType="DODUM AH" ,LanguageCode= 16},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2991", "중국어(간체,중국)"), LanguageName = "zh-CN",FontType="DODUM AH",LanguageCode= 17},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2992", "중국어(번체,대만)"), LanguageName = "zh-HK",FontType="DODUM AH",LanguageCode= 18},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2993", "카나다어(인도)"), LanguageName = "kn-IN",FontType="DODUM AH",LanguageCode= 19},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2994", "태국어(타이)"), LanguageName = "th-TH",FontType="DODUM AH",LanguageCode= 20},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2995", "터키어(터키)"), LanguageName = "tr-TR",FontType="DODUM AH",LanguageCode= 21},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2996", "포르투갈어(포르투갈)"), LanguageName = "pt-PT",FontType="DODUM AH",LanguageCode= 22},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2997", "폴란드어(폴란드)"), LanguageName = "pl-PL",FontType="DODUM AH",LanguageCode= 23},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2998", "프랑스어(프랑스)"), LanguageName = "fr-FR",FontType="DODUM AH",LanguageCode= 24},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2999", "핀란드어(핀란드)"), LanguageName = "fi-FI" ,FontType="DODUM AH",LanguageCode= 25},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_3000", "한국어(대한민국)"), LanguageName = "ko-KR" ,FontType="DODUM AH",LanguageCode= 26},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_3001", "헝가리어(헝가리)"), LanguageName = "hu-HU",FontType="DODUM AH",LanguageCode= 27},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_3002", "히브리어(이스라엘)"), LanguageName = "he-IL",FontType="DODUM AH",LanguageCode= 28},
        };

        //비트맵폰트 언어
        public static List<LanguageInfomation> BitmapFontLanguageInfos = new List<LanguageInfomation>()
        {
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_3000", "한국어(대한민국)"), LanguageName = "ko-KR" ,FontType="JINDODUM",LanguageCode= 26},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2990", "일본어(일본)"), LanguageName = "ja-JP",FontType="DODUM" ,LanguageCode= 16},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2991", "중국어(간체,중국)"), LanguageName = "zh-CN",FontType="DODUM" ,LanguageCode= 17},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2986", "영어(미국)"), LanguageName = "en-US",FontType="DODUM" ,LanguageCode= 12},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2980", "러시아어(러시아)"), LanguageName = "ru-RU",FontType="DODUM",LanguageCode= 7},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2981", "베트남어(베트남)"), LanguageName = "vi-VN" ,FontType="DODUM",LanguageCode= 29},
           new LanguageInfomation(){ LanguageDisplayName = iasm.Module.GetAppResource ("__SYS_2996", "포르투갈어(포르투갈)"), LanguageName = "pt-PT" ,FontType="DODUM",LanguageCode= 22},
        };

        public static void Init()
        {

        }

        /// <summary>
        /// Returns the display name of the first vector entry whose LanguageName equals Lang after
        /// both pass through ToTrimLower, and stops at that entry. When nothing matches it returns
        /// "", the same value an entry with an empty display name would give.
        /// </summary>
        public static string FindLanguageVectorDisplayName(string Lang)
        {
            string strRes = "";

            foreach (LanguageInfomation item in VectorLanguageInfos)
            {
                if (item.LanguageName.ToTrimLower() == Lang.ToTrimLower())
                {
                    strRes = item.LanguageDisplayName;
                    break;
                }
            }


            return strRes;
        }

        /// <summary>
        /// Runs the same scan over the bitmap catalog only, so a culture listed just in the vector
        /// catalog, such as "de-DE", yields "" here.
        /// </summary>
        public static string FindLanguageBitmapDisplayName(string Lang)
        {
            string strRes = "";

            foreach (LanguageInfomation item in BitmapFontLanguageInfos)
            {
                if (item.LanguageName.ToTrimLower() == Lang.ToTrimLower())
                {
                    strRes = item.LanguageDisplayName;
                    break;
                }
            }


            return strRes;
        }

        /// <summary>
        /// Returns the shared catalog object itself, so changing the result changes the catalog.
        /// When IsNullOrEmpty reports Lang as empty, the search uses "ko-kr" in its place; any name
        /// that matches nothing returns null.
        /// </summary>
        public static LanguageInfomation FindLanguageInfomation(string Lang)
        {
            LanguageInfomation LInfor = null;

            if(Lang.IsNullOrEmpty ())
            {
                Lang = "ko-kr";
            }

            foreach (LanguageInfomation item in VectorLanguageInfos)
            {
                if (item.LanguageName.ToTrimLower() == Lang.ToTrimLower())
                {
                    LInfor = item;
                    break;
                }
            }


            return LInfor;
        }

        /// <summary>
        /// Searches the vector catalog by numeric code, passing both codes through ToTrimLower
        /// before comparing. For example, 29 finds the vi-VN entry even though it is eighth in the
        /// list, and 30 returns null.
        /// </summary>
        public static LanguageInfomation FindLanguageInfomation(int LangCode)
        {
            LanguageInfomation LInfor = null;

            foreach (LanguageInfomation item in VectorLanguageInfos)
            {
                if (item.LanguageCode.ToTrimLower() == LangCode.ToTrimLower())
                {
                    LInfor = item;
                    break;
                }
            }


            return LInfor;
        }


        /// <summary>
        /// Looks up a code in the bitmap catalog, where only 7, 12, 16, 17, 22, 26 and 29 are
        /// present. A code found only in the vector catalog, such as 1, returns null.
        /// </summary>
        public static LanguageInfomation FindBitmapLanguageInfomation(int LangCode)
        {
            LanguageInfomation LInfor = null;

            foreach (LanguageInfomation item in BitmapFontLanguageInfos)
            {
                if (item.LanguageCode.ToTrimLower() == LangCode.ToTrimLower())
                {
                    LInfor = item;
                    break;
                }
            }


            return LInfor;
        }

        /// <summary>
        /// Looks up a name in the bitmap catalog. Unlike FindLanguageInfomation(string), it has no
        /// fallback for an empty name and returns null when nothing matches.
        /// </summary>
        public static LanguageInfomation FindBitmapLanguageInfomation(string LanguageName)
        {
            LanguageInfomation LInfor = null;

            foreach (LanguageInfomation item in BitmapFontLanguageInfos)
            {
                if (item.LanguageName.ToTrimLower() == LanguageName.ToTrimLower())
                {
                    LInfor = item;
                    break;
                }
            }


            return LInfor;
        }


        /// <summary>
        /// Builds a new list on each call, with one NameValue per vector entry in catalog order:
        /// display name first, culture name second. The bitmap catalog is not included.
        /// </summary>
        public static List<NameValue> GetLanguagesNameValue()
        {
            List<NameValue> ndRes = new List<NameValue>();

            foreach (LanguageInfomation item in VectorLanguageInfos)
            {
                ndRes.Add(new NameValue(item.LanguageDisplayName, item.LanguageName));
            }

            return ndRes;
        }

        /// <summary>
        /// Finds the first vector table with the given key, takes the language column at
        /// DefaultLanguageIndex, and returns the VectorValue of the first row whose RowIndex equals
        /// Row. The loop breaks at the first matching key even when the column or row is missing,
        /// so a later table with the same key is never read. It returns "" when no table has the
        /// key, when the index is not below the column count (for example 3 columns and index 3),
        /// or when no row matches.
        /// </summary>
        public static string FindResourceData(ProjectData Pdata, int key, int Row)
        {
            string strRes = "";

            foreach (ResouceTable table in Pdata.AllResource.VectorFontTables)
            {
                if (table.Key == key)
                {
                    int nLangIndex = Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex;

                    if (table.Items.Count != 0 && table.Items.Count > nLangIndex)
                    {
                        // Rows are matched by their RowIndex value, not by list position, so gaps
                        // in the numbering are allowed; Find gives null when no row matches.
                        ResourceItemSub subItem = table.Items[nLangIndex].Items.Find(data => data.RowIndex == Row);

                        if (subItem != null)
                        {
                            strRes = subItem.VectorValue;
                        }
                    }

                    break;
                }
            }

            return strRes;
        }

        /// <summary>
        /// Follows the same table, column and row path as FindResourceData but only reports whether
        /// the row exists. A row whose VectorValue is empty still counts as present.
        /// </summary>
        public static bool ExistVectorResourceData(ProjectData Pdata, int Tablkey, int TableIndex)
        {
            bool bRes = false;

            foreach (ResouceTable table in Pdata.AllResource.VectorFontTables)
            {
                if (table.Key == Tablkey)
                {
                    int nLangIndex = Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex;

                    if (table.Items.Count != 0 && table.Items.Count > nLangIndex)
                    {
                        ResourceItemSub subItem = table.Items[nLangIndex].Items.Find(data => data.RowIndex == TableIndex);

                        if (subItem != null)
                        {
                            bRes = true;
                        }
                    }

                    break;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Works like FindResourceData for bitmap fonts: it reads BitmapFontTables and uses
        /// BitmapFontDefaultLanguageIndex, but still returns the row's VectorValue field.
        /// </summary>
        public static string FindBitmapResourceData(ProjectData Pdata, int key, int Row)
        {
            string strRes = "";

            foreach (ResouceTable table in Pdata.AllResource.BitmapFontTables)
            {
                if (table.Key == key)
                {
                    int nLangIndex = Pdata.CommonSetting.ResoruceSetting.BitmapFontDefaultLanguageIndex;

                    if (table.Items.Count != 0 && table.Items.Count > nLangIndex)
                    {
                        ResourceItemSub subItem = table.Items[nLangIndex].Items.Find(data => data.RowIndex == Row);

                        if (subItem != null)
                        {
                            strRes = subItem.VectorValue;
                        }
                    }

                    break;
                }
            }

            return strRes;
        }

        /// <summary>
        /// Works like ExistVectorResourceData for bitmap fonts, using BitmapFontTables and
        /// BitmapFontDefaultLanguageIndex.
        /// </summary>
        public static bool ExistBitmapResourceData(ProjectData Pdata, int Tablkey, int TableIndex)
        {
            bool bRes = false;

            foreach (ResouceTable table in Pdata.AllResource.BitmapFontTables)
            {
                if (table.Key == Tablkey)
                {
                    int nLangIndex = Pdata.CommonSetting.ResoruceSetting.BitmapFontDefaultLanguageIndex;

                    if (table.Items.Count != 0 && table.Items.Count > nLangIndex)
                    {
                        ResourceItemSub subItem = table.Items[nLangIndex].Items.Find(data => data.RowIndex == TableIndex);

                        if (subItem != null)
                        {
                            bRes = true;
                        }
                    }

                    break;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Returns true when index is below the number of vector language entries in the project
        /// settings. With 2 entries, 0 and 1 give true and 2 gives false. It checks only the
        /// settings list, not the columns of any table.
        /// </summary>
        public static bool ExistVectorFontResourceTableLangIndex(ProjectData Pdata, int index)
        {
            bool bRes = false;

            if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count > index)
            {
                bRes = true;
            }

            return bRes;
        }

        /// <summary>
        /// Runs the same count check against BitmapFontTableLangs.
        /// </summary>
        public static bool ExistBitmapFontResourceTableLangIndex(ProjectData Pdata, int index)
        {
            bool bRes = false;

            if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count > index)
            {
                bRes = true;
            }

            return bRes;
        }

        /// <summary>
        /// Returns true when any vector table has the given key. The Count guard only
        /// short-circuits the empty case, which Exists would also answer with false.
        /// </summary>
        public static bool ExistVectorFontResourceTable(ProjectData Pdata, int Tablekey)
        {
            bool bRes = false;

            if (Pdata.AllResource.VectorFontTables.Count != 0)
            {
                if (Pdata.AllResource.VectorFontTables.Exists(data => data.Key == Tablekey))
                {
                    bRes = true;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Does the same key check against BitmapFontTables.
        /// </summary>
        public static bool ExistBitmapFontResourceTable(ProjectData Pdata, int Tablekey)
        {
            bool bRes = false;

            if (Pdata.AllResource.BitmapFontTables.Count != 0)
            {
                if (Pdata.AllResource.BitmapFontTables.Exists(data => data.Key == Tablekey))
                {
                    bRes = true;
                }
            }

            return bRes;
        }

        /// <summary>
        /// Extension method that gives the highest RowIndex across all language columns of a table.
        /// Empty columns are skipped because Max throws on an empty sequence. nMax starts at 0, so
        /// a table with no rows, or with only negative rows, returns 0. For example, columns with
        /// rows {0, 2} and {5} give 5.
        /// </summary>
        public static int ResouceTableMaxIndex(this ResouceTable Table)
        {
            int nMax = 0;

            foreach (ResourceItem item in Table.Items)
            {
                if (item.Items.Count != 0)
                {
                    int nRow = item.Items.Max(data => data.RowIndex);

                    if (nRow > nMax)
                    {
                        nMax = nRow;
                    }
                }
            }

            return nMax;
        }

        /// <summary>
        /// Returns true only when the character setting names a bitmap font file and that name
        /// equals, after ToTrimLower on both sides, the FontFileName of some entry in the project's
        /// BitmapFontList. A null setting, a null Display or an empty file name returns false
        /// before the list is scanned.
        /// </summary>
        public static bool ExistBitmapFont(ProjectData Pdata, CharSetting CharData)
        {
            if (CharData == null || CharData.Display == null)
            {
                return false;
            }

            BitmapFontDisplay bitmapFont = CharData.Display.BitmapFont;

            if (bitmapFont.FontFileName.IsNullOrEmpty())
            {
                return false;
            }

            bool bFind = false;

            foreach (LanguageInfo item in Pdata.CommonSetting.ResoruceSetting.BitmapFontList)
            {
                if (item.FontFileName.ToTrimLower() == bitmapFont.FontFileName.ToTrimLower())
                {
                    bFind = true;
                    break;
                }
            }

            return bFind;
        }

        /// <summary>
        /// Catalog entry holding a culture name, display name, numeric code and font type, plus a
        /// tag store that stays null until SetTag or GetTag creates it.
        /// </summary>
        public class LanguageInfomation
        {
            private string _LanguageName = "";

            public string LanguageName
            {
                get { return _LanguageName; }
                set { _LanguageName = value; }
            }

            private string _LanguageDisplayName = "";

            public string LanguageDisplayName
            {
                get { return _LanguageDisplayName; }
                set { _LanguageDisplayName = value; }
            }

            private int _LanguageCode = 0;

            public int LanguageCode
            {
                get { return _LanguageCode; }
                set { _LanguageCode = value; }
            }

            private string _FontType = "";

            public string FontType
            {
                get { return _FontType; }
                set { _FontType = value; }
            }

            /// <summary>
            /// Public and null at first. TagKeys returns keys in SortedList key order; it reads
            /// this field directly and does not create it.
            /// </summary>
            public SortedList<string, object> TagLists = null;

            public string[] TagKeys
            {
                get { return TagLists.Keys.ToArray(); }
            }

            /// <summary>
            /// Creates the store on first use. For an existing key, the old entry is removed and
            /// the new one is added only when Data is not null, so SetTag(key, null) deletes the
            /// tag. For a new key, Data is added as given, null included. Removing first keeps Add
            /// from throwing on a duplicate key. For example, SetTag("a", 1) then SetTag("a", null)
            /// leaves no "a", while SetTag("b", null) on a new entry stores "b" with a null value.
            /// </summary>
            public void SetTag(string Key, object Data)
            {
                if (TagLists == null)
                {
                    TagLists = new SortedList<string, object>();
                }

                if (TagLists == null)
                {
                    return;
                }

                if (TagLists.ContainsKey(Key))
                {
                    TagLists.Remove(Key);

                    if (Data != null)
                    {
                        TagLists.Add(Key, Data);
                    }
                }
                else
                {
                    if (TagLists == null)
                    {
                        return;
                    }

                    TagLists.Add(Key, Data);
                }
            }

            /// <summary>
            /// Returns null for a key that ToTrim turns into "", for a missing key, or for a key
            /// stored with null. As a side effect it creates an empty store when none exists, so
            /// TagKeys and RemoveTag work afterwards.
            /// </summary>
            public object GetTag(string Key)
            {
                if (Key.ToTrim() == "")
                {
                    return null;
                }

                object oBj = null;

                if (TagLists == null)
                {
                    TagLists = new SortedList<string, object>();
                }

                if (TagLists == null)
                {
                    return oBj;
                }

                if (TagLists.ContainsKey(Key))
                {
                    oBj = TagLists[Key];
                }

                return oBj;
            }

            /// <summary>
            /// Returns the result of SortedList.Remove, which is true only when the key was
            /// present. It does not create the store, so it needs a prior SetTag or GetTag.
            /// </summary>
            public bool RemoveTag(string Key)
            {
                return TagLists.Remove(Key);
            }

            /// <summary>
            /// Returns "" for a blank key, a missing key or a null value, and otherwise the stored
            /// object's ToString(); for example, an int 5 gives "5".
            /// </summary>
            public string GetTagString(string Key)
            {
                if (Key.ToTrim() == "")
                {
                    return "";
                }

                object oBj = this.GetTag(Key);

                if (oBj == null)
                {
                    return "";
                }

                return oBj.ToString();
            }
        }
    }
}
