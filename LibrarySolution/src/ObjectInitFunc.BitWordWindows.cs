/*
 * Fills in and reconciles the settings of bit and word popup-window graphic objects, using
 * reference entries looked up in DrawDataRefs by ReferenceFileFunc key constants. The init_
 * methods create only the sub-objects that are still null and seed enum fields from a reference
 * entry's Default text when that text is numeric. The Trans_ methods run on an object that already
 * exists: they pass current enum values through PropertySetFunc.TransFunc_EnumCheck and common
 * settings through the TransFunc_ helpers, and rebuild any missing part with the same steps init_
 * uses. DrawData is taken by ref and changed in place, so every assignment reaches the caller's
 * variable. Trans_ reads FunctionSetting without creating it, so init_ must run on an object
 * first.
 */
using System;
using System.Collections.Generic;
using sydetro;

namespace LibrarySolution
{
    /// <summary>
    /// UI 입력 용
    /// </summary>
    public static partial class ObjectInitFunc
    {

        /// <summary>
        /// Works null-by-null and never replaces a part that already exists, so calling it again on
        /// an initialised object changes nothing. FunctionType is set only when FunctionSetting is
        /// created here; an existing FunctionSetting keeps whatever type it already has.
        /// </summary>
        public static void init_GraphicBitWindows(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicBitWindows DrawData)
        {

            //////////////////////////////////////////////////////////////////////
            //그래픽 객체 일경우
            if (DrawData.FunctionSetting == null)
            {
                //그래픽 객체 구조 정보가 없다면 생성
                DrawData.FunctionSetting = new FunctionObjectSetting();
                //구조체 타입도 설정
                DrawData.FunctionSetting.FunctionType = FunctionObjectType.BitWindowSetting;
            }

            // GraphicLayer is created before its Angle is checked, because the next check reads
            // GraphicLayer.Angle and would throw on a null layer.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // An existing layer with no angle also gets a fresh AngleInfo, so code reading
            // GraphicLayer.Angle after this method can rely on it being non-null.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();


            //////////////////////////////////////////////////////////////////////
            if (DrawData.FunctionSetting.BitWindow == null)
            {
                //전용 설정이 가능한지 초기화
                DrawData.FunctionSetting.BitWindow = new BitWindowSetting();


                //reference.json 파일을 체크하여 기본사항으로 처리
                ReferenceStruct refTmp;
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_WINDWOSTYPE);
                // A missing reference entry leaves WindwosType at whatever value the new
                // BitWindowSetting was constructed with.
                if (refTmp != null)
                {
                    // Empty Default text counts the same as a missing entry, and the field keeps
                    // its constructed value.
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        // A Default that is not numeric is skipped rather than parsed. For a
                        // numeric Default such as "2", ToInteger gives 2 and the cast stores that
                        // value even if the enum has no member 2, because a C# enum cast does not
                        // check membership.
                        if (refTmp.Default.isNumber())
                            DrawData.FunctionSetting.BitWindow.WindwosType = (BitCondition)refTmp.Default.ToInteger();
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_POPUPTYPE);
                // Same three-step guard as above, this time seeding PopupType from the popup-type
                // reference entry.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                            DrawData.FunctionSetting.BitWindow.PopupType = (BitWindowsPopupTypes)refTmp.Default.ToInteger();
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_WINDOWSALIGN);
                // Same guard again for WindowsAlign. The three defaults are independent, so one
                // bad entry does not stop the others from being applied.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                            DrawData.FunctionSetting.BitWindow.WindowsAlign = (WindowsAlign)refTmp.Default.ToInteger();
                    }
                }
            }


            



            //////////////////////////////////////////////////////////////////////
            //구조체는 객체별로 반드시 존재해서, 내부 데이터만 체크해야함
            if (DrawData.Common == null)
            {
                //전용 설정이 가능한지 초기화
                DrawData.Common = new CommonSetting();
                //객체 권한 체크
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                //보였다 감췄다 정보체크
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);
                //주소 오프셋 정보 체크
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_USEOFFSET);
                // Each Init_ helper gets its group-box key first and then the keys for its
                // individual fields, all from the GRAPHICBITWINDOWS set, so the bit window draws
                // its defaults only from its own reference entries.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_USE);
                // Last of the five common-setting steps, which run only when Common was null and
                // was created just above.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_USE);

            }
        }


        /// <summary>
        /// 오브젝트 생성시 설정내용 조건에 맞게 변경 처리
        /// </summary>
        public static void Trans_GraphicBitWindows(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicBitWindows DrawData)
        {
            ////////////////////////////////////////////////////////////////////////////////////////
            if (DrawData.FunctionSetting.BitWindow != null)
            {         
                // Each enum is turned into an integer, passed with its reference key to
                // TransFunc_EnumCheck, and the returned integer is cast back and written over the
                // field. Whatever that helper returns replaces the stored value.
                DrawData.FunctionSetting.BitWindow.WindwosType = (BitCondition)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICBITWINDOWS_WINDWOSTYPE, DrawDataRefs, DrawData.FunctionSetting.BitWindow.WindwosType.ToInteger());
                // PopupType goes through the same round trip under the popup-type key.
                DrawData.FunctionSetting.BitWindow.PopupType = (BitWindowsPopupTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICBITWINDOWS_POPUPTYPE, DrawDataRefs, DrawData.FunctionSetting.BitWindow.PopupType.ToInteger());
                // WindowsAlign goes through the same round trip. The three calls are independent,
                // so their order does not matter.
                DrawData.FunctionSetting.BitWindow.WindowsAlign = (WindowsAlign)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICBITWINDOWS_WINDOWSALIGN, DrawDataRefs, DrawData.FunctionSetting.BitWindow.WindowsAlign.ToInteger());
            }
            else
            {
                //비/워드 팝업창전용 설정
                DrawData.FunctionSetting.BitWindow = new BitWindowSetting();
                //reference.json 파일을 체크하여 기본사항으로 처리
                ReferenceStruct refTmp;
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_WINDWOSTYPE);
                // This branch repeats the init_ seeding because BitWindow was missing. A freshly
                // built BitWindow gets defaults but is not passed through TransFunc_EnumCheck in
                // this call.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        // Same numeric-only rule as in init_: a Default like "abc" leaves the
                        // field at its constructed value.
                        if (refTmp.Default.isNumber())
                            DrawData.FunctionSetting.BitWindow.WindwosType = (BitCondition)refTmp.Default.ToInteger();
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_POPUPTYPE);
                // Seeds PopupType for the rebuilt BitWindow under the same key that init_ uses.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                            DrawData.FunctionSetting.BitWindow.PopupType = (BitWindowsPopupTypes)refTmp.Default.ToInteger();
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_WINDOWSALIGN);
                // Seeds WindowsAlign for the rebuilt BitWindow, the last of the three defaults.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                            DrawData.FunctionSetting.BitWindow.WindowsAlign = (WindowsAlign)refTmp.Default.ToInteger();
                    }
                }
            }


           


            /////////////////////////////////////////////////////////////////////////////////////////
            //공통정보
            if (DrawData.Common != null)
            {
                // An existing Common is passed through the TransFunc_ counterparts of the Init_
                // helpers, with exactly the same key lists as init_, so both paths stay tied to
                // the same reference entries.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Display-interlock settings are reconciled with the same five keys that init_
                // passes to Init_InterLock_Display.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);
                              
                // Offset settings are reconciled with the offset group-box key and the use-offset
                // key.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_USEOFFSET);

                // Script-input settings are reconciled with the script-input keys.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_USE);
                
                // Script-output settings come last, matching the order used on the init path.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_USE);

            }
            else
            {
                //전용 설정이 가능한지 초기화
                DrawData.Common = new CommonSetting();
                //객체 권한 체크
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                //보였다 감췄다 정보체크
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);
                //주소 오프셋 정보 체크
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_USEOFFSET);
                // A missing Common is rebuilt through the Init_ helpers, not the TransFunc_ ones,
                // so after this call its values are fresh reference defaults rather than
                // reconciled ones.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_USE);
                // Ends the rebuild of Common, in the same five-step order as
                // init_GraphicBitWindows.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_USE);
            }
        }




        //////////////////////////////////////////////////////////////////////////////////////////////////////////////
        //워드 팝업창
        public static void init_GraphicWordWindows(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicWordWindows DrawData)
        {

            //////////////////////////////////////////////////////////////////////
            //그래픽 객체 일경우
            if (DrawData.FunctionSetting == null)
            {
                //그래픽 객체 구조 정보가 없다면 생성
                DrawData.FunctionSetting = new FunctionObjectSetting();
                //구조체 타입도 설정
                DrawData.FunctionSetting.FunctionType = FunctionObjectType.WordWindowSetting;
            }

            // Same null-by-null guard as the bit window. The layer must exist before its Angle is
            // read on the next check.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // Ensures GraphicLayer.Angle is non-null for the word window too.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();


            //////////////////////////////////////////////////////////////////////
            if (DrawData.FunctionSetting.WordWindow == null)
            {
                //전용 설정이 가능한지 초기화
                DrawData.FunctionSetting.WordWindow = new WordWindowSetting();
                // A new WordWindow needs the whole Address chain built by hand: NumberTranser,
                // AddressExtend and AddressData. The NumberDataType default below, and
                // Trans_GraphicWordWindows later, both write through Address.AddressInfo.
                DrawData.FunctionSetting.WordWindow.Address = new NumberTranser();
                // AddressInfo has to exist before the NumberDataType default can be stored on it.
                DrawData.FunctionSetting.WordWindow.Address.AddressInfo = new AddressExtend();
                // The innermost AddressData is created so that AddressType can be set on the next
                // line.
                DrawData.FunctionSetting.WordWindow.Address.AddressInfo.Address = new AddressData();
                // Every newly created word window starts with a device address target. Existing
                // windows keep their own AddressType, because this block runs only when WordWindow
                // was null.
                DrawData.FunctionSetting.WordWindow.Address.AddressInfo.Address.AddressType = AddressTargetType.DeviceAddress;

                //reference.json 파일을 체크하여 기본사항으로 처리
                ReferenceStruct refTmp;
                // The data-type default is stored on AddressInfo, not on WordWindow itself, which
                // is why the chain above is built first.
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_NUMBERDATATYPE);
                // No entry means NumberDataType keeps the value AddressExtend was constructed
                // with.
                if (refTmp != null)
                {
                    // Empty Default text is treated as no default.
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        // Only numeric text is converted; other text leaves the field unchanged.
                        if (refTmp.Default.isNumber())
                        {
                            // Example: a Default of "3" gives ToInteger 3, which is cast straight
                            // to NumberDataType without checking that the enum has such a member.
                            DrawData.FunctionSetting.WordWindow.Address.AddressInfo.NumberDataType = (NumberDataType)refTmp.Default.ToInteger();
                        }
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWSPOPUPTYPE);
                // The word window reuses the bit window's popup-type enum, but reads its default
                // from its own GRAPHICWORDWINDOWS key.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                        {
                            // Stored under the property name WindowsPopupType, which differs from
                            // the bit window's PopupType.
                            DrawData.FunctionSetting.WordWindow.WindowsPopupType = (BitWindowsPopupTypes)refTmp.Default.ToInteger();
                        }
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWCONDITION);
                // WindowCondition exists only on the word window, so this default has no
                // counterpart in the bit-window methods.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                        {
                            // Seeded only when the Default text is numeric, like the others.
                            DrawData.FunctionSetting.WordWindow.WindowCondition = (WordWindowCondition)refTmp.Default.ToInteger();
                        }
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWSALIGN);
                // Last of the four word-window defaults, each applied independently of the others.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                        {
                            // With this, all four enum fields of a new WordWindow come from
                            // reference defaults when numeric entries exist.
                            DrawData.FunctionSetting.WordWindow.WindowsAlign = (WindowsAlign)refTmp.Default.ToInteger();
                        }
                    }
                }
            }




            //////////////////////////////////////////////////////////////////////
            //구조체는 객체별로 반드시 존재해서, 내부 데이터만 체크해야함
            if (DrawData.Common == null)
            {
                //전용 설정이 가능한지 초기화
                DrawData.Common = new CommonSetting();

                //객체 권한 체크
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                //보였다 감췄다 정보체크
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);
                //주소 오프셋 정보 체크
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_USEOFFSET);
                // Same helper sequence as the bit window, but every key comes from the
                // GRAPHICWORDWINDOWS set.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_USE);
                // Last common-setting step, which runs only when Common was created just above.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_USE);

            }
        }


        /// <summary>
        /// 오브젝트 생성시 설정내용 조건에 맞게 변경 처리
        /// </summary>
        public static void Trans_GraphicWordWindows(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicWordWindows DrawData)
        {
            ////////////////////////////////////////////////////////////////////////////////////////
            if (DrawData.FunctionSetting.WordWindow != null)
            {
                // Trimming only starts when ScreenIDConditions has entries. This reads Count
                // directly, so it expects the list to be non-null on an existing WordWindow.
                if (DrawData.FunctionSetting.WordWindow.ScreenIDConditions.Count != 0)
                {
                    // The maximum state count comes from a reference entry, not from the object,
                    // so the limit follows the loaded reference data.
                    ReferenceStruct refTmp;

                    //  WindowCondition 추가값 
                    refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_STATEMAXCOUNTER);
                    // With no entry, or a non-numeric one, the list is left at its current length.
                    if (refTmp != null)
                    {
                        if (!refTmp.Default.IsNullOrEmpty())
                        {
                            if (refTmp.Default.isNumber())
                            {
                                // iMax is the allowed number of ScreenIDConditions.
                                int iMax = refTmp.Default.ToInteger();
                                // The list is trimmed only when it holds more entries than
                                // allowed; an equal or shorter list is left alone.
                                if (iMax < DrawData.FunctionSetting.WordWindow.ScreenIDConditions.Count)
                                {
                                    // Example: 7 conditions and iMax 4 give iTotalCount 3.
                                    int iTotalCount = DrawData.FunctionSetting.WordWindow.ScreenIDConditions.Count - iMax;
                                    // Each pass removes the current last element, so with 7
                                    // entries and iMax 4 it removes indices 6, 5 and 4 and keeps
                                    // the first four in their original order.
                                    for (int i = 0; i < iTotalCount; i++)
                                    {
                                        // This guards against a negative iMax. With iMax -2 and 3
                                        // entries, iTotalCount is 5, but the loop stops once all 3
                                        // are removed instead of calling RemoveAt on an empty
                                        // list.
                                        if (DrawData.FunctionSetting.WordWindow.ScreenIDConditions.Count == 0)
                                        {
                                            break;
                                        }

                                        // Removes from the end, so the conditions that remain are
                                        // always the earliest ones.
                                        DrawData.FunctionSetting.WordWindow.ScreenIDConditions.RemoveAt(DrawData.FunctionSetting.WordWindow.ScreenIDConditions.Count - 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
          

              
            ////////////////////////////////////////////////////////////////////////////////////////
            if (DrawData.FunctionSetting.WordWindow != null)
            {
                // Runs after trimming and writes through Address.AddressInfo, so it expects that
                // chain to exist, as init_ or the branch below builds it. The data type takes the
                // same integer round trip through TransFunc_EnumCheck.
                DrawData.FunctionSetting.WordWindow.Address.AddressInfo.NumberDataType = (NumberDataType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDWINDOWS_NUMBERDATATYPE, DrawDataRefs, DrawData.FunctionSetting.WordWindow.Address.AddressInfo.NumberDataType.ToInteger());
                // Popup type is reconciled under the word window's own popup-type key.
                DrawData.FunctionSetting.WordWindow.WindowsPopupType = (BitWindowsPopupTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWSPOPUPTYPE, DrawDataRefs, DrawData.FunctionSetting.WordWindow.WindowsPopupType.ToInteger());
                // WindowCondition is reconciled under its own key.
                DrawData.FunctionSetting.WordWindow.WindowCondition = (WordWindowCondition)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWCONDITION, DrawDataRefs, DrawData.FunctionSetting.WordWindow.WindowCondition.ToInteger());
                // WindowsAlign is the fourth and last enum reconciled for an existing word window.
                DrawData.FunctionSetting.WordWindow.WindowsAlign = (WindowsAlign)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWSALIGN, DrawDataRefs, DrawData.FunctionSetting.WordWindow.WindowsAlign.ToInteger());
            }
            else
            {
                //비/워드 팝업창전용 설정
                DrawData.FunctionSetting.WordWindow = new WordWindowSetting();
                // A missing WordWindow is rebuilt with the full Address chain, exactly as in
                // init_, so later reads through Address.AddressInfo do not hit null.
                DrawData.FunctionSetting.WordWindow.Address = new NumberTranser();
                DrawData.FunctionSetting.WordWindow.Address.AddressInfo = new AddressExtend();
                DrawData.FunctionSetting.WordWindow.Address.AddressInfo.Address = new AddressData();
                // The rebuilt window gets a device address target, matching a newly initialised
                // one.
                DrawData.FunctionSetting.WordWindow.Address.AddressInfo.Address.AddressType = AddressTargetType.DeviceAddress;

                //reference.json 파일을 체크하여 기본사항으로 처리
                ReferenceStruct refTmp;
                // From here the branch repeats the four init_ defaults. The trimming block above
                // was skipped for this new window because WordWindow was null when it ran.
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_NUMBERDATATYPE);
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                        {
                            // A numeric Default becomes the data type by a direct cast, the same
                            // as in init_.
                            DrawData.FunctionSetting.WordWindow.Address.AddressInfo.NumberDataType = (NumberDataType)refTmp.Default.ToInteger();
                        }
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWSPOPUPTYPE);
                // The popup-type default is applied under the same guard.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                        {
                            DrawData.FunctionSetting.WordWindow.WindowsPopupType = (BitWindowsPopupTypes)refTmp.Default.ToInteger();
                        }
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWCONDITION);
                // The window-condition default is applied under the same guard.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                        {
                            DrawData.FunctionSetting.WordWindow.WindowCondition = (WordWindowCondition)refTmp.Default.ToInteger();
                        }
                    }
                }
                //통합설정에 필요한  디폴트 값 지정 
                refTmp = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_WINDOWSALIGN);
                // The alignment default is the last of the four for the rebuilt window.
                if (refTmp != null)
                {
                    if (!refTmp.Default.IsNullOrEmpty())
                    {
                        if (refTmp.Default.isNumber())
                        {
                            DrawData.FunctionSetting.WordWindow.WindowsAlign = (WindowsAlign)refTmp.Default.ToInteger();
                        }
                    }
                }
            }
            

            /////////////////////////////////////////////////////////////////////////////////////////
            //공통정보
            if (DrawData.Common != null)
            {
                // An existing Common is reconciled through the TransFunc_ helpers with the same
                // word-window key lists that init_ passes to the Init_ helpers.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Display-interlock reconciliation, with the group-box key followed by four field
                // keys.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);

                // Offset reconciliation, with the group-box key and the use-offset key.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_USEOFFSET);

                // Script-input reconciliation.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_USE);

                // Script-output reconciliation, last in the same order as the init path.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_USE);


            }
            else
            {
                //전용 설정이 가능한지 초기화
                DrawData.Common = new CommonSetting();

                //객체 권한 체크
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                //보였다 감췄다 정보체크
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);
                //주소 오프셋 정보 체크
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_USEOFFSET);
                // The rebuilt Common gets fresh Init_ defaults here rather than TransFunc_
                // reconciliation.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_USE);
                // Completes the rebuild of Common, so after Trans_GraphicWordWindows both
                // WordWindow and Common are non-null.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
