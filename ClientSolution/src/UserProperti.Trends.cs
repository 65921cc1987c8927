/*
 * Builds the property-panel sections for three drawing objects: the real-time trend, the logging
 * trend and the real distribution. Most methods follow one pattern. They create a titled
 * PropertiGroupBox, register it with TabControl using the entry that ReferenceFileFunc.GetRefInfo
 * finds in DrawDataRefs, and append it to MainSp. The editor inside a box is built lazily by the
 * box's EventExpander callback, on the first expand only, guarded by a captured isFirstLoad flag.
 * That first expand applies reference visibility through RefControlSetting and loads data from
 * DrawData's Common or its GraphicLayer.FigureEffects. It also attaches a change handler that
 * passes a before/after copy pair to UndoListManage.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.Windows.Documents;
using LibrarySolution;
using sydetro;

namespace ClientSolution
{
    /// <summary>
    /// UserProperti.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProperti : System.Windows.Controls.UserControl
    {
        #region GraphicRealTrend
        //인터락
        private void GraphicRealTrend_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRealTrend DrawData)
        {
            // The section title comes from iasm.Module.GetAppResource by resource key. Both
            // interlock sections in this file use the same key, so they share one title. The box
            // starts empty, and its content is built later, when it is expanded.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), null);
            // TabControl receives the box together with the reference entry that GetRefInfo finds
            // in DrawDataRefs for this section's tab key. Every section method here that builds a
            // box makes this call before wiring its expander.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_INTERLOCK), GroupBoxControl);
            // isFirstLoad is a local captured by the lambda below. Each box therefore owns its own
            // flag, which outlives this method call and is seen by every later expand event of
            // that box.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {

                // Only a true argument does any work; a false argument leaves the box and any
                // editor already in it untouched.
                if (isExpander)
                {
                    // Without this guard every expand would call AddUIElement again, stacking a
                    // fresh editor and a second change handler into the same box.
                    if (isFirstLoad)
                    {

                        //메인설정
                        UserProper_CommonSetting control_Area1 = new UserProper_CommonSetting();
                        // The editor is added to the box before RefControlSetting and Load run on
                        // it, so those calls act on a control that is already part of the box.
                        GroupBoxControl.AddUIElement(control_Area1);
                       
                        // interLock_Display gets DrawDataRefs, the target machine from PData and
                        // the five display-interlock keys. The real-trend section stops at
                        // display, while the logging-trend interlock section also calls
                        // interLock_Control.
                        RefControlSetting.interLock_Display(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICREALTREND_INTERLOCK_DISPLAY_AREANUMBER);

                        // A fresh AddressExtend is placed in WordAreaDefaultData before Load, so
                        // Load runs with that default already set. The logging-trend interlock
                        // section does the same, but the offset section does not.
                        control_Area1.WordAreaDefaultData = new AddressExtend();
                        // The list tells Load which views to show. Here it names only Visble,
                        // which matches the display-only interlock references set just above. Load
                        // also receives PData and the object's Common settings.
                        control_Area1.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>
                        {
                            UserProper_CommonSetting.CommonSettingViews.Visble
                        });



                        // The editor calls this handler with the CommonSetting it held before a
                        // change. The handler turns that value and the current DrawData into an
                        // undo pair.
                        control_Area1.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicRealTrend HwBefore = new GraphicRealTrend();
                            // HwBefore comes from iasm.Convert.CopyHwCommStruct on DrawData, and
                            // its Common is then replaced by Before, so the two copies built here
                            // differ in Common.
                            HwBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            HwBefore.Common = Before;
                            GraphicRealTrend HwAfter = new GraphicRealTrend();
                            // HwAfter is copied from DrawData as it stands when the handler runs.
                            HwAfter = iasm.Convert.CopyHwCommStruct(DrawData);
                            // Example: if the editor reports old settings A while DrawData now
                            // holds B, HwBefore is DrawData's copy with Common set to A, HwAfter
                            // is DrawData's copy holding B, and both go to UndoListManage.
                            UndoListManage(HwBefore, HwAfter);
                        };



                        // The flag is cleared last, after the handler is attached, so later
                        // expands of this box reuse the editor built here.
                        isFirstLoad = false;
                    }

                }

            });

            // The box joins MainSp's children right away, while still empty, so its header is
            // present before anything is expanded. Sections appear after whatever was added
            // earlier, in the order their methods are called.
            MainSp.Children.Add(GroupBoxControl);
        }

        //옵셋
        private void GraphicRealTrend_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRealTrend DrawData)
        {
            // Same pattern as the interlock section, titled by key __SYS_0603 and registered with
            // the real-trend offset tab key.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""), null);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_OFFSET), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {

                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        //메인설정
                        UserProper_CommonSetting control_Area1 = new UserProper_CommonSetting();
                        // As in every lazily built section here, the editor is placed in the box
                        // before its references are applied.
                        GroupBoxControl.AddUIElement(control_Area1);

                        //설정 참조 지정
                        RefControlSetting.Offset_Setting(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICREALTREND_OFFSET_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALTREND_OFFSET_USEOFFSET);

                        // Only the Offset view is requested, matching the two offset references
                        // set just above.
                        control_Area1.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>
                        {
                            UserProper_CommonSetting.CommonSettingViews.Offset
                        });



                        // Same undo pairing as the interlock section: the before copy takes the
                        // reported CommonSetting, and the after copy is DrawData as it stands.
                        control_Area1.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicRealTrend HwBefore = new GraphicRealTrend();
                            HwBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            HwBefore.Common = Before;
                            GraphicRealTrend HwAfter = new GraphicRealTrend();
                            HwAfter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(HwBefore, HwAfter);
                        };

                        // Cleared after setup, so re-expanding the offset box does not rebuild the
                        // editor.
                        isFirstLoad = false;
                    }

                }

            });

            MainSp.Children.Add(GroupBoxControl);

        }






        //스크립트
        private void GraphicRealTrend_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRealTrend DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_SCRIPT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {

                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The script section uses UserProper_ScriptSetting instead of the
                        // common-setting editor, and its Load takes no view list.
                        UserProper_ScriptSetting control_Area1 = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(control_Area1);

                        ReferenceStruct referenceStruct = new ReferenceStruct();
                        // A ReferenceStruct with IsVisble false is handed to
                        // SET_SCRIPT_INPUT_GROUPBOX. This runs before
                        // RefControlSetting.Script_Input, which receives the key for the same
                        // group box, so anything Script_Input sets on it comes afterwards.
                        referenceStruct.IsVisble = false;
                        control_Area1.SET_SCRIPT_INPUT_GROUPBOX(referenceStruct);

                        // Input and output each get a group box key and a use key, applied in that
                        // order.
                        RefControlSetting.Script_Input(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALTREND_SCRIPT_OUTPUT_USE);
                        // Load takes PData and the object's Common settings. The script editor's
                        // data therefore lives in the same CommonSetting that the handler below
                        // restores into HwBefore.
                        control_Area1.Load(PData, DrawData.Common);

                        control_Area1.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicRealTrend HwBefore = new GraphicRealTrend();
                            HwBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            HwBefore.Common = Before;
                            GraphicRealTrend HwAfter = new GraphicRealTrend();
                            HwAfter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(HwBefore, HwAfter);
                        };

                        // Cleared once the script editor and its handler are in place.
                        isFirstLoad = false;
                    }
                }

            });

            MainSp.Children.Add(GroupBoxControl);
        }


        //공통효과
        private void GraphicRealTrend_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRealTrend DrawData)
        {
            // This box uses the two-argument PropertiGroupBox constructor, unlike the other
            // sections in this file, which pass null as a third argument.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_COMMOMEFFECT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The common-effect section uses UserProper_CommEffectSet, which works on
                        // figure effects rather than on Common.
                        UserProper_CommEffectSet control_Area1 = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(control_Area1);

                        // Shadow keys come first (used, group box, color, distance, direction),
                        // then blink keys (group box, used, speed). The used key is first for
                        // shadow but second for blink, so each key must stay in its own slot.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICREALTREND_COMMEFFECT_BLINK_SPEED
                            );

                        // Load receives item, the FigureEffects of DrawData's GraphicLayer and
                        // PData, in that order.
                        control_Area1.Load(item, DrawData.GraphicLayer.FigureEffects, PData);

                        // Here the handler receives the previous CommonEffect. The before copy
                        // takes it in GraphicLayer.FigureEffects instead of Common, and the after
                        // copy is DrawData as it stands.
                        control_Area1.EventPropertyChanged = (CommonEffect Before) =>
                        {
                            GraphicRealTrend HwBefore = new GraphicRealTrend();
                            HwBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            HwBefore.GraphicLayer.FigureEffects = Before;
                            GraphicRealTrend HwAfter = new GraphicRealTrend();
                            HwAfter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(HwBefore, HwAfter);
                        };

                        isFirstLoad = false;

                    }
                }

            });

            // Appended with the same timing as the other sections: the box is visible at once,
            // while its content waits for the first expand.
            MainSp.Children.Add(GroupBoxControl);

        }
        #endregion

        #region GraphicLoggingTrend

        /// <summary>
        /// 기본항목
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicLoggingTrend_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLoggingTrend DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), null);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_BASE), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {

                        isFirstLoad = false;
                    }

                }

            });

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 보안
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicLoggingTrend_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLoggingTrend DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_SECURITY), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {

                if (isExpander)
                {
                    if (isFirstLoad)
                    {

                        //메인설정
                        UserProper_CommonSetting control_Area1 = new UserProper_CommonSetting();
                        // Security uses the common-setting editor, which is shown here with
                        // authority and click views.
                        GroupBoxControl.AddUIElement(control_Area1);

                        ReferenceStruct _ReferenceStruct = new ReferenceStruct();
                        // One ReferenceStruct with IsVisble false is passed to four
                        // SET_OBJECTAUTH_ setters, so the no-auth window option, window ID, window
                        // ID button and no-auth group all get the same hidden reference. Three of
                        // those parts also get keys in Security_Auth below, which runs afterwards.
                        _ReferenceStruct.IsVisble = false;


                        control_Area1.SET_OBJECTAUTH_USENOAUTHWINDOW(_ReferenceStruct);
                        control_Area1.SET_OBJECTAUTH_NOAUTHWINDOWID(_ReferenceStruct);
                        control_Area1.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(_ReferenceStruct);
                        control_Area1.SET_OBJECTAUTH_NOAUTHGROUP(_ReferenceStruct);


                        //기본설정 참조지정
                        RefControlSetting.Security_Auth(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                            );


                        // Security_ClickOption applies the minimum-click-time and confirm-window
                        // references. The real-distribution security section does not make this
                        // call.
                        RefControlSetting.Security_ClickOption(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                            );


                        // The Auth and Click views are both requested, one for each
                        // RefControlSetting call above. The real-distribution security section
                        // asks only for Auth.
                        control_Area1.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>
                        {
                            UserProper_CommonSetting.CommonSettingViews.Auth
                            ,UserProper_CommonSetting.CommonSettingViews.Click
                        });
                        // Same undo pairing: HwBefore takes the reported CommonSetting, and
                        // HwAfter is DrawData as it stands.
                        control_Area1.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicLoggingTrend HwBefore = new GraphicLoggingTrend();
                            HwBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            HwBefore.Common = Before;
                            GraphicLoggingTrend HwAfter = new GraphicLoggingTrend();
                            HwAfter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(HwBefore, HwAfter);
                        };

                        isFirstLoad = false;
                    }

                }

            });

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 인터락
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicLoggingTrend_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLoggingTrend DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), null);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_INTERLOCK), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {

                if (isExpander)
                {
                    if (isFirstLoad)
                    {

                        //메인설정
                        UserProper_CommonSetting control_Area1 = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(control_Area1);

                        // Display references are applied first, then control references with the
                        // same five-key shape: group box, use condition, trans type, bit number
                        // and area number.
                        RefControlSetting.interLock_Display(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_DISPLAY_AREANUMBER);


                        RefControlSetting.interLock_Control(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_USECONDITION,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_BITNUMBER,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_INTERLOCK_CONTROL_AREANUMBER
                            );

                        // The same AddressExtend default as the real-trend interlock section, set
                        // before Load.
                        control_Area1.WordAreaDefaultData = new AddressExtend();
                        // The Visble and Enable views match the display and control interlock
                        // calls above. The real-trend interlock asks only for Visble.
                        control_Area1.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>
                        {
                            UserProper_CommonSetting.CommonSettingViews.Visble
                            ,UserProper_CommonSetting.CommonSettingViews.Enable
                        });

                        // The undo pair is built as in the other Common-based sections.
                        control_Area1.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicLoggingTrend HwBefore = new GraphicLoggingTrend();
                            HwBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            HwBefore.Common = Before;
                            GraphicLoggingTrend HwAfter = new GraphicLoggingTrend();
                            HwAfter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(HwBefore, HwAfter);
                        };



                        isFirstLoad = false;
                    }

                }

            });

            MainSp.Children.Add(GroupBoxControl);
        }








        //스크립트
        private void GraphicLoggingTrend_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLoggingTrend DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_SCRIPT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {

                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting control_Area1 = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(control_Area1);

                        // As in the real-trend script section, the input group box gets a hidden
                        // reference before Script_Input applies its own key for it.
                        ReferenceStruct referenceStruct = new ReferenceStruct();
                        referenceStruct.IsVisble = false;
                        control_Area1.SET_SCRIPT_INPUT_GROUPBOX(referenceStruct);

                        RefControlSetting.Script_Input(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs,PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_SCRIPT_OUTPUT_USE);



                        // Load gets no view list. The handler is attached right after it, so
                        // changes made during Load are not paired for undo here.
                        control_Area1.Load(PData, DrawData.Common);
                        control_Area1.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicLoggingTrend HwBefore = new GraphicLoggingTrend();
                            HwBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            HwBefore.Common = Before;
                            GraphicLoggingTrend HwAfter = new GraphicLoggingTrend();
                            HwAfter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(HwBefore, HwAfter);
                        };


                        isFirstLoad = false;
                    }
                }

            });

            MainSp.Children.Add(GroupBoxControl);
        }


        //공통효과
        private void GraphicLoggingTrend_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLoggingTrend DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGGINGTREND_TAB_COMMOMEFFECT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet control_Area1 = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(control_Area1);

                        // Same argument order as the real-trend effect section, using the
                        // logging-trend keys.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICLOGGINGTREND_COMMEFFECT_BLINK_SPEED
                            );

                        // Load works on DrawData's GraphicLayer.FigureEffects, so the undo handler
                        // below swaps FigureEffects rather than Common.
                        control_Area1.Load(item, DrawData.GraphicLayer.FigureEffects, PData);

                        control_Area1.EventPropertyChanged = (CommonEffect Before) =>
                        {
                            GraphicLoggingTrend HwBefore = new GraphicLoggingTrend();
                            HwBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            // The before copy differs from the after copy only in the
                            // FigureEffects set here.
                            HwBefore.GraphicLayer.FigureEffects = Before;
                            GraphicLoggingTrend HwAfter = new GraphicLoggingTrend();
                            HwAfter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(HwBefore, HwAfter);
                        };
                        isFirstLoad = false;
                    }
                }

            });

            MainSp.Children.Add(GroupBoxControl);

        }

        #endregion

        #region GraphicRealDistribution

        /// <summary>
        /// 기본항목
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicRealDistribution_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRealDistribution DrawData)
        {
        }

        /// <summary>
        /// 보안
        /// </summary>
        /// <param name="DrawDataRefs"></param>
        /// <param name="DrawData"></param>
        private void GraphicRealDistribution_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRealDistribution DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALDISTRIBUTION_TAB_SECURITY), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {

                if (isExpander)
                {
                    if (isFirstLoad)
                    {

                        //메인설정
                        UserProper_CommonSetting control_Area1 = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(control_Area1);

                        // The same four SET_OBJECTAUTH_ setters receive one hidden reference, as
                        // in the logging-trend security section.
                        ReferenceStruct _ReferenceStruct = new ReferenceStruct();
                        _ReferenceStruct.IsVisble = false;


                        control_Area1.SET_OBJECTAUTH_USENOAUTHWINDOW(_ReferenceStruct);
                        control_Area1.SET_OBJECTAUTH_NOAUTHWINDOWID(_ReferenceStruct);
                        control_Area1.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(_ReferenceStruct);
                        control_Area1.SET_OBJECTAUTH_NOAUTHGROUP(_ReferenceStruct);


                        //기본설정 참조지정
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, control_Area1,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICREALDISTRIBUTION_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                            );

                        // With only the Auth view requested, the click-related parts of the editor
                        // are not among the views this call asks for.
                        control_Area1.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>
                        {
                            UserProper_CommonSetting.CommonSettingViews.Auth
                        });
                        // The undo pair is built as elsewhere, with the real-distribution type.
                        control_Area1.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicRealDistribution HwBefore = new GraphicRealDistribution();
                            HwBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            HwBefore.Common = Before;
                            GraphicRealDistribution HwAfter = new GraphicRealDistribution();
                            HwAfter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(HwBefore, HwAfter);
                        };

                        isFirstLoad = false;
                    }

                }

            });

            // Appended to MainSp at once, with the editor still to be built on first expand.
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
    }
}
