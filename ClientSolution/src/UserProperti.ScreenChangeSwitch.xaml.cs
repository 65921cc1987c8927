/*
 * Builds the collapsible property sections that the properties panel shows for the common effects
 * of a GraphicWordSwitch, for each tab of a GraphicScreenChangeSw, and for the base and display
 * tabs of a GraphicSpecial. Each method creates a PropertiGroupBox with a title from
 * GetAppResource (a resource key plus fallback text), hands it to TabControl together with the
 * entry looked up in DrawDataRefs by a ReferenceFileFunc key, and appends it to MainSp. The editor
 * inside each box is created, loaded and wired only on the first expand, using the shared fields
 * PData, item and DrawPannel together with the passed DrawData. When an editor reports a change
 * with the previous value, the handler builds a before copy and an after copy of DrawData and
 * passes both to UndoListManage.
 */
using DevExpress.Xpf.Core;
using GraphicDrawingPannelLibrary;
using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ClientSolution
{
    /// <summary>
    /// UserProperti.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProperti : UserControl
    {
        #region 속성 표시 그래픽
        /// <summary>
        /// 그래픽 워드 스위치의 속성을 표시하는 메소드
        /// 공통효과
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicWordSwitch_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordSwitch DrawData)
        {
            /// 공통
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
            // TabControl receives this section's reference entry, found in DrawDataRefs by the
            // common effect tab key, together with the group box; it runs before the box is
            // appended to MainSp at the end of the method.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_COMMOMEFFECT), GroupBoxControl);
            // The lambda below captures this local, so each group box keeps its own flag; it makes
            // the editor get built, loaded and wired on the first expand only, and later expands
            // reuse that editor.
            bool isFirstLoad = true;
            // The handler acts only when its argument is true; a call with false falls through and
            // does nothing, so an editor and its change handler stay in place once created.
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    // Without this check every expand would add another editor to the group box
                    // and attach another change handler.
                    if (isFirstLoad)
                    {
                        /// 컨트롤러 태그
                        UserProper_CommEffectSet UserProper = new UserProper_CommEffectSet();
                        // The editor is attached to the group box first; the RefControlSetting
                        // call that follows receives it with DrawDataRefs, PData.TargetMachine and
                        // the shadow and blink keys, and Load runs only after that.
                        GroupBoxControl.AddUIElement(UserProper);
                        /// 그룹 박스 안에 선언된 변수를 처리하는 공통 메소드로 이행
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, UserProper
                            , ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_USED
                            , ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_SHADOW_DIRECT
                            , ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICWORDSWITCH_COMMEFFECT_BLINK_SPEED);
                        /// 컨트롤 로드
                        UserProper.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        /// 컨트롤 변경시 이벤트 주기
                        UserProper.EventPropertyChanged = (CommonEffect Before) =>
                        {
                            // Back is the state before the edit: a copy of DrawData whose
                            // FigureEffects is replaced by the Before value that the editor passes
                            // to this handler.
                            GraphicWordSwitch Back = new GraphicWordSwitch();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>(DrawData);
                            // Only FigureEffects is restored here; every other field of Back is
                            // whatever DrawData holds when the event fires.
                            Back.GraphicLayer.FigureEffects = Before;

                            // Forword is a copy of DrawData as it stands when the event fires, the
                            // after half of the pair.
                            GraphicWordSwitch Forword = new GraphicWordSwitch();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>(DrawData);
                            // For Back and Forword to differ only in FigureEffects, the copy from
                            // CopyHwCommStruct must not share GraphicLayer with DrawData;
                            // otherwise the assignment to Back would also change DrawData and
                            // Forword.
                            UndoListManage(Back, Forword);
                        };

                        // Cleared only after the editor is loaded and its handler attached, so a
                        // later expand skips the whole block.
                        isFirstLoad = false;
                    }
                }
            };

            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// 그래픽 스크린 체인지 스위치의 속성을 표시하는 메소드
        /// 기본
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicScreenChangeSw_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicScreenChangeSw DrawData)
        {
            /// 기본
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), null, false);
            // Same lookup and registration as the other sections, keyed here by the screen change
            // switch base tab; this box, like the other non-effect sections, is built with the
            // extra arguments null and false.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_BASE), GroupBoxControl);
            // Per group box first-expand flag, captured by the handler below in the same way as in
            // the common effect section.
            bool isFirstLoad = true;
            /// 그룹박스 
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    // The base editor is created, added and loaded once; later expands only show
                    // what is already there.
                    if (isFirstLoad)
                    {
                        /// 컨트롤러 태그
                        UserProper_ScreenChangeSw_Base UserProper = new UserProper_ScreenChangeSw_Base();
                        /// 그룹 박스에 추가
                        GroupBoxControl.AddUIElement(UserProper);

                        /// 컨트롤 로드
                        UserProper.Load(PData, DrawPannel, item, DrawData);

                        // The base editor gets PData, DrawPannel, item and the whole DrawData
                        // directly, and no EventPropertyChanged handler is attached here, so this
                        // section passes nothing to UndoListManage itself.
                        isFirstLoad = false;
                    }
                }
            };
            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// 그래픽 스크린 체인지 스위치의 속성을 표시하는 메소드
        /// 표시
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicScreenChangeSw_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicScreenChangeSw DrawData)
        {
            /// 표시
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시"), null, false);
            // Registered under the display tab key of the screen change switch.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_DIAPLY), GroupBoxControl);
            // Flag for the fill and line editors; it covers both, since they are created together
            // in one pass.
            bool isFirstFillDataLoad = true;
            /// 그룹박스 
            GroupBoxControl.EventExpander = (ex) =>
            {
                if (ex)
                {
                    if (isFirstFillDataLoad)
                    {
                        // The fill and line editors share one StackPanel so the group box receives
                        // them as a single element, with fill above line in that order.
                        StackPanel fillcol = new StackPanel();

                        /// 컨트롤러 태그
                        UserProper_FillSetting UserProper = new UserProper_FillSetting();
                        /// 그룹 박스에 추가
                        UserProper_LineSetting UserPropertLine = new UserProper_LineSetting();

                        fillcol.Children.Add(UserProper);
                        fillcol.Children.Add(UserPropertLine);

                        // The panel goes into the group box before either editor is loaded.
                        GroupBoxControl.AddUIElement(fillcol);

                        // The fill editor loads the whole Background array and the line editor the
                        // whole OutLine array; the Index each one later reports picks the entry in
                        // that same array.
                        UserProper.LoadArray(PData, item, DrawPannel, DrawData.GraphicLayer.Background);
                        UserPropertLine.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);

                        /// 컨트롤 변경시 이벤트 주기
                        UserProper.EventPropertyChanged = (FillSetting Before, int Index) =>
                        {
                            // Back copies DrawData and puts the Before fill back at
                            // Background[Index]; an Index outside the array throws at that
                            // assignment.
                            GraphicScreenChangeSw Back = new GraphicScreenChangeSw();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            Back.GraphicLayer.Background[Index] = Before;
                            // Forword copies DrawData unchanged, so the pair differs only in that
                            // one Background entry.
                            GraphicScreenChangeSw Forword = new GraphicScreenChangeSw();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            UndoListManage(Back, Forword);
                        };

                        // Same pattern for outlines: only OutLine[Index] is restored in Back, and
                        // Forword is the current DrawData.
                        UserPropertLine.EventPropertyChanged = (LineSetting Before, int Index) =>
                        {
                            GraphicScreenChangeSw Back = new GraphicScreenChangeSw();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            Back.GraphicLayer.OutLine[Index] = Before;

                            GraphicScreenChangeSw Forword = new GraphicScreenChangeSw();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            UndoListManage(Back, Forword);
                        };

                        // Cleared only after both editors are loaded and both handlers are
                        // attached.
                        isFirstFillDataLoad = false;
                    }

                }
                else
                {

                }
            };
            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// 그래픽 스크린 체인지 스위치의 속성을 표시하는 메소드
        /// 문자
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicScreenChangeSw_Char(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicScreenChangeSw DrawData)
        {
            /// 문자
            /// 그룹 박스
            PropertiGroupBox CharTab = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자"), null, false);
            // The character section is registered under the char tab key; its box is held in
            // CharTab rather than GroupBoxControl, but it is handled the same way.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_CHAR), CharTab);
            bool isFirstCharDataLoad = true;
            // Lazy loading as in the other sections; a false argument takes the empty else branch.
            CharTab.EventExpander = (ex) =>
            {
                if (ex)
                {
                    if (isFirstCharDataLoad)
                    {
                        UserProper_CharSetting UserProperCharSetting = new UserProper_CharSetting();
                        // Both settings are made before the editor is added to CharTab and before
                        // SETCharList loads it.
                        UserProperCharSetting.isCharGroupVisble = false;
                        UserProperCharSetting.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(UserProperCharSetting);
                        // SETCharList receives item, PData, the Char array and a list with the
                        // single entry CharDataType.Value.
                        UserProperCharSetting.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Value });

                        // The Index reported here selects the entry of DrawData.GraphicLayer.Char
                        // that Before replaces in the back copy.
                        UserProperCharSetting.EventPropertyChanged = (CharSetting Before, int Index) =>
                        {
                            GraphicScreenChangeSw Back = new GraphicScreenChangeSw();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            // Back restores Before at Char[Index]; an Index outside that array
                            // throws at this assignment.
                            Back.GraphicLayer.Char[Index] = Before;
                            // Forword is the current DrawData, the after half of the pair.
                            GraphicScreenChangeSw Forword = new GraphicScreenChangeSw();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            UndoListManage(Back, Forword);
                        };

                        // Set after the handler is attached, so reopening the box does not add a
                        // second editor.
                        isFirstCharDataLoad = false;
                    }
                }
                else
                {

                }
            };

            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(CharTab);
        }

        /// <summary>
        /// 그래픽 스크린 체인지 스위치의 속성을 표시하는 메소드
        /// 보안
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicScreenChangeSw_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicScreenChangeSw DrawData)
        {
            /// 보안
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안"), null, false);
            // The security section is registered under the security tab key; its editor is a
            // UserProper_CommonSetting that works on DrawData.Common.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_SECURITY), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        /// 컨트롤러 태그
                        UserProper_CommonSetting UserProper = new UserProper_CommonSetting();
                        // The authority and click option calls below both receive this editor with
                        // DrawDataRefs and PData.TargetMachine, after it has been added to the
                        // group box.
                        GroupBoxControl.AddUIElement(UserProper);

                        /// 권한
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, UserProper
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_RANK
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_USESAVEHIDE
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_NOAUTHWINDOWID
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);


                        /// 조작 옵션
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, UserProper
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_USEMINCLICKTIME
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_CONFIRMWINDOW
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        // Load runs after both RefControlSetting calls and is given the Auth and
                        // Click views of CommonSettingViews, matching the two calls above.
                        UserProper.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });

                        /// 컨트롤 변경시 이벤트 주기
                        UserProper.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            // The security, interlock, offset and script editors all edit
                            // DrawData.Common, so each handler swaps the whole Common for Before
                            // rather than one array entry.
                            GraphicScreenChangeSw Back = new GraphicScreenChangeSw();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            // Before is the complete previous Common reported by the editor.
                            Back.Common = Before;
                            GraphicScreenChangeSw Forword = new GraphicScreenChangeSw();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            // Forword is the current DrawData; UndoListManage receives the pair in
                            // before, after order.
                            UndoListManage(Back, Forword);
                        };

                        // Cleared once the editor is loaded and its handler attached.
                        isFirstLoad = false;
                    }
                }
            };
            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// 그래픽 스크린 체인지 스위치의 속성을 표시하는 메소드
        /// 인터락
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicScreenChangeSw_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicScreenChangeSw DrawData)
        {
            /// 인터락
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락"), null, false);
            // The interlock section is registered under the interlock tab key and also edits
            // DrawData.Common.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_INTERLOCK), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        /// 컨트롤러 태그
                        UserProper_CommonSetting UserProper = new UserProper_CommonSetting();
                        // The editor is added first; the display and control interlock calls that
                        // follow each receive it with their own group box, condition, transfer
                        // type, bit number and area number keys.
                        GroupBoxControl.AddUIElement(UserProper);

                        /// 표시 인터락
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, UserProper
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_USECONDITION
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_BITNUMBER
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_AREANUMBER);

                        /// 조작 인터락
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, UserProper
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_USECONDITION
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_BITNUMBER
                            , ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_AREANUMBER);

                        // WordAreaDefaultData is given a new AddressExtend before Load; among the
                        // sections here, only the interlock one sets it.
                        UserProper.WordAreaDefaultData = new AddressExtend();
                        // Load is given the Visble and Enable views, the two interlock settings
                        // configured above.
                        UserProper.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });

                        /// 컨트롤 변경시 이벤트 주기
                        UserProper.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicScreenChangeSw Back = new GraphicScreenChangeSw();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            // Back takes the previous Common; Forword below is DrawData as it
                            // stands.
                            Back.Common = Before;
                            GraphicScreenChangeSw Forword = new GraphicScreenChangeSw();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            UndoListManage(Back, Forword);
                        };

                        // Set only after the handler is wired, so the editor is loaded once per
                        // group box.
                        isFirstLoad = false;
                    }
                }
            };
            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);


        }
        /// <summary>
        /// 그래픽 스크린 체인지 스위치의 속성을 표시하는 메소드
        /// 옵셋
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicScreenChangeSw_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicScreenChangeSw DrawData)
        {
            /// 옵셋
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0603", "옵셋"), null, false);
            // The offset section is registered under the offset tab key and shares the
            // CommonSetting editor type with the security and interlock sections.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_OFFSET), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        /// 컨트롤러 태그
                        UserProper_CommonSetting UserProper = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(UserProper);

                        // Only the offset group box key and the offset use key go to the editor
                        // here.
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, UserProper
                             , ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFFSET_USEOFFSET);
                        // Load is given only the Offset view.
                        UserProper.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset });

                        /// 컨트롤 변경시 이벤트 주기
                        UserProper.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicScreenChangeSw Back = new GraphicScreenChangeSw();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            // Same undo pair as the other Common sections: the previous Common in
                            // Back, the current DrawData in Forword.
                            Back.Common = Before;
                            GraphicScreenChangeSw Forword = new GraphicScreenChangeSw();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            UndoListManage(Back, Forword);
                        };

                        // Cleared after loading so later expands do nothing.
                        isFirstLoad = false;
                    }
                }
            };
            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);
        }



        /// <summary>
        /// 그래픽 스크린 체인지 스위치의 속성을 표시하는 메소드
        /// 스크립트
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicScreenChangeSw_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicScreenChangeSw DrawData)
        {
            /// 스크립트
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트"), null, false);
            // The script section is registered under the script tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_SCRIPT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        /// 컨트롤러 태그
                        UserProper_ScriptSetting UserProper = new UserProper_ScriptSetting();
                        // The input and output calls below receive the script editor, each with
                        // its own group box key and use key, after the editor is added to the
                        // group box.
                        GroupBoxControl.AddUIElement(UserProper);
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, UserProper
                             , ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, UserProper
                             , ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_OUTPUT_USE);

                        // Load takes no view list here, only PData and DrawData.Common.
                        UserProper.Load(PData, DrawData.Common);

                        /// 컨트롤 변경시 이벤트 주기
                        UserProper.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicScreenChangeSw Back = new GraphicScreenChangeSw();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            // The whole previous Common goes into Back; Forword below copies the
                            // current DrawData.
                            Back.Common = Before;
                            GraphicScreenChangeSw Forword = new GraphicScreenChangeSw();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            UndoListManage(Back, Forword);
                        };

                        // Cleared after the handler is attached.
                        isFirstLoad = false;
                    }
                }
            };
            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽 스크린 체인지 스위치의 속성을 공통효과하는 메소드
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicScreenChangeSw_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicScreenChangeSw DrawData)
        {
            /// 공통
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
            // Built with the two-argument PropertiGroupBox constructor like the word switch common
            // effect section, and registered under the screen change switch common effect tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_TAB_COMMOMEFFECT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    // The editor is created, configured with the screen change switch shadow and
                    // blink keys, loaded with FigureEffects, and wired once only.
                    if (isFirstLoad)
                    {
                        /// 컨트롤러 태그
                        UserProper_CommEffectSet UserProper = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(UserProper);


                        /// 그룹 박스 안에 선언된 변수를 처리하는 공통 메소드로 이행
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, UserProper
                        , ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_USED
                        , ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_DIRECT
                        , ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_SPEED);
                        /// 컨트롤 로드
                        UserProper.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        /// 컨트롤 변경시 이벤트 주기
                        UserProper.EventPropertyChanged = (CommonEffect Before) =>
                        {
                            GraphicScreenChangeSw Back = new GraphicScreenChangeSw();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            // Back restores the previous FigureEffects; Forword below is the
                            // current DrawData.
                            Back.GraphicLayer.FigureEffects = Before;

                            GraphicScreenChangeSw Forword = new GraphicScreenChangeSw();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(DrawData);
                            // UndoListManage receives GraphicScreenChangeSw copies here, where the
                            // word switch section passes GraphicWordSwitch copies.
                            UndoListManage(Back, Forword);
                        };

                        // Cleared last, after the load and the handler.
                        isFirstLoad = false;
                    }
                }
            };

            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);
        }
        #endregion


        #region 속성 표시 경계부
        /// <summary>
        /// 그래픽 스페셜 체인지 경계부의 속성을 표시하는 메소드
        /// 기본
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicSpecial_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicSpecial DrawData)
        {
            /// 기본
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본"), null, false);
            // The special element base section is registered under its base tab key, with the same
            // null and false box arguments as the screen change switch base.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_TAB_BASE), GroupBoxControl);
            bool isFirstLoad = true;
            /// 그룹박스 
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    // The base editor is created and loaded on the first expand only.
                    if (isFirstLoad)
                    {
                        /// 컨트롤러 태그
                        UserProper_Special_Base UserProper = new UserProper_Special_Base();
                        /// 그룹 박스에 추가
                        GroupBoxControl.AddUIElement(UserProper);

                        /// 컨트롤 로드
                        UserProper.Load(PData, DrawPannel, item, DrawData);

                        // As with the screen change switch base, the editor gets PData,
                        // DrawPannel, item and DrawData directly, and no change handler is
                        // attached in this method.
                        isFirstLoad = false;
                    }
                }
            };
            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽 스페셜 체인지 경계부의 속성을 표시하는 메소드
        /// 표시
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicSpecial_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicSpecial DrawData)
        {
            /// 표시
            /// 그룹 박스
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시"), null, false);
            // The special element display section is registered under its display tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSPECIAL_TAB_DIAPLY), GroupBoxControl);
            bool isFirstFillDataLoad = true;
            /// 그룹박스 
            GroupBoxControl.EventExpander = (ex) =>
            {
                if (ex)
                {
                    if (isFirstFillDataLoad)
                    {
                        // Fill and line editors share one StackPanel, fill above line, so the
                        // group box receives a single element.
                        StackPanel fillcol = new StackPanel();

                        /// 컨트롤러 태그
                        UserProper_FillSetting UserProper = new UserProper_FillSetting();
                        /// 그룹 박스에 추가
                        UserProper_LineSetting UserPropertLine = new UserProper_LineSetting();

                        fillcol.Children.Add(UserProper);
                        fillcol.Children.Add(UserPropertLine);

                        GroupBoxControl.AddUIElement(fillcol);

                        // The Background and OutLine arrays are loaded whole; each editor later
                        // reports an Index into the array it was given.
                        UserProper.LoadArray(PData, item, DrawPannel, DrawData.GraphicLayer.Background);
                        UserPropertLine.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);

                        /// 컨트롤 변경시 이벤트 주기
                        UserProper.EventPropertyChanged = (FillSetting Before, int Index) =>
                        {
                            GraphicSpecial Back = new GraphicSpecial();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicSpecial>(DrawData);
                            // Back restores Before at Background[Index]; Forword below is the
                            // current DrawData, and both are GraphicSpecial copies.
                            Back.GraphicLayer.Background[Index] = Before;
                            GraphicSpecial Forword = new GraphicSpecial();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicSpecial>(DrawData);
                            UndoListManage(Back, Forword);
                        };

                        UserPropertLine.EventPropertyChanged = (LineSetting Before, int Index) =>
                        {
                            GraphicSpecial Back = new GraphicSpecial();
                            Back = iasm.Convert.CopyHwCommStruct<GraphicSpecial>(DrawData);
                            // Only OutLine[Index] differs between Back and Forword; an Index
                            // outside OutLine throws here.
                            Back.GraphicLayer.OutLine[Index] = Before;

                            GraphicSpecial Forword = new GraphicSpecial();
                            Forword = iasm.Convert.CopyHwCommStruct<GraphicSpecial>(DrawData);
                            UndoListManage(Back, Forword);
                        };

                        // Cleared after both editors are loaded and both handlers are attached, so
                        // the block runs once per group box.
                        isFirstFillDataLoad = false;
                    }

                }
                else
                {

                }
            };
            /// 메인 그룹 박스에 추가
            this.MainSp.Children.Add(GroupBoxControl);
        }

        #endregion

    }
}
