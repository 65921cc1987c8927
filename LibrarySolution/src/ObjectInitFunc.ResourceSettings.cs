/*
 * Reconciles a project's language, font, system-language, device-save, global-script and network
 * settings with the reference key lists of its target machine. Each method fetches the key list
 * for one settings category and returns at once when that list is empty, leaving the project
 * unchanged. The Init_ methods fill values from the reference entries, and the Trans_ methods
 * conform data the project already holds. Conforming trims a list to the maximum count read from
 * the reference, then either replaces font names that are not available or drops entries the
 * reference does not list. All changes are made in place on Pdata.CommonSetting, with FontMap
 * supplied by the caller as the lookup of usable vector font names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using sydetro;

namespace LibrarySolution
{
    /// <summary>
    /// Project 초기화에 필요한 Function Call
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// System Setting - Resource Table Setting
        /// </summary>
        /// <param name="Pdata">Project Data</param>
        /// <param name="FontMap">Font Managemnet Dictionary</param>
        public static void Trans_ResourceTableSetting(ProjectData Pdata, Dictionary<string, string> FontMap)
        {
            // Reads the resource-table keys defined for this project's target machine; every
            // maximum count and allowed-type list used below is looked up in this sorted list.
            SortedList<string, ReferenceStruct> Getlist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.ResourceTableSetting);
            // With no reference entries for this category there is nothing to conform against, so
            // every resource list keeps its current contents.
            if (Getlist.Count == 0) return;

            #region 벡터 폰트 리소스 테이블
            // The vector font table is trimmed and checked only when it has entries; an empty
            // table is left alone.
            if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count > 0)
            {
                // The maximum count arrives as text; when it is empty or not numeric the trimming
                // below is skipped and the table keeps all its entries.
                string CheckMax = ReferenceFileFunc.GetRefDefalut(Getlist, ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_MAXCOUNTER);
                if (!ExtensionString.IsNullOrEmpty(CheckMax))
                {
                    if (ExtensionString.isNumber(CheckMax))
                    {
                        int DestinationIndex = ExtensionString.ToInteger(CheckMax);
                        // Trimming happens only when the table is longer than the maximum; for
                        // example, 7 entries with a maximum of 5 give COncatvalue 2, and the last
                        // two entries are removed.
                        if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count > DestinationIndex)
                        {
                            int COncatvalue = Math.Abs(Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count - DestinationIndex);
                            for (int cont = 0; cont < COncatvalue; cont++)
                            {
                                // If the maximum is negative, COncatvalue is larger than Count (2
                                // entries and -3 give 5 passes), so this check ends the loop once
                                // the list is empty instead of calling RemoveAt on an empty list.
                                if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count == 0)
                                {
                                    break;
                                }

                                // Entries are removed from the end, so the first entries up to the
                                // maximum are the ones that survive.
                                Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.RemoveAt(Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count - 1); // maximum  count 보다 리스트 수가 길 경우에 삭제해줘야 함.
                            }
                        }
                    }
                }
            

            // After trimming, the table may already be empty (for example with a maximum of 0), in
            // which case no font names are checked.
            if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count > 0)
            {
                foreach (LanguageInfo langinfo in Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos)
                {
                    string Key = langinfo.FontName;
                    // FontMap is looked up by key; a font name that is not a key is treated as
                    // unavailable and replaced.
                    if (!FontMap.ContainsKey(Key))
                    {
                        // With an empty FontMap there is nothing to substitute, so an unknown font
                        // name is left unchanged.
                        if (FontMap.Keys.Count != 0)
                        {
                            foreach (string MapKey in FontMap.Keys)
                            {
                                // The replacement is the value stored under the first key the
                                // dictionary enumerates, not the key itself, and the loop stops
                                // after that one assignment.
                                langinfo.FontName = FontMap[MapKey]; // 값이 없으면 다른 값으로 대체.
                                break;
                            }
                        }
                    }
                    else
                    {
                    }
                }
                }
            }
            #endregion

            #region 비트맵 폰트 테이블
            // The bitmap font table is trimmed against its own maximum key in the same way as the
            // vector table, then each entry is checked against the target machine's bitmap font
            // reference.
            if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count > 0)
            {
                string CheckMax = ReferenceFileFunc.GetRefDefalut(Getlist, ReferenceFileFunc.PROJECT_LANG_BITMAPTABLE_MAXCOUNTER);
                if (!ExtensionString.IsNullOrEmpty(CheckMax))
                {
                    if (ExtensionString.isNumber(CheckMax))
                    {
                        int DestinationIndex = ExtensionString.ToInteger(CheckMax);
                        if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count > DestinationIndex)
                        {
                            int COncatvalue = Math.Abs(Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count - DestinationIndex);
                            for (int cont = 0; cont < COncatvalue; cont++)
                            {
                                if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count == 0)
                                {
                                    break;
                                }

                                Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.RemoveAt(Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count - 1); // maximum  count 보다 리스트 수가 길 경우에 삭제해줘야 함.
                            }
                        }
                    }
                }

                foreach (LanguageInfo langinfo in Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs)
                {
                    // An entry counts as available only when one reference item matches both its
                    // LangCode and its FontName; a matching font name under another language code
                    // does not count.
                    if (!Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos.Exists(CheckData => CheckData.LangCode == langinfo.LangCode && CheckData.FontName == langinfo.FontName))
                    {
                        // An unavailable entry is rewritten from the first reference item,
                        // overwriting font name, language name and language code together so that
                        // all three describe the same reference font.
                        BitmapFontSubItem FirstInfo = Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos[0];
                        langinfo.FontName = FirstInfo.FontName;
                        langinfo.Lang = FirstInfo.LangName;
                        langinfo.LangCode = FirstInfo.LangCode;
                        // The font file name is derived from the new font name and language: the
                        // resource path is reduced to its file name and upper-cased, so it always
                        // follows the replaced values.
                        langinfo.FontFileName = iasm.File.GetFileName(FontFunc.GetResourceFontFilePath(PROJECTDEFINE.BitmapFontInfo, langinfo.FontName, langinfo.Lang)).ToUpper();
                    }
                    else
                    {
                    }
                }
                }
            #endregion

            #region 시스템 Vector Font 리스트
            // The input-font list is trimmed to its maximum, then filtered against the allowed
            // types held in ValueArray2 of the reference entry.
            if (Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count > 0)
            {
                string CheckMax = ReferenceFileFunc.GetRefDefalut(Getlist, ReferenceFileFunc.PROJECT_LANG_VECTORIME_MAXCOUNTER);
                if (!ExtensionString.IsNullOrEmpty(CheckMax))
                {
                    if (ExtensionString.isNumber(CheckMax))
                    {
                        int DestinationIndex = ExtensionString.ToInteger(CheckMax);
                        if (DestinationIndex < Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count)
                        {
                            int COncatvalue = Math.Abs(Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count - DestinationIndex);
                            for (int cont = 0; cont < COncatvalue; cont++)
                            {
                                if (Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count == 0)
                                {
                                    break;
                                }

                                Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.RemoveAt(Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count - 1); // maximum  count 보다 리스트 수가 길 경우에 삭제해줘야 함.
                            }
                        }
                    }
                }

                // When the allowed-types entry is missing, the list is only trimmed and not
                // filtered.
                ReferenceStruct getInfo = ReferenceFileFunc.GetRefInfo(Getlist, ReferenceFileFunc.PROJECT_LANG_VECTORIME_TYPES);
                if (getInfo != null)
                {
                    // An empty ValueArray2 also skips filtering, so every remaining entry is kept.
                    if (getInfo.ValueArray2.Count != 0)
                    {
                        for (int cont = 0; cont < Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Count; cont++)
                        {
                            int LangCode = Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont[cont].LangCode;
                            // Each entry is matched by the text "LangCode@FontName"; for example,
                            // code 1 with font FontA must appear as "1@FontA" in ValueArray2,
                            // compared with exact string equality.
                            string SearchStr = LangCode.ToString() + "@" + Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont[cont].FontName;
                            bool Checkitem = false;
                            foreach (string searchitem in getInfo.ValueArray2)
                            {
                                if (searchitem == SearchStr)
                                {
                                    Checkitem = true;
                                    break;
                                }
                            }
                            if (!Checkitem)
                            {
                                // After RemoveAt the next entry shifts into index cont, so cont is
                                // decremented to check that shifted entry on the next pass instead
                                // of skipping it.
                                Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.RemoveAt(cont);
                                cont--;
                            }
                        }
                    }
                }
            }
            #endregion

            #region - 시스템 BITMAP Font 리스트 -
            // The system bitmap font list is trimmed to its maximum and then cut down to the
            // entries the target machine's bitmap font reference contains.
            if (Pdata.CommonSetting.ResoruceSetting.BitmapFontList.Count > 0)
            {
                string CheckMax = ReferenceFileFunc.GetRefDefalut(Getlist, ReferenceFileFunc.PROJECT_LANG_BITMAPFONT_MAXCOUNTER);
                if (!ExtensionString.IsNullOrEmpty(CheckMax))
                {
                    if (ExtensionString.isNumber(CheckMax))
                    {
                        int DestinationIndex = ExtensionString.ToInteger(CheckMax);
                        if (DestinationIndex < Pdata.CommonSetting.ResoruceSetting.BitmapFontList.Count)
                        {
                            int COncatvalue = Math.Abs(Pdata.CommonSetting.ResoruceSetting.BitmapFontList.Count - DestinationIndex);
                            for (int cont = 0; cont < COncatvalue; cont++)
                            {
                                if (Pdata.CommonSetting.ResoruceSetting.BitmapFontList.Count == 0)
                                {
                                    break;
                                }

                                Pdata.CommonSetting.ResoruceSetting.BitmapFontList.RemoveAt(Pdata.CommonSetting.ResoruceSetting.BitmapFontList.Count - 1); // maximum  count 보다 리스트 수가 길 경우에 삭제해줘야 함.
                            }
                        }
                    }
                }

                for (int cont = 0; cont < Pdata.CommonSetting.ResoruceSetting.BitmapFontList.Count; cont++)
                {
                    // Unlike the bitmap font table above, an entry with no matching LangCode and
                    // FontName in the reference is dropped here rather than replaced with the
                    // first reference font.
                    if (!Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos.Exists(CheckData => CheckData.LangCode == Pdata.CommonSetting.ResoruceSetting.BitmapFontList[cont].LangCode && CheckData.FontName == Pdata.CommonSetting.ResoruceSetting.BitmapFontList[cont].FontName))
                    {
                        Pdata.CommonSetting.ResoruceSetting.BitmapFontList.RemoveAt(cont);
                        // Stepping cont back after the removal makes the next pass re-check the
                        // entry that moved into this index.
                        cont--;
                    }
                }
               
            }
            #endregion

            // The current flag is passed as the third argument, so
            // PropertySetFunc.TransFunc_BoolCheck receives the existing value along with the key
            // list.
            Pdata.CommonSetting.ResoruceSetting.UseDeviceLang = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_USELANGCHANGED, Getlist, Pdata.CommonSetting.ResoruceSetting.UseDeviceLang);
            Pdata.CommonSetting.ResoruceSetting.UseBitmapFontDeviceLang = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_USELANGCHANGED, Getlist, Pdata.CommonSetting.ResoruceSetting.UseBitmapFontDeviceLang);
        }     

        /// <summary>
        /// System Mode - System Language Setting, 조건으로
        /// </summary>
        public static void init_SystemLangInfo(ProjectData Pdata, Dictionary<string, string> FontMap)
        {
            // Reads the system-language keys; without any, the default font type and both font
            // lists stay as they were.
            SortedList<string, ReferenceStruct> Getlist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.SystemLangs);
            if (Getlist.Count == 0) return;

            // The enum travels as an int through Init_EnumCheck, with the current value passed in,
            // and the result is cast back to SystemLangFontTypes.
            Pdata.CommonSetting.SystemLangData.DeFaultFontType = (SystemLangFontTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SYSTEMLANGS_DEFAULT, Getlist, Pdata.CommonSetting.SystemLangData.DeFaultFontType.ToInteger());
         

            #region  Vector Font Data 초기화
            // The vector font types come from ValueArray1 of this reference entry; a missing entry
            // or an empty array adds no fonts.
            ReferenceStruct GetVectorInfo = ReferenceFileFunc.GetRefInfo(Getlist, ReferenceFileFunc.PROJECT_SYSTEMLANGS_VECTOR_TYPES);
            if (GetVectorInfo != null)
            {
                if (GetVectorInfo.ValueArray1.Count != 0)
                {
                    for (int cont = 0; cont < GetVectorInfo.ValueArray1.Count; cont++)
                    {
                        // Each entry is built by Init_VectorFont with FontMap; a null result is
                        // skipped, and built entries are appended to whatever VectorFontDatas
                        // already holds.
                        LanguageInfo minfo = PropertySetFunc.Init_VectorFont(Pdata, FontMap, GetVectorInfo.ValueArray1[cont]);
                        if (minfo != null) Pdata.CommonSetting.SystemLangData.VectorFontDatas.Add(minfo);

                    }
                }
            }
            
            // The default index points at the first vector font when any exist and is set to -1
            // when the list is empty.
            if (Pdata.CommonSetting.SystemLangData.VectorFontDatas.Count != 0) Pdata.CommonSetting.SystemLangData.VectorFontDefaultIndex = 0; 
            else Pdata.CommonSetting.SystemLangData.VectorFontDefaultIndex = -1;
            #endregion

            #region  Bitmap Font Data 초기화
            ReferenceStruct GetBitmapInfo = ReferenceFileFunc.GetRefInfo(Getlist, ReferenceFileFunc.PROJECT_SYSTEMLANGS_BITMAP_TYPES);
            if (GetBitmapInfo != null)
            {
                if (GetBitmapInfo.ValueArray1.Count != 0)
                {
                    for (int cont = 0; cont < GetBitmapInfo.ValueArray1.Count; cont++)
                    {
                       // Bitmap entries are built by Init_BitmapFont without FontMap; null results
                       // are skipped.
                       LanguageInfo minfo = PropertySetFunc.Init_BitmapFont(Pdata, GetBitmapInfo.ValueArray1[cont]);
                        if (minfo != null)
                        {
                            // The font file name is filled in before the entry is added, using the
                            // same path-to-upper-case-file-name rule as the resource tables.
                            minfo.FontFileName = iasm.File.GetFileName(FontFunc.GetResourceFontFilePath(PROJECTDEFINE.BitmapFontInfo, minfo.FontName, minfo.Lang)).ToUpper();
                            Pdata.CommonSetting.SystemLangData.BitmapFontDatas.Add(minfo);
                        }
                    }
                }
            }

            // The bitmap default index is set to 0 only when fonts exist; with an empty list it
            // keeps its previous value.
            if (Pdata.CommonSetting.SystemLangData.BitmapFontDatas.Count != 0) Pdata.CommonSetting.SystemLangData.BitmapFontDefaultIndex = 0;
            #endregion
        }

        /// <summary>
        /// System Mode - System Language Setting, 조건으로
        /// </summary>
        public static void Trans_SystemLangInfo(ProjectData Pdata, Dictionary<string,string> FontMap)
        {
            // Uses the same system-language keys as init_SystemLangInfo, but conforms the existing
            // lists instead of building new ones.
            SortedList<string, ReferenceStruct> Getlist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.SystemLangs);
            if (Getlist.Count == 0) return;

            // TransFunc_EnumCheck receives the current font type as an int, and the result is cast
            // back to SystemLangFontTypes.
            Pdata.CommonSetting.SystemLangData.DeFaultFontType = (SystemLangFontTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SYSTEMLANGS_DEFAULT, Getlist, Pdata.CommonSetting.SystemLangData.DeFaultFontType.ToInteger());
         
            #region - Vector Font -
            // The vector list is trimmed to its maximum from the end, then any font name missing
            // from FontMap's keys is replaced with the first enumerated value.
            if (Pdata.CommonSetting.SystemLangData.VectorFontDatas.Count != 0 )
            {
                string CheckMax = ReferenceFileFunc.GetRefDefalut(Getlist, ReferenceFileFunc.PROJECT_SYSTEMLANGS_VECTOR_MAXCOUNTER);
                if (!ExtensionString.IsNullOrEmpty(CheckMax))
                {
                    if (ExtensionString.isNumber(CheckMax))
                    {
                        int DestinationIndex = ExtensionString.ToInteger(CheckMax);
                        if (Pdata.CommonSetting.SystemLangData.VectorFontDatas.Count > DestinationIndex)
                        {
                            int COncatvalue = Math.Abs(Pdata.CommonSetting.SystemLangData.VectorFontDatas.Count - DestinationIndex);
                            for (int cont = 0; cont < COncatvalue; cont++)
                            {
                                if (Pdata.CommonSetting.SystemLangData.VectorFontDatas.Count == 0)
                                {
                                    break;
                                }

                                Pdata.CommonSetting.SystemLangData.VectorFontDatas.RemoveAt(Pdata.CommonSetting.SystemLangData.VectorFontDatas.Count - 1); // maximum  count 보다 리스트 수가 길 경우에 삭제해줘야 함.
                            }
                        }
                    }
                }

                // When FontMap is empty no substitution happens, so unknown names stay as they
                // are.
                foreach (LanguageInfo  langinfo in Pdata.CommonSetting.SystemLangData.VectorFontDatas)
                {
                    string Key = langinfo.FontName;
                    if (!FontMap.ContainsKey(Key))
                    {
                        if (FontMap.Keys.Count != 0)
                        {
                            foreach (string MapKey in FontMap.Keys)
                            {
                                langinfo.FontName = FontMap[MapKey]; // 값이 없으면 다른 값으로 대체.
                                break;
                            }
                        }
                    }
                    else
                    {
                    }
                }
                }
            #endregion

            // The bitmap list follows the same pattern: it is trimmed to its maximum, then entries
            // with no matching LangCode and FontName are rewritten from the first reference bitmap
            // font.
            if (Pdata.CommonSetting.SystemLangData.BitmapFontDatas.Count != 0)
            {
                string CheckMax = ReferenceFileFunc.GetRefDefalut(Getlist, ReferenceFileFunc.PROJECT_SYSTEMLANGS_BITMAP_MAXCOUNTER);
                if (!ExtensionString.IsNullOrEmpty(CheckMax))
                {
                    if (ExtensionString.isNumber(CheckMax))
                    {
                        int DestinationIndex = ExtensionString.ToInteger(CheckMax);
                        if (Pdata.CommonSetting.SystemLangData.BitmapFontDatas.Count > DestinationIndex)
                        {
                            int COncatvalue = Math.Abs(Pdata.CommonSetting.SystemLangData.BitmapFontDatas.Count - DestinationIndex);
                            for (int cont = 0; cont < COncatvalue; cont++)
                            {
                                if (Pdata.CommonSetting.SystemLangData.BitmapFontDatas.Count == 0)
                                {
                                    break;
                                }

                                Pdata.CommonSetting.SystemLangData.BitmapFontDatas.RemoveAt(Pdata.CommonSetting.SystemLangData.BitmapFontDatas.Count - 1); // maximum  count 보다 리스트 수가 길 경우에 삭제해줘야 함.
                            }
                        }
                    }
                }

                foreach (LanguageInfo langinfo in Pdata.CommonSetting.SystemLangData.BitmapFontDatas)
                {
                    if (!Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos.Exists(CheckData => CheckData.LangCode == langinfo.LangCode && CheckData.FontName == langinfo.FontName))
                    {
                        // Font name, language name and language code are all taken from the same
                        // reference item, and the file name is recomputed from them so the four
                        // fields agree.
                        BitmapFontSubItem FirstInfo = Pdata.TargetMachine.ReferenceComm.BitmapFonts.Infos[0];
                        langinfo.FontName = FirstInfo.FontName;
                        langinfo.Lang = FirstInfo.LangName;
                        langinfo.LangCode = FirstInfo.LangCode;
                        langinfo.FontFileName = iasm.File.GetFileName(FontFunc.GetResourceFontFilePath(PROJECTDEFINE.BitmapFontInfo, langinfo.FontName, langinfo.Lang)).ToUpper();
                    }
                    else
                    {
                    }
                }
                }
        }

        /// <summary>
        /// Device Save Setting 초기화
        /// </summary>
        public static void Init_DeviceSaveSetting(ProjectData Pdata)
        {
            // Reads the device-save keys; if there are none, every location and pool-delete flag
            // keeps its current value.
            SortedList<string, ReferenceStruct> Getlist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.DeviceSaveSetting);
            if (Getlist.Count == 0) return;

            // Each location enum is converted to int, passed with its key and current value to
            // Init_EnumCheck, and cast back to its enum type; the bool flags go through
            // Init_BoolCheck the same way.
            Pdata.CommonSetting.SaveDeviceSetting.AlarmLocation = (SaveDeviceType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMLOCATION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.AlarmLocation.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.UseAlramPoolDelete = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMDELETE, Getlist, Pdata.CommonSetting.SaveDeviceSetting.UseAlramPoolDelete);

            Pdata.CommonSetting.SaveDeviceSetting.LoggingLocation = (SaveDeviceType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGLOCATION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.LoggingLocation.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.UseLoggingPoolDelete = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGDELETE, Getlist, Pdata.CommonSetting.SaveDeviceSetting.UseLoggingPoolDelete);

            Pdata.CommonSetting.SaveDeviceSetting.RecipeLocation = (SaveDeviceType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPELOCATION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.RecipeLocation.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.UseRecipePoolDelete = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPEDELETE, Getlist, Pdata.CommonSetting.SaveDeviceSetting.UseRecipePoolDelete);

            Pdata.CommonSetting.SaveDeviceSetting.ScreenCaptureLoaction = (ScreenOutputLocations)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENOUTPUTLOCATION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.ScreenCaptureLoaction.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.ScreenLocation = (SaveDeviceType)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENCAPTURELOACTION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.ScreenLocation.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.UseScreenPoolDelete = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENDELETE, Getlist, Pdata.CommonSetting.SaveDeviceSetting.UseScreenPoolDelete);
        }             

        /// <summary>
        /// Device Save Setting 초기화
        /// </summary>
        public static void Trans_DeviceSaveSetting(ProjectData Pdata)
        {
            // Sets the same nine device-save fields from the same keys as Init_DeviceSaveSetting,
            // but through the TransFunc_ variants.
            SortedList<string, ReferenceStruct> Getlist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.DeviceSaveSetting);
            if (Getlist.Count == 0) return;

            // As in the Init version, each enum round-trips through int, and the current value is
            // passed as the third argument.
            Pdata.CommonSetting.SaveDeviceSetting.AlarmLocation = (SaveDeviceType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMLOCATION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.AlarmLocation.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.UseAlramPoolDelete = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_ALARMDELETE, Getlist, Pdata.CommonSetting.SaveDeviceSetting.UseAlramPoolDelete);

            Pdata.CommonSetting.SaveDeviceSetting.LoggingLocation = (SaveDeviceType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGLOCATION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.LoggingLocation.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.UseLoggingPoolDelete = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_LOGGINGDELETE, Getlist, Pdata.CommonSetting.SaveDeviceSetting.UseLoggingPoolDelete);

            Pdata.CommonSetting.SaveDeviceSetting.RecipeLocation = (SaveDeviceType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPELOCATION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.RecipeLocation.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.UseRecipePoolDelete = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_RECIPEDELETE, Getlist, Pdata.CommonSetting.SaveDeviceSetting.UseRecipePoolDelete);

            Pdata.CommonSetting.SaveDeviceSetting.ScreenCaptureLoaction = (ScreenOutputLocations)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENOUTPUTLOCATION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.ScreenCaptureLoaction.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.ScreenLocation = (SaveDeviceType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENCAPTURELOACTION, Getlist, Pdata.CommonSetting.SaveDeviceSetting.ScreenLocation.ToInteger());
            Pdata.CommonSetting.SaveDeviceSetting.UseScreenPoolDelete = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SAVEDEVICE_SCREENDELETE, Getlist, Pdata.CommonSetting.SaveDeviceSetting.UseScreenPoolDelete);
         }        



        /// <summary>
        /// Global Script Trans Code 변환 작업
        /// </summary>
        public static void Trans_GlobalScriptSetting(ProjectData Pdata)
        {
            // Only the script count is conformed here; the script contents are not inspected.
            SortedList<string, ReferenceStruct> Getlist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.GlobalScriptSetting);
            if (Getlist.Count == 0) return;

            if (Pdata.CommonSetting.GlobalScript.Count != 0)
            {
                string CheckMax = ReferenceFileFunc.GetRefDefalut(Getlist, ReferenceFileFunc.PROJECT_SCRIPT_MAXCOUNTER);
                // A non-empty maximum is converted with ToInteger, and scripts beyond it are
                // removed from the end of the list.
                if (!ExtensionString.IsNullOrEmpty(CheckMax))
                {
                        int DestinationIndex = ExtensionString.ToInteger(CheckMax);
                        if (DestinationIndex < Pdata.CommonSetting.GlobalScript.Count)
                        {
                            int COncatvalue = Math.Abs(Pdata.CommonSetting.GlobalScript.Count - DestinationIndex);
                            // For example, 10 scripts with a maximum of 8 remove the last two; the
                            // Count check ends the loop early if the list empties first.
                            for (int cont = 0; cont < COncatvalue; cont++)
                            {
                                if (Pdata.CommonSetting.GlobalScript.Count == 0)
                                {
                                    break;
                                }

                                Pdata.CommonSetting.GlobalScript.RemoveAt(Pdata.CommonSetting.GlobalScript.Count - 1); // maximum  count 보다 리스트 수가 길 경우에 삭제해줘야 함.
                            }
                        }
                    }
                }
            }
        

        /// <summary>
        /// ProjectPropertyData/CommonSetting/OtherSetting
        /// </summary>
        public static void Init_OtherSetting(ProjectData Pdata)
        {
            // Reads the other-settings keys and fills the mail, FTP and web server fields from
            // them, passing each field's current value as the third argument.
            SortedList<string, ReferenceStruct> Getlist = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.OtherSetting);
            if (Getlist.Count == 0) return;

            Pdata.CommonSetting.Mail.UseEmail = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_USEEMAIL, Getlist, Pdata.CommonSetting.Mail.UseEmail);
            Pdata.CommonSetting.Mail.MailServerType = (MailServerTypes)PropertySetFunc.Init_EnumCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_MAILSERVERTYPE, Getlist, Pdata.CommonSetting.Mail.MailServerType.ToInteger());
            // Port numbers go through Init_NumberCheck and are cast to int before being stored.
            Pdata.CommonSetting.Mail.MailPort = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_MAILPORT, Getlist, Pdata.CommonSetting.Mail.MailPort);
            Pdata.CommonSetting.Mail.UseSSL = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_USESSL, Getlist, Pdata.CommonSetting.Mail.UseSSL);
            Pdata.CommonSetting.Mail.UseSMTPAuth = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_USESMTPAUTH, Getlist, Pdata.CommonSetting.Mail.UseSMTPAuth);
            Pdata.CommonSetting.Mail.UseAuth = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_MAIL_USEAUTH, Getlist, Pdata.CommonSetting.Mail.UseAuth);

            // The FTP fields are read from their own keys in the same way as the mail fields.
            Pdata.CommonSetting.FTP.UseFTP = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_FTP_USEFTP, Getlist, Pdata.CommonSetting.FTP.UseFTP);
            Pdata.CommonSetting.FTP.FtpPort = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_OTHERS_FTP_FTPPORT, Getlist, Pdata.CommonSetting.FTP.FtpPort);
            Pdata.CommonSetting.FTP.UsePassive = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_FTP_USEPASSIVE, Getlist, Pdata.CommonSetting.FTP.UsePassive);
            Pdata.CommonSetting.FTP.UseFtpAuth = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_FTP_USEFTPAUTH, Getlist, Pdata.CommonSetting.FTP.UseFtpAuth);

            Pdata.CommonSetting.Http.UseHTTP = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_WEBSERVER_USEHTTP, Getlist, Pdata.CommonSetting.Http.UseHTTP);
            Pdata.CommonSetting.Http.HttpPort = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_OTHERS_WEBSERVER_HTTPPORT, Getlist, Pdata.CommonSetting.Http.HttpPort);
            // The VNC flag and port are stored on the Http settings object, but they are read from
            // the VNC keys.
            Pdata.CommonSetting.Http.UseVNC = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_OTHERS_VNC_USEVNC, Getlist, Pdata.CommonSetting.Http.UseVNC);
            Pdata.CommonSetting.Http.VNCPort = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_OTHERS_VNC_VNCPORT, Getlist, Pdata.CommonSetting.Http.VNCPort);
        }
    }
}
