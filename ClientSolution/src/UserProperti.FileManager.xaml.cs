/*
 * Builds the collapsible property sections for three kinds of drawn object: a graphic file list, a
 * graphic file manager and a graphic option list. Each method makes one PropertiGroupBox with a
 * localized title, passes the tab's reference entry and the box to TabControl, and appends the box
 * to MainSp, so the order in which the methods are called is the order of the sections. The editor
 * control inside a box is not built until the box is first expanded, and a flag captured by the
 * expand handler stops it being built again. Each editor is set up from reference keys and
 * PData.TargetMachine, then Load fills it from DrawData or from its Common or
 * GraphicLayer.FigureEffects part. Except in the two Base sections, edits come back through
 * EventPropertyChanged, where a before copy and an after copy of DrawData are built and passed to
 * UndoListManage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using GraphicDrawingPannelLibrary;
using sydetro;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserProperti.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProperti : UserControl
    {
        #region 함수 : 메인 - 그래픽파일 리스트
        /// <summary>
        /// Builds the common effect section for a graphic file list, whose editor works on
        /// DrawData.GraphicLayer.FigureEffects and reports each change for undo.
        /// </summary>
        void GraphicFileList_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicFileList DrawData)
        {
            // The title comes from resource key __SYS_0604, with the Korean text as the fallback
            // given to GetAppResource. Unlike the non-effect sections in this file, this call
            // omits the null and false arguments, so those two parameters are not set here.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0604", "공통효과")); //공통효과

            #region 컨트롤 활성화
            // Looks up the file list common effect tab key in DrawDataRefs and passes that entry,
            // with the box, to TabControl before the box is added to MainSp.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILELIST_TAB_COMMOMEFFECT), GroupBoxControl);
            #endregion

            #region 초기화
            // Captured by the expand handler below, so it outlives this method and is shared by
            // every call of that handler. It is what limits editor construction to once per group
            // box.
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            // Runs on each expand and collapse of the box. Because construction waits until here,
            // a section the user never opens never gets an editor control.
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                // A collapse passes false and does nothing, so an editor that was already added
                // stays in the box.
                if (isExpander)
                {
                    // Only the first expansion passes this check. Later expansions reuse the
                    // editor built then, unchanged.
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        // The editor is added to the box before it is configured and loaded.
                        UserProper_CommEffectSet userProperOne = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(userProperOne);
                        // The reference keys fix which shadow and blink fields show for the target
                        // machine, and this runs before Load. All keys are specific to the file list.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_USED
                         , ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_GROUPBOX
                         , ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_COLOR
                         , ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DISTANCE
                         , ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_SHADOW_DIRECT
                         , ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_GROUPBOX
                         , ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_USEED
                         , ReferenceFileFunc.GRAPHICFILELIST_COMMEFFECT_BLINK_SPEED
                        );
                        // Fills the editor from the current FigureEffects of DrawData, together
                        // with item and PData.
                        userProperOne.Load(item, DrawData.GraphicLayer.FigureEffects, this.PData);
                        // Attached after Load. When a change is reported, the control passes the
                        // previous CommonEffect as Before.
                        userProperOne.EventPropertyChanged = new Action<CommonEffect>((Before) =>
                        {
                            // The before state is a CopyHwCommStruct copy of DrawData with
                            // FigureEffects set back to Before. It therefore differs from the
                            // after state in that part whenever DrawData already holds the edited
                            // value.
                            GraphicFileList DrawBeforeData = new GraphicFileList();

                            //이전단계
                            DrawBeforeData = DrawData.CopyHwCommStruct<GraphicFileList>();
                            DrawBeforeData.GraphicLayer.FigureEffects = Before;

                            //이후단계
                            GraphicFileList DrawAfterData = new GraphicFileList();
                            // The after state is a second copy of DrawData as it stands when the
                            // event fires. Both copies go to UndoListManage, in before, after
                            // order.
                            DrawAfterData = DrawData.CopyHwCommStruct<GraphicFileList>();

                            //언두등록
                            UndoListManage(DrawBeforeData, DrawAfterData);
                        });
                        #endregion

                        #region 관리 변수 처리
                        // This is cleared as the last step, after the editor has been added,
                        // loaded and hooked up. If any step above throws, the flag stays true and
                        // the next expansion runs the whole block again.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            
            #endregion

            #region 메인컨트롤러에 할당
            // The box is appended only after its expand handler is set, so it enters MainSp with
            // lazy loading already in place.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        #endregion

        #region 함수 : 메인 - 그래픽 파일 관리자
        /// <summary>
        /// Builds the basic section for a graphic file manager. It passes the whole DrawData, plus
        /// DrawPannel and item, to the editor, and attaches no undo callback.
        /// </summary>
        void GraphicFileManager_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicFileManager DrawData)
        {
            // The title uses key __SYS_0038. Like the other non-effect sections, it passes null
            // and false as the last two arguments.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0038", "기본"), null, false); //기본

            #region 컨트롤 활성화
            // Uses the file manager base tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_BASE), GroupBoxControl);
            #endregion

            #region 초기화
            // This is the one-shot flag for this group box only. Each section method has its own.
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            // Same lazy pattern as the other sections: nothing is built until the first expansion.
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        // UserProper_FileManager_Base gets no reference key setup before Load,
                        // unlike the security, interlock, script and effect editors.
                        UserProper_FileManager_Base userProperOne = new UserProper_FileManager_Base();
                        GroupBoxControl.AddUIElement(userProperOne);
                        // The editor receives DrawData itself rather than one part of it. No
                        // EventPropertyChanged handler is attached here.
                        userProperOne.Load(this.PData, this.DrawPannel, item, DrawData);
                        #endregion

                        #region 관리 변수 처리
                        // Set after Load, so a Load that throws leaves the section to be rebuilt
                        // on the next expansion.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            #endregion

            #region 메인컨트롤러에 할당
            // Appended next to the other sections in the order the methods are called.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        /// <summary>
        /// Builds the security section for a file manager. It covers object authorization and click
        /// options, both held in DrawData.Common.
        /// </summary>
        void GraphicFileManager_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicFileManager DrawData)
        {
            // The title uses key __SYS_0601.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0601", "보안"), null, false); //보안

            #region 컨트롤 활성화
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_SECURITY), GroupBoxControl);
            #endregion

            #region 초기화
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        // A UserProper_CommonSetting is used here. Which of its parts show is
                        // chosen by the view list passed to Load below.
                        UserProper_CommonSetting userProperOne = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(userProperOne);
                        //오브젝트 인가
                        ReferenceStruct Ref1 = new ReferenceStruct();
                        // This single ReferenceStruct, with IsVisble false, is passed to all four
                        // setters that follow. They hide the no-authority window option, its
                        // window id, the id button and the no-authority group.
                        Ref1.IsVisble = false;
                        userProperOne.SET_OBJECTAUTH_USENOAUTHWINDOW(Ref1);
                        userProperOne.SET_OBJECTAUTH_NOAUTHWINDOWID(Ref1);
                        userProperOne.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(Ref1);
                        userProperOne.SET_OBJECTAUTH_NOAUTHGROUP(Ref1);

                        // Runs after the hiding calls and also receives keys for the no-authority
                        // window option, window id and id button, so whatever it applies to those
                        // three items comes last. The no-authority group gets no key here and
                        // keeps the setting applied above.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_GROUPBOX
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_RANK
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_ONLYONECHECK
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_USESAVEHIDE
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_USENOAUTHWINDOW
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_NOAUTHWINDOWID
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                         );

                        // Applies the click option keys: group box, minimum click time switch and
                        // value, confirm window, and confirm window auto hide, all for the target
                        // machine.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTIONGROUPBOX
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_USEMINCLICKTIME
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_MINCLICKTIME
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_CONFIRMWINDOW
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                         );

                        // Load fills the editor from DrawData.Common and limits it to the Auth and
                        // Click views.
                        userProperOne.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews> { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });
                        // Undo is recorded as in the effect sections, but the part swapped back in
                        // the before copy is Common.
                        userProperOne.EventPropertyChanged = new Action<CommonSetting>((Before) =>
                        {
                            GraphicFileManager DrawBeforeData = new GraphicFileManager();

                            //이전단계
                            DrawBeforeData = DrawData.CopyHwCommStruct<GraphicFileManager>();
                            // Only Common is restored to Before. Every other part of the before
                            // copy matches DrawData.
                            DrawBeforeData.Common = Before;

                            //이후단계
                            GraphicFileManager DrawAfterData = new GraphicFileManager();
                            // The after copy is taken from DrawData at the moment the event fires.
                            DrawAfterData = DrawData.CopyHwCommStruct<GraphicFileManager>();

                            //언두등록
                            UndoListManage(DrawBeforeData, DrawAfterData);
                        });
                        #endregion

                        #region 관리 변수 처리
                        // Cleared last, after the editor has been added, set up, loaded and hooked
                        // up.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            #endregion

            #region 메인컨트롤러에 할당
            // Appended after the handler is in place.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        /// <summary>
        /// Builds the interlock section for a file manager. Display and control conditions are both
        /// edited in DrawData.Common.
        /// </summary>
        void GraphicFileManager_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicFileManager DrawData)
        {
            // The title uses key __SYS_0602.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0602", "인터락"), null, false); //인터락

            #region 컨트롤 활성화
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_INTERLOCK), GroupBoxControl);
            #endregion

            #region 초기화
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        // The same UserProper_CommonSetting type as the security section, with
                        // different keys and views.
                        UserProper_CommonSetting userProperOne = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(userProperOne);
                        // Display condition keys: group box, use condition, TRANSTYPE, bit number
                        // and area number, each resolved for PData.TargetMachine.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_GROUPBOX
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_USECONDITION
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_TRANSTYPE
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_BITNUMBER
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_AREANUMBER
                        );
                        // The same five kinds of key for the control condition.
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_GROUPBOX
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_USECONDITION
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_TRANSTYPE
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_BITNUMBER
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_AREANUMBER
                        );
                        // A fresh AddressExtend is set as WordAreaDefaultData before Load, so the
                        // value is in place when the editor loads.
                        userProperOne.WordAreaDefaultData = new AddressExtend();
                        // Shows only the Visble and Enable views of Common.
                        userProperOne.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews> { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });
                        // Same undo recording as the security section: Before goes into the before
                        // copy's Common.
                        userProperOne.EventPropertyChanged = new Action<CommonSetting>((Before) =>
                        {
                            GraphicFileManager DrawBeforeData = new GraphicFileManager();

                            //이전단계
                            DrawBeforeData = DrawData.CopyHwCommStruct<GraphicFileManager>();
                            // Restores only Common in the before copy.
                            DrawBeforeData.Common = Before;

                            //이후단계
                            GraphicFileManager DrawAfterData = new GraphicFileManager();
                            // The after copy reflects DrawData when the event fires.
                            DrawAfterData = DrawData.CopyHwCommStruct<GraphicFileManager>();

                            //언두등록
                            UndoListManage(DrawBeforeData, DrawAfterData);
                        });
                        #endregion

                        #region 관리 변수 처리
                        // Reached only if every step above completed.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            #endregion

            #region 메인컨트롤러에 할당
            // Appended after the handler is in place.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        /// <summary>
        /// Builds the script section for a file manager. Input and output script settings are
        /// edited in DrawData.Common.
        /// </summary>
        void GraphicFileManager_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicFileManager DrawData)
        {
            // The title uses key __SYS_0183.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0183", "스크립트"), null, false); //스크립트

            #region 컨트롤 활성화
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_SCRIPT), GroupBoxControl);
            #endregion

            #region 초기화
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        // UserProper_ScriptSetting is loaded from Common, and changes to it are
                        // recorded for undo as a CommonSetting.
                        UserProper_ScriptSetting userProperOne = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(userProperOne);
                        // A ReferenceStruct with IsVisble false hides the script input group box
                        // before Script_Input runs.
                        ReferenceStruct Ref2 = new ReferenceStruct();
                        Ref2.IsVisble = false;
                        // Script_Input below also receives the input group box key, so what it
                        // applies to that box comes after this hiding call.
                        userProperOne.SET_SCRIPT_INPUT_GROUPBOX(Ref2);

                        // Applies the input group box and input use keys for the target machine.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_INPUT_GROUPBOX
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_INPUT_USE
                        );
                        // Applies the output group box and output use keys. No hiding call
                        // precedes these.
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_OUTPUT_GROUPBOX
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_OUTPUT_USE
                        );
                        // This Load overload takes no view list.
                        userProperOne.Load(this.PData, DrawData.Common);
                        // Before holds the previous Common and is swapped into the before copy, as
                        // in the other Common sections.
                        userProperOne.EventPropertyChanged = new Action<CommonSetting>((Before) =>
                        {
                            GraphicFileManager DrawBeforeData = new GraphicFileManager();

                            //이전단계
                            DrawBeforeData = DrawData.CopyHwCommStruct<GraphicFileManager>();
                            DrawBeforeData.Common = Before;

                            //이후단계
                            GraphicFileManager DrawAfterData = new GraphicFileManager();
                            DrawAfterData = DrawData.CopyHwCommStruct<GraphicFileManager>();

                            //언두등록
                            UndoListManage(DrawBeforeData, DrawAfterData);
                        });
                        #endregion

                        #region 관리 변수 처리
                        // Cleared once the script editor is fully wired.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            #endregion

            #region 메인컨트롤러에 할당
            // Appended after the handler is in place.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        /// <summary>
        /// File manager counterpart of GraphicFileList_COMMOMEFFECT, using the same editor and undo
        /// flow with the GraphicFileManager type.
        /// </summary>
        void GraphicFileManager_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicFileManager DrawData)
        {
            // As in the file list effect section, this call omits the null and false arguments.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0604", "공통효과")); //공통효과

            #region 컨트롤 활성화
            // Uses the file manager common effect tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_TAB_COMMOMEFFECT), GroupBoxControl);
            #endregion

            #region 초기화
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        // The editor is added to the box before keys are applied and Load runs.
                        UserProper_CommEffectSet userProperOne = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(userProperOne);
                        // Every key comes from the file manager set.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_USED
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_GROUPBOX
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_COLOR
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_DISTANCE
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_DIRECT
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_GROUPBOX
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_USEED
                         , ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_SPEED
                        );
                        // Loads from the file manager's GraphicLayer.FigureEffects, with item and
                        // PData.
                        userProperOne.Load(item, DrawData.GraphicLayer.FigureEffects, this.PData);
                        // The previous CommonEffect arrives as Before and is placed into the
                        // before copy.
                        userProperOne.EventPropertyChanged = new Action<CommonEffect>((Before) =>
                        {
                            GraphicFileManager DrawBeforeData = new GraphicFileManager();

                            //이전단계
                            DrawBeforeData = DrawData.CopyHwCommStruct<GraphicFileManager>();
                            // Only FigureEffects inside GraphicLayer is replaced in the before
                            // copy.
                            DrawBeforeData.GraphicLayer.FigureEffects = Before;

                            //이후단계
                            GraphicFileManager DrawAfterData = new GraphicFileManager();
                            // A second copy of DrawData serves as the after state.
                            DrawAfterData = DrawData.CopyHwCommStruct<GraphicFileManager>();

                            //언두등록
                            UndoListManage(DrawBeforeData, DrawAfterData);
                        });
                        #endregion

                        #region 관리 변수 처리
                        // Set last, so a failed setup is retried on the next expansion.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            #endregion

            #region 메인컨트롤러에 할당
            // Appended after the handler is in place.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        #endregion

        #region 함수 : 메인 - 그래픽 옵션 리스트
        /// <summary>
        /// Builds the basic section for a graphic option list. It has the same shape as the file
        /// manager base section: the whole DrawData goes to the editor and no undo callback is
        /// attached.
        /// </summary>
        void GraphicOptionList_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicOptionList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0038", "기본"), null, false); //기본

            #region 컨트롤 활성화
            // Uses the option list base tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_BASE), GroupBoxControl);
            #endregion

            #region 초기화
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        // No reference key setup precedes Load for this editor.
                        UserProper_OptionList_Base userProperOne = new UserProper_OptionList_Base();
                        GroupBoxControl.AddUIElement(userProperOne);
                        // Passes PData, DrawPannel, item and the whole DrawData.
                        userProperOne.Load(this.PData, this.DrawPannel, item, DrawData);
                        #endregion

                        #region 관리 변수 처리
                        // Cleared once Load has returned.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            #endregion

            #region 메인컨트롤러에 할당
            // Appended after the handler is in place.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        /// <summary>
        /// Builds the security section for a graphic option list, using the same steps as the file
        /// manager version with option list keys.
        /// </summary>
        void GraphicOptionList_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicOptionList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0601", "보안"), null, false); //보안

            #region 컨트롤 활성화
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_SECURITY), GroupBoxControl);
            #endregion

            #region 초기화
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        // The editor is added before any hiding or key setup.
                        UserProper_CommonSetting userProperOne = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(userProperOne);
                        //오브젝트 인가
                        ReferenceStruct Ref1 = new ReferenceStruct();
                        // One ReferenceStruct with IsVisble false hides the four no-authority
                        // items before Security_Auth runs.
                        Ref1.IsVisble = false;
                        userProperOne.SET_OBJECTAUTH_USENOAUTHWINDOW(Ref1);
                        userProperOne.SET_OBJECTAUTH_NOAUTHWINDOWID(Ref1);
                        userProperOne.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(Ref1);
                        userProperOne.SET_OBJECTAUTH_NOAUTHGROUP(Ref1);

                        // Security_Auth runs after the hiding and receives keys for three of the
                        // hidden items. The no-authority group keeps the hidden state.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_GROUPBOX
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_RANK
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_ONLYONECHECK
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USESAVEHIDE
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_USENOAUTHWINDOW
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWID
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                         );

                        // Click option keys from the option list set.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTIONGROUPBOX
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTION_USEMINCLICKTIME
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTION_MINCLICKTIME
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTION_CONFIRMWINDOW
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                         );

                        // Limits the editor to the Auth and Click views of DrawData.Common.
                        userProperOne.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews> { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });
                        // Before holds the previous Common. The before copy takes it, and the
                        // after copy is DrawData as it now stands.
                        userProperOne.EventPropertyChanged = new Action<CommonSetting>((Before) =>
                        {
                            GraphicOptionList DrawBeforeData = new GraphicOptionList();

                            //이전단계
                            DrawBeforeData = DrawData.CopyHwCommStruct<GraphicOptionList>();
                            DrawBeforeData.Common = Before;

                            //이후단계
                            GraphicOptionList DrawAfterData = new GraphicOptionList();
                            DrawAfterData = DrawData.CopyHwCommStruct<GraphicOptionList>();

                            //언두등록
                            UndoListManage(DrawBeforeData, DrawAfterData);
                        });
                        #endregion

                        #region 관리 변수 처리
                        // Cleared after the undo hook is attached.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            #endregion

            #region 메인컨트롤러에 할당
            // Appended after the handler is in place.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        /// <summary>
        /// Builds the interlock section for a graphic option list, with the same display and
        /// control setup as the file manager version.
        /// </summary>
        void GraphicOptionList_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicOptionList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0602", "인터락"), null, false); //인터락

            #region 컨트롤 활성화
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_INTERLOCK), GroupBoxControl);
            #endregion

            #region 초기화
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        UserProper_CommonSetting userProperOne = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(userProperOne);
                        // Display condition keys from the option list set.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_GROUPBOX
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_USECONDITION
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_TRANSTYPE
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_BITNUMBER
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_DISPLAY_AREANUMBER
                        );
                        // Control condition keys from the option list set.
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_GROUPBOX
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_USECONDITION
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_TRANSTYPE
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_BITNUMBER
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_INTERLOCK_CONTROL_AREANUMBER
                        );
                        // A fresh AddressExtend is set as WordAreaDefaultData before Load, as in
                        // the file manager interlock section.
                        userProperOne.WordAreaDefaultData = new AddressExtend();
                        // Shows only the Visble and Enable views.
                        userProperOne.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews> { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });
                        // Records undo by putting Before into the before copy's Common.
                        userProperOne.EventPropertyChanged = new Action<CommonSetting>((Before) =>
                        {
                            GraphicOptionList DrawBeforeData = new GraphicOptionList();

                            //이전단계
                            DrawBeforeData = DrawData.CopyHwCommStruct<GraphicOptionList>();
                            DrawBeforeData.Common = Before;

                            //이후단계
                            GraphicOptionList DrawAfterData = new GraphicOptionList();
                            DrawAfterData = DrawData.CopyHwCommStruct<GraphicOptionList>();

                            //언두등록
                            UndoListManage(DrawBeforeData, DrawAfterData);
                        });
                        #endregion

                        #region 관리 변수 처리
                        // Cleared once the editor is fully wired.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            #endregion

            #region 메인컨트롤러에 할당
            // Appended after the handler is in place.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        /// <summary>
        /// Builds the script section for a graphic option list, following the same steps as the
        /// file manager script section.
        /// </summary>
        void GraphicOptionList_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicOptionList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0183", "스크립트"), null, false); //스크립트

            #region 컨트롤 활성화
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICOPTIONLIST_TAB_SCRIPT), GroupBoxControl);
            #endregion

            #region 초기화
            bool isFirstLoad = true;
            #endregion

            #region 각 소속 컨트롤 할당
            #region 연결
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        #region 연결 중 모델들 각기 처리해서 연결하자.
                        // The editor is added to the box before it is configured.
                        UserProper_ScriptSetting userProperOne = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(userProperOne);
                        // Hides the script input group box before Script_Input, which also
                        // receives that box's key and so acts after the hiding.
                        ReferenceStruct Ref2 = new ReferenceStruct();
                        Ref2.IsVisble = false;
                        userProperOne.SET_SCRIPT_INPUT_GROUPBOX(Ref2);

                        // Input group box and input use keys for the target machine.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_GROUPBOX
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_INPUT_USE
                        );
                        // Output group box and output use keys.
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, userProperOne
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_GROUPBOX
                         , ReferenceFileFunc.GRAPHICOPTIONLIST_SCRIPT_OUTPUT_USE
                        );
                        // Loads from DrawData.Common without a view list.
                        userProperOne.Load(this.PData, DrawData.Common);
                        // The previous Common arrives as Before and goes into the before copy, and
                        // the after copy is DrawData as it now stands.
                        userProperOne.EventPropertyChanged = new Action<CommonSetting>((Before) =>
                        {
                            GraphicOptionList DrawBeforeData = new GraphicOptionList();

                            //이전단계
                            DrawBeforeData = DrawData.CopyHwCommStruct<GraphicOptionList>();
                            DrawBeforeData.Common = Before;

                            //이후단계
                            GraphicOptionList DrawAfterData = new GraphicOptionList();
                            DrawAfterData = DrawData.CopyHwCommStruct<GraphicOptionList>();

                            //언두등록
                            UndoListManage(DrawBeforeData, DrawAfterData);
                        });
                        #endregion

                        #region 관리 변수 처리
                        // Set last, so a failure above leaves the section to be rebuilt on the
                        // next expansion.
                        isFirstLoad = false;
                        #endregion
                    }
                }
            });
            #endregion
            #endregion

            #region 메인컨트롤러에 할당
            // Like every section here, it is appended to MainSp only after its expand handler is
            // set.
            this.MainSp.Children.Add(GroupBoxControl);
            #endregion
        }
        #endregion
    }
}
