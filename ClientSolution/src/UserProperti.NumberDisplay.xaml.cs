/*
 * Builds the collapsible property sections for a graphic number display object (display,
 * character, security, interlock, offset and script) and the base section for an ASCII input
 * object, and appends each one to MainSp. Each method creates a PropertiGroupBox titled from the
 * application resources and passes it to TabControl with its tab reference entry from
 * DrawDataRefs. The editor inside a box is not created until the box is first expanded; a flag
 * captured by the expander callback records whether that has happened. On that first expansion the
 * editor is configured by RefControlSetting from DrawDataRefs for PData.TargetMachine, then loaded
 * with its part of DrawData. Except in the ASCII base section, the editor is then given a change
 * handler that snapshots DrawData twice, puts the reported previous value back into the first
 * snapshot, and hands both snapshots to UndoListManage.
 */
using DevExpress.Xpf.Ribbon;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static sydetro.iasm;

namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        /// <summary>
        /// Builds the display section, which edits the object's background fill and its outline
        /// frame; both editors sit stacked in one StackPanel inside a single group box.
        /// </summary>
        private void GraphicNumberDisplay_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0598", "표시", "", "", ""), null, false);
            // The tab's reference entry is looked up from DrawDataRefs by its key, and TabControl
            // receives it together with the box, while the box is still empty.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_DIAPLY), GroupBoxControl);

            // Captured by the expander callback and shared by all of its calls. It stays true
            // until the first expansion has finished setup, so later expansions reuse the editors
            // already built instead of adding a second set. It is cleared only as the last setup
            // step, so if an earlier step throws it stays true and the next expansion runs setup
            // again.
            bool isFirstFillDataLoad = true;
            GroupBoxControl.EventExpander = (ex) =>
            {
                // A collapse (false) does nothing, and content that has already been built is
                // never removed.
                if (ex)
                {
                    if (isFirstFillDataLoad)
                    {
                        // The fill editor and the line editor are created here and added to the
                        // panel in that order, so the fill settings appear above the outline
                        // settings.
                        StackPanel SP = new StackPanel();
                        UserProper_FillSetting FillDataControl = new UserProper_FillSetting();
                        UserProper_LineSetting LinePropertiControl = new UserProper_LineSetting();

                        SP.Children.Add(FillDataControl);
                        SP.Children.Add(LinePropertiControl);
                        // The panel is put into the group box first; configuration and loading
                        // then act on editors that are already part of the box.
                        GroupBoxControl.AddUIElement(SP);

                        // Passes the reference keys for every background fill option, along with
                        // the mask and blink keys. RefControlSetting looks them up in DrawDataRefs
                        // for the target machine and applies them to the fill editor. This runs
                        // before LoadArray, so the editor is configured before any values reach
                        // it.
                        RefControlSetting.FillSetting(DrawDataRefs, PData.TargetMachine, FillDataControl
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_TYPE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_SOLIDFILL
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GRADIENT
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PATTERN
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PATTERNFORECOLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PATTERNBACKCOLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_DEFAULTLIBRARY
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_IMAGEIMAGESTRECH
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_VECTORIMAGESTRECH
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_DEFAULTLIBESTRECH
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_IMAGE_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_IMAGE_FIND
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_VECTOR_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_VECTOR_FIND
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GIF_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GIF_FIND
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GIF_EDIT
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_DEFALUTLIB
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PART_PROJECTFIND
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PART_FIND
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BASESHAPEFRAMECOLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BASESHAPEFLATECOLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BASESHAPETYPE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_MASK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_MASK_TYPE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_MASK_PATTERN
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_SPEED);

                        // Gives the editor the object's background fill data together with PData,
                        // item and DrawPannel. The undo handler below reads the after-state
                        // straight from DrawData, so an edit must already be in
                        // DrawData.GraphicLayer.Background when the change event fires.
                        FillDataControl.LoadArray(PData, item, DrawPannel, DrawData.GraphicLayer.Background);

                        // Turns on the line use option and sets its caption from the resources.
                        // Both are set before LineSetting applies the reference entries.
                        LinePropertiControl.IsUseLineShow = true;
                        LinePropertiControl.IsUseCharTitle = Module.GetAppResource("__SYS_0599", "사용", "", "", "");

                        // Same scheme as FillSetting, here for the outline frame: the use, colour,
                        // thickness, dash, line style and blink keys.
                        RefControlSetting.LineSetting(DrawDataRefs, PData.TargetMachine, LinePropertiControl
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_USELINE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_COLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_THICKNESS
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_DASH
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_LINESTYLE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_SPEED);

                        // Loads the outline data. Outline edits are undone through OutLine slots
                        // in the same way that fill edits use Background slots.
                        LinePropertiControl.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);

                        // Undo entry for one background slot, where Before is the slot's previous
                        // value and Index is its position. With Index 1, storebefore is a copy of
                        // DrawData with Background[1] set back to Before, and storeafter is a copy
                        // of DrawData as it is now, so the two copies differ only in that slot.
                        // The handler is attached after LoadArray, so it is not yet set while
                        // loading runs. Because it is assigned with = it replaces any earlier
                        // handler.
                        FillDataControl.EventPropertyChanged = (Before, Index) =>
                        {
                            GraphicNumberDisplay storebefore = new GraphicNumberDisplay();
                            storebefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            storebefore.GraphicLayer.Background[Index] = Before;

                            GraphicNumberDisplay storeafter = new GraphicNumberDisplay();
                            storeafter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(storebefore, storeafter);
                        };

                        // Same undo scheme for the outline: the before copy has OutLine[Index]
                        // restored to Before, and the after copy is DrawData as it stands.
                        LinePropertiControl.EventPropertyChanged = (Before, Index) =>
                        {
                            GraphicNumberDisplay storebefore = new GraphicNumberDisplay();
                            storebefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            storebefore.GraphicLayer.OutLine[Index] = Before;

                            GraphicNumberDisplay storeafter = new GraphicNumberDisplay();
                            storeafter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(storebefore, storeafter);
                        };
                        isFirstFillDataLoad = false;
                    }
                }
            };

            // Each section box is appended when its method runs, so the order in which these
            // methods are called sets the order of the sections in MainSp.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Builds the character section. As in the display section, its editor is created only on
        /// the first expansion.
        /// </summary>
        private void GraphicNumberDisplay_Char(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberDisplay DrawData)
        {
            PropertiGroupBox CharTab = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0600", "문자", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_CHAR), CharTab);

            bool isFirstCharDataLoad = true;
            CharTab.EventExpander = (ex) =>
            {
                if (ex)
                {
                    if (isFirstCharDataLoad)
                    {
                        UserProper_CharSetting CharsettingControl = new UserProper_CharSetting();
                        // Hides the editor's character group and switches its userchar part to the
                        // high quality font before the editor is added to the box.
                        CharsettingControl.isCharGroupVisble = false;
                        CharsettingControl.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(CharsettingControl);

                        // The null arguments pass no reference key for those option slots. The
                        // remaining keys cover the font type, the vector font options, the bitmap
                        // font options and the blink options, in that order.
                        RefControlSetting.CharSetting(DrawDataRefs, PData.TargetMachine, CharsettingControl, null
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_FONTTYPE
                            , null
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTNAME
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTSIZE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTHSTRECH
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTFORECOLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTBACKCOLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_HORI
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_VERTI
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_BOLD
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTITALIC
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_STRIKETHOUGHT
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_UNDERLINE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_MARGIN
                            , null
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTNAME
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTSIZEX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTSIZEY
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTFORECOLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTBACKCOLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_HORI
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_VERTI
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_LARGEFONTSIZE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_MARGIN
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_SPEED);

                        // Loads the object's Char data. The list of allowed character data types
                        // holds only CharDataType.Number.
                        CharsettingControl.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.Number });

                        // Undo entry for one Char slot, built like the fill handler: the before
                        // copy has Char[Index] restored to Before, and the after copy is the
                        // current DrawData.
                        CharsettingControl.EventPropertyChanged = (Before, Index) =>
                        {
                            GraphicNumberDisplay storebefore = new GraphicNumberDisplay();
                            storebefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            storebefore.GraphicLayer.Char[Index] = Before;

                            GraphicNumberDisplay storeafter = new GraphicNumberDisplay();
                            storeafter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(storebefore, storeafter);
                        };
                        isFirstCharDataLoad = false;
                    }
                }
            };
            MainSp.Children.Add(CharTab);
        }

        /// <summary>
        /// Builds the security section, in which the shared common-settings editor shows only its
        /// authority view.
        /// </summary>
        private void GraphicNumberDisplay_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting CommonSettingControl = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(CommonSettingControl);

                        // A single ReferenceStruct with IsVisble false is passed to all four
                        // setters, hiding the no-authority window option, its window id, its id
                        // button and the no-authority group. Security_Auth runs after this and is
                        // given its own keys for the no-authority window items, so its settings
                        // are applied after the hiding.
                        ReferenceStruct RefsS = new ReferenceStruct();
                        RefsS.IsVisble = false;
                        CommonSettingControl.SET_OBJECTAUTH_USENOAUTHWINDOW(RefsS);
                        CommonSettingControl.SET_OBJECTAUTH_NOAUTHWINDOWID(RefsS);
                        CommonSettingControl.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(RefsS);
                        CommonSettingControl.SET_OBJECTAUTH_NOAUTHGROUP(RefsS);

                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, CommonSettingControl
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_RANK
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_ONLYONECHECK
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USESAVEHIDE
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USENOAUTHWINDOW
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWID
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // The view list holds only Auth, so Load is asked for the authority part
                        // of DrawData.Common and nothing else.
                        CommonSettingControl.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() {
                                UserProper_CommonSetting.CommonSettingViews.Auth }
                            );

                        // The common editor reports the whole previous Common value, so the before
                        // copy replaces Common entirely instead of a single indexed slot.
                        CommonSettingControl.EventPropertyChanged = (Before) =>
                        {
                            GraphicNumberDisplay storebefore = new GraphicNumberDisplay();
                            storebefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            storebefore.Common = Before;

                            GraphicNumberDisplay storeafter = new GraphicNumberDisplay();
                            storeafter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(storebefore, storeafter);
                        };

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Builds the interlock section, using the same common-settings editor limited to its
        /// Visble view.
        /// </summary>
        private void GraphicNumberDisplay_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_INTERLOCK), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting CommonSettingControl = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(CommonSettingControl);

                        // Applies the display-condition interlock keys: the group box, the
                        // use-condition flag, the transfer type, the bit number and the area
                        // number.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, CommonSettingControl
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_USECONDITION
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_BITNUMBER
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_AREANUMBER
                            );

                        // Gives the editor a default word area built from the object's own
                        // Address. It is set before Load, so the value is already in place when
                        // the editor loads.
                        CommonSettingControl.WordAreaDefaultData = new AddressExtend();
                        CommonSettingControl.WordAreaDefaultData.Address = DrawData.Address;

                        // Only the Visble view is requested, so the editor loads just that part of
                        // DrawData.Common.
                        CommonSettingControl.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() {
                                UserProper_CommonSetting.CommonSettingViews.Visble}
                            );

                        // Same whole-Common undo entry as in the security section: the previous
                        // Common goes into the before copy, and the after copy is the current
                        // DrawData.
                        CommonSettingControl.EventPropertyChanged = (Before) =>
                        {
                            GraphicNumberDisplay storebefore = new GraphicNumberDisplay();
                            storebefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            storebefore.Common = Before;

                            GraphicNumberDisplay storeafter = new GraphicNumberDisplay();
                            storeafter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(storebefore, storeafter);
                        };

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Builds the offset section, again using the common-settings editor, limited here to its
        /// Offset view.
        /// </summary>
        private void GraphicNumberDisplay_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_OFFSET), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting CommonSettingControl = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(CommonSettingControl);

                        // Only the offset group box key and the use-offset key are applied to this
                        // editor.
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, CommonSettingControl
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_USEOFFSET
                            );

                        // The view list holds only Offset, so only that part of DrawData.Common is
                        // loaded.
                        CommonSettingControl.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() {
                            UserProper_CommonSetting.CommonSettingViews.Offset});

                        // Same whole-Common undo entry as in the other common-settings sections.
                        CommonSettingControl.EventPropertyChanged = (Before) =>
                        {
                            GraphicNumberDisplay storebefore = new GraphicNumberDisplay();
                            storebefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            storebefore.Common = Before;

                            GraphicNumberDisplay storeafter = new GraphicNumberDisplay();
                            storeafter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(storebefore, storeafter);
                        };

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Builds the script section, with one script editor that holds both the input and the
        /// output script settings.
        /// </summary>
        private void GraphicNumberDisplay_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting ScriptettingControl = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(ScriptettingControl);

                        // Hides the script input group box through a ReferenceStruct with IsVisble
                        // false. Script_Input then runs with its own group box key, so its
                        // settings are applied after this hiding.
                        ReferenceStruct RefsS = new ReferenceStruct();
                        RefsS.IsVisble = false;
                        ScriptettingControl.SET_SCRIPT_INPUT_GROUPBOX(RefsS);

                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, ScriptettingControl
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_USE
                            );

                        // Output settings are applied after the input settings, both to the same
                        // editor.
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, ScriptettingControl
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_USE
                            );

                        // Load is given no view list here; the script editor receives the whole of
                        // DrawData.Common.
                        ScriptettingControl.Load(PData, DrawData.Common);

                        // Same whole-Common undo entry: the before copy takes the previous Common,
                        // and the after copy is DrawData as it is now.
                        ScriptettingControl.EventPropertyChanged = (Before) =>
                        {
                            GraphicNumberDisplay storebefore = new GraphicNumberDisplay();
                            storebefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            storebefore.Common = Before;

                            GraphicNumberDisplay storeafter = new GraphicNumberDisplay();
                            storeafter = iasm.Convert.CopyHwCommStruct(DrawData);
                            UndoListManage(storebefore, storeafter);
                        };

                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Builds the base section for an ASCII input object. Its editor receives DrawData itself
        /// along with PData, DrawPannel and item.
        /// </summary>
        private void GraphicASCIIInput_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIInput DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0038", "기본", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_BASE), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ASCIIInput_Base ScriptettingControl = new UserProper_ASCIIInput_Base();
                        GroupBoxControl.AddUIElement(ScriptettingControl);
                        // No change handler is attached and this method makes no UndoListManage
                        // call, so this method creates no undo entries for the section. The flag
                        // is still cleared, so the editor is built only once.
                        ScriptettingControl.Load(PData, DrawPannel, item, DrawData);
                        isFirstLoad = false;
                    }
                }
            };
            // Appended last in this method, like every other section, after the expander callback
            // is set but before any content exists.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
