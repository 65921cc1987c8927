/*
 * Builds four collapsible property sections of the UserProperti panel for a GraphicASCIIDisplay
 * object: offset, script, display by condition and common effects. Each method creates a
 * PropertiGroupBox with a title from iasm.Module.GetAppResource and passes TabControl the
 * reference entry for the section's tab key. It then appends the box to MainSp, but builds the
 * editor inside only when the box is first expanded. Each editor reports an edit together with the
 * old value. The handler puts that value into one CopyHwCommStruct result of DrawData, takes a
 * second result straight from DrawData, and gives both to UndoListManage as before and after.
 */
using sydetro;
using sydetro.Base;
using sydetro.Wpf;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        /// <summary>
        /// Offset section: the editor is a UserProper_CommonSetting limited to its Offset view and
        /// bound to DrawData.Common.
        /// </summary>
        private void GraphicASCIIDisplay_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0603", "옵셋"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_OFFSET), GroupBoxControl);
            // The expander handler below captures this flag, so it lives as long as the handler.
            // It makes the editor get created, added and loaded once, and later expands reuse the
            // same control instead of adding a second one to the group box.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                // A collapse arrives with false and is ignored, which leaves the editor already
                // built in place.
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uic);
                        // The reference entries for this object's offset group box and use-offset
                        // keys are looked up for PData.TargetMachine and applied to the editor
                        // before Load fills it.
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, uic, ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_USEOFFSET);
                        uic.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset });
                        // Before is the Common value that the editor reports as the value prior to
                        // the edit.
                        uic.EventPropertyChanged = (Before) =>
                        {
                            var initBefore = new GraphicASCIIDisplay();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            // Only Common is swapped, so the before object differs from the after
                            // object in that member alone; every other member comes from DrawData
                            // for both.
                            initBefore.Common = Before;
                            var initAfter = new GraphicASCIIDisplay();
                            initAfter = iasm.Convert.CopyHwCommStruct(DrawData);

                            // Both objects are built from DrawData when the edit fires, not when
                            // the section was created, so each edit records the state current at
                            // that moment.
                            UndoListManage(initBefore, initAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };
            // Each call appends its box after those already in MainSp.Children, so the order in
            // which these section methods run is the order of the boxes there.
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Script section: the same build-on-first-expand pattern, with a UserProper_ScriptSetting
        /// editor bound to DrawData.Common.
        /// </summary>
        private void GraphicASCIIDisplay_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIDisplay DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_SCRIPT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(uic);
                        // The script input group box is given a ReferenceStruct with IsVisble
                        // false before RefControlSetting applies this object's input and output
                        // reference entries.
                        uic.SET_SCRIPT_INPUT_GROUPBOX(new ReferenceStruct() { IsVisble = false });
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, uic, ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, uic, ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_USE);
                        // Unlike the common-setting editors, Load here gets no list of views.
                        uic.Load(PData, DrawData.Common);
                        uic.EventPropertyChanged = (Before) =>
                        {
                            var initBefore = new GraphicASCIIDisplay();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            initBefore.Common = Before;
                            var initAfter = new GraphicASCIIDisplay();
                            initAfter = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(initBefore, initAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Section for display by condition: it edits the DrawData.Conditions list through a
        /// UserProper_OperatorStateListSetting editor.
        /// </summary>
        private void GraphicASCIIDisplay_StateConditions(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIDisplay DrawData)
        {
            // With an empty Conditions list, no group box is created and nothing is added to
            // MainSp, so the section is absent rather than empty.
            if (DrawData.Conditions.Count == 0) return;
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0605", "조건별표시"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_CONDITIONDISPLAY), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_OperatorStateListSetting();
                        GroupBoxControl.AddUIElement(uic);
                        // The maximum-count setting comes from the reference entry under the
                        // GRAPHICNUMBERINPUT_CONDITIONMAXCOUNTER key.
                        uic.SET_GRAPHICMULTISWITCH_CONDITIONMAXCOUNTER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_CONDITIONMAXCOUNTER));
                        // The editor is loaded with four device code areas: Word, DWord, LWord and
                        // Float.
                        uic.Load(PData, DrawData.Conditions, new List<DeviceCodeArea>() { DeviceCodeArea.Word, DeviceCodeArea.DWord, DeviceCodeArea.LWord, DeviceCodeArea.Float });
                        // Index is the position of the edited entry in Conditions, and Before is
                        // that entry's prior value.
                        uic.EventPropertyChanged = (Before, Index) =>
                        {
                            var initBefore = new GraphicASCIIDisplay();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            // Only the entry at Index is replaced. For example, an edit reported
                            // with Index 2 sets back Conditions[2] of the before object and leaves
                            // every other condition as read from DrawData.
                            initBefore.Conditions[Index] = Before;
                            var initAfter = new GraphicASCIIDisplay();
                            initAfter = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(initBefore, initAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Common effects section: it edits DrawData.GraphicLayer.FigureEffects through a
        /// UserProper_CommEffectSet.
        /// </summary>
        private void GraphicASCIIDisplay_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicASCIIDisplay DrawData)
        {
            // Of the sections in this method group, only this PropertiGroupBox is built with two
            // arguments, so any further constructor parameters take the defaults it declares.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TAB_COMMOMEFFECT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(uic);
                        // The reference entries for shadow (use, group box, colour, distance,
                        // direction) and blink (group box, use, speed) are applied to the editor
                        // before Load.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, uic,
                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DIRECT,
                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_SPEED);
                        // Load receives the item member along with the effects list and PData.
                        uic.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        uic.EventPropertyChanged = (Before) =>
                        {
                            var initBefore = new GraphicASCIIDisplay();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            // The edited part here is GraphicLayer.FigureEffects, not Common, so
                            // Before replaces that member on the before object.
                            initBefore.GraphicLayer.FigureEffects = Before;
                            var initAfter = new GraphicASCIIDisplay();
                            initAfter = iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(initBefore, initAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
