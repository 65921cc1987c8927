/*
 * Resolves data keys from display scripts, rule-engine items and editor objects into key settings
 * and current values. DataFunctions and ReadRuleEngineData build a BD_Keyinfo, look up its
 * KeySetting in ALL_KEYINFO through GetKeySetting, and pass both to ScriptSearchType. That method
 * takes the setting's live value, or a cached value near the editor's point bar cursor via
 * FindRecentKeyData and FindKeyData. The shared flag ScirptKeyTransSimple switches this path
 * between plain keys and the "D:"/"G:" strings that ScriptKeyTrans writes and parses. Other
 * helpers match keys to search text, read and set editor target bars by exact runtime type, and
 * collect a screen's keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Management.Instrumentation;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows;

namespace sydetro.Type
{
    public static partial class BD_DEFINE
    {
        #region 脚本計算函數

        /// <summary>
        /// script lanugage script function of DataKey   
        /// isRead = false => from controler data
        /// isRead = true  => from object data
        /// </summary>
        /// <param name="language"></param>
        /// <param name="ScriptUniqueKey"></param>
        /// <param name="ScriptText"></param>
        /// <param name="DataKey"></param>
        /// <param name="LinkInfo"></param>
        /// <returns></returns>
        public static object DataFunctions(ScriptLanguage language, string ScriptUniqueKey, string ScriptText, string DataKey, object[] LinkInfo)
        {
            // Stays null when the editor branch has no usable editor object in LinkInfo, or when a
            // setting exists but no data is found for it, so callers must tell null apart from NaN
            // and 0.0.
            object ReVal = null;

            // Scripts whose unique key contains "BD_Editor" read through the editor object passed
            // in LinkInfo. Every other script reads the setting's real value directly in the else
            // branch below.
            if (ScriptUniqueKey.Contains("BD_Editor"))
            {
                // The flag is captured once here, but ScriptKeyTrans, ScriptSearchType and the
                // check further down read ScirptKeyTransSimple again themselves.
                bool isSimple = ScirptKeyTransSimple;

                if (LinkInfo != null && LinkInfo.Length > 0)
                {
                    // Only the first element of LinkInfo is used. If it is not an
                    // EditorCommStruct, none of the steps below run and the method returns null.
                    EditorCommStruct edData = LinkInfo[0] as EditorCommStruct;
                    // The graphics layer is used only to ask the parent screen which search type
                    // applies to this object.
                    BD_GraphicsLayer BDData = edData != null ? Target_GetGraphicsLayerItem(edData) : null;
                    if (edData != null)
                    {
                        // The runtime type is compared with ==, so subclasses of the editor types
                        // below do not match any branch.
                        System.Type ptype = edData.GetType();

                        BD_Keyinfo DataInfo = new BD_Keyinfo();

                        // The reserved key "value", compared after ToTrimLower, means the object's
                        // own bound key is read instead of a key written in the script text.
                        if (DataKey.ToTrimLower() == "value")
                        {
                            //get from object
                            BD_Keyinfo KeyInfo = null;
                            //數值顯示
                            if (ptype == typeof(BD_NumberDisplay))
                            {
                                BD_NumberDisplay datadisplay = edData as BD_NumberDisplay;
                                KeyInfo = datadisplay.KeyInfo;
                            }
                            else if (ptype == typeof(BD_RectBarGraph))
                            {
                                BD_RectBarGraph datadisplay = edData as BD_RectBarGraph;
                                KeyInfo = datadisplay.KeyInfo;
                            }
                            else if (ptype == typeof(BD_PieGraph))
                            {
                                // BD_PieGraph names its property Keyinfo, unlike the other three
                                // types. Any other editor type leaves KeyInfo null, so DataInfo
                                // stays a fresh, empty BD_Keyinfo.
                                BD_PieGraph datadisplay = edData as BD_PieGraph;
                                KeyInfo = datadisplay.Keyinfo;
                            }
                            else if (ptype == typeof(BD_PannelGraph))
                            {
                                BD_PannelGraph datadisplay = edData as BD_PannelGraph;
                                KeyInfo = datadisplay.KeyInfo;
                            }
                            // A copy is passed because GetOrginBD_Keyinfo writes the resolved key
                            // back into the object it receives. Passing the original would
                            // overwrite the editor object's stored key info.
                            if (isSimple && KeyInfo != null)
                            {
                                BD_Keyinfo OrginInfo = new BD_Keyinfo();
                                OrginInfo.Key = KeyInfo.Key;
                                OrginInfo.Version = KeyInfo.Version;
                                OrginInfo.KeyType = KeyInfo.KeyType;
                                OrginInfo.GroupSubName = KeyInfo.GroupSubName;
                                // For a group key whose column is found, this returns the column's
                                // own key, version and column name. The setting lookup below then
                                // reaches the column's setting instead of the group's.
                                KeyInfo = GetOrginBD_Keyinfo(OrginInfo);
                            }

                            if (KeyInfo != null)
                            {
                                // Simple mode keeps only the key, leaving the other fields at
                                // their defaults. Full mode uses the editor's KeyInfo object
                                // itself, not a copy.
                                if (isSimple)
                                {
                                    DataInfo.Key = KeyInfo.Key;
                                }
                                else
                                    DataInfo = KeyInfo;
                            }


                        }
                        else
                        {
                            // Parses the script key. In full mode, text with fewer than four
                            // colon-separated parts gives null. For example, "D:110:10:Current"
                            // gives key 110, version 10, column Current and KeyType One.
                            DataInfo = BD_DEFINE.ScriptKeyTrans(DataKey);
                            // In simple mode ScriptKeyTrans always returns an object, so the null
                            // check only matters in full mode, where it makes the script see NaN.
                            if (!BD_DEFINE.ScirptKeyTransSimple)
                                if (DataInfo == null)
                                {
                                    ReVal = double.NaN;
                                    return ReVal;
                                }
                        }

                        //連結的類型
                        BDSearchTypes SearchType = BDSearchTypes.RealTime;
                        // Without a graphics layer or a parent screen, the search stays RealTime.
                        // Otherwise the screen chooses the search type for this object's key.
                        if (BDData != null && BDData.ParentScreenData != null)
                            SearchType = BDData.ParentScreenData.isDataRecevieType(BDData.ObjectKey);

                        //取得目前鍵值設定
                        KeySetting setting = null;

                        // The single-argument overload still splits the key on ":", so a plain key
                        // such as "110:10" is read as key 110, version 10. Without a colon,
                        // version 0 is used.
                        if (isSimple)
                        {
                            setting = BD_DEFINE.GetKeySetting(DataInfo.Key);
                        }
                        else
                        {
                            // GetKeySetting splits the key on ":" as well, so a colon inside
                            // DataInfo.Key would override DataInfo.Version.
                            setting = BD_DEFINE.GetKeySetting(DataInfo.Key, DataInfo.Version);
                        }
                        //取得最新數值
                        if (setting != null)
                        {
                            BD_DATA mydata = ScriptSearchType(edData, setting, SearchType, DataInfo);
                            //如果找到，傳回最新值
                            if (mydata != null)
                                ReVal = mydata.Value.ToDouble();
                        }
                        else
                        {
                            // An unknown key gives 0.0 rather than null or NaN, so the script sees
                            // zero for keys that are not defined.
                            ReVal = 0.0;
                        }
                    }

                }
            }
            else
            {
                // Outside the editor path, DataKey is taken as "key" or "key:version" and only the
                // setting's real value is read. No search type or cache applies.
                KeySetting setting = BD_DEFINE.GetKeySetting(DataKey);
                if (setting != null)
                {
                    // Only settings that allow numbers and already hold real data give a value.
                    // Otherwise ReVal stays null.
                    if (setting.isCanNumber && setting.Real != null)
                        ReVal = setting.Real.Value;
                }
                else
                {
                    // An undefined key gets a random value from 0.0 to 99.9 in steps of 0.1. For
                    // example, Next(1000) returning 537 gives 53.7.
                    ReVal = (double)(Var.RND.Next(1000) / 10d);
                }
            }


            return ReVal;
        }

        /// <summary>
        /// Reads a rule-engine value. With no ValueData it returns the setting's raw real value,
        /// which is not converted. With an object[] whose first element is "BD_Editor", it runs the
        /// same editor search as DataFunctions and returns a double.
        /// </summary>
        public static object ReadRuleEngineData(RuleEngineItem item, string key, object ValueData)
        {
            object output = null;

            // A key that is empty after ToTrim falls back to the item's display text, so the
            // item's label serves as its key.
            if (key.ToTrim() == "")
                key = item.ItemDisplay.ToTrim();

            if (key != "")
            {
                if (ValueData == null)
                {
                    KeySetting setting = BD_DEFINE.GetKeySetting(key);
                    if (setting != null)
                    {
                        if (setting.Real != null && setting.Real.Value != null)
                        {
                            return setting.Real.Value;
                        }
                    }
                }
                else
                {
                    //ValueData = new object[3] { "BD_Editor", edSender, false }

                    if (ValueData.GetType() == typeof(object[]))
                    {
                        // The type check above needs exactly object[]. Only the marker in args[0]
                        // and the editor object in args[1] are read here.
                        object[] args = ValueData as object[];
                        if (args[0].ToString() == "BD_Editor")
                        {
                            KeySetting setting = BD_DEFINE.GetKeySetting(key);
                            if (setting != null)
                            {
                                EditorCommStruct edData = args[1] as EditorCommStruct;
                                // As in DataFunctions, the graphics layer only decides the search
                                // type through the parent screen. A missing layer keeps RealTime.
                                BD_GraphicsLayer BDData = edData != null ? Target_GetGraphicsLayerItem(edData) : null;
                                //連結的類型
                                BDSearchTypes SearchType = BDSearchTypes.RealTime;
                                if (BDData != null && BDData.ParentScreenData != null)
                                    SearchType = BDData.ParentScreenData.isDataRecevieType(BDData.ObjectKey);

                                // The key info is rebuilt from the setting, using UKey and
                                // Version, rather than from the key text. A "key:version" string
                                // therefore resolves to the setting's own identifiers.
                                BD_Keyinfo DataInfo = new BD_Keyinfo();
                                DataInfo.Key = setting.UKey;
                                DataInfo.Version = setting.Version;

                                if(DataInfo.GroupSubName.IsNullOrEmpty())
                                    DataInfo.KeyType = BD_KeyTypes.One;
                                else
                                    DataInfo.KeyType = BD_KeyTypes.Group;


                                // A setting with no matching data leaves output null. The NaN
                                // result is kept for the empty-key case below.
                                BD_DATA mydata = ScriptSearchType(edData, setting, SearchType, DataInfo);
                                //如果找到，傳回最新值
                                if (mydata != null)
                                    output = mydata.Value.ToDouble();
                            }
                        }
                    }
                }
            }
            else
            {
                // NaN marks a blank key, even after the display-text fallback. This is distinct
                // from null, which means the key was not found or had no data.
                output = double.NaN;
            }

            return output;
        }



        /// <summary>
        /// 依據KeyInfo產生脚本中，BD_DEFINE.DataFunctions可用的keystring
        /// 詳細產生方式見ScriptKeyTrans(string DataKey, bool isSimple)
        /// </summary>
        /// <param name="DataInfo"></param>
        /// <returns></returns>
        public static string ScriptKeyTrans(this BD_Keyinfo DataInfo)
        {
            // Builds the script key text for a key info. In simple mode this is "[key]" after
            // resolving group columns. Otherwise it is "[D:key:version:column]" or "[G:...]". Any
            // other KeyType gives an empty string.
            string keystr = "";

            if (BD_DEFINE.ScirptKeyTransSimple)
            {
                // A fresh copy is resolved because GetOrginBD_Keyinfo writes into its argument.
                // Without the copy, the caller's DataInfo would be changed.
                BD_Keyinfo info = BD_DEFINE.GetOrginBD_Keyinfo(new BD_Keyinfo { Key = DataInfo.Key, Version = DataInfo.Version, KeyType = DataInfo.KeyType, GroupSubName = DataInfo.GroupSubName });
                keystr += "[" + info.Key + "]";
            }
            else
            {
                switch (DataInfo.KeyType)
                {
                    case BD_KeyTypes.One:
                        // For example, Key 110, Version 10 and GroupSubName Current give
                        // "[D:110:10:Current]". The column part is written even for single keys.
                        keystr += string.Format("[D:{0}:{1}:{2}]", DataInfo.Key, DataInfo.Version, DataInfo.GroupSubName);
                        break;
                    case BD_KeyTypes.Group:
                        keystr += string.Format("[G:{0}:{1}:{2}]", DataInfo.Key, DataInfo.Version, DataInfo.GroupSubName);
                        break;
                }
            }


            return keystr;
        }

        /// <summary>
        /// 解析出用實數數值方式，代表某一個鍵值可用的keystring
        /// [D:ukey:version:groupsubname]
        /// D代表one key
        /// G代表group key
        /// 
        /// </summary>
        /// <param name="DataKey">在BD_DEFINE.DataFunctions或BD_DEFINE.ScriptFunctions中DataKey參數的資料，
        /// 如果是我們規範的DataKey格式，那就可以解析出我們所要的KeyInfo的資料欄位值如下:
        /// 鍵值的類型KeyType轉換[D:ukey:version:groupsubname] 
        /// 如果對應的keytype為"Key"-代表一個鍵值的字串 ==> [D:{0}:{1}:{2}",ukey,version,groupsubname]
        /// 如果對應的keytype為"Group"-代表一個鍵值群組的字串 ==> [G:{0}:{1}:{2}",ukey,version,groupsubname]
        /// 範例如下:
        ///      "D:"  ==> 數值型KeyInfo(pkey)-.KeyType = BD_KeyTypes.One
        ///      "G:"  ==> 數值群組型KeyInfo(pkey)-.KeyType = BD_KeyTypes.Group
        /// 
        /// 使用範例如下:
        /// 如果建立的DataKey =    "D:110:10:Current"
        /// 轉換結果為對應的資訊如下
        ///     pkeyinfo.Key = 110
        ///     pkeyinfo.Version = 10
        ///     pkeyinfo.GroupSubName = Current
        ///     pkeyinfo.KeyType = BD_KeyTypes.One
        ///     
        /// 如果isSimple為true，那就可以解析出我們所要的KeyInfo的資料欄位值如下:
        ///     pkeyinfo.Key = DataKey,其他的預設值如下:
        ///     pkeyinfo.Version = 1
        ///     pkeyinfo.KeyType = BD_KeyTypes.One
        /// </param>
        /// <param name="isSimple"></param>
        /// <returns>KeyInfo具有以下的欄位可讀取</returns>
        public static BD_Keyinfo ScriptKeyTrans(string DataKey, bool isSimple = false)
        {
            //如果對應的keytype為"Key"-代表一個鍵值的字串 ==> "D:{0}:{1}:{2}"
            //如果對應的keytype為"Group"-代表一個鍵值群組的字串 ==> "G:{0}:{1}:{2}"

            BD_Keyinfo pkeyinfo = new BD_Keyinfo();

            // An explicit isSimple wins over the global flag. It sets the whole text as the key,
            // with version 1 and KeyType One.
            if (isSimple)
            {
                pkeyinfo.KeyType = BD_KeyTypes.One;
                pkeyinfo.Key = DataKey;
                pkeyinfo.Version = 1;
            }
            else
            {
                //判斷對應的格式是否為我們指定的
                if (ScirptKeyTransSimple)
                {
                    // Under the global simple flag, only the key is set. Version and KeyType stay
                    // at the BD_Keyinfo defaults, unlike the explicit isSimple branch.
                    pkeyinfo.Key = DataKey;
                }
                else
                {
                    // Parsing does not strip the brackets that the other overload writes, so the
                    // text must arrive as, for example, "D:110:10:Current". Parts after the fourth
                    // are ignored.
                    string[] keylists = DataKey.Split(":");
                    if (keylists.Length < 4)
                    {
                        return null;
                    }
                    // A first part other than "g" or "d", after ToLower, leaves KeyType at its
                    // default. The remaining parts are still read.
                    if (keylists[0].ToLower() == "g")
                    {
                        pkeyinfo.KeyType = BD_KeyTypes.Group;
                    }
                    else if (keylists[0].ToLower() == "d")
                    {
                        pkeyinfo.KeyType = BD_KeyTypes.One;
                    }

                    pkeyinfo.Key = keylists[1];
                    // The version part is converted with ToInteger. Its result for non-numeric
                    // text depends on that helper.
                    pkeyinfo.Version = keylists[2].ToInteger();
                    pkeyinfo.GroupSubName = keylists[3];

                }
            }
            return pkeyinfo;
        }


        /// <summary>
        /// 依據ScriptUnicKeyh, DataKey決定DataKey傳回的資料型態
        /// </summary>
        public static System.Type ScriptDataType(ScriptLanguage language, string ScriptUniqueKey, string ScriptText, string DataKey, object[] LinkInfo)
        {
            System.Type ReVal = null;
            if (DataKey == "value")
            {
                ReVal = typeof(double);
            }
            else
            {
                ReVal = typeof(double);
            }
            return ReVal;
        }

        /// <summary>
        /// 找出最新數值
        /// </summary>
        /// <param name="edData"></param>
        /// <param name="setting"></param>
        /// <param name="Searchtype"></param>
        /// <param name="DataInfo"></param>
        /// <returns></returns>
        private static BD_DATA ScriptSearchType(EditorCommStruct edData, KeySetting setting, BDSearchTypes Searchtype, BD_Keyinfo DataInfo)
        {
            // Picks where a value comes from. RealTime reads the setting's live data, NewestData
            // and CollectionTime search the editor's point bar cache, and QuerryData or any other
            // type returns null.
            BD_DATA ReVal = null;
            switch (Searchtype)
            {
                case BDSearchTypes.RealTime:
                    // In simple mode the live data is returned whole. In full mode FindKeyData
                    // unwraps nested data or picks the group column named in DataInfo.
                    if (BD_DEFINE.ScirptKeyTransSimple)
                        ReVal = setting.Real;
                    else
                    {
                        if (setting.Real != null)
                            ReVal = BD_DEFINE.FindKeyData(setting.Real, DataInfo);
                    }
                    break;
                case BDSearchTypes.QuerryData:
                    break;
                case BDSearchTypes.NewestData:
                case BDSearchTypes.CollectionTime:

                    //真正尋找的位置
                    //PointBar
                    if (BD_DEFINE.ScirptKeyTransSimple)
                    {
                        // This writes into the caller's DataInfo. Under the simple flag, the cache
                        // search then matches the setting's version as a single key, whatever the
                        // key text held.
                        DataInfo.Version = setting.Version;
                        DataInfo.KeyType = BD_KeyTypes.One;
                    }
                    ReVal = BD_DEFINE.FindRecentKeyData(edData, DataInfo);


                    break;
            }

            return ReVal;
        }

        #endregion

        #region 檢查屬性是否有改變
        /// <summary>
        /// 傳回script是否有改變
        /// </summary>
        /// <param name="ptype"></param>
        /// <param name="inputValue"></param>
        /// <param name="ouputValue"></param>
        /// <returns></returns>
        public static bool UpdateScriptData(ScriptLanguage language, string DataKey, ScriptBDVarData ScriptVar, object inputValue, object ouputValue, object[] LinkInfo)
        {
            // Reports whether a script value changed, using the key's data type when the key is
            // defined and the script variable's own type otherwise.
            bool bChanged = false;

            KeySetting myprotocol = BD_DEFINE.GetKeySetting(DataKey);
            if (myprotocol != null)
            {
                bChanged = BD_DEFINE.AnyChanged(myprotocol.DataType, inputValue, ouputValue);
            }
            else
            {
                bChanged = BD_DEFINE.AnyChanged(ScriptVar.DataType, inputValue, ouputValue);
            }

            return bChanged;
        }
        #endregion




        public static KeyInfo GetKeyInfo(string ukey)
        {
            // Exact-key lookup in ALL_KEYINFO with no version handling. A missing key gives null.
            KeyInfo ReVal = null;
            if (ALL_KEYINFO.ContainsKey(ukey))
                ReVal = ALL_KEYINFO[ukey];

            return ReVal;
        }

        /// <summary>
        /// 透過KeyInfo中，ukey與版本代碼，取得目前鍵值的設定
        /// </summary>
        /// <param name="link"></param>
        /// <returns></returns>
        public static KeySetting GetKeySetting(LinkOneKeyInfo link)
        {
            // Joins the link's key and version as "ukey:version", which the string overload splits
            // back apart.
            return GetKeySetting(link.UKey + ":" + link.Version.ToString());
        }
        /// <summary>
        /// 透過KeyInfo中，ukey與版本代碼，取得目前鍵值的設定
        /// </summary>
        /// <param name="keydata"></param>
        /// <param name="Version"></param>
        /// <returns></returns>
        public static KeySetting GetKeySetting(string keydata, int Version = 0)
        {
            // Version text in keydata overrides the Version argument. For example, "110:10" with
            // Version 3 looks up key "110", version 10. Parts after the second are ignored, and an
            // unknown key gives null.
            KeySetting ReVal = null;

            string[] keylist = keydata.Split(":");
            string Key = keylist[0];
            if (keylist.Length > 1)
                Version = keylist[1].ToInteger();

            KeyInfo keyinfo = null;
            if (ALL_KEYINFO.ContainsKey(Key))
            {
                keyinfo = ALL_KEYINFO[Key];

                ReVal = keyinfo.GetSetting(Version);
            }

            return ReVal;
        }

        public static KeySetting GetKeySetting(BD_Keyinfo Keyinfo)
        {
            KeySetting ReVal = null;
            // The key and version are looked up first. For group keys, the found setting is only
            // the group, and its column is chosen below.
            KeySetting setting = GetKeySetting(Keyinfo.Key, Keyinfo.Version);

            //確認是否有定義
            if (Keyinfo.KeyType == BD_KeyTypes.Group)
            {
                if (setting != null)
                {
                    // A group setting without its own link keys borrows them from the setting
                    // named by its link group key. If that setting is missing, the result is
                    // null.
                    if (setting.LinkKeys.Count == 0)
                        setting = GetKeySetting(setting.LinkGroupKey);
                    if (setting == null)
                        return ReVal;

                    // Columns are matched by name after ToTrimLower on both sides. The first
                    // match's Setting is returned, and no match gives null.
                    for (int i = 0; i < setting.LinkKeys.Count; i++)
                    {
                        if (setting.LinkKeys[i].ColumnName.ToTrimLower() == Keyinfo.GroupSubName.ToTrimLower())
                        {
                            ReVal = setting.LinkKeys[i].Setting;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Any KeyType other than Group returns the setting for key and version directly.
                ReVal = setting;
            }

            return ReVal;
        }

        public static BD_Keyinfo GetOrginBD_Keyinfo(BD_Keyinfo DataInfo)
        {
            // Returns the same object it was given, changed in place. Callers that need their key
            // info unchanged must pass a copy, as DataFunctions and ScriptKeyTrans do.
            BD_Keyinfo ReVal = DataInfo;

            KeySetting setting = GetKeySetting(DataInfo.Key, DataInfo.Version);

            // An unknown key, or a non-group key, comes back unchanged.
            if (setting == null)
                return ReVal;

            //確認是否有定義
            if (ReVal.KeyType == BD_KeyTypes.Group)
            {
                if (setting.LinkKeys.Count == 0)
                    setting = GetKeySetting(setting.LinkGroupKey);
                if (setting == null)
                    return ReVal;

                for (int i = 0; i < setting.LinkKeys.Count; i++)
                {
                    if (setting.LinkKeys[i].ColumnName.ToTrimLower() == ReVal.GroupSubName.ToTrimLower())
                    {
                        // For example, a group key with column "current", linked to column
                        // "Current" of key 110 version 10, becomes key 110, version 10, column
                        // "Current". KeyType is left as Group.
                        ReVal.Key = setting.LinkKeys[i].UKey;
                        ReVal.Version = setting.LinkKeys[i].Version;
                        ReVal.GroupSubName = setting.LinkKeys[i].ColumnName;
                        break;
                    }
                }
            }

            return ReVal;
        }

        public static KeySetting GetKeySetting(ushort CmdNo)
        {
            // Looks up a setting by command number in ALL_CMDKEYS, separate from the ukey table.
            // An unknown number gives null.
            KeySetting ReVal = null;

            if (ALL_CMDKEYS.ContainsKey(CmdNo))
                ReVal = ALL_CMDKEYS[CmdNo];


            return ReVal;
        }

        public static ushort GetCMDNo(string keydata)
        {
            return GetKeyCommandNo(keydata);
        }

        /// <summary>
        ///  依key info, 傳回對應的Command no
        /// </summary>
        /// <param name="keydata"></param>
        /// <returns></returns>
        private static ushort GetKeyCommandNo(string keydata)
        {
            // Returns 0 when the key or its version setting is missing, the same value a setting
            // with command number 0 would give.
            ushort ReVal = 0;


            string[] keylist = keydata.Split(":");
            string Key = keylist[0];
            // Unlike GetKeySetting, there is no version argument, so text without ":version" uses
            // version 0.
            int Version =0;
            if (keylist.Length > 1)
            {
                Version = keylist[1].ToInteger();
            }

            KeyInfo keyinfo = null;
            if (ALL_KEYINFO.ContainsKey(Key))
            {
                keyinfo = ALL_KEYINFO[Key];

                KeySetting setting = keyinfo.GetSetting(Version);
                if (setting != null)
                {
                    ReVal = setting.CMDNo;
                }
            }

            return ReVal;
        }


        /// <summary>
        ///  依搜尋字串與分類條件，檢查鍵值資訊與數值是否符合
        /// </summary>
        /// <param name="info"></param>
        /// <param name="data"></param>
        /// <param name="SearchStr"></param>
        /// <param name="ClassifyStr1"></param>
        /// <param name="ClassifyStr2"></param>
        /// <returns></returns>
        public static RealSearchResult RealSearch(KeyInfo info, BD_DATA data, string SearchStr, string ClassifyStr1, string ClassifyStr2)
        {
            // Decides whether a key row passes the list filter. The classify filters must all
            // match, an empty search text passes everything, and otherwise the first field
            // containing the text decides.
            RealSearchResult ReVal = new RealSearchResult();

            /*
             * //要檢查目前兩個資段如果為有使用搜尋條件約束時
             * //有一個資料不符合條件，就可以scap掉了
             */
            if (ClassifyStr1 != "" || ClassifyStr2 != "")
            {
                //先檢查KeyInfo的資料是否有提供，如果有提供分類鍵值時
                if (ClassifyStr1 != "" && info.Classify1.ToTrimLower() != ClassifyStr1.ToTrimLower())
                {
                    ReVal.Finded = false;
                    return ReVal;
                }

                if (ClassifyStr2 != "" && info.Classify2.ToTrimLower() != ClassifyStr2.ToTrimLower())
                {
                    ReVal.Finded = false;
                    return ReVal;
                }

                //然後再檢查目前的文字框是否為空狀態，如果為空，那就全部顯示
                if (SearchStr == "")
                {
                    ReVal.Finded = true;
                    return ReVal;
                }
            }

            /*
            //還是判斷搜尋字串，如果為空，就全部顯示
            */
            if (SearchStr == "")
            {
                ReVal.Finded = true;
                return ReVal;
            }

            if (data == null)
            {
                // Current data is fetched only when there is search text, because the value and
                // time fields are checked last.
                data = GetRealData(info.Setting);
            }

            //先檢查ukey
            if (info.UKey.indexOfEx(SearchStr) >= 0)
            {
                ReVal.Finded = true;
                return ReVal;
            }


            //再檢查DisplayKey
            if (info.DisplayKey != "" && info.DisplayKey.indexOfEx(SearchStr) >= 0)
            {
                ReVal.Finded = true;
                return ReVal;
            }

            //再檢查Classify1
            if (info.Classify1 != "" && info.Classify1.indexOfEx(SearchStr) >= 0)
            {
                ReVal.Finded = true;
                return ReVal;
            }

            //再檢查Classify2
            if (info.Classify2 != "" && info.Classify2.indexOfEx(SearchStr) >= 0)
            {
                ReVal.Finded = true;
                return ReVal;
            }

            //再檢查KeyUsage
            if (info.KeyUsage != "" && info.KeyUsage.indexOfEx(SearchStr) >= 0)
            {
                ReVal.Finded = true;
                return ReVal;
            }

            //再檢查KeySetting
            KeySetting setting = info.Setting;
            // The setting's names and descriptions are searched only when the KeyInfo has a
            // setting. Without one, the search goes on to the data fields.
            if (setting != null)
            {
                //再檢查simplename
                if (setting.SimpleName != "" && setting.SimpleName.indexOfEx(SearchStr) >= 0)
                {
                    ReVal.Finded = true;
                    return ReVal;
                }

                //再檢查Fullname
                if (setting.FullName != "" && setting.FullName.indexOfEx(SearchStr) >= 0)
                {
                    ReVal.Finded = true;
                    return ReVal;
                }

                //再檢查DescriptionAdmin
                if (setting.DescriptionAdmin != "" && setting.DescriptionAdmin.indexOfEx(SearchStr) >= 0)
                {
                    ReVal.Finded = true;
                    return ReVal;
                }

                //再檢查DescriptionDev
                if (setting.DescriptionDev != "" && setting.DescriptionDev.indexOfEx(SearchStr) >= 0)
                {
                    ReVal.Finded = true;
                    return ReVal;
                }

            }


            //再檢查數值資料
            if (data != null)
            {
                //數值Value
                if (data.ValueText != "" && data.ValueText.indexOfEx(SearchStr) >= 0)
                {
                    ReVal.Finded = true;
                    return ReVal;
                }

                //數值Value
                if (data.Value != null && data.Value.ToTrim("").indexOfEx(SearchStr) >= 0)
                {
                    ReVal.Finded = true;
                    return ReVal;
                }

                //擷取時間
                if (ExtensionDateTime.ToStringDBMIL(data.TimeData.TimeCreate, true, DataBaseType.MsSql).indexOfEx(SearchStr) >= 0)
                {
                    ReVal.Finded = true;
                    return ReVal;
                }

                //寫資料庫時的時間
                if (ExtensionDateTime.ToStringDBMIL(data.TimeData.SystemTime, true, DataBaseType.MsSql).indexOfEx(SearchStr) >= 0)
                {
                    ReVal.Finded = true;
                    return ReVal;
                }
            }

            // Only a row that matched nothing reaches this line, so only non-matching results
            // carry the fetched data.
            ReVal.data = data;

            return ReVal;
        }

        //目標屬性bar的有對應可提供資料數值的類型
        public static BD_DataGetInfoTypes TargetBar_CheckType(this EditorCommStruct Data)
        {
            // Sorts editor types into three kinds by exact runtime type. Unlisted types default to
            // OneNumberData. The first two groups are the eleven types TargetPointBar handles, and
            // the last group is the five TargetRangeBar handles.
            BD_DataGetInfoTypes ReVal = BD_DataGetInfoTypes.OneNumberData;

            System.Type ptype = Data.GetType();
            //單值資料定義區域
            if (ptype == typeof(BD_NumberDisplay) ||
                ptype == typeof(BD_DateTime) ||
                ptype == typeof(BD_RectBarGraph) ||
                ptype == typeof(BD_PannelGraph) ||
                ptype == typeof(BD_PieGraph) ||
                ptype == typeof(BD_RadarGraph))
                ReVal = BD_DataGetInfoTypes.OneNumberData;
            else if (ptype == typeof(BD_LineGraph) ||
                ptype == typeof(BD_OrbitGraph) ||
                ptype == typeof(BD_TimebaseXYGraph) ||
                ptype == typeof(BD_TimeBaseGraph) ||
                ptype == typeof(BD_SpectrumGraph))
                ReVal = BD_DataGetInfoTypes.OneNumberArrayData;
            else if (ptype == typeof(BD_TrendGraph) ||
                ptype == typeof(BD_XYGraph) ||
                ptype == typeof(BD_ShaftCenterLine) ||
                ptype == typeof(BD_PolarGraph) ||
                ptype == typeof(BD_3DGraph))
                ReVal = BD_DataGetInfoTypes.MultiNumberData;

            return ReVal;
        }

        #region 取得編輯物件中，是否為可銜接到最新資料的區段

        /// <summary>
        /// Sets the point bar on the eleven editor types that hold one. A null item or any other
        /// type, including the range-bar graphs, is ignored without error.
        /// </summary>
        public static void TargetPointBar_SetData(EditorCommStruct Keyitem, BD_PointBar Findvalue)
        {
            if (Keyitem == null)
                return;

            System.Type ptype = Keyitem.GetType();

            if (ptype == typeof(BD_NumberDisplay))
                (Keyitem as BD_NumberDisplay).TargetBar = Findvalue;
            else if (ptype == typeof(BD_RectBarGraph))
                (Keyitem as BD_RectBarGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_PannelGraph))
                (Keyitem as BD_PannelGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_PieGraph))
                (Keyitem as BD_PieGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_RadarGraph))
                (Keyitem as BD_RadarGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_LineGraph))
                (Keyitem as BD_LineGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_OrbitGraph))
                (Keyitem as BD_OrbitGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_TimebaseXYGraph))
                (Keyitem as BD_TimebaseXYGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_TimeBaseGraph))
                (Keyitem as BD_TimeBaseGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_SpectrumGraph))
                (Keyitem as BD_SpectrumGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_DateTime))
                (Keyitem as BD_DateTime).TargetBar = Findvalue;
        }

        /// <summary>
        /// Returns null for a null item or for any type without a point bar. FindRecentKeyData
        /// therefore finds nothing for range-bar graphs.
        /// </summary>
        public static BD_PointBar TargetPointBar_GetData(EditorCommStruct Keyitem)
        {
            BD_PointBar ReVal = null;
            if (Keyitem == null)
                return ReVal;

            System.Type ptype = Keyitem.GetType();

            if (ptype == typeof(BD_NumberDisplay))
                ReVal = (Keyitem as BD_NumberDisplay).TargetBar;
            else if (ptype == typeof(BD_RectBarGraph))
                ReVal = (Keyitem as BD_RectBarGraph).TargetBar;
            else if (ptype == typeof(BD_PannelGraph))
                ReVal = (Keyitem as BD_PannelGraph).TargetBar;
            else if (ptype == typeof(BD_PieGraph))
                ReVal = (Keyitem as BD_PieGraph).TargetBar;
            else if (ptype == typeof(BD_RadarGraph))
                ReVal = (Keyitem as BD_RadarGraph).TargetBar;
            else if (ptype == typeof(BD_LineGraph))
                ReVal = (Keyitem as BD_LineGraph).TargetBar;
            else if (ptype == typeof(BD_OrbitGraph))
                ReVal = (Keyitem as BD_OrbitGraph).TargetBar;
            else if (ptype == typeof(BD_TimebaseXYGraph))
                ReVal = (Keyitem as BD_TimebaseXYGraph).TargetBar;
            else if (ptype == typeof(BD_TimeBaseGraph))
                ReVal = (Keyitem as BD_TimeBaseGraph).TargetBar;
            else if (ptype == typeof(BD_SpectrumGraph))
                ReVal = (Keyitem as BD_SpectrumGraph).TargetBar;
            else if (ptype == typeof(BD_DateTime))
                ReVal = (Keyitem as BD_DateTime).TargetBar;

            return ReVal;
        }

        /// <summary>
        /// Sets the range bar on the five multi-value graph types. Any other type is ignored.
        /// </summary>
        public static void TargetRangeBar_SetData(EditorCommStruct Keyitem, BD_RangeBar Findvalue)
        {
            if (Keyitem == null)
                return;

            System.Type ptype = Keyitem.GetType();

            if (ptype == typeof(BD_TrendGraph))
                (Keyitem as BD_TrendGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_XYGraph))
                (Keyitem as BD_XYGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_ShaftCenterLine))
                (Keyitem as BD_ShaftCenterLine).TargetBar = Findvalue;
            else if (ptype == typeof(BD_PolarGraph))
                (Keyitem as BD_PolarGraph).TargetBar = Findvalue;
            else if (ptype == typeof(BD_3DGraph))
                (Keyitem as BD_3DGraph).TargetBar = Findvalue;
        }

        /// <summary>
        /// Null for a null item or for any type outside the five range-bar graphs.
        /// </summary>
        public static BD_RangeBar TargetRangeBar_GetData(EditorCommStruct Keyitem)
        {
            BD_RangeBar ReVal = null;

            if (Keyitem == null)
                return ReVal;

            System.Type ptype = Keyitem.GetType();

            if (ptype == typeof(BD_TrendGraph))
                ReVal = (Keyitem as BD_TrendGraph).TargetBar;
            else if (ptype == typeof(BD_XYGraph))
                ReVal = (Keyitem as BD_XYGraph).TargetBar;
            else if (ptype == typeof(BD_ShaftCenterLine))
                ReVal = (Keyitem as BD_ShaftCenterLine).TargetBar;
            else if (ptype == typeof(BD_PolarGraph))
                ReVal = (Keyitem as BD_PolarGraph).TargetBar;
            else if (ptype == typeof(BD_3DGraph))
                ReVal = (Keyitem as BD_3DGraph).TargetBar;

            return ReVal;
        }

        #endregion


        #region 找尋對應KEY的數值或是資料

        //如果數據為傳入項目，直接找尋數值
        public static BD_DATA FindKeyData(BD_DATA BData, BD_Keyinfo Keyinfo)
        {
            // Picks the value for a key out of one data record. A single key unwraps one level of
            // nested BD_DATA. A group key finds the named column in the record's list. Null input
            // gives null.
            BD_DATA ReVal = null;
            if (BData == null)
                return ReVal;

            switch (Keyinfo.KeyType)
            {
                case BD_KeyTypes.One:
                    BD_DATA bdata = null;
                    if (BData.Value != null)
                    {
                        // The check uses the exact type, so only a directly nested BD_DATA is
                        // unwrapped. Any other value returns the record itself.
                        if (BData.Value.GetType() == typeof(BD_DATA))
                        {
                            bdata = (BD_DATA)BData.Value;
                        }
                        else
                        {
                            bdata = BData;
                        }
                    }
                    else
                    {
                        bdata = BData;
                    }
                    ReVal = bdata;
                    break;
                case BD_KeyTypes.Group:
                    // A group record must hold a List<BD_DATA>, either directly or inside one
                    // nested BD_DATA. Anything else gives null.
                    if (BData.Value == null) return ReVal;
                    List<BD_DATA> datalist = null;
                    if (BData.Value.GetType() == typeof(BD_DATA))
                    {
                        BD_DATA tdata = BData.Value as BD_DATA;
                        if (tdata != null)
                            datalist = tdata.Value as List<BD_DATA>;
                    }
                    else
                    {
                        datalist = BData.Value as List<BD_DATA>;
                    }
                    if (datalist != null)
                    {
                        // Columns are compared after ToTrimLower on both sides, and the first
                        // match wins. For example, subname "Current" finds the entry whose
                        // ColumnName is "current".
                        string subname = Keyinfo.GroupSubName.ToTrimLower();
                        for (int i = 0; i < datalist.Count; i++)
                        {
                            if (datalist[i].ColumnName.ToTrimLower() == subname)
                            {
                                // The found column takes the parent's time data. This writes into
                                // the stored list entry itself, so every reader of that entry then
                                // sees the group record's times.
                                datalist[i].TimeData = BData.TimeData;
                                ReVal = datalist[i];
                                break;
                            }
                        }
                    }
                    break;
            }
            return ReVal;
        }

        /// <summary>
        /// //依先判斷編輯物件是否有存放最近暫存影像資料，
        /// //就先在此找尋資料，否則關閉，再到SortDataPicBox中尋找
        /// //找到最近某個時間過的資料，而且在截取時間容許值內的資料
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Keyinfo"></param>
        /// <returns></returns>
        public static BD_DATA FindRecentKeyData(EditorCommStruct Data, BD_Keyinfo Keyinfo)
        {
            // Searches the editor's point bar cache for the key. It first tries caches taken at
            // the cursor position, then caches on either side of the cursor time. It returns null
            // when the object has no point bar or nothing matches.
            BD_DATA ReVal = null;

            BD_PointBar TargetBar = BD_DEFINE.TargetPointBar_GetData(Data);
            if (TargetBar != null)
            {
                //要找出Recent資料
                Rect MyCursorPoint = TargetBar.CursorPoint;

                BD_DATA FindedValue = null;

                // An empty or missing cache skips both passes and returns null.
                if (TargetBar.RecentDatas != null && TargetBar.RecentDatas.Count != 0)
                {
                    //先從儲存的兩側快取資料區中尋找
                    bool isFind = false;
                    for (int j = 0; j < TargetBar.RecentDatas.Keys.Count; j++)
                    {
                        List<BD_DATA> datas = TargetBar.RecentDatas.Values[j];

                        if (datas == null)
                            continue;

                        if (datas.Count == 0)
                            continue;

                        //雖然目前存在兩側暫存資料，但是存取的座標點也是取決與光標，
                        //因此要做X軸範圍判斷，看是否在±5圍內
                        if (MyCursorPoint.X - 5 <= datas[0].PointBar_CursorPos.X
                            && datas[0].PointBar_CursorPos.X <= MyCursorPoint.X + 5)
                        {
                            bool isFind2 = false;
                            for (int i = 0; i < datas.Count; i++)
                            {
                                BD_DATA acd = datas[i];
                                switch (Keyinfo.KeyType)
                                {
                                    case BD_KeyTypes.One:
                                        // A single key must match both UKey and Version. The first
                                        // matching entry ends the search.
                                        if (acd.info.UKey == Keyinfo.Key && acd.info.Version == Keyinfo.Version)
                                        {
                                            FindedValue = acd;
                                            isFind2 = true;
                                        }
                                        break;
                                    case BD_KeyTypes.Group:
                                        // Group entries are matched on the group key of their
                                        // setting, not on their own key. The caller then gets the
                                        // selected column of that entry.
                                        if (acd.setting.LinkGroupKey == Keyinfo.Key && acd.setting.Version == Keyinfo.Version)
                                        {
                                            FindedValue = FindKeyData(acd, Keyinfo);
                                            isFind2 = true;
                                        }
                                        break;
                                }
                                // The search stops at the first entry that matches the key, even
                                // when FindKeyData then finds no column in it, in which case the
                                // result is null.
                                if (isFind2)
                                {
                                    isFind = true;
                                    break;
                                }
                            }
                            if (isFind2)
                            {
                                isFind = true;
                                break;
                            }
                        }
                    }

                    //再從多筆儲化資料對象中，依目前焦點座標與所有對應的資料儲存物件時間判斷
                    //找到時間相近值的物件，放到editor object中傳出結果，並且此物件為目前(倒退,快進)的狀態
                    //正常的狀態為播放目前的進度，此物件也應該紀錄
                    if (!isFind)
                    {
                        //加入交換往回檢查:由左向右，完成後，由右向左

                        bool isLeft = true;
                        // The first pass takes the first list, in RecentDatas order, whose first
                        // entry was created at or after the cursor time. If none matches, one more
                        // pass takes lists created at or before it.
                        for (int k = 0; k < 5; k++)
                        {
                            for (int j = 0; j < TargetBar.RecentDatas.Keys.Count; j++)
                            {
                                List<BD_DATA> datas = TargetBar.RecentDatas.Values[j];

                                if (datas == null)
                                    continue;

                                if (datas.Count == 0)
                                    continue;

                                bool isOk = false;
                                if (isLeft)
                                {
                                    // This is the first list in that order meeting the time bound,
                                    // not the nearest one in time.
                                    if (datas[0].TimeData.TimeCreate >= TargetBar.CursorPos)
                                        isOk = true;
                                }
                                else
                                {
                                    if (datas[0].TimeData.TimeCreate <= TargetBar.CursorPos)
                                        isOk = true;
                                }

                                if (isOk)
                                {
                                    bool isFind2 = false;
                                    for (int i = 0; i < datas.Count; i++)
                                    {
                                        BD_DATA acd = datas[i];
                                        switch (Keyinfo.KeyType)
                                        {
                                            case BD_KeyTypes.One:
                                                if (acd.info.UKey == Keyinfo.Key && acd.info.Version == Keyinfo.Version)
                                                {
                                                    FindedValue = acd;
                                                    isFind2 = true;
                                                }
                                                break;
                                            case BD_KeyTypes.Group:
                                                if (acd.setting.LinkGroupKey == Keyinfo.Key && acd.setting.Version == Keyinfo.Version)
                                                {
                                                    FindedValue = FindKeyData(acd, Keyinfo);
                                                    isFind2 = true;
                                                }
                                                break;
                                        }
                                        if (isFind2)
                                        {
                                            isFind = true;
                                            break;
                                        }
                                    }
                                    if (isFind2)
                                    {
                                        isFind = true;
                                        break;
                                    }
                                }
                            }

                            // After a failed left pass, isLeft turns false and k is always below 5
                            // here, so the loop runs one right pass and then breaks. The loop
                            // therefore runs at most twice.
                            if (!isFind & isLeft == true)
                            {
                                isLeft = false;
                                if (k < 5)
                                    continue;
                            }
                            break;
                        }
                    }
                }


                ReVal = FindedValue;
            }

            return ReVal;
        }

        /// <summary>
        /// Group類型的數據，可以更換取出的subname
        /// </summary>
        /// <param name="BData"></param>
        /// <param name="Keyinfo"></param>
        /// <returns></returns>
        public static List<BD_DATA> FindKeyListData(List<BD_DATA> BData, BD_Keyinfo Keyinfo)
        {
            // Applies a key to a list of records. A single key returns the given list itself, not
            // a copy. A group key builds a new list of the named column from each record. A null
            // list gives an empty one.
            List<BD_DATA> ReVal = new List<BD_DATA>();
            switch (Keyinfo.KeyType)
            {
                case BD_KeyTypes.One:
                    if (BData != null)
                        ReVal = BData;
                    break;
                case BD_KeyTypes.Group:
                    if (BData != null)
                    {
                        for (int i = 0; i < BData.Count; i++)
                        {
                            // Records without the column are dropped, so the result can be shorter
                            // than the input. Each kept entry also gets its record's time data
                            // through FindKeyData.
                            BD_DATA data = FindKeyData(BData[i], Keyinfo);
                            if (data != null)
                                ReVal.Add(data);
                        }
                    }
                    break;
            }
            return ReVal;
        }

        #endregion

        #region Editor Datas
        /// <summary>
        /// 尋找指定畫面下的編輯物件Key
        /// </summary>
        /// <param name="ScreenData"></param>
        /// <param name="Key"></param>
        /// <returns></returns>
        public static EditorCommStruct Target_FindData(BD_ScreenData ScreenData, string Key)
        {
            // Linear scan of the screen's objects. It returns the first whose graphics layer
            // ObjectKey equals Key exactly, or null if none does.
            EditorCommStruct ReVal = null;
            for (int i = 0; i < ScreenData.AllObjects.Count; i++)
            {
                EditorCommStruct AllEditorObject = ScreenData.AllObjects[i];
                BD_GraphicsLayer edObject = Target_GetGraphicsLayerItem(AllEditorObject);
                // Objects without a graphic layer are skipped, as in the mapping search.
                if (edObject != null && edObject.ObjectKey == Key)
                {
                    ReVal = AllEditorObject;
                    break;
                }
            }
            return ReVal;
        }

        /// <summary>
        /// 從編輯物件中，取出圖層物件
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static BD_GraphicsLayer Target_GetGraphicsLayerItem(EditorCommStruct Data)
        {
            // The layer is read through the "GraphicLayer" property by name. A missing property,
            // or a value that is not a BD_GraphicsLayer, gives null.
            var layerField = Data.GetProperty("GraphicLayer", false);
            if (layerField == null)
                return null;
            return Data[layerField.Field] as BD_GraphicsLayer;
        }

        /// <summary>
        /// 讀取映射Key的資料列
        /// </summary>
        /// <param name="ScreenData"></param>
        /// <param name="DatasKeys"></param>
        /// <param name="MappingKey"></param>
        /// <returns></returns>
        public static List<ObjectKeyDatas> FindMappingKeysData(this BD_ScreenData ScreenData, HwCommList<BD_GraphKeys> DatasKeys, HwCommList<BD_MappingData> MappingKey)
        {
            // Collects the keys a screen uses. First come the key infos bound on each mapped
            // object, marked isMappingKey. Then come the graph's own keys not already listed, with
            // an empty ObjectKey. A null screen gives an empty list.
            List<ObjectKeyDatas> ReVal = new List<ObjectKeyDatas>();
            if (ScreenData == null)
                return ReVal;


            #region 優先依照GraphicLayer中，有指定曾映射的Keyinfo的物件
            for (int j = 0; j < MappingKey.Count; j++)
            {
                //映射Key：目前畫面中所對應到的物件ID值
                string ObjectKey = MappingKey[j].ObjectKey;
                for (int i = 0; i < ScreenData.AllObjects.Count; i++)
                {
                    EditorCommStruct edobj = ScreenData.AllObjects[i];
                    BD_GraphicsLayer edData = BD_DEFINE.Target_GetGraphicsLayerItem(edobj);
                    if (edData == null)
                        continue;
                    if (edData.ObjectKey != ObjectKey)
                        continue;

                    List<PropertyTypeList> datalist = new List<PropertyTypeList>();
                    // Gathers every BD_Keyinfo property of the object. Each entry's Target is the
                    // key info, and prop.Field is its field name.
                    COMMDEFINE.GetPropertyListByType(datalist, edobj, typeof(BD_Keyinfo), true);
                    if (datalist.Count > 0)
                    {
                        for (int k = 0; k < datalist.Count; k++)
                        {
                            if (datalist[k] == null)
                                continue;

                            var field = datalist[k].prop.Field;
                            // The field named RPMKey is left out of the collected keys.
                            if (field == "RPMKey")
                                continue;//不檢查

                            BD_Keyinfo pkeyinfo = datalist[k].Target as BD_Keyinfo;
                            if (pkeyinfo != null)
                            {
                                if (String.IsNullOrEmpty(pkeyinfo.Key))
                                    continue;//沒有key的物件不收集

                                ObjectKeyDatas keydata = new ObjectKeyDatas();
                                keydata.ObjectKey = edData.ObjectKey;
                                keydata.BD_Key = pkeyinfo.Key;
                                keydata.Version = pkeyinfo.Version;
                                keydata.KeyType = pkeyinfo.KeyType;
                                keydata.GroupSubName = pkeyinfo.GroupSubName;
                                keydata.isMappingKey = true;
                                ReVal.Add(keydata);
                            }
                        }
                    }
                    // Only the first object with the mapped ObjectKey is used, even if it had no
                    // keys. Repeats within the mapping list are not removed.
                    break;
                }
            }


            if (DatasKeys != null && DatasKeys.Count != 0)
            {
                for (int jj = 0; jj < DatasKeys.Count; jj++)
                {
                    BD_GraphKeys g = DatasKeys[jj];
                    // A graph key is skipped when a listed entry has the same key, version, type
                    // and column. ObjectKey is ignored, and repeats within DatasKeys are also
                    // dropped, because ReVal grows as entries are added.
                    if (ReVal.Exists(Check => Check.BD_Key == g.KeyInfo.Key && 
                                                Check.Version == g.KeyInfo.Version &&
                                                Check.KeyType == g.KeyInfo.KeyType &&
                                                Check.GroupSubName == g.KeyInfo.GroupSubName))
                        continue;

                    ObjectKeyDatas keydata = new ObjectKeyDatas();
                    keydata.ObjectKey = "";
                    keydata.BD_Key = g.KeyInfo.Key;
                    keydata.Version = g.KeyInfo.Version;
                    keydata.KeyType = g.KeyInfo.KeyType;
                    keydata.GroupSubName = g.KeyInfo.GroupSubName;
                    ReVal.Add(keydata);
                }
            }

            #endregion
            return ReVal;
        }
        #endregion
    }
}
