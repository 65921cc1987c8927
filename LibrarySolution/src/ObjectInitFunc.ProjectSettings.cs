/*
 * Copies machine-specific defaults from reference key lists into the screen, user-authentication,
 * key-window and font-resource settings of a ProjectData. Each public method fetches the key list
 * for one category with ReferenceFileFunc.Get_ProjectSetting_KeyList, keyed by
 * Pdata.TargetMachine, and returns without touching anything when that list is empty. The Init_
 * methods pass each current value through PropertySetFunc's Init_ helpers. The Trans_ methods use
 * the TransFunc_ helpers and also cut existing data (admin password, user list, system-button
 * ranks) to the limits the list gives. Every method writes straight into Pdata.CommonSetting, so
 * the caller's ProjectData is changed in place.
 */
using System;
using System.Collections.Generic;
using sydetro;
using static sydetro.iasm;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// [일반][프로젝트][화면] 관련 초기화
        /// </summary>        
        public static void Init_ProjectScreen(ProjectData Pdata)
        {
            // Looks up the screen category for the target machine. Every key constant below is
            // resolved against this one list, and each helper also receives the field's present
            // value as its third argument.
            SortedList<string, ReferenceStruct> RS = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.ProjectScreen);
            // An empty list means the machine has no screen entries, and the method leaves every
            // screen field as it was.
            if (RS.Count == 0) return;

            //화면 관련 초기화
            Pdata.CommonSetting.ScreenSetting.UseScreenChange = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USESCREENCHANGE, RS, Pdata.CommonSetting.ScreenSetting.UseScreenChange);
            Pdata.CommonSetting.ScreenSetting.UseScreenChangeAddress = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USESCREENCHANGEADDRESS, RS, Pdata.CommonSetting.ScreenSetting.UseScreenChangeAddress);
            Pdata.CommonSetting.ScreenSetting.UseScreenWriteAddress = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USESCREENWRITEADDRESS, RS, Pdata.CommonSetting.ScreenSetting.UseScreenWriteAddress);
            Pdata.CommonSetting.ScreenSetting.UseGlobalScreenAddress1 = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USEGLOBALSCREENADDRESS1, RS, Pdata.CommonSetting.ScreenSetting.UseGlobalScreenAddress1);
            Pdata.CommonSetting.ScreenSetting.UseGlobalScreenAddress2 = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USEGLOBALSCREENADDRESS2, RS, Pdata.CommonSetting.ScreenSetting.UseGlobalScreenAddress2);
            Pdata.CommonSetting.ScreenSetting.UseBootScreen = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USEBOOTSCREEN, RS, Pdata.CommonSetting.ScreenSetting.UseBootScreen);
            // The helper's result is narrowed to ushort for the wait time, so a value outside 0 to
            // 65535 would not survive the cast unchanged. The same holds for SaverWaitTime below,
            // while the screen IDs are cast to int.
            Pdata.CommonSetting.ScreenSetting.BootWaitTime = (ushort)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_BOOTWAITTIME, RS, Pdata.CommonSetting.ScreenSetting.BootWaitTime);
            Pdata.CommonSetting.ScreenSetting.BootScreenID = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_BOOTSCREENID, RS, Pdata.CommonSetting.ScreenSetting.BootScreenID);
            Pdata.CommonSetting.ScreenSetting.UseSaverScreen = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USESAVERSCREEN, RS, Pdata.CommonSetting.ScreenSetting.UseSaverScreen);
            Pdata.CommonSetting.ScreenSetting.SaverScreenID = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_SAVERNO, RS, Pdata.CommonSetting.ScreenSetting.SaverScreenID);
            Pdata.CommonSetting.ScreenSetting.SaverWaitTime = (ushort)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_SAVERWAITTIME, RS, Pdata.CommonSetting.ScreenSetting.SaverWaitTime);
            Pdata.CommonSetting.ScreenSetting.SaverUseReturnPWD = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_SAVERUSERETURNPWD, RS, Pdata.CommonSetting.ScreenSetting.SaverUseReturnPWD);
            Pdata.CommonSetting.ScreenSetting.UseRevertScreen = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USEREVERTSCREEN, RS, Pdata.CommonSetting.ScreenSetting.UseRevertScreen);
            Pdata.CommonSetting.ScreenSetting.RevertScreenID = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_REVERTSCREENNO, RS, Pdata.CommonSetting.ScreenSetting.RevertScreenID);
        }


        /// <summary>
        /// [일반][프로젝트][화면] 규격변경 관련 함수
        /// </summary>         
        public static void Trans_ProjectScreen(ProjectData Pdata)
        {
            // Same key list and same fields as Init_ProjectScreen, in the same order, but every
            // value goes through the TransFunc_ helpers instead of the Init_ ones. A new screen
            // field needs a line in both methods.
            SortedList<string, ReferenceStruct> RS = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.ProjectScreen);
            if (RS.Count == 0) return;

            //화면 관련 초기화
            Pdata.CommonSetting.ScreenSetting.UseScreenChange = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USESCREENCHANGE, RS, Pdata.CommonSetting.ScreenSetting.UseScreenChange);
            Pdata.CommonSetting.ScreenSetting.UseScreenChangeAddress = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USESCREENCHANGEADDRESS, RS, Pdata.CommonSetting.ScreenSetting.UseScreenChangeAddress);
            Pdata.CommonSetting.ScreenSetting.UseScreenWriteAddress = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USESCREENWRITEADDRESS, RS, Pdata.CommonSetting.ScreenSetting.UseScreenWriteAddress);
            Pdata.CommonSetting.ScreenSetting.UseGlobalScreenAddress1 = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USEGLOBALSCREENADDRESS1, RS, Pdata.CommonSetting.ScreenSetting.UseGlobalScreenAddress1);
            Pdata.CommonSetting.ScreenSetting.UseGlobalScreenAddress2 = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USEGLOBALSCREENADDRESS2, RS, Pdata.CommonSetting.ScreenSetting.UseGlobalScreenAddress2);
            Pdata.CommonSetting.ScreenSetting.UseBootScreen = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USEBOOTSCREEN, RS, Pdata.CommonSetting.ScreenSetting.UseBootScreen);
            Pdata.CommonSetting.ScreenSetting.BootWaitTime = (ushort)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_BOOTWAITTIME, RS, Pdata.CommonSetting.ScreenSetting.BootWaitTime);
            Pdata.CommonSetting.ScreenSetting.BootScreenID = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_BOOTSCREENID, RS, Pdata.CommonSetting.ScreenSetting.BootScreenID);
            Pdata.CommonSetting.ScreenSetting.UseSaverScreen = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USESAVERSCREEN, RS, Pdata.CommonSetting.ScreenSetting.UseSaverScreen);
            Pdata.CommonSetting.ScreenSetting.SaverScreenID = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_SAVERNO, RS, Pdata.CommonSetting.ScreenSetting.SaverScreenID);
            Pdata.CommonSetting.ScreenSetting.SaverWaitTime = (ushort)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_SAVERWAITTIME, RS, Pdata.CommonSetting.ScreenSetting.SaverWaitTime);
            Pdata.CommonSetting.ScreenSetting.SaverUseReturnPWD = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_SAVERUSERETURNPWD, RS, Pdata.CommonSetting.ScreenSetting.SaverUseReturnPWD);
            Pdata.CommonSetting.ScreenSetting.UseRevertScreen = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_SCREEN_USEREVERTSCREEN, RS, Pdata.CommonSetting.ScreenSetting.UseRevertScreen);
            Pdata.CommonSetting.ScreenSetting.RevertScreenID = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_SCREEN_REVERTSCREENNO, RS, Pdata.CommonSetting.ScreenSetting.RevertScreenID);
        }

        /// <summary>
        /// [일반][프로젝트][사용자인증] 관련 초기화
        /// </summary>   
        public static void Init_AuthSetting(ProjectData Pdata)
        {
            // Authentication entries for the target machine. With none, the authentication
            // settings, including SystemAuthList, stay untouched.
            SortedList<string, ReferenceStruct> RS = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.AuthSetting);
            if (RS.Count == 0) return;

            // Each boolean is passed through Init_BoolCheck together with its current value, and
            // the helper's result replaces it.
            Pdata.CommonSetting.AllAuth.UseHMIUser = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_USEHMIUSER, RS, Pdata.CommonSetting.AllAuth.UseHMIUser);
            Pdata.CommonSetting.AllAuth.UseAdmin = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_USEADMIN, RS, Pdata.CommonSetting.AllAuth.UseAdmin);
            // AdminName is taken directly from the reference default for the key, with no current
            // value passed in, so whatever was stored before is replaced by that default.
            Pdata.CommonSetting.AllAuth.AdminName = ReferenceFileFunc.GetRefDefalut(RS, ReferenceFileFunc.PROJECT_AUTH_ADMINNAME);
            Pdata.CommonSetting.AllAuth.AdminHide = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_ADMIN, RS, Pdata.CommonSetting.AllAuth.AdminHide);
            Pdata.CommonSetting.AllAuth.UseProjectPassword = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_USEPROJECTPASSWORD, RS, Pdata.CommonSetting.AllAuth.UseProjectPassword);

            // The system-button entry may be absent. Only when GetRefInfo returns a reference are
            // its ValueArray1 items turned into rank entries.
            ReferenceStruct Lrefstring = ReferenceFileFunc.GetRefInfo(RS, ReferenceFileFunc.PROJECT_AUTH_SYSTEMBUTTON);
            if (Lrefstring != null)
            {
                for (int i = 0; i < Lrefstring.ValueArray1.Count; i++)
                {
                    string Lstring = Lrefstring.ValueArray1[i];
                    // Blank items and items that fail isNumber are skipped, so a list such as "3",
                    // "", "x", "7" yields entries for 3 and 7 only.
                    if (!Lstring.IsNullOrEmpty())
                    {
                        if (Lstring.isNumber())
                        {
                            // Each accepted number becomes a SystemAuthRank with rank 1. Entries
                            // are appended without clearing SystemAuthList first, unlike in
                            // Trans_AuthSetting.
                            Pdata.CommonSetting.AllAuth.SystemAuthList.Add(new SystemAuthRank
                            {
                                Rank = 1,
                                SystemInfo = Lstring.ToInteger()
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// [일반][프로젝트][사용자인증] 규격변경 관련 함수
        /// </summary> 
        public static void Trans_AuthSetting(ProjectData Pdata)
        {
            // Conversion counterpart of Init_AuthSetting on the same key list. Besides converting
            // the flags, it trims stored data to the new limits and rebuilds the system-button
            // ranks.
            SortedList<string, ReferenceStruct> RS = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.AuthSetting);
            if (RS.Count == 0) return;

            Pdata.CommonSetting.AllAuth.UseHMIUser = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_USEHMIUSER, RS, Pdata.CommonSetting.AllAuth.UseHMIUser);
            Pdata.CommonSetting.AllAuth.UseAdmin = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_USEADMIN, RS, Pdata.CommonSetting.AllAuth.UseAdmin);
            // As in Init_AuthSetting, AdminName is overwritten by the reference default rather
            // than passed through a conversion helper.
            Pdata.CommonSetting.AllAuth.AdminName = ReferenceFileFunc.GetRefDefalut(RS, ReferenceFileFunc.PROJECT_AUTH_ADMINNAME);
            Pdata.CommonSetting.AllAuth.AdminHide = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_ADMIN, RS, Pdata.CommonSetting.AllAuth.AdminHide);
            Pdata.CommonSetting.AllAuth.UseProjectPassword = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_USEPROJECTPASSWORD, RS, Pdata.CommonSetting.AllAuth.UseProjectPassword);

            #region [사용자 설정]
            // The password is cut only when one is set and the reference gives a numeric length
            // limit. An absent, blank or non-numeric limit leaves it as is.
            if (!Pdata.CommonSetting.AllAuth.AdminPassword.IsNullOrEmpty())
            {
                ReferenceStruct TempRef = ReferenceFileFunc.GetRefInfo(RS, ReferenceFileFunc.PROJECT_AUTH_PASSWORDLEN);
                if (TempRef != null)
                {
                    if (!TempRef.Default.IsNullOrEmpty())
                    {
                        if (TempRef.Default.isNumber())
                        {
                            int NewLength = TempRef.Default.ToInteger();
                            // Only a password longer than the limit is touched, and shorter or
                            // equal ones are kept whole.
                            if (Pdata.CommonSetting.AllAuth.AdminPassword.Length > NewLength)
                            {
                                // The loop count is the surplus length, and each pass drops the
                                // last character, keeping the leading ones. For example, a
                                // 10-character password with a limit of 8 gives a count of 2 and
                                // ends as its first 8 characters.
                                for (int i = Math.Abs(NewLength - Pdata.CommonSetting.AllAuth.AdminPassword.Length), j = 0; j < i; j++)
                                    Pdata.CommonSetting.AllAuth.AdminPassword = Pdata.CommonSetting.AllAuth.AdminPassword.Remove(Pdata.CommonSetting.AllAuth.AdminPassword.Length - 1);
                            }
                        }
                    }
                }
            }
            // The user-count limit and the per-user flags below are applied only when Auths holds
            // at least one entry.
            if (Pdata.CommonSetting.AllAuth.Auths.Count != 0)
            {
                // The user limit is read as the plain default string of the key. Blank or
                // non-numeric text skips the trimming.
                string Lstring = ReferenceFileFunc.GetRefDefalut(RS, ReferenceFileFunc.PROJECT_AUTH_HMIUSERMAX);
                if (!Lstring.IsNullOrEmpty())
                {
                    if (Lstring.isNumber())
                    {
                        int NewMaxUser = Lstring.ToInteger();
                        // Surplus entries are removed from the end of Auths. With 12 entries and a
                        // limit of 10, the count is 2, so the last two entries go and the first
                        // ten are kept.
                        if (Pdata.CommonSetting.AllAuth.Auths.Count > NewMaxUser)
                        {
                            for (int i = Math.Abs(Pdata.CommonSetting.AllAuth.Auths.Count - NewMaxUser), j = 0; j < i; j++)
                            {
                                // Stops early if the list has already run out, so RemoveAt is
                                // never called on an empty list.
                                if (Pdata.CommonSetting.AllAuth.Auths.Count == 0)
                                {
                                    break;
                                }
                                Pdata.CommonSetting.AllAuth.Auths.RemoveAt(Pdata.CommonSetting.AllAuth.Auths.Count - 1);
                            }
                        }
                    }
                }

                // Each entry of Users, a separate list from Auths, has its system-screen,
                // secret-user and screen-rank values run through the conversion helpers against
                // the same key list.
                foreach (UserData userdata in Pdata.CommonSetting.AllAuth.Users)
                {
                    userdata.SystemScreen = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_SYSTEMSCREEN, RS, userdata.SystemScreen);
                    userdata.SecretUser = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.PROJECT_AUTH_SECRETUSER, RS, userdata.SecretUser);
                    userdata.ScreenAuthRank = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.PROJECT_AUTH_SCREENAUTHRANKS, RS, userdata.ScreenAuthRank);
                }
            }
            // SystemAuthList is rebuilt from scratch on every conversion, so ranks from an earlier
            // Init or Trans call do not pile up.
            if (Pdata.CommonSetting.AllAuth.SystemAuthList.Count != 0) Pdata.CommonSetting.AllAuth.SystemAuthList.Clear();
            ReferenceStruct LRefs = ReferenceFileFunc.GetRefInfo(RS, ReferenceFileFunc.PROJECT_AUTH_SYSTEMBUTTON);
            if (LRefs != null)
            {
                // Rank entries are rebuilt only when both value arrays have the same count. A
                // mismatch leaves SystemAuthList empty after the clear above.
                if (LRefs.ValueArray1.Count == LRefs.ValueArray2.Count)
                {
                    for (int i = 0; i < LRefs.ValueArray1.Count; i++)
                    {
                        string Lstring = LRefs.ValueArray1[i];
                        if (!Lstring.IsNullOrEmpty())
                        {
                            if (Lstring.isNumber())
                            {
                                // Converted entries get rank 15, where Init_AuthSetting uses rank
                                // 1. Only the numeric items of ValueArray1 are read, and
                                // ValueArray2 serves just for the length check.
                                Pdata.CommonSetting.AllAuth.SystemAuthList.Add(new SystemAuthRank
                                {
                                    Rank = 15,
                                    SystemInfo = Lstring.ToInteger()
                                });
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// [일반][프로젝트][기본Krys설정] 관련 초기화
        /// </summary> 
        public static void Init_KeyWindowSetting(ProjectData Pdata)
        {
            // Key-window settings for the target machine. The four key fields below are each
            // passed through Init_NumberCheck with their current values and cast to int.
            SortedList<string, ReferenceStruct> RS = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.KeyWindowSetting);
            if (RS.Count == 0) return;

            Pdata.CommonSetting.KeyWindows.KeyDec = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_KEYSCREEN_KEYDEC_KEY, RS, Pdata.CommonSetting.KeyWindows.KeyDec);
            Pdata.CommonSetting.KeyWindows.KeyHex = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_KEYSCREEN_KEYHEX_KEY, RS, Pdata.CommonSetting.KeyWindows.KeyHex);
            Pdata.CommonSetting.KeyWindows.KeyAscii = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_KEYSCREEN_KEYASCII_KEY, RS, Pdata.CommonSetting.KeyWindows.KeyAscii);
            Pdata.CommonSetting.KeyWindows.KeyReal = (int)PropertySetFunc.Init_NumberCheck(ReferenceFileFunc.PROJECT_KEYSCREEN_KEYREAL_KEY, RS, Pdata.CommonSetting.KeyWindows.KeyReal);
        }

        /// <summary>
        /// [일반][프로젝트][기본Krys설정] 규격변경 관련 함수
        /// </summary>
        public static void Trans_KeyWindowSetting(ProjectData Pdata)
        {
        }


        /// <summary>
        /// [Graphic][리소스][폰트][벡터폰트] 관련 초기화
        /// </summary>  
        public static void Init_ResourceTableSetting(ProjectData Pdata, Dictionary<string, string> FontMap)
        {
            // Font-resource entries for the target machine. With none, no font list or language
            // index is changed. FontMap is handed on to the vector-font helper.
            SortedList<string, ReferenceStruct> RS = ReferenceFileFunc.Get_ProjectSetting_KeyList(Pdata.TargetMachine, RefProjectList.ResourceTableSetting);
            if (RS.Count == 0) return;

            #region [벡터폰트 초기화]
            // Each item of the vector-font table entry is turned into a LanguageInfo by
            // Init_VectorFont, and a null result skips the item.
            ReferenceStruct VectorFontList = ReferenceFileFunc.GetRefInfo(RS, ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_TYPES);
            if (VectorFontList != null)
            {
                if (VectorFontList.ValueArray1.Count != 0)
                {
                    for (int i = 0; i < VectorFontList.ValueArray1.Count; i++)
                    {
                        LanguageInfo InitFontStruct = PropertySetFunc.Init_VectorFont(Pdata, FontMap, VectorFontList.ValueArray1[i]);
                        if (InitFontStruct == null) continue;
                        // VectorFontKey is the item's position in the reference array, not in the
                        // target list, so a skipped item leaves a gap. If item 1 of 0, 1, 2
                        // returns null, the list holds keys 0 and 2.
                        InitFontStruct.VectorFontKey = (uint)i;
                        if (InitFontStruct != null) Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Add(InitFontStruct);
                    }
                }
            }
            // DefaultLanguageIndex points at the first table language when any was added, and is
            // -1 when the table is empty.
            if (Pdata.CommonSetting.ResoruceSetting.VectorFontTableLangInfos.Count != 0) Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex = 0; else Pdata.CommonSetting.ResoruceSetting.DefaultLanguageIndex = -1;
            // The input-font languages are built the same way into LangDisplayInputFont, with keys
            // again taken from their positions in this second array.
            ReferenceStruct LandList = ReferenceFileFunc.GetRefInfo(RS, ReferenceFileFunc.PROJECT_LANG_VECTORIME_TYPES);
            if (LandList != null)
            {
                if (LandList.ValueArray1.Count != 0)
                {
                    for (int i = 0; i < LandList.ValueArray1.Count; i++)
                    {
                        LanguageInfo InitFontStruct = PropertySetFunc.Init_VectorFont(Pdata, FontMap, LandList.ValueArray1[i]);
                        if (InitFontStruct == null) continue;
                        InitFontStruct.VectorFontKey = (uint)i;
                        if (InitFontStruct != null) Pdata.CommonSetting.ResoruceSetting.LangDisplayInputFont.Add(InitFontStruct);
                    }
                }
            }
            Pdata.CommonSetting.ResoruceSetting.UseDeviceLang = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_LANG_VECTORTABLE_USELANGCHANGED, RS, Pdata.CommonSetting.ResoruceSetting.UseDeviceLang);
            #endregion

            #region [비트맵폰트 초기화]
            // Bitmap-font entries go through Init_BitmapFont, which, unlike the vector helper, is
            // not given FontMap. Null results are skipped, and keys follow array positions as
            // above.
            ReferenceStruct BiteLandList = ReferenceFileFunc.GetRefInfo(RS, ReferenceFileFunc.PROJECT_LANG_BITMAPFONT_TYPES);
            if (BiteLandList != null)
            {
                if (BiteLandList.ValueArray1.Count != 0)
                {
                    for (int i = 0; i < BiteLandList.ValueArray1.Count; i++)
                    {
                        LanguageInfo InitFontStruct = PropertySetFunc.Init_BitmapFont(Pdata, BiteLandList.ValueArray1[i]);
                        if (InitFontStruct == null) continue;
                        InitFontStruct.VectorFontKey = (uint)i;
                        if (InitFontStruct != null) Pdata.CommonSetting.ResoruceSetting.BitmapFontList.Add(InitFontStruct);
                    }
                }
            }

            // The bitmap font table list uses the same helper but also records a font file name
            // for each entry before adding it.
            ReferenceStruct BiteTaleList = ReferenceFileFunc.GetRefInfo(RS, ReferenceFileFunc.PROJECT_LANG_BITMAPTABLE_TYPES);
            if (BiteTaleList != null)
            {
                if (BiteTaleList.ValueArray1.Count != 0)
                {
                    for (int i = 0; i < BiteTaleList.ValueArray1.Count; i++)
                    {
                        LanguageInfo InitFontStruct = PropertySetFunc.Init_BitmapFont(Pdata, BiteTaleList.ValueArray1[i]);
                        if (InitFontStruct == null) continue;
                        InitFontStruct.VectorFontKey = (uint)i;
                        if (InitFontStruct != null)
                        {
                            // FontFileName is the result of File.GetFileName on the path that
                            // FontFunc.GetResourceFontFilePath builds from
                            // PROJECTDEFINE.BitmapFontInfo and the entry's font name and language,
                            // converted to upper case.
                            InitFontStruct.FontFileName = File.GetFileName(FontFunc.GetResourceFontFilePath(PROJECTDEFINE.BitmapFontInfo, InitFontStruct.FontName, InitFontStruct.Lang)).ToUpper();
                            Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Add(InitFontStruct);
                        }
                    }
                }
            }

            // Unlike the vector case, an empty bitmap table leaves BitmapFontDefaultLanguageIndex
            // at whatever value it already had. It is set to 0 only when at least one entry
            // exists.
            if (Pdata.CommonSetting.ResoruceSetting.BitmapFontTableLangs.Count != 0) Pdata.CommonSetting.ResoruceSetting.BitmapFontDefaultLanguageIndex = 0;
            Pdata.CommonSetting.ResoruceSetting.UseBitmapFontDeviceLang = PropertySetFunc.Init_BoolCheck(ReferenceFileFunc.PROJECT_LANG_BITMAPTABLE_USELANGCHANGED, RS, Pdata.CommonSetting.ResoruceSetting.UseBitmapFontDeviceLang);
            #endregion
        }
    }
}
