/*
 * Builds the property-panel sections for a GraphicASCIIInput drawing object: display (fill and
 * outline), character, security, interlock, offset, script and condition-based display. Each
 * method creates a collapsible PropertiGroupBox, registers it with TabControl under its own tab
 * reference key, and adds it to MainSp at once, while the editor controls inside are built only
 * when the box is first expanded. On that first expansion the controls are set up through
 * RefControlSetting with the object's reference entries, filled from DrawData and PData, and given
 * a change handler. Every handler builds a pair of GraphicASCIIInput copies and passes it to
 * UndoListManage, so edits made in any section go through the same undo path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Reflection;
using sydetro.Type;
using LibrarySolution;
using GraphicDrawingPannelLibrary;


namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        /// <summary>
        /// Builds the display section, where the fill editor and the outline editor share one
        /// StackPanel so they appear as a single block inside the group box.
        /// </summary>
        void GraphicASCIIInput_Display(SortedList<String, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {
            PropertiGroupBox GroupBoxControl;
            // The title comes from GetAppResource with key __SYS_0598 and the Korean text passed
            // alongside it; every section in this file builds its title the same way with its own
            // key.
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시", "", "", ""));
            // The group box goes to TabControl together with the reference info looked up for the
            // display tab key; each section repeats this pairing with its own
            // GRAPHICASCIIINPUT_TAB_ key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_DIAPLY), GroupBoxControl);

            // Captured by the expander lambda, this flag lives as long as the group box, so the
            // editors are created once, on the first expansion; calling this method again makes a
            // new group box with its own flag starting at true.
            bool isFirstFillDataLoad = true;
            GroupBoxControl.EventExpander = (ex) =>
            {
                //확장될때
                if (ex)
                {
                    // Later expansions skip this block and show the controls that are already
                    // there; the collapse branch does nothing, so controls and their state stay in
                    // place while the section is closed.
                    if (isFirstFillDataLoad)
                    {
                        // Both editors are created and put into the group box before
                        // RefControlSetting and the load calls touch them.
                        StackPanel SP = new StackPanel();
                        UserProper_FillSetting BackColor = new UserProper_FillSetting();
                        UserProper_LineSetting OutLine = new UserProper_LineSetting();
                        SP.Children.Add(BackColor);
                        SP.Children.Add(OutLine);
                        // The StackPanel is added to the group box before any setting is applied,
                        // so the configuration below works on controls that are already part of
                        // the panel.
                        GroupBoxControl.AddUIElement(SP);
                        //External Section Start
                        RefControlSetting.FillSetting(DrawDataRefs, PData.TargetMachine, BackColor,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_SOLIDFILL,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GRADIENT,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERN,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNBACKCOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBESTRECH,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_PROJECTFIND,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_FIND,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_FIND,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_EDIT,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFALUTLIB,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_PROJECTFIND,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_FIND,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFRAMECOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFLATECOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPETYPE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_TYPE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_PATTERN,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_USEED,
                ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_SPEED
                            );

                        // Fills the background editor from DrawData.GraphicLayer.Background after
                        // FillSetting has applied the reference entries; item and DrawPannel are
                        // passed through from the enclosing class.
                        BackColor.LoadArray(PData, item, DrawPannel, DrawData.GraphicLayer.Background);

                        // Line display is switched on and the caption taken from resource
                        // __SYS_0599 ahead of LineSetting and SETLineList.
                        OutLine.IsUseLineShow = true;
                        OutLine.IsUseCharTitle = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용", "", "", "");
                        RefControlSetting.LineSetting(DrawDataRefs, PData.TargetMachine, OutLine,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_SPEED);
                        // Loads DrawData.GraphicLayer.OutLine into the line editor; the two change
                        // handlers are assigned only after this call and LoadArray have run, so
                        // the undo hook is not in place while loading runs.
                        OutLine.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);
                        //External Section End
                        BackColor.EventPropertyChanged = (Before, Index) =>
                        {
                            // Builds the undo pair for a background edit: One is copied from
                            // DrawData and then gets Before in Background[Index], and Two is
                            // copied from DrawData after that; for example, a report of Before at
                            // index 2 puts Before into One.GraphicLayer.Background[2].
                            GraphicASCIIInput One = new GraphicASCIIInput();
                            One = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            One.GraphicLayer.Background[Index] = Before;
                            GraphicASCIIInput Two = new GraphicASCIIInput();
                            Two = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // UndoListManage receives the copy carrying Before first and the copy
                            // taken from DrawData second; every handler in this file keeps that
                            // order.
                            UndoListManage(One, Two);
                        };

                        OutLine.EventPropertyChanged = (Before, Index) =>
                        {
                            // Same pairing as for the background, but on GraphicLayer.OutLine, so
                            // Index here counts outline entries, not background ones.
                            GraphicASCIIInput One = new GraphicASCIIInput();
                            One = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            One.GraphicLayer.OutLine[Index] = Before;
                            GraphicASCIIInput Two = new GraphicASCIIInput();
                            Two = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(One, Two);
                        };
                        // Cleared only after both editors and both handlers are set up; if any
                        // call above throws, the flag stays true and the next expansion runs the
                        // whole block again, adding another StackPanel.
                        isFirstFillDataLoad = false;
                    }
                }
                else
                {
                    //닫혀질때
                }
            };

            // The group box joins MainSp before any content exists; its contents appear only
            // through the expander handler above.
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the character section, holding a single UserProper_CharSetting that edits
        /// DrawData.GraphicLayer.Char.
        /// </summary>
        void GraphicASCIIInput_Char(SortedList<String, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {
            PropertiGroupBox CharTab;
            CharTab = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_CHAR), CharTab);
            // Same one-time build flag as in the display section, scoped to this group box.
            bool isFirstCharDataLoad = true;
            CharTab.EventExpander = (ex) =>
            {

                if (ex)
                {
                    if (isFirstCharDataLoad)
                    {
                        // The character group is hidden and high-quality font rendering is
                        // switched on before the control is added to the group box.
                        UserProper_CharSetting CharUC = new UserProper_CharSetting();
                        CharUC.isCharGroupVisble = false;
                        CharUC.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(CharUC);

                        // Null fills three slots that get no reference key for this object; the
                        // vector font, bitmap font and blink entries are each set from their own
                        // GRAPHICASCIIINPUT_CHAR_BASE_ key.
                        RefControlSetting.CharSetting(DrawDataRefs, PData.TargetMachine, CharUC, null,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_FONTTYPE, null,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTNAME,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTSIZE,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTHSTRECH,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTFORECOLOR,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_HORI,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_VERTI,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_BOLD,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTITALIC,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_UNDERLINE,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_MARGIN,
                             null,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTNAME,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEX,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEY,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_HORI,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_VERTI,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_MARGIN,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_GROUPBOX,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_USEED,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_SPEED
                             );

                        // The list handed over holds only CharDataType.ASCII, so ASCII is the
                        // single character data type offered while GraphicLayer.Char is loaded.
                        CharUC.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.ASCII });
                        CharUC.EventPropertyChanged = (Before, Index) =>
                        {
                            // Index selects an entry of GraphicLayer.Char; One gets Before at that
                            // index and Two is copied from DrawData afterwards, as in the display
                            // handlers.
                            GraphicASCIIInput One = new GraphicASCIIInput();
                            One = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            One.GraphicLayer.Char[Index] = Before;
                            GraphicASCIIInput Two = new GraphicASCIIInput();
                            Two = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(One, Two);
                        };
                        // Cleared after the handler is assigned, so a failure above leaves the
                        // block to run again on the next expansion.
                        isFirstCharDataLoad = false;
                    }
                }
                else
                {
                    //닫혀질때
                }
            };
            // Added to MainSp right away, like the display section; the character editor is built
            // only on first expansion.
            MainSp.Children.Add(CharTab);
        }
        /// <summary>
        /// Builds the security section, which shows the authority and click-option parts of a
        /// UserProper_CommonSetting bound to DrawData.Common.
        /// </summary>
        void GraphicASCIIInput_SECURITY(SortedList<String, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {

            PropertiGroupBox GroupBoxControl;
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_SECURITY), GroupBoxControl);
            // One-time build flag for this group box, captured by the expander lambda below.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                //확장될때
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // UserProper_CommonSetting also backs the interlock and offset sections;
                        // which parts it shows depends on the view list passed to Load.
                        UserProper_CommonSetting CommonUC = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(CommonUC);
                        // Authority settings are configured from the OBJECTAUTH reference keys,
                        // covering rank, single-check, save/hide and the no-authority window and
                        // its button.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, CommonUC,
                                          ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_GROUPBOX,
                                          ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_RANK,
                                          ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_ONLYONECHECK,
                                          ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USESAVEHIDE,
                                          ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USENOAUTHWINDOW,
                                          ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                                          ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                                          );
                        // Click options follow, covering minimum click time and the confirm window
                        // with its auto-hide, all before Load runs.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, CommonUC,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE
                            );

                        // Only the Auth and Click views are loaded, both reading from
                        // DrawData.Common.
                        CommonUC.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });
                        CommonUC.EventPropertyChanged = (Before) =>
                        {
                            // Common-setting handlers carry no index: Before replaces the whole
                            // Common of the One copy, and Two is copied from DrawData afterwards.
                            GraphicASCIIInput One = new GraphicASCIIInput();
                            One = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            One.Common = Before;
                            GraphicASCIIInput Two = new GraphicASCIIInput();
                            Two = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(One, Two);
                        };
                        // Set false only once the handler is in place, so this block runs on the
                        // first successful expansion only.
                        isFirstLoad = false;
                    }
                }
                else
                {
                    //닫혀질때
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the interlock section, showing the visibility and enable conditions of
        /// DrawData.Common.
        /// </summary>
        void GraphicASCIIInput_INTERLOCK(SortedList<String, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {
            PropertiGroupBox GroupBoxControl;
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_INTERLOCK), GroupBoxControl);
            // One-time build flag, scoped to this group box as in the other sections.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                //확장될때
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting CommonUC = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(CommonUC);
                        // Display interlock settings come from five reference keys: group box, use
                        // condition, transfer type, bit number and area number.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, CommonUC,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_GROUPBOX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_USECONDITION,
                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_TRANSTYPE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_BITNUMBER,
                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_AREANUMBER);

                        // The control interlock uses the matching five CONTROL keys, configured
                        // before the data is loaded.
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, CommonUC,
                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_GROUPBOX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_USECONDITION,
                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_TRANSTYPE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_BITNUMBER,
                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_AREANUMBER);

                        // WordAreaDefaultData is given a new AddressExtend whose Address is set to
                        // DrawData.Address, and this happens before Load runs.
                        CommonUC.WordAreaDefaultData = new AddressExtend();
                        CommonUC.WordAreaDefaultData.Address = DrawData.Address;
                        // Loads only the Visble and Enable views of DrawData.Common.
                        CommonUC.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });
                        CommonUC.EventPropertyChanged = (Before) =>
                        {
                            // Same whole-Common undo pair as the security section.
                            GraphicASCIIInput One = new GraphicASCIIInput();
                            One = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            One.Common = Before;
                            GraphicASCIIInput Two = new GraphicASCIIInput();
                            Two = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(One, Two);
                        };
                        // Cleared only after setup has finished without throwing.
                        isFirstLoad = false;
                    }
                }
                else
                {
                    //닫혀질때
                }
            };
            // Added to MainSp at once; its contents are built on first expansion.
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the offset section with three UserProper_CommonSetting views: general offset,
        /// offset read and offset write.
        /// </summary>
        void GraphicASCIIInput_OFFSET(SortedList<String, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {
            PropertiGroupBox GroupBoxControl;
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_OFFSET), GroupBoxControl);
            // One-time build flag for this group box, captured by the expander lambda.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                //확장될때
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting CommonUC = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(CommonUC);
                        // The general offset part takes a group box key and a use key.
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, CommonUC,
                               ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_GROUPBOX,
                               ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_USEOFFSET);
                        // The read-offset part uses the same two-key shape with the READ keys.
                        RefControlSetting.Offset_Read(DrawDataRefs, PData.TargetMachine, CommonUC,
                               ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_GROUPBOX,
                               ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_USEOFFSET);
                        // The write-offset part adds a third key for device time.
                        RefControlSetting.Offset_Write(DrawDataRefs, PData.TargetMachine, CommonUC,
                               ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_GROUPBOX,
                               ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_USEOFFSET,
                               ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_DEVICETIME);
                        // Loads the Offset, OffsetRead and OffsetWrite views from DrawData.Common.
                        CommonUC.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset, UserProper_CommonSetting.CommonSettingViews.OffsetRead, UserProper_CommonSetting.CommonSettingViews.OffsetWrite });
                        CommonUC.EventPropertyChanged = (Before) =>
                        {
                            // Before replaces the whole Common in One; Two is copied from DrawData
                            // afterwards.
                            GraphicASCIIInput One = new GraphicASCIIInput();
                            One = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            One.Common = Before;
                            GraphicASCIIInput Two = new GraphicASCIIInput();
                            Two = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(One, Two);
                        };
                        // Cleared after the handler is assigned.
                        isFirstLoad = false;
                    }
                }
                else
                {
                    //닫혀질때
                }
            };
            // Added to MainSp at once; contents follow on first expansion.
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the script section, editing the input and output scripts held in DrawData.Common
        /// through a UserProper_ScriptSetting.
        /// </summary>
        void GraphicASCIIInput_Script(SortedList<String, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {

            PropertiGroupBox GroupBoxControl;
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_SCRIPT), GroupBoxControl);
            // One-time build flag for this group box.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                //확장될때
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting CommonUC = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(CommonUC);
                        // Input script settings take a group box key and a use key.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, CommonUC,
                          ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_GROUPBOX,
                          ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_USE);
                        // Output script settings take the matching OUTPUT keys.
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, CommonUC,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_USE);

                        // Unlike the common-setting sections, Load here takes no view list.
                        CommonUC.Load(PData, DrawData.Common);
                        CommonUC.EventPropertyChanged = (Before) =>
                        {
                            // The script editor reports a whole Common as Before, so the undo pair
                            // is built as in the common-setting sections.
                            GraphicASCIIInput One = new GraphicASCIIInput();
                            One = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            One.Common = Before;
                            GraphicASCIIInput Two = new GraphicASCIIInput();
                            Two = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(One, Two);
                        };
                        // Cleared after setup, so later expansions reuse the built editor.
                        isFirstLoad = false;
                    }

                }
                else
                {
                    //닫혀질때
                }
            };
            // Added to MainSp at once; the script editor is built on first expansion.
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the condition-based display section, which lists the entries of
        /// DrawData.Conditions in a UserProper_OperatorStateListSetting.
        /// </summary>
        void GraphicASCIIInput_StateConditions(SortedList<String, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {
            // With an empty Conditions list the method returns before creating a group box, so
            // neither TabControl nor MainSp ever sees this section.
            if (DrawData.Conditions.Count == 0) return;
            PropertiGroupBox GroupBoxControl;
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0605", "조건별표시", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_CONDITIONDISPLAY), GroupBoxControl);

            // One-time build flag for this group box.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                //확장될때
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_OperatorStateListSetting CommonUC = new UserProper_OperatorStateListSetting();
                        GroupBoxControl.AddUIElement(CommonUC);
                        // The maximum condition count is set from reference info before Load, so
                        // the limit is already in place when the list is filled.
                        CommonUC.SET_GRAPHICMULTISWITCH_CONDITIONMAXCOUNTER(
                      ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_CONDITIONMAXCOUNTER));
                        // Conditions are loaded with four allowed word-area codes: single and
                        // multiple reads, and single and multiple writes.
                        CommonUC.Load(PData, DrawData.Conditions,
                                  new List<DeviceCodeArea>() {DeviceCodeArea.WordReadSingle, DeviceCodeArea.WordReadMultiple,
                    DeviceCodeArea.WordWriteSingle,DeviceCodeArea.WordWriteMultiple});
                        CommonUC.EventPropertyChanged = (Before, Index) =>
                        {
                            // Index is a position in DrawData.Conditions; One gets Before at that
                            // position and Two is copied from DrawData afterwards.
                            GraphicASCIIInput One = new GraphicASCIIInput();
                            One = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            One.Conditions[Index] = Before;
                            GraphicASCIIInput Two = new GraphicASCIIInput();
                            Two = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(One, Two);
                        };
                        // Cleared after the handler is assigned, so a failure above leads to
                        // another build attempt on the next expansion.
                        isFirstLoad = false;
                    }

                }
                else
                {
                    //닫혀질때
                }
            };
            // Reached only when at least one condition exists; the section is then added to MainSp
            // before its contents are built.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
