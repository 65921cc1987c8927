/*
 * Builds the collapsible property sections that UserProperti shows for GraphicPanelCircle,
 * GraphicDigitalClock, GraphicStatisticsGraph and GraphicRealTrend objects. Each method creates a
 * PropertiGroupBox titled from an app resource and hands it, with the tab's reference entry from
 * DrawDataRefs, to TabControl. It then installs an expander handler and appends the box to MainSp.
 * The editor control inside a box is created on the first expansion only, set up from DrawDataRefs
 * and PData.TargetMachine through RefControlSetting, then loaded with the object's Common or
 * GraphicLayer.FigureEffects data. Each edit the editor reports becomes a before/after pair of
 * copies of the drawn object, which goes to UndoListManage.
 */
using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Highlighting;
using DevExpress.Xpf.NavBar;
using System.Windows.Threading;

namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        /// <summary>
        /// Adds the script section for a GraphicPanelCircle. Its UserProper_ScriptSetting editor
        /// edits DrawData.Common and is created lazily inside the expander handler rather than
        /// here.
        /// </summary>
        private void GraphicPanelCircle_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPanelCircle DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null, false);
            // TabControl receives the entry that GetRefInfo looks up in DrawDataRefs under this
            // object's script-tab key, together with the box that entry applies to.
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_SCRIPT), GroupBoxControl);

            // The expander lambda captures this flag, so every call of the handler shares the one
            // variable for as long as the handler lives; it keeps the editor from being built more
            // than once.
            bool isFirstLoad = true;
            // The handler gets the new expanded state. A collapse passes false and falls through,
            // so only an expansion can build content.
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    // Trace: on the first expand the flag is true, so the control is built and the
                    // flag turns false. A collapse does nothing. A second expand sees false and
                    // skips, so the box keeps its single control instead of gaining another from
                    // AddUIElement.
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting Newcontrol = new UserProper_ScriptSetting();
                        // The control is placed in the box before any setup or data load, so every
                        // call below works on a control that already belongs to this box.
                        GroupBoxControl.AddUIElement(Newcontrol);

                        // One ReferenceStruct with IsVisble set to false serves as a hide marker;
                        // here it hides the script input group box.
                        ReferenceStruct IsVisible = new ReferenceStruct() { IsVisble = false };
                        Newcontrol.SET_SCRIPT_INPUT_GROUPBOX(IsVisible);

                        // The input and output parts are set up separately from DrawDataRefs and
                        // the target machine. Each gets its own pair of GRAPHICPANELCIRCLE keys:
                        // one for its group box and one for its use flag.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, Newcontrol, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, Newcontrol, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_SCRIPT_OUTPUT_USE);

                        // Load is handed DrawData.Common itself, the same object whose owner the
                        // undo callback below copies.
                        Newcontrol.Load(PData, DrawData.Common);
                        // Before carries the Common value from before an edit. A is a copy of
                        // DrawData with Common put back to Before. B is a copy of DrawData as it
                        // stands when the callback runs. UndoListManage gets them in that order:
                        // earlier state first, current state second.
                        Newcontrol.EventPropertyChanged = (Before) =>
                        {
                            GraphicPanelCircle A = new GraphicPanelCircle();
                            A = iasm.Convert.CopyHwCommStruct(DrawData);
                            A.Common = Before;

                            GraphicPanelCircle B = new GraphicPanelCircle();
                            B = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(A, B);
                        };

                        // The flag is cleared only after the whole block. If any step above
                        // throws, it stays true and the next expansion runs this block again from
                        // the start.
                        isFirstLoad = false;
                    }
                }
            };

            // The box joins MainSp only after its handler is attached. The order in which these
            // section methods run sets the order of the boxes in MainSp's child list.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the common-effect section for a GraphicPanelCircle. It edits
        /// DrawData.GraphicLayer.FigureEffects through UserProper_CommEffectSet rather than Common.
        /// </summary>
        private void GraphicPanelCircle_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicPanelCircle DrawData)
        {
            // This group box is built from only the style and the title, without the null and
            // false arguments that the script, security, interlock and offset boxes pass.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELCIRCLE_TAB_COMMOMEFFECT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet Newcontrol = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(Newcontrol);

                        // Every key here belongs to GRAPHICPANELCIRCLE. The keys are paired by
                        // position, so keep the argument order when changing it.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, Newcontrol, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICPANELCIRCLE_COMMEFFECT_BLINK_SPEED);

                        // This editor's Load takes the class member item, then FigureEffects, then
                        // PData. The script and common-setting editors take PData first.
                        Newcontrol.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        // Here Before holds the earlier FigureEffects. A is a copy of the object
                        // with GraphicLayer.FigureEffects set back to Before, and B is a copy of
                        // the object as it now stands.
                        Newcontrol.EventPropertyChanged = (Before) =>
                        {
                            GraphicPanelCircle A = new GraphicPanelCircle();
                            A = iasm.Convert.CopyHwCommStruct(DrawData);
                            A.GraphicLayer.FigureEffects = Before;

                            GraphicPanelCircle B = new GraphicPanelCircle();
                            B = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(A, B);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        private void GraphicDigitalClock_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicDigitalClock DrawData)
        {


        }

        /// <summary>
        /// Same common-effect flow as for GraphicPanelCircle, using the GRAPHICDIGITALCLOCK keys
        /// and the GraphicDigitalClock type for the undo copies.
        /// </summary>
        private void GraphicDigitalClock_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicDigitalClock DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICDIGITALCLOCK_TAB_COMMOMEFFECT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet Newcontrol = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(Newcontrol);

                        // The eight keys run in this order: shadow use, shadow group box, color,
                        // distance, direction, then blink group box, blink use, blink speed. The
                        // shadow pair lists use before group box, but the blink pair lists group
                        // box before use.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine,
                          Newcontrol,  ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_USED,  ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_GROUPBOX,
                         ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_SHADOW_DIRECT,
                         ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_GROUPBOX,  ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICDIGITALCLOCK_COMMEFFECT_BLINK_SPEED);

                        // Passes the live FigureEffects of this clock's GraphicLayer, the same
                        // member the undo callback restores into copy A.
                        Newcontrol.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        Newcontrol.EventPropertyChanged = (Before) =>
                        {
                            // A is the clock as it was before the edit, rebuilt from the current
                            // copy plus Before; B is the current clock.
                            GraphicDigitalClock A = new GraphicDigitalClock();
                            A = iasm.Convert.CopyHwCommStruct(DrawData);
                            A.GraphicLayer.FigureEffects = Before;

                            GraphicDigitalClock B = new GraphicDigitalClock();
                            B = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(A, B);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        private void GraphicStatisticsGraph_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicStatisticsGraph DrawData)
        {

            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), null, false);
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_BASE), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the security section for a GraphicStatisticsGraph. It reuses
        /// UserProper_CommonSetting restricted to the Auth view and edits DrawData.Common.
        /// </summary>
        private void GraphicStatisticsGraph_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicStatisticsGraph DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null, false);
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Newcontrol = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Newcontrol);

                        // The one hidden marker goes to all four setters, hiding the
                        // USENOAUTHWINDOW, NOAUTHWINDOWID, NOAUTHWINDOWIDBUTTON and NOAUTHGROUP
                        // parts of the auth settings.
                        ReferenceStruct IsVisible = new ReferenceStruct() { IsVisble = false };
                        Newcontrol.SET_OBJECTAUTH_USENOAUTHWINDOW(IsVisible);
                        Newcontrol.SET_OBJECTAUTH_NOAUTHWINDOWID(IsVisible);
                        Newcontrol.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(IsVisible);
                        Newcontrol.SET_OBJECTAUTH_NOAUTHGROUP(IsVisible);

                        // Security_Auth takes seven GRAPHICSTATISTICSGRAPH keys in a fixed order:
                        // group box, rank, only-one check, use-save-hide, then the three no-auth
                        // window keys. Three of those match parts already hidden above, and the
                        // hide calls run first in this method.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, Newcontrol, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // The view list tells the shared settings control which part Load sets up;
                        // here it is Auth only. The trailing null fills Load's last parameter.
                        Newcontrol.Load(PData, DrawData.Common,
                            new List<UserProper_CommonSetting.CommonSettingViews> (){ UserProper_CommonSetting.CommonSettingViews.Auth },
                            null);

                        // The undo pair is built the same way as in the script section: a copy
                        // with Common reset to Before, then a copy of the current object.
                        Newcontrol.EventPropertyChanged = (Before) =>
                        {
                            GraphicStatisticsGraph A = new GraphicStatisticsGraph();
                            A = iasm.Convert.CopyHwCommStruct(DrawData);
                            A.Common = Before;

                            GraphicStatisticsGraph B = new GraphicStatisticsGraph();
                            B = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(A, B);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the interlock section. The same settings control is restricted to the Visble view
        /// and set up from five interlock display keys: group box, use condition, trans type, bit
        /// number and area number.
        /// </summary>
        private void GraphicStatisticsGraph_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicStatisticsGraph DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), null, false);
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs,  ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_INTERLOCK), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Newcontrol = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Newcontrol);

                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, Newcontrol, 
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_INTERLOCK_DISPLAY_AREANUMBER);

                        // Set before Load, so the control already holds a new AddressExtend as its
                        // word-area default when Load runs. Of the sections here, only the
                        // interlock section sets it.
                        Newcontrol.WordAreaDefaultData = new AddressExtend();

                        // Only the Visble view is requested, so this instance of
                        // UserProper_CommonSetting serves the interlock display and not the auth
                        // or offset parts.
                        Newcontrol.Load(PData, DrawData.Common, 
                            new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble },
                            null);

                        // Edits here also change Common, so the undo pair restores Common from
                        // Before in copy A.
                        Newcontrol.EventPropertyChanged = (Before) =>
                        {
                            GraphicStatisticsGraph A = new GraphicStatisticsGraph();
                            A = iasm.Convert.CopyHwCommStruct(DrawData);
                            A.Common = Before;

                            GraphicStatisticsGraph B = new GraphicStatisticsGraph();
                            B = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(A, B);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the offset section. The settings control is restricted to the Offset view and set
        /// up from the offset group box key and the use-offset key.
        /// </summary>
        private void GraphicStatisticsGraph_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicStatisticsGraph DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""), null, false);
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs,  ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_OFFSET), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Newcontrol = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Newcontrol);

                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, Newcontrol, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_OFFSET_USEOFFSET);

                        // Load gets the same Common object as the security and interlock sections,
                        // so all three sections edit one shared Common of this graph.
                        Newcontrol.Load(PData, DrawData.Common,
                            new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset },
                            null);

                        // Copy A carries Common from before the offset edit, and copy B carries
                        // the graph after it.
                        Newcontrol.EventPropertyChanged = (Before) =>
                        {
                            GraphicStatisticsGraph A = new GraphicStatisticsGraph();
                            A = iasm.Convert.CopyHwCommStruct(DrawData);
                            A.Common = Before;

                            GraphicStatisticsGraph B = new GraphicStatisticsGraph();
                            B = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(A, B);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the script section for a GraphicStatisticsGraph. The steps match the
        /// GraphicPanelCircle script section, with GRAPHICSTATISTICSGRAPH keys and this type for
        /// the undo copies.
        /// </summary>
        private void GraphicStatisticsGraph_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicStatisticsGraph DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null, false);
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting Newcontrol = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(Newcontrol);

                        ReferenceStruct IsVisible = new ReferenceStruct() { IsVisble = false };
                        // The script input group box is hidden first, and the Script_Input call
                        // below still receives that group box's key.
                        Newcontrol.SET_SCRIPT_INPUT_GROUPBOX(IsVisible);

                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, Newcontrol, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, Newcontrol, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_SCRIPT_OUTPUT_USE);

                        // Load gets PData and Common only, with no view list, unlike the
                        // UserProper_CommonSetting sections.
                        Newcontrol.Load(PData, DrawData.Common);
                        // The undo pair restores Common from Before in copy A; copy B is the graph
                        // as it now stands.
                        Newcontrol.EventPropertyChanged = (Before) =>
                        {
                            GraphicStatisticsGraph A = new GraphicStatisticsGraph();
                            A = iasm.Convert.CopyHwCommStruct(DrawData);
                            A.Common = Before;

                            GraphicStatisticsGraph B = new GraphicStatisticsGraph();
                            B = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(A, B);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the common-effect section for a GraphicStatisticsGraph, editing
        /// GraphicLayer.FigureEffects with the same editor type and call order as the other
        /// common-effect sections.
        /// </summary>
        private void GraphicStatisticsGraph_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicStatisticsGraph DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs,  ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_TAB_COMMOMEFFECT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet Newcontrol = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(Newcontrol);

                        // The keys keep the same eight-position order as the other common-effect
                        // calls, so a key moved to another position would be read as a different
                        // setting.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, Newcontrol, 
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_GROUPBOX, 
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICSTATISTICSGRAPH_COMMEFFECT_BLINK_SPEED);

                        Newcontrol.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        // Before is the earlier FigureEffects. A holds it in place of the current
                        // effects, and B keeps the current ones.
                        Newcontrol.EventPropertyChanged = (Before) =>
                        {
                            GraphicStatisticsGraph A = new GraphicStatisticsGraph();
                            A = iasm.Convert.CopyHwCommStruct(DrawData);
                            A.GraphicLayer.FigureEffects = Before;

                            GraphicStatisticsGraph B = new GraphicStatisticsGraph();
                            B = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(A, B);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        private void GraphicRealTrend_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRealTrend DrawData)
        {

            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), null, false);
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_BASE), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the security section for a GraphicRealTrend. The same steps as the
        /// GraphicStatisticsGraph security section, with GRAPHICREALTREND keys and this type for
        /// the undo copies.
        /// </summary>
        private void GraphicRealTrend_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRealTrend DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null, false);
            this.TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICREALTREND_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Newcontrol = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Newcontrol);

                        // The four no-auth parts are hidden with one shared marker before
                        // Security_Auth runs, as in the statistics graph security section.
                        ReferenceStruct IsVisible = new ReferenceStruct() { IsVisble = false };
                        Newcontrol.SET_OBJECTAUTH_USENOAUTHWINDOW(IsVisible);
                        Newcontrol.SET_OBJECTAUTH_NOAUTHWINDOWID(IsVisible);
                        Newcontrol.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(IsVisible);
                        Newcontrol.SET_OBJECTAUTH_NOAUTHGROUP(IsVisible);

                        // The seven keys follow the same order as in the statistics graph call:
                        // group box, rank, only-one check, use-save-hide, then the three no-auth
                        // window keys.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, Newcontrol,
                            ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICREALTREND_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Only the Auth view is requested, so Load sets up just the auth part of
                        // the shared settings control for this trend object.
                        Newcontrol.Load(PData, DrawData.Common,
                            new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth },
                            null);

                        // A is the trend with Common reset to Before, and B is the trend as it now
                        // stands. UndoListManage receives A then B, like every other section here.
                        Newcontrol.EventPropertyChanged = (Before) =>
                        {
                            GraphicRealTrend A = new GraphicRealTrend();
                            A = iasm.Convert.CopyHwCommStruct(DrawData);
                            A.Common = Before;

                            GraphicRealTrend B = new GraphicRealTrend();
                            B = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(A, B);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }


    }


}
