/*
 * Builds the property-panel sections for GraphicSystemLoggingTable, GraphicAlarmExplorer and
 * GraphicLogAlarm objects. Each method creates one PropertiGroupBox, registers it with TabControl
 * using that tab's reference entry, and appends it to MainSp. It also attaches an EventExpander
 * handler that builds the section's editor control only on the first expansion. All editors except
 * the two Base editors are configured through RefControlSetting with positional reference keys,
 * loaded from the object's data, and given an EventPropertyChanged handler. That handler passes
 * whole-object before and after copies to UndoListManage. The Base editors receive the object
 * directly, and no undo handler is attached to them here.
 */
using sydetro;
using sydetro.Wpf;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Text;
using System.Windows.Controls;

using System.Xml.Serialization;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class UserProperti : System.Windows.Controls.UserControl
    {
        // GraphicSystemLoggingTable
        #region Script
        private void GraphicSystemLoggingTable_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicSystemLoggingTable DrawData)
        {
            // Builds the script section for a GraphicSystemLoggingTable. The box is created and
            // registered right away, but its editor is not built until the box is first expanded.
            PropertiGroupBox GroupBoxControl;

            // The trailing null and false arguments are passed by most sections in this file. The
            // common-effect sections call the two-argument constructor instead.
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0183", "스크립트"), null, false);
            // TabControl receives the box together with the reference entry looked up in
            // DrawDataRefs under the script-tab key, before any editor exists.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_SCRIPT), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            // The handler closes over the local isFirstLoad, so each group box keeps its own flag.
            // Calling this method again creates a new box with a fresh flag set to true.
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                // Collapsing, where isExpander is false, is ignored. Once built, the editor stays
                // inside the box across later collapses and expansions.
                if (isExpander == true)
                {
                    // Trace: the first expansion finds the flag true and builds everything. A
                    // collapse does nothing. A later expansion finds the flag false and skips, so
                    // no second editor or second undo handler is added.
                    if (isFirstLoad == true)
                    {
                        var UC = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(UC);
                        // A throwaway ReferenceStruct with IsVisble set to false, used only to
                        // pass a hidden state to SET_SCRIPT_INPUT_GROUPBOX.
                        ReferenceStruct ReferenceData_ForDesignerUse = new ReferenceStruct();

                        ReferenceData_ForDesignerUse.IsVisble = false;
                        // The hide call runs before RefControlSetting.Script_Input, which is given
                        // the script input group box key below.
                        UC.SET_SCRIPT_INPUT_GROUPBOX(ReferenceData_ForDesignerUse);

                        // The input and output parts are each configured from DrawDataRefs for
                        // PData.TargetMachine, using a group box key and a use key. The keys are
                        // positional, so swapping them configures the wrong control.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_SCRIPT_OUTPUT_USE);

                        // The editor loads DrawData.Common. This is the same member that the undo
                        // handler below replaces with the earlier value.
                        UC.Load(PData, DrawData.Common);
                        // Before is the Common value the editor reports from before the change.
                        // The handler builds two whole-object copies so UndoListManage can restore
                        // or reapply the full object.
                        UC.EventPropertyChanged = (Before) =>
                        {
                            GraphicSystemLoggingTable TempBefore = new GraphicSystemLoggingTable();
                            // TempBefore starts as a copy of the current DrawData, and only its
                            // Common is then replaced by Before. As a result, the two copies can
                            // differ only in Common.
                            TempBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            TempBefore.Common = Before;

                            GraphicSystemLoggingTable TempAfter = new GraphicSystemLoggingTable();
                            // The After copy is taken from DrawData when the event fires, not when
                            // the handler is set up. It therefore reflects the object's state at
                            // the time of each change.
                            TempAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(TempBefore, TempAfter);
                        };
                        // The flag is cleared only after the editor has been added, configured,
                        // loaded and wired. The next expansion skips all of these steps.
                        isFirstLoad = false;
                    }
                }
            };

            // The box is appended after its handler is attached. Its position in MainSp follows
            // the order in which these section methods are called.
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #region 공통효과
        private void GraphicSystemLoggingTable_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicSystemLoggingTable DrawData)
        {
            // Builds the common-effect section. Its editor works on
            // DrawData.GraphicLayer.FigureEffects rather than on Common.
            PropertiGroupBox GroupBoxControl;

            // Uses the two-argument PropertiGroupBox constructor, without the null and false that
            // the other sections pass.
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0604", "공통효과"));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_COMMOMEFFECT), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        var UC = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(UC);
                        // A single call configures both the shadow part (used, group box, color,
                        // distance, direction) and the blink part (group box, used, speed). The
                        // two parts list their keys in different orders: shadow puts its use key
                        // before its group box, and blink puts its group box first.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_COMMEFFECT_BLINK_SPEED);

                        // Load takes item first and PData last around the effect data. This order
                        // differs from the script and security editors, which take PData first.
                        UC.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        // Here Before is the earlier FigureEffects value rather than a Common
                        // value. The undo pair is built the same way but differs only in
                        // GraphicLayer.FigureEffects.
                        UC.EventPropertyChanged = (Before) =>
                        {
                            GraphicSystemLoggingTable TempBefore = new GraphicSystemLoggingTable();
                            TempBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Only the copy's FigureEffects is replaced; the rest of TempBefore,
                            // including the other GraphicLayer members, stays as copied from
                            // DrawData.
                            TempBefore.GraphicLayer.FigureEffects = Before;

                            GraphicSystemLoggingTable TempAfter = new GraphicSystemLoggingTable();
                            TempAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(TempBefore, TempAfter);
                        };
                        // Set after the handler is wired, so later expansions neither reload the
                        // effects nor add a second undo handler.
                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        // GraphicAlarmExplorer
        #region Base
        /// <summary>
        /// 알람 집계표 - 기본
        /// </summary>
        private void GraphicAlarmExplorer_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicAlarmExplorer DrawData)
        {
            // Base section for a GraphicAlarmExplorer. Unlike the other sections, no
            // RefControlSetting keys or EventPropertyChanged handler are set here.
            PropertiGroupBox GroupBoxControl;

            // The box title is fetched through Module.GetAppResource with the same key as the
            // GraphicLogAlarm base section.
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0038", "기본"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_BASE), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        // UserProper_AlarmExplorer_Base is built only once, on the first
                        // expansion, under the same isFirstLoad guard as the other sections.
                        var UC = new UserProper_AlarmExplorer_Base();
                        GroupBoxControl.AddUIElement(UC);

                        // Load receives PData, DrawPannel, item and the whole DrawData, rather
                        // than a copy or a single member. Nothing in this method records undo
                        // steps for this editor.
                        UC.Load(PData, DrawPannel, item, DrawData);
                        isFirstLoad = false;
                    }
                }
            };
            // The box is added to MainSp whether or not it is ever expanded. A box that is never
            // expanded never creates its editor.
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #region 보안
        private void GraphicAlarmExplorer_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicAlarmExplorer DrawData)
        {
            // Builds the security section. The UserProper_CommonSetting editor is limited to its
            // Auth and Click views by the list passed to Load below.
            PropertiGroupBox GroupBoxControl;

            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0601", "보안"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_SECURITY), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        var UC = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(UC);
                        // One shared ReferenceStruct with IsVisble set to false hides four parts
                        // of the object-auth area.
                        ReferenceStruct ReferenceData_ForDesignerUse = new ReferenceStruct();

                        ReferenceData_ForDesignerUse.IsVisble = false;
                        // Three of the hidden parts also have keys in the Security_Auth call
                        // below. NOAUTHGROUP has no matching key there.
                        UC.SET_OBJECTAUTH_USENOAUTHWINDOW(ReferenceData_ForDesignerUse);
                        UC.SET_OBJECTAUTH_NOAUTHWINDOWID(ReferenceData_ForDesignerUse);
                        UC.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(ReferenceData_ForDesignerUse);
                        UC.SET_OBJECTAUTH_NOAUTHGROUP(ReferenceData_ForDesignerUse);

                        // Security_Auth runs after the hide calls and uses seven positional keys
                        // for PData.TargetMachine: group box, rank, only-one-check, save-hide,
                        // use-no-auth-window, no-auth window id and its button.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, UC, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_GROUPBOX, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_RANK, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_ONLYONECHECK, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USESAVEHIDE, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_USENOAUTHWINDOW, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWID, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // Security_ClickOption sets up the click options from five keys: group
                        // box, the minimum-click-time switch and its value, the confirm window,
                        // and its auto-hide.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, UC, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTIONGROUPBOX, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_USEMINCLICKTIME, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_MINCLICKTIME, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOW, 
                            ReferenceFileFunc.GRAPHICALARMEXPLORER_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        // The view list picks which parts of the shared editor appear. The
                        // interlock sections use the same editor type with Visble and Enable
                        // instead.
                        UC.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });
                        // As in the script section, Before is a Common value, so the undo pair
                        // differs only in Common.
                        UC.EventPropertyChanged = (Before) =>
                        {
                            GraphicAlarmExplorer TempBefore = new GraphicAlarmExplorer();
                            TempBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            TempBefore.Common = Before;

                            GraphicAlarmExplorer TempAfter = new GraphicAlarmExplorer();
                            TempAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(TempBefore, TempAfter);
                        };
                        // Cleared last, so an exception earlier in this block leaves the flag true
                        // and the next expansion runs the whole setup again.
                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #region 인터락
        private void GraphicAlarmExplorer_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicAlarmExplorer DrawData)
        {
            // Builds the interlock section. It uses the same UserProper_CommonSetting editor type
            // as the security section, configured with display and control keys.
            PropertiGroupBox GroupBoxControl;

            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0602", "인터락"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_INTERLOCK), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        var UC = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(UC);

                        // Display and control are each configured with GROUPBOX, USECONDITION,
                        // TRANSTYPE, BITNUMBER and AREANUMBER keys, passed in the same positional
                        // order.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_DISPLAY_AREANUMBER);
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICALARMEXPLORER_INTERLOCK_CONTROL_AREANUMBER);

                        // WordAreaDefaultData is given a new AddressExtend before Load is called.
                        // The security section does not set it.
                        UC.WordAreaDefaultData = new AddressExtend();
                        // Visble and Enable choose the views shown. Both sections edit the same
                        // DrawData.Common, each through its own editor instance.
                        UC.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });
                        UC.EventPropertyChanged = (Before) =>
                        {
                            GraphicAlarmExplorer TempBefore = new GraphicAlarmExplorer();
                            TempBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Only Common is replaced in the Before copy, matching what this
                            // editor loaded.
                            TempBefore.Common = Before;

                            GraphicAlarmExplorer TempAfter = new GraphicAlarmExplorer();
                            TempAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(TempBefore, TempAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #region Script
        /// <summary>
        /// Script section for a GraphicAlarmExplorer. It follows the same steps as the
        /// GraphicSystemLoggingTable script section, using GRAPHICALARMEXPLORER keys.
        /// </summary>
        private void GraphicAlarmExplorer_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicAlarmExplorer DrawData)
        {
            PropertiGroupBox GroupBoxControl;

            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0183", "스크립트"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_SCRIPT), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        // The editor is built on the first expansion only, so an unopened script
                        // box does no RefControlSetting work.
                        var UC = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(UC);
                        ReferenceStruct ReferenceData_ForDesignerUse = new ReferenceStruct();

                        ReferenceData_ForDesignerUse.IsVisble = false;
                        // The input group box is hidden before Script_Input is given its key.
                        UC.SET_SCRIPT_INPUT_GROUPBOX(ReferenceData_ForDesignerUse);

                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_SCRIPT_OUTPUT_USE);

                        // Load and the undo handler both work on DrawData.Common.
                        UC.Load(PData, DrawData.Common);
                        UC.EventPropertyChanged = (Before) =>
                        {
                            GraphicAlarmExplorer TempBefore = new GraphicAlarmExplorer();
                            TempBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            TempBefore.Common = Before;

                            GraphicAlarmExplorer TempAfter = new GraphicAlarmExplorer();
                            // Taken at event time, so successive edits each record the object as
                            // it was when that edit was reported.
                            TempAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(TempBefore, TempAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #region 공통효과
        /// <summary>
        /// Common-effect section for a GraphicAlarmExplorer. It uses the same key layout and
        /// FigureEffects undo pair as the GraphicSystemLoggingTable version.
        /// </summary>
        private void GraphicAlarmExplorer_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicAlarmExplorer DrawData)
        {
            PropertiGroupBox GroupBoxControl;

            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0604", "공통효과"));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICALARMEXPLORER_TAB_COMMOMEFFECT), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        var UC = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(UC);
                        // The shadow and blink keys follow the same positional order as the
                        // GraphicSystemLoggingTable call: shadow used before its group box, blink
                        // group box before its used key.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICALARMEXPLORER_COMMEFFECT_BLINK_SPEED);

                        UC.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        UC.EventPropertyChanged = (Before) =>
                        {
                            GraphicAlarmExplorer TempBefore = new GraphicAlarmExplorer();
                            TempBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // The Before copy differs from the After copy only in
                            // GraphicLayer.FigureEffects.
                            TempBefore.GraphicLayer.FigureEffects = Before;

                            GraphicAlarmExplorer TempAfter = new GraphicAlarmExplorer();
                            TempAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(TempBefore, TempAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        // GraphicsLogAlarm
        #region 기본
        /// <summary>
        /// 로그알람 - 기본
        /// </summary>
        private void GraphicsLogAlarm_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogAlarm DrawData)
        {
            // Base section for a GraphicLogAlarm. It builds UserProper_LogAlarm_Base with no
            // RefControlSetting configuration and no undo handler.
            PropertiGroupBox GroupBoxControl;

            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0038", "기본"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_BASE), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        var UC = new UserProper_LogAlarm_Base();
                        GroupBoxControl.AddUIElement(UC);

                        // Same Load argument list as the alarm explorer base editor: PData,
                        // DrawPannel, item and the whole DrawData.
                        UC.Load(PData, DrawPannel, item, DrawData);
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #region 보안
        private void GraphicsLogAlarm_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogAlarm DrawData)
        {
            // Security section for a GraphicLogAlarm, following the alarm explorer security steps
            // with GRAPHICLOGALARM keys.
            PropertiGroupBox GroupBoxControl;

            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0601", "보안"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_SECURITY), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        var UC = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(UC);
                        ReferenceStruct ReferenceData_ForDesignerUse = new ReferenceStruct();

                        // The same four object-auth parts are hidden through a single
                        // ReferenceStruct before Security_Auth runs.
                        ReferenceData_ForDesignerUse.IsVisble = false;
                        UC.SET_OBJECTAUTH_USENOAUTHWINDOW(ReferenceData_ForDesignerUse);
                        UC.SET_OBJECTAUTH_NOAUTHWINDOWID(ReferenceData_ForDesignerUse);
                        UC.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(ReferenceData_ForDesignerUse);
                        UC.SET_OBJECTAUTH_NOAUTHGROUP(ReferenceData_ForDesignerUse);

                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, UC,
                            ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // Click options are configured from the same five keys as the alarm
                        // explorer version.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, UC,
                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        // Limited to the Auth and Click views. Edits report an earlier Common
                        // value that becomes TempBefore.Common.
                        UC.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });
                        UC.EventPropertyChanged = (Before) =>
                        {
                            GraphicLogAlarm TempBefore = new GraphicLogAlarm();
                            TempBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            TempBefore.Common = Before;

                            GraphicLogAlarm TempAfter = new GraphicLogAlarm();
                            TempAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(TempBefore, TempAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #region 인터락
        private void GraphicsLogAlarm_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogAlarm DrawData)
        {
            // Interlock section for a GraphicLogAlarm, following the alarm explorer interlock
            // steps with GRAPHICLOGALARM keys.
            PropertiGroupBox GroupBoxControl;

            GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0602", "인터락"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_INTERLOCK), GroupBoxControl);

            // Expander 펼쳐질 때만 호출합니다.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        var UC = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(UC);

                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_AREANUMBER);
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, UC, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_AREANUMBER);

                        // A new AddressExtend is assigned before Load, in the same order as the
                        // alarm explorer interlock section.
                        UC.WordAreaDefaultData = new AddressExtend();
                        UC.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });
                        UC.EventPropertyChanged = (Before) =>
                        {
                            GraphicLogAlarm TempBefore = new GraphicLogAlarm();
                            TempBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // The Before copy carries the earlier Common, and the After copy
                            // carries DrawData as it stands when the event fires.
                            TempBefore.Common = Before;

                            GraphicLogAlarm TempAfter = new GraphicLogAlarm();
                            TempAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(TempBefore, TempAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };

            // This is the last box added by the GraphicLogAlarm sections in this file; its place
            // in MainSp depends on when this method is called.
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
    }
}
