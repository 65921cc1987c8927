/*
 * Builds the property-panel sections for the bit switch and word switch drawing objects inside the
 * UserProperti control. Each method creates a PropertiGroupBox titled from an app resource key,
 * registers it through TabControl with the reference info for its tab key, and appends it to
 * MainSp at once. The editor inside a box is built only on the first expand, guarded by a flag
 * captured in the expand handler's closure. Most editors then report edits through
 * EventPropertyChanged, and the handler passes a before copy and an after copy of DrawData to
 * UndoListManage. All methods share PData, item, DrawPannel, ToggleStyle and MainSp from the rest
 * of the class.
 */
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        #region ===================> [ GraphicBitSwitch 형식 프로퍼티 영역 ]
        /// <summary>
        /// Adds the interlock section for a bit switch. The box joins MainSp right away, but its
        /// UserProper_CommonSetting editor is built on the first expand and bound to
        /// DrawData.Common with only the Visble and Enable views.
        /// </summary>
        private void GraphicBitSwitch_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitSwitch DrawData)
        {
            // The title comes from the app resource table by key. isExpander: false is passed here
            // as in most sections, while GraphicBitSwitch_COMMOMEFFECT omits it and takes the
            // constructor's default.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0602"), isExpander: false);
            // Hands TabControl the reference info found in DrawDataRefs under this section's tab
            // key, together with the box it belongs to.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_INTERLOCK), GroupBoxControl);

            // Each call of this method gets its own flag, captured by the closure below. Because
            // of it, later expand events do not build and add a second editor to the same box.
            bool isFirstLoad = true;
            // The handler gets the expanded state as a bool and acts only on true. A collapse
            // leaves the already built editor in place.
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The editor is added to the box first and is configured and loaded
                        // afterwards, on the same instance.
                        UserProper_CommonSetting Setting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Setting);

                        //==확장 데이터 설정
                        RefControlSetting.interLock_Display(DrawDataRefs,PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_AREANUMBER);
                        // Together with the display call above, this passes the reference list,
                        // PData.TargetMachine, the editor and the key constants for one interlock
                        // group. Both calls come before Load, so the editor is set up from the
                        // reference entries before the object's data goes into it.
                        RefControlSetting.interLock_Control(DrawDataRefs,PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_AREANUMBER);
                        // A fresh AddressExtend is assigned before Load is called, so it is
                        // already in place when Load runs.
                        Setting.WordAreaDefaultData = new AddressExtend();
                        // Load gets PData, the object's Common block and the views to show, here
                        // Visble and Enable.
                        Setting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews> { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });

                        // Receives the Common value as it was before the edit.
                        Setting.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            // The new instance is replaced at once by the copy taken on the next
                            // line, and only that copy is used.
                            GraphicBitSwitch WorkBefore = new GraphicBitSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Puts the pre-edit Common back into the copy, so WorkBefore stands
                            // for the object before this edit while all other members match the
                            // current DrawData.
                            WorkBefore.Common = Before;

                            GraphicBitSwitch WorkAfter = new GraphicBitSwitch();
                            // WorkAfter is a copy of DrawData as it stands when the handler runs.
                            // UndoListManage receives the pair in before, after order.
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(WorkBefore, WorkAfter);
                        };
                        // Cleared only after the editor is loaded and its handler is set, so the
                        // next expand skips this whole block.
                        isFirstLoad = false;
                    }
                }
            });

            //==컨트롤 추가
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Offset section for a bit switch. It follows the same lazy pattern as the interlock
        /// section, but Offset_Setting configures the editor from the offset group key and the
        /// use-offset key, and only the Offset view is shown.
        /// </summary>
        private void GraphicBitSwitch_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitSwitch DrawData)
        {
            // Same resource key as GraphicWordSwitch_OFFSET, so both switch kinds show the same
            // title for this section.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0603"), isExpander: false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_OFFSET), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Setting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Setting);

                        //==확장 데이터 설정
                        RefControlSetting.Offset_Setting(DrawDataRefs,PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_USEOFFSET);
                        // Unlike the interlock sections, no WordAreaDefaultData is assigned before
                        // this Load.
                        Setting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews> { UserProper_CommonSetting.CommonSettingViews.Offset });

                        Setting.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicBitSwitch WorkBefore = new GraphicBitSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Only Common is rewound in the before copy, because Common is what
                            // this editor changes.
                            WorkBefore.Common = Before;

                            GraphicBitSwitch WorkAfter = new GraphicBitSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(WorkBefore, WorkAfter);
                        };
                        // Marks the editor as built for this box only. Another call of this method
                        // creates a new box with its own flag.
                        isFirstLoad = false;
                    }
                }
            });

            //==컨트롤 추가
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Script section for a bit switch. It uses UserProper_ScriptSetting instead of the common
        /// setting editor, and its input and output groups are configured from their own reference
        /// keys.
        /// </summary>
        private void GraphicBitSwitch_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitSwitch DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0183"), isExpander: false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting Setting = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(Setting);

                        // The input group is configured first and the output group second, both
                        // before Load.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_USE);
                        // This Load takes no view list, only PData and DrawData.Common.
                        Setting.Load(PData, DrawData.Common);

                        // The script editor still reports a CommonSetting, so the undo pair is
                        // built by swapping Common, as in the other Common-based sections.
                        Setting.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicBitSwitch WorkBefore = new GraphicBitSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            WorkBefore.Common = Before;

                            GraphicBitSwitch WorkAfter = new GraphicBitSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(WorkBefore, WorkAfter);
                        };
                        // Set last, after the handler is in place.
                        isFirstLoad = false;
                    }
                }
            });

            //==컨트롤 추가
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Common effect section for a bit switch. It edits DrawData.GraphicLayer.FigureEffects
        /// instead of Common, so its undo copy rewinds FigureEffects.
        /// </summary>
        private void GraphicBitSwitch_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitSwitch DrawData)
        {
            // The isExpander argument is left out here, so this box takes the constructor's
            // default for it.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604"));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITSWITCH_TAB_COMMOMEFFECT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The effect editor is created and added before it is configured, like the
                        // other editors.
                        UserProper_CommEffectSet uc = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(uc);

                        // One call configures both effect groups from their reference keys: the
                        // shadow group (used flag, colour, distance, direction) and the blink
                        // group (used flag, speed).
                        RefControlSetting.CommonEffectSetting(DrawDataRefs,PData.TargetMachine, uc, ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_SPEED);

                        // Load receives item as well as the FigureEffects block and PData. The
                        // change handler is attached after Load.
                        uc.Load(item,DrawData.GraphicLayer.FigureEffects, PData);
                        uc.EventPropertyChanged = (CommonEffect Before) =>
                        {
                            GraphicBitSwitch WorkBefore = new GraphicBitSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Restores the pre-edit FigureEffects in the copy. The rest of the
                            // object, Common included, stays as it is now.
                            WorkBefore.GraphicLayer.FigureEffects = Before;

                            GraphicBitSwitch WorkAfter = new GraphicBitSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Same before, after order as in the Common-based sections.
                            UndoListManage(WorkBefore, WorkAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            });

            // The box is appended at once, so the order in which these section methods are called
            // sets the order of sections in MainSp.
            MainSp.Children.Add(GroupBoxControl);
        }


        #endregion

        #region ===================> [ GraphicWordSwitch 형식 프로퍼티 영역 ]
        /// <summary>
        /// Base section for a word switch. Load gets PData, DrawPannel, item and the whole
        /// DrawData, and this method sets no change callback of its own.
        /// </summary>
        private void GraphicWordSwitch_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordSwitch DrawData)
        {
            // Title from the resource table by key, with isExpander: false as in the other word
            // switch sections.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038"), isExpander: false);
            // Uses the word switch base tab key, so the reference info comes from the
            // GRAPHICWORDSWITCH entries.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_BASE), GroupBoxControl);

            // Flag captured by the closure, one per call, as in the other sections.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_WordSwitch_Base Setting = new UserProper_WordSwitch_Base();
                        // The editor is added before Load, matching the order used in every other
                        // section.
                        GroupBoxControl.AddUIElement(Setting);

                        //==확장 데이터 설정
                        Setting.Load(PData, DrawPannel, item, DrawData);

                        // After this no later expand reloads the base editor, even if DrawData
                        // changes while the box stays built.
                        isFirstLoad = false;
                    }
                }
            });

            //==컨트롤 추가
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Display section for a word switch. A fill editor and a line editor share one box and are
        /// bound to the Background and OutLine arrays of the graphic layer.
        /// </summary>
        private void GraphicWordSwitch_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordSwitch DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598"), isExpander: false);
            // The tab key constant is spelled DIAPLY and is used here as it stands.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_DIAPLY), GroupBoxControl);

            // A separate flag name, but the same one-time guard as the isFirstLoad flags.
            bool isFirstFillDataLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool ex) =>
            {
                if (ex)
                {
                    if (isFirstFillDataLoad)
                    {
                        // The panel holds both editors because the box gets a single added
                        // element.
                        StackPanel FillLineStackPanel = new StackPanel();

                        //==배경, 점멸색
                        UserProper_FillSetting FillSet = new UserProper_FillSetting();

                        UserProper_LineSetting LineSet = new UserProper_LineSetting();

                        // Fill is added before line, so the fill editor appears above the line
                        // editor in the panel.
                        FillLineStackPanel.Children.Add(FillSet);
                        FillLineStackPanel.Children.Add(LineSet);
                        GroupBoxControl.AddUIElement(FillLineStackPanel);

                        // Both editors receive their whole array. Later change events name the
                        // changed entry by its index.
                        FillSet.LoadArray(PData, item, DrawPannel, DrawData.GraphicLayer.Background);
                        LineSet.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);

                        // Index picks the Background entry that changed. For example, an edit to
                        // entry 1 copies DrawData and puts Before into
                        // WorkBefore.GraphicLayer.Background[1], while entry 0 and any others keep
                        // their current values.
                        FillSet.EventPropertyChanged = (FillSetting Before, int Index) =>
                        {
                            GraphicWordSwitch WorkBefore = new GraphicWordSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // This indexing assumes the copy's Background array has an entry at
                            // Index, as the original array has.
                            WorkBefore.GraphicLayer.Background[Index] = Before;

                            GraphicWordSwitch WorkAfter = new GraphicWordSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // WorkAfter holds every entry as it is now, including the changed one.
                            UndoListManage(WorkBefore, WorkAfter);
                        };

                        //==선 색상 스타일
                        LineSet.EventPropertyChanged = (LineSetting Before, int Index) =>
                        {
                            GraphicWordSwitch WorkBefore = new GraphicWordSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Same scheme for the outline: only OutLine[Index] is rewound in the
                            // before copy.
                            WorkBefore.GraphicLayer.OutLine[Index] = Before;

                            GraphicWordSwitch WorkAfter = new GraphicWordSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Fill and line edits each record their own undo pair.
                            UndoListManage(WorkBefore, WorkAfter);
                        };

                        // Set after both handlers are attached, so a second expand does not build
                        // the panel again.
                        isFirstFillDataLoad = false;
                    }
                }
                else
                {
                }
            });
            // Added to MainSp before the first expand, like the other sections.
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Output character section for a word switch, bound to the Char array of the graphic
        /// layer.
        /// </summary>
        private void GraphicWordSwitch_Char(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordSwitch DrawData)
        {
            // Named CharTab here instead of GroupBoxControl, but it is used the same way.
            PropertiGroupBox CharTab = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0600"), isExpander: false);
            //출력문자 프로퍼티 그룹박스
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_CHAR), CharTab);
            // One-time guard for this box, captured by the closure.
            bool isFirstCharDataLoad = true;
            CharTab.EventExpander = new Action<bool>((bool ex) =>
            {
                if (ex)
                {
                    if (isFirstCharDataLoad)
                    {
                        UserProper_CharSetting wordchar = new UserProper_CharSetting();
                        // These two settings are applied before the editor is added and filled.
                        // The first hides the character group part of the editor, and the second
                        // switches its inner character control to high-quality fonts.
                        wordchar.isCharGroupVisble = false;
                        wordchar.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(wordchar);

                        // The data type list holds only Font, and the string array passed last is
                        // empty.
                        wordchar.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<LibrarySolution.CharDataType> { LibrarySolution.CharDataType.Font }, new string[] { });

                        // Index selects the Char entry whose pre-edit value is restored in the
                        // before copy.
                        wordchar.EventPropertyChanged = (CharSetting Before, int Index) =>
                        {
                            GraphicWordSwitch WorkBefore = new GraphicWordSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Only Char[Index] is rewound. All other character entries in
                            // WorkBefore match the current DrawData.
                            WorkBefore.GraphicLayer.Char[Index] = Before;

                            GraphicWordSwitch WorkAfter = new GraphicWordSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(WorkBefore, WorkAfter);
                        };
                        // After this, expanding the box again only shows the existing editor.
                        isFirstCharDataLoad = false;
                    }
                }
                else
                {
                }
            });
            // Appended to MainSp immediately, before any content is built.
            MainSp.Children.Add(CharTab);

        }
        /// <summary>
        /// Security section for a word switch. The common editor shows only the Auth and Click
        /// views.
        /// </summary>
        private void GraphicWordSwitch_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordSwitch DrawData)
        {
            // Title from the resource table by key, with isExpander: false.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601"), isExpander: false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // Same editor type as the interlock and offset sections. The views passed
                        // to Load decide which parts are shown.
                        UserProper_CommonSetting Setting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Setting);

                        //==확장 데이터 설정
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICWORDSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // Two configuration calls come before Load. Security_Auth gets the rank,
                        // single-check, save-hide and no-auth window keys, and
                        // Security_ClickOption gets the minimum click time and confirm window
                        // keys.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICWORDSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        // Only Auth and Click are listed, so these are the views this section
                        // shows.
                        Setting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews> { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });

                        // Like every Common-based handler, it rewinds the whole Common block in
                        // the before copy.
                        Setting.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicWordSwitch WorkBefore = new GraphicWordSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            WorkBefore.Common = Before;

                            GraphicWordSwitch WorkAfter = new GraphicWordSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(WorkBefore, WorkAfter);
                        };
                        // Guard cleared once the editor is wired.
                        isFirstLoad = false;
                    }
                }
            });

            //==컨트롤 추가
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Interlock section for a word switch. It matches GraphicBitSwitch_INTERLOCK step for
        /// step, but uses the GRAPHICWORDSWITCH reference keys and GraphicWordSwitch copies.
        /// </summary>
        private void GraphicWordSwitch_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordSwitch DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0602"), isExpander: false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_INTERLOCK), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Setting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Setting);

                        //==확장 데이터 설정
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_DISPLAY_AREANUMBER);
                        // Display interlock first, control interlock second, both before Load.
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICWORDSWITCH_INTERLOCK_CONTROL_AREANUMBER);
                        // Assigned before Load, as in the bit switch version.
                        Setting.WordAreaDefaultData = new AddressExtend();
                        // The same Visble and Enable views as the bit switch interlock.
                        Setting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews> { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });

                        Setting.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicWordSwitch WorkBefore = new GraphicWordSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // The pre-edit Common goes into the before copy.
                            WorkBefore.Common = Before;

                            GraphicWordSwitch WorkAfter = new GraphicWordSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Undo pair in before, after order.
                            UndoListManage(WorkBefore, WorkAfter);
                        };
                        // One-time guard cleared.
                        isFirstLoad = false;
                    }
                }
            });

            //==컨트롤 추가
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Offset section for a word switch. Same steps as GraphicBitSwitch_OFFSET, with the word
        /// switch offset keys.
        /// </summary>
        private void GraphicWordSwitch_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordSwitch DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0603"), isExpander: false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_OFFSET), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Setting = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Setting);

                        //==확장 데이터 설정
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICWORDSWITCH_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_OFFSET_USEOFFSET);
                        // Only the Offset view is shown.
                        Setting.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews> { UserProper_CommonSetting.CommonSettingViews.Offset });

                        Setting.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicWordSwitch WorkBefore = new GraphicWordSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Rewinds Common in the before copy.
                            WorkBefore.Common = Before;

                            GraphicWordSwitch WorkAfter = new GraphicWordSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(WorkBefore, WorkAfter);
                        };
                        // Guard cleared after wiring.
                        isFirstLoad = false;
                    }
                }
            });

            //==컨트롤 추가
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Script section for a word switch. Same steps as GraphicBitSwitch_Script, with the word
        /// switch script keys.
        /// </summary>
        private void GraphicWordSwitch_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordSwitch DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0183"), isExpander: false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDSWITCH_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting Setting = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(Setting);

                        //==확장 데이터 설정
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_INPUT_USE);
                        // The output group is configured after the input group and before Load.
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, Setting, ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICWORDSWITCH_SCRIPT_OUTPUT_USE);
                        // This Load takes no view list.
                        Setting.Load(PData, DrawData.Common);

                        Setting.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicWordSwitch WorkBefore = new GraphicWordSwitch();
                            WorkBefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // The before copy takes the pre-edit Common, and the after copy
                            // matches the current DrawData.
                            WorkBefore.Common = Before;

                            GraphicWordSwitch WorkAfter = new GraphicWordSwitch();
                            WorkAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(WorkBefore, WorkAfter);
                        };
                        // After this, a later expand of this box skips the setup.
                        isFirstLoad = false;
                    }
                }
            });

            //==컨트롤 추가
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion

    }

}
