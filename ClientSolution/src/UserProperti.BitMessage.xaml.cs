/*
 * Builds the collapsible property sections shown for three drawing object kinds,
 * GraphicWordWindows, GraphicBitMeg and GraphicWordMeg, and appends each section to MainSp. Every
 * method creates a PropertiGroupBox with a resource-looked-up title, passes it with its tab's
 * reference entry from DrawDataRefs to TabControl, and fills it only on first expansion through an
 * EventExpander handler guarded by a per-call flag. Inside that handler an editor control is
 * created, given reference-driven settings through RefControlSetting, and loaded from the captured
 * DrawData. Editors that report edits go through EventPropertyChanged, where two results of
 * CopyHwCommStruct on DrawData are built, the edited part is put into one of them, and both go to
 * UndoListManage as new and old state. The class fields PData, DrawPannel, item, ToggleStyle and
 * MainSp must be ready before any of these methods runs.
 */
using DevExpress.Xpf.NavBar;
using sydetro;
using LibrarySolution;
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;

namespace ClientSolution
{
    /// <summary>
    /// UserProperti.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class UserProperti : UserControl, IComponentConnector
    {
       
        /// <summary>
        /// Adds the offset section for a GraphicWordWindows; the editor inside is built lazily, so
        /// calling this only costs an empty group box until the user expands it.
        /// </summary>
        void GraphicWordWindows_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordWindows DrawData)
        {
            // The title comes from GetAppResource with a resource key and a Korean text; the final
            // null argument is passed through to PropertiGroupBox unchanged.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""), null);

            // GetRefInfo picks this section's tab entry out of DrawDataRefs by key, and TabControl
            // receives it together with the group box before any content exists.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_OFFSET), GroupBoxControl);

            // Each call gets its own flag captured by the closure below, so two sections never
            // share first-load state.
            bool isFirstLoad = true;
            // Collapsing and re-expanding fires this again, but the flag stops a second editor
            // from being added or reloaded; the editor keeps whatever state it had after its first
            // load.
            GroupBoxControl.EventExpander = delegate (bool isExpander)
            {
                if (isExpander)
                {
                    // Only the first expansion builds the editor; the editor is added to the box
                    // before the reference settings and Load are applied to it.
                    if (isFirstLoad)
                    {

                        UserProper_CommonSetting item = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(item);


                        // Offset_Setting receives the reference table, the target machine from
                        // PData and the two offset keys so the editor parts can be set up for this
                        // object kind before data is loaded into it.
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, item, ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OFFSET_USEOFFSET);


                        // The single-entry view list asks the shared settings editor for its
                        // offset view only; other object kinds pass Auth or Visble to the same
                        // control.
                        item.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>()
                            {
                                UserProper_CommonSetting.CommonSettingViews.Offset

                            });

                        // Called with the edited CommonSetting; for example, after an offset edit,
                        // After carries that setting while OldData keeps DrawData's existing
                        // Common, and every other field of both comes from DrawData.
                        item.EventPropertyChanged = delegate (CommonSetting Before)
                        {
                            GraphicWordWindows After = new GraphicWordWindows();
                            // The result of CopyHwCommStruct replaces the instance created on the
                            // line before, so only the returned object is used.
                            After = iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(DrawData);
                            After.Common = Before;

                            GraphicWordWindows OldData = new GraphicWordWindows();
                            // Both objects come from the same DrawData captured when the section
                            // was built, so the undo pair reflects that instance and not any later
                            // replacement of it.
                            OldData = iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(DrawData);


                            // UndoListManage takes the new state first and the old state second;
                            // swapping the arguments would swap what undo and redo restore.
                            UndoListManage(After, OldData);

                        };


                        // Cleared only after the handler is hooked up, so an exception earlier in
                        // this block leaves the flag set and the next expansion tries the whole
                        // build again.
                        isFirstLoad = false;
                    }
                }
            };


            // The section is added at once while its content is still empty; the order in which
            // these methods are called fixes the order of sections in MainSp.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Script section for GraphicWordWindows, built the same lazy way but with the script
        /// editor instead of the shared settings editor.
        /// </summary>
        void GraphicWordWindows_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordWindows DrawData)
        {

            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = delegate (bool IsExpander)
            {
                if (IsExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting item = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(item);


                        // A ReferenceStruct with IsVisble set to false is handed to the script
                        // input group box setter before RefControlSetting runs on the same editor.
                        ReferenceStruct NotUseRef = new ReferenceStruct();
                        NotUseRef.IsVisble = false;
                        item.SET_SCRIPT_INPUT_GROUPBOX(NotUseRef);


                        // Input and output are configured by two separate calls, each with its own
                        // group box key and use key for this object kind.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, item, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, item, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_SCRIPT_OUTPUT_USE);


                        // This Load takes no view list, unlike the shared settings editor, and
                        // reads the object's Common setting.
                        item.Load(PData, DrawData.Common);
                        // Edits arrive as a whole CommonSetting, which replaces Common in the new
                        // state while the old state keeps DrawData's current value.
                        item.EventPropertyChanged = delegate (CommonSetting Before)
                        {
                            GraphicWordWindows After = new GraphicWordWindows();
                            After = iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(DrawData);
                            After.Common = Before;

                            GraphicWordWindows OldData = new GraphicWordWindows();
                            OldData = iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(DrawData);


                            UndoListManage(After, OldData);

                        };

                        // Set only after both the load and the change handler are in place, so
                        // later expansions skip straight past this block.
                        isFirstLoad = false;
                    }
                }
            };



            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Base section for GraphicBitMeg; unlike the other sections, no change handler is attached
        /// here and the editor receives the data objects directly.
        /// </summary>
        void GraphicBitMeg_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitMeg DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), null);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_BASE), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = delegate (bool IsExpander)
            {
                if (IsExpander)
                {
                    if (isFirstLoad)
                    {
                        // The local item shadows the class field of the same name, which is why
                        // the field is reached as this.item on the Load line.
                        UserProper_BitMessage_Base item = new UserProper_BitMessage_Base();
                        GroupBoxControl.AddUIElement(item);

                        // The editor gets PData, DrawPannel, the class field item and the captured
                        // DrawData, so any edits it makes are handled inside it rather than
                        // through UndoListManage here.
                        item.Load(PData, DrawPannel, this.item, DrawData);

                        isFirstLoad = false;
                    }
                }
            };



            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Security section for GraphicBitMeg, built on the shared settings editor with its Auth
        /// view.
        /// </summary>
        void GraphicBitMeg_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitMeg DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = delegate (bool IsExpander)
            {
                if (IsExpander)
                {
                    if (isFirstLoad)
                    {

                        UserProper_CommonSetting item = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(item);


                        // One hidden ReferenceStruct instance is shared by all four setters below,
                        // so changing it after these calls would affect every part it was handed
                        // to.
                        ReferenceStruct NotUseRef = new ReferenceStruct();
                        NotUseRef.IsVisble = false;
                        item.SET_OBJECTAUTH_USENOAUTHWINDOW(NotUseRef);
                        item.SET_OBJECTAUTH_NOAUTHWINDOWID(NotUseRef);
                        item.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(NotUseRef);
                        // Of the four hidden parts, only NOAUTHGROUP has no key among those passed
                        // to Security_Auth below, which runs after these setters on the same
                        // editor.
                        item.SET_OBJECTAUTH_NOAUTHGROUP(NotUseRef);


                        // Security_Auth receives seven GraphicBitMeg keys covering the group box,
                        // rank, single check, save-hide and the no-auth window parts.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, item,
                            ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICBITMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // The Auth view limits the shared settings editor to its security controls
                        // for this section.
                        item.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>()
                        {
                                UserProper_CommonSetting.CommonSettingViews.Auth
                        });


                        // Same undo pattern as the other shared-settings sections: the edited
                        // CommonSetting goes into a GraphicBitMeg built from DrawData, paired with
                        // an unedited one.
                        item.EventPropertyChanged = delegate (CommonSetting Before)
                        {
                            GraphicBitMeg After = new GraphicBitMeg();
                            After = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);
                            After.Common = Before;

                            GraphicBitMeg OldData = new GraphicBitMeg();
                            OldData = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);


                            UndoListManage(After, OldData);

                        };

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Interlock section for GraphicBitMeg, using the shared settings editor with its Visble
        /// view.
        /// </summary>
        void GraphicBitMeg_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitMeg DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), null);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_INTERLOCK), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = delegate (bool IsExpander)
            {
                if (IsExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting item = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(item);


                        // interLock_Display gets the display group box, use-condition, transfer
                        // type, bit number and area number keys for this object kind.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, item,
                            ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICBITMEG_INTERLOCK_DISPLAY_AREANUMBER);

                        // A new AddressExtend is assigned to WordAreaDefaultData before Load runs,
                        // so it is already in place when the editor loads Common.
                        item.WordAreaDefaultData = new AddressExtend();


                        // Visble is the view requested here, so this section and the security
                        // section show different parts of the same editor type.
                        item.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>()
                            {
                                UserProper_CommonSetting.CommonSettingViews.Visble
                            });

                        // Interlock edits also come back as a CommonSetting and replace Common in
                        // the new GraphicBitMeg state.
                        item.EventPropertyChanged = delegate (CommonSetting Before)
                        {
                            GraphicBitMeg After = new GraphicBitMeg();
                            After = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);
                            After.Common = Before;

                            GraphicBitMeg OldData = new GraphicBitMeg();
                            OldData = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);


                            UndoListManage(After, OldData);

                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Offset section for GraphicBitMeg; identical in shape to the GraphicWordWindows offset
        /// section but with GraphicBitMeg keys and types.
        /// </summary>
        void GraphicBitMeg_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitMeg DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""), null);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_OFFSET), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = delegate (bool IsExpander)
            {
                if (IsExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting item = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(item);


                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, item, ReferenceFileFunc.GRAPHICBITMEG_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_OFFSET_USEOFFSET);


                        // Requests only the Offset view, matching the keys passed to
                        // Offset_Setting just above.
                        item.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>()
                            {
                                UserProper_CommonSetting.CommonSettingViews.Offset
                            });


                        // Builds the undo pair as GraphicBitMeg objects, so the generic argument
                        // of CopyHwCommStruct must match DrawData's type.
                        item.EventPropertyChanged = delegate (CommonSetting Before)
                        {
                            GraphicBitMeg After = new GraphicBitMeg();
                            After = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);
                            After.Common = Before;

                            GraphicBitMeg OldData = new GraphicBitMeg();
                            OldData = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);


                            UndoListManage(After, OldData);

                        };


                        isFirstLoad = false;
                    }
                }
            };


            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Script section for GraphicBitMeg, mirroring the GraphicWordWindows script section with
        /// GraphicBitMeg keys.
        /// </summary>
        void GraphicBitMeg_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitMeg DrawData)
        {

            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = delegate (bool IsExpander)
            {
                if (IsExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting item = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(item);

                        // The script input group box is given a hidden reference first, then
                        // Script_Input and Script_Output apply their own keys to the same editor.
                        ReferenceStruct NotUseRef = new ReferenceStruct();
                        NotUseRef.IsVisble = false;
                        item.SET_SCRIPT_INPUT_GROUPBOX(NotUseRef);


                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, item, ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, item, ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITMEG_SCRIPT_OUTPUT_USE);

                        // Loaded from Common after both script reference calls, so the editor is
                        // configured before it shows data.
                        item.Load(PData, DrawData.Common);
                        item.EventPropertyChanged = delegate (CommonSetting Before)
                        {
                            GraphicBitMeg After = new GraphicBitMeg();
                            After = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);
                            After.Common = Before;

                            GraphicBitMeg OldData = new GraphicBitMeg();
                            OldData = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);


                            UndoListManage(After, OldData);

                        };

                        isFirstLoad = false;
                    }
                }
            };


            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Common effect section for GraphicBitMeg, editing GraphicLayer.FigureEffects instead of
        /// Common.
        /// </summary>
        void GraphicBitMeg_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitMeg DrawData)
        {
            // This PropertiGroupBox is built with two arguments, without the trailing null the
            // other sections pass.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITMEG_TAB_COMMOMEFFECT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = delegate (bool IsExpander)
            {
                if (IsExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet item = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(item);


                        // CommonEffectSetting receives shadow keys (use, group box, color,
                        // distance, direction) followed by blink keys (group box, use, speed).
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, item,
                            ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITMEG_COMMEFFECT_BLINK_SPEED);

                        // The effect editor takes the class field item first, then the figure
                        // effects and PData, an argument order different from the settings
                        // editors.
                        item.Load(this.item, DrawData.GraphicLayer.FigureEffects, PData);
                        // Edits arrive as a CommonEffect rather than a CommonSetting, so this
                        // handler writes into a different part of the object.
                        item.EventPropertyChanged = delegate (CommonEffect Before)
                        {
                            GraphicBitMeg After = new GraphicBitMeg();
                            After = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);
                            // Only GraphicLayer.FigureEffects is replaced in the new state; Common
                            // and the rest of GraphicLayer stay as in DrawData.
                            After.GraphicLayer.FigureEffects = Before;

                            GraphicBitMeg OldData = new GraphicBitMeg();
                            OldData = iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(DrawData);

                            UndoListManage(After, OldData);

                        };


                        isFirstLoad = false;
                    }
                }
            };


            MainSp.Children.Add(GroupBoxControl);
        }


        /// <summary>
        /// Base section for GraphicWordMeg; like the bit message base section, it has no change
        /// handler and hands the data objects straight to its editor.
        /// </summary>
        void GraphicWordMeg_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordMeg DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), null);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_BASE), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = delegate (bool IsExpander)
            {
                if (IsExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_WordMessage_Base item = new UserProper_WordMessage_Base();
                        GroupBoxControl.AddUIElement(item);

                        // Passes this.PData explicitly, the same field the other sections reach as
                        // PData, together with DrawPannel, the class field item and DrawData.
                        item.Load(this.PData, DrawPannel, this.item, DrawData);

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Display section for GraphicWordMeg holding two editors, one for background fill and one
        /// for the outline, each with its own change handler.
        /// </summary>
        void GraphicWordMeg_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordMeg DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(this.ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시", "", "", ""), null);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_DIAPLY), GroupBoxControl);


            // This flag guards both editors together, so they are always built and loaded as a
            // pair on the first expansion.
            bool isFirstFillDataLoad = true;
            GroupBoxControl.EventExpander = delegate (bool ex)
            {
                if (ex)
                {
                    if (isFirstFillDataLoad)
                    {
                        // A StackPanel holds the fill editor above the line editor, because the
                        // group box is given a single element.
                        StackPanel sp = new StackPanel();

                        UserProper_FillSetting backFillData = new UserProper_FillSetting();
                        UserProper_LineSetting backLineData = new UserProper_LineSetting();


                        sp.Children.Add(backFillData);
                        sp.Children.Add(backLineData);

                        // The panel is added to the group box before either editor is configured
                        // or loaded.
                        GroupBoxControl.AddUIElement(sp);


                        // FillSetting receives the full set of background fill keys for
                        // GraphicWordMeg, covering fill type, solid, gradient, pattern, image and
                        // vector stretch, find buttons, base shape, mask and blink.
                        RefControlSetting.FillSetting(DrawDataRefs, PData.TargetMachine, backFillData,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GROUPBOX,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_TYPE,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_SOLIDFILL,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GRADIENT,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERN,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNFORECOLOR,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PATTERNBACKCOLOR,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBRARY,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_IMAGEIMAGESTRECH,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTORIMAGESTRECH,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFAULTLIBESTRECH,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PROJECTFIND,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_FIND,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_PROJECTFIND,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_VECTOR_FIND,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_PROJECTFIND,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_FIND,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_GIF_EDIT,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_DEFALUTLIB,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_PROJECTFIND,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_PART_FIND,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPEFLATECOLOR,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BASESHAPETYPE,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_GROUPBOX,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_TYPE,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_MASK_PATTERN,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_GROUPBOX,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_USEED,
                                                                     ReferenceFileFunc.GRAPHICWORDMEG_BACK_FILL_BLINK_SPEED);

                        // No local named item exists in this block, so item here is the class
                        // field; the fill editor loads the whole Background collection rather than
                        // a single entry.
                        backFillData.LoadArray(PData, item, DrawPannel, DrawData.GraphicLayer.Background);


                        // Line display and the title text are set before LineSetting and
                        // SETLineList, so both see them when they run.
                        backLineData.IsUseLineShow = true;
                        backLineData.IsUseCharTitle = iasm.Module.GetAppResource("__SYS_0599", "사용", "", "", "");

                        // LineSetting uses the frame keys for this object kind, covering use,
                        // color, thickness, dash, line style and blink.
                        RefControlSetting.LineSetting(DrawDataRefs, PData.TargetMachine, backLineData,
                                                                   ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_GROUPBOX,
                                                                   ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_USELINE,
                                                                   ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_COLOR,
                                                                   ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_THICKNESS,
                                                                   ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_DASH,
                                                                   ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_LINESTYLE,
                                                                   ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_GROUPBOX,
                                                                   ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_USEED,
                                                                   ReferenceFileFunc.GRAPHICWORDMEG_BACK_FREAME_BLINK_SPEED);

                        // As with the fill editor, item is the class field and the whole OutLine
                        // collection is passed in.
                        backLineData.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);

                        // The editor reports which background entry changed; with Index 1 only the
                        // second element of the new state's Background list is replaced and the
                        // rest keep their values from DrawData.
                        backFillData.EventPropertyChanged = delegate (FillSetting Before, int Index)
                        {
                            GraphicWordMeg After = new GraphicWordMeg();
                            // The cast requires Background to be a List<FillSetting> at run time
                            // or it throws InvalidCastException, and an Index outside the list
                            // throws ArgumentOutOfRangeException before UndoListManage is reached.
                            After = iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(DrawData);
                            ((List<FillSetting>)After.GraphicLayer.Background)[Index] = Before;


                            GraphicWordMeg OldData = new GraphicWordMeg();
                            OldData = iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(DrawData);


                            UndoListManage(After, OldData);

                        };

                        // Works like the fill handler but replaces one entry of the OutLine list,
                        // under the same cast and index rules for List<LineSetting>.
                        backLineData.EventPropertyChanged = delegate (LineSetting Before, int Index)
                        {
                            GraphicWordMeg After = new GraphicWordMeg();
                            After = iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(DrawData);
                            ((List<LineSetting>)After.GraphicLayer.OutLine)[Index] = Before;



                            GraphicWordMeg OldData = new GraphicWordMeg();
                            OldData = iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(DrawData);

                            UndoListManage(After, OldData);

                        };




                        // Set once both handlers are attached, so re-expanding never creates a
                        // second fill or line editor.
                        isFirstFillDataLoad = false;
                    }
                }
            };

            // Appended immediately like every other section, with the two editors created only
            // when the user first expands it.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
