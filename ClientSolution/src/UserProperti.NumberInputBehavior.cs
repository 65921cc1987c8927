/*
 * Builds the collapsible property sections for a number-input graphic, plus the base section for a
 * number-display graphic, and appends each section to MainSp in the order the methods are called.
 * Each method creates a PropertiGroupBox titled from an app resource and hands it to TabControl
 * with this section's reference entry. The method then defers building the inner editor until the
 * box is first expanded. At that point the editor is set up from DrawDataRefs and
 * PData.TargetMachine through RefControlSetting or its own SET_ methods, then loaded with one part
 * of DrawData. Most sections then attach a change callback that builds a before and an after copy
 * of DrawData for UndoListManage. A section's only state across expansions is its captured
 * isFirstLoad flag; PData, item, DrawPannel and MainSp are shared members of the class.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Collections;
using System.IO;
using GraphicDrawingPannelLibrary;
using sydetro;
using LibrarySolution;
using System.Windows.Forms;

using Rectangle = System.Windows.Shapes.Rectangle;
using Line = System.Windows.Shapes.Line;
using Ellipse = System.Windows.Shapes.Ellipse;
using Path = System.Windows.Shapes.Path;
using System.Windows.Media.Effects;
using Polygon = System.Windows.Shapes.Polygon;


namespace ClientSolution
{
    public partial class UserProperti : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// Adds the interlock section. It edits DrawData.Common through a UserProper_CommonSetting
        /// limited to the Visble and Enable views, and records each change for undo.
        /// </summary>
        void GraphicNumberInput_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"));
            // The group box is passed to TabControl together with the reference entry found under
            // the interlock tab key in DrawDataRefs, before any content exists.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_INTERLOCK), GroupBoxControl);

            // Captured by the lambda below, so each call of this method gets its own flag that
            // survives between expand events.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                // A collapse event (false) does nothing, and the editor built on the first expand
                // stays in the box.
                if (isExpander)
                {
                    // The editor is built only once; later expands skip this block and reuse the
                    // same control and callback.
                    if (isFirstLoad)
                    {
                        var ucControl = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(ucControl);

                        // The display interlock and control interlock parts of the editor are each
                        // configured from their own group of reference keys for the target
                        // machine, before Load is called.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, ucControl, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_AREANUMBER);

                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, ucControl, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_USECONDITION,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_AREANUMBER);

                        // A fresh AddressExtend holding the graphic's own Address is assigned as
                        // the word-area default before Load runs.
                        ucControl.WordAreaDefaultData = new AddressExtend();
                        ucControl.WordAreaDefaultData.Address = DrawData.Address;

                        // The same UserProper_CommonSetting type is also used by the offset
                        // section; the view list passed here is what separates the two sections.
                        ucControl.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });
                        // On each change the control reports the previous CommonSetting. The
                        // before copy is DrawData with Common replaced by that value. The after
                        // copy is DrawData as it stands when the callback runs. The pair goes to
                        // UndoListManage, so the two copies differ only in Common.
                        ucControl.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicNumberInput Before_Draw_Data = new GraphicNumberInput();
                            Before_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            Before_Draw_Data.Common = Before;

                            GraphicNumberInput After_Draw_Data = new GraphicNumberInput();
                            After_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);

                            UndoListManage(Before_Draw_Data, After_Draw_Data);
                        };

                        // Cleared only after the editor is fully wired, so an exception above
                        // leaves the flag set and the next expand tries again.
                        isFirstLoad = false;
                    }
                }
            };

            // The box is appended to MainSp right away, collapsed and empty, so it appears in the
            // panel even if it is never expanded.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the offset section. It edits DrawData.Common through a UserProper_CommonSetting
        /// showing only the Offset, OffsetRead and OffsetWrite views, with the same lazy build and
        /// undo capture as the interlock section.
        /// </summary>
        void GraphicNumberInput_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0603", "옵셋"));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_OFFSET), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var ucControl = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(ucControl);

                        // Three separate RefControlSetting calls configure the general, read and
                        // write offset groups. Only the write group also takes a device-time key.
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, ucControl, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_USEOFFSET);
                        RefControlSetting.Offset_Read(DrawDataRefs, PData.TargetMachine, ucControl, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_USEOFFSET);
                        RefControlSetting.Offset_Write(DrawDataRefs, PData.TargetMachine, ucControl, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_USEOFFSET, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_DEVICETIME);

                        ucControl.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset, UserProper_CommonSetting.CommonSettingViews.OffsetRead, UserProper_CommonSetting.CommonSettingViews.OffsetWrite });
                        // Before carries the previous Common, so the before copy is DrawData with
                        // Common swapped back and the after copy is DrawData at callback time.
                        ucControl.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicNumberInput Before_Draw_Data = new GraphicNumberInput();
                            Before_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            Before_Draw_Data.Common = Before;

                            GraphicNumberInput After_Draw_Data = new GraphicNumberInput();
                            After_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);

                            UndoListManage(Before_Draw_Data, After_Draw_Data);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the script section. A UserProper_ScriptSetting editor works on DrawData.Common, and
        /// changes to it are recorded for undo the same way as in the common-setting sections.
        /// </summary>
        void GraphicNumberInput_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var ucControl = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(ucControl);

                        // Script input and script output are configured from their own group-box
                        // and use keys before the editor is loaded.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, ucControl, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, ucControl, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_USE);

                        // Unlike the common-setting sections, no view list is passed; the script
                        // editor receives only PData and Common.
                        ucControl.Load(PData, DrawData.Common);
                        // The before copy restores the reported previous Common, and the after
                        // copy is taken from DrawData when the callback fires.
                        ucControl.EventPropertyChanged = (CommonSetting Before) =>
                        {
                            GraphicNumberInput Before_Draw_Data = new GraphicNumberInput();
                            Before_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            Before_Draw_Data.Common = Before;

                            GraphicNumberInput After_Draw_Data = new GraphicNumberInput();
                            After_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);

                            UndoListManage(Before_Draw_Data, After_Draw_Data);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the condition-display section for DrawData.StateConditions through a
        /// UserProper_OperatorStateListSetting editor.
        /// </summary>
        void GraphicNumberInput_StateConditions(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {
            // With an empty StateConditions list no group box is created or added, so this section
            // is absent from MainSp rather than shown empty.
            if (DrawData.StateConditions.Count == 0) return;

            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0605", "조건별표시"));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_CONDITIONDISPLAY), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var ucControl = new UserProper_OperatorStateListSetting();
                        GroupBoxControl.AddUIElement(ucControl);

                        // The maximum condition count is read from the reference entry under the
                        // number-input condition key. It is set on the editor through the
                        // SET_GRAPHICMULTISWITCH_CONDITIONMAXCOUNTER method before Load.
                        ucControl.SET_GRAPHICMULTISWITCH_CONDITIONMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_CONDITIONMAXCOUNTER));
                        // Along with the conditions, the editor receives a fixed list of four
                        // DeviceCodeArea values: Report, Reservoid, Log and Index.
                        ucControl.Load(PData, DrawData.StateConditions, new List<DeviceCodeArea>() {DeviceCodeArea.Report, DeviceCodeArea.Reservoid, DeviceCodeArea.Log, DeviceCodeArea.Index });
                        // The callback reports which condition changed and its previous value. For
                        // example, an edit to entry 2 gives a before copy whose StateConditions[2]
                        // is the old value, with every other entry as in DrawData. Index has to be
                        // a valid position in the copied list.
                        ucControl.EventPropertyChanged = (GraphicNumberDisplayConditions Before, int Index) =>
                        {
                            GraphicNumberInput Before_Draw_Data = new GraphicNumberInput();
                            Before_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            Before_Draw_Data.StateConditions[Index] = Before;

                            GraphicNumberInput After_Draw_Data = new GraphicNumberInput();
                            After_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);

                            UndoListManage(Before_Draw_Data, After_Draw_Data);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the key-window section. It edits DrawData.Keypad through a UserProper_KeyPadSetting
        /// and records each change for undo.
        /// </summary>
        void GraphicNumberInput_KEYPAD(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0606", "키윈도우"));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_KEYPAD), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var ucControl = new UserProper_KeyPadSetting();
                        GroupBoxControl.AddUIElement(ucControl);

                        // A single RefControlSetting call supplies every keypad reference key: the
                        // use flag, the screen id and its button, the fixed window location with X
                        // and Y, the auto-cursor input sequence, and the group use flag and
                        // number.
                        RefControlSetting.KeypadSetting(DrawDataRefs, PData.TargetMachine, ucControl, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEKEYPAD,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENID, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENIDBUTTON,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_XPOS, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_YPOS,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_INPUTSEQUENCE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEGROUP, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPNO);

                        ucControl.Load(PData, DrawData.Keypad);
                        // Here the reported previous value is a KeypadSetting, so the before copy
                        // replaces Keypad instead of Common and the after copy is DrawData at
                        // callback time.
                        ucControl.EventPropertyChanged = (KeypadSetting Before) =>
                        {
                            GraphicNumberInput Before_Draw_Data = new GraphicNumberInput();
                            Before_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            Before_Draw_Data.Keypad = Before;

                            GraphicNumberInput After_Draw_Data = new GraphicNumberInput();
                            After_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);

                            UndoListManage(Before_Draw_Data, After_Draw_Data);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the common-effect section. A UserProper_CommEffectSet works on
        /// DrawData.GraphicLayer.FigureEffects, which covers the shadow and blink settings.
        /// </summary>
        void GraphicNumberInput_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_COMMOMEFFECT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var ucControl = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(ucControl);

                        // Shadow and blink settings are configured in one call. The shadow keys
                        // cover use, color, distance and direction; the blink keys cover use and
                        // speed.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, ucControl, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_SPEED);

                        // This Load takes the class member item first, then the figure effects,
                        // then PData, an argument order unlike the other editors.
                        ucControl.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        // The before copy gets the reported previous CommonEffect written into its
                        // GraphicLayer.FigureEffects, so the undo pair differs only in that nested
                        // value.
                        ucControl.EventPropertyChanged = (CommonEffect Before) =>
                        {
                            GraphicNumberInput Before_Draw_Data = new GraphicNumberInput();
                            Before_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            Before_Draw_Data.GraphicLayer.FigureEffects = Before;

                            GraphicNumberInput After_Draw_Data = new GraphicNumberInput();
                            After_Draw_Data = iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);

                            UndoListManage(Before_Draw_Data, After_Draw_Data);
                        };

                        isFirstLoad = false;
                    }
                }
            };

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the base section for a number-display graphic. The UserProper_NumberDisplay_Base
        /// editor gets each reference entry through a dedicated SET_ method instead of a
        /// RefControlSetting helper.
        /// </summary>
        void GraphicNumberDisplay_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TAB_BASE), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var ucControl = new UserProper_NumberDisplay_Base();

                        GroupBoxControl.AddUIElement(ucControl);

                        // The first five setters cover the display-type group: the group box, the
                        // type itself, the integer digit count, the decimal digit count and the
                        // zero-string option, each read from DrawDataRefs by its key.
                        ucControl.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_GROUPBOX));
                        ucControl.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE));
                        ucControl.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER));
                        ucControl.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DECIMALPOINTNUMBER));
                        ucControl.SET_GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING));

                        // The remaining setters cover the scale group: the group box, the min/max
                        // scale use flag, the device min and max, and the input max and min.
                        ucControl.SET_GRAPHICNUMBERDISPLAY_SCALE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_GROUPBOX));
                        ucControl.SET_GRAPHICNUMBERDISPLAY_SCALE_UseMinMaxScale(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_USEMINMAXSCALE));
                        ucControl.SET_GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN));
                        ucControl.SET_GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX));
                        ucControl.SET_GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX));
                        ucControl.SET_GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN));

                        // The editor receives DrawPannel, item and DrawData itself. No change
                        // callback is attached here, so this method records no undo pair of its
                        // own.
                        ucControl.Load(PData, DrawPannel, item, DrawData);

                        isFirstLoad = false;
                    }
                }
            };
            // Appended to MainSp collapsed, like the number-input sections; its editor is built on
            // the first expand.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
