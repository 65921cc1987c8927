/*
 * Builds the collapsible property sections of the UserProperti panel for GraphicBitWindows and
 * GraphicWordWindows objects. Both types get base, security and interlock sections, and
 * GraphicBitWindows also gets offset and script. Every method creates a PropertiGroupBox with a
 * title from iasm.Module.GetAppResource, passes TabControl the reference entry for the section's
 * tab key, and appends the box to MainSp. It builds the editor only on the first expand, guarded
 * by a flag captured in the expander handler. The security, interlock, offset and script editors
 * edit DrawData.Common and report the old Common value, which the handler sets into one
 * CopyHwCommStruct result of DrawData before passing it and a second, unchanged result to
 * UndoListManage. The base sections hand DrawPannel, item and DrawData to a type-specific editor
 * and attach no change handler.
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
        /// Base section for a GraphicBitWindows, using the UserProper_BitWindows_Base editor.
        /// </summary>
        private void GraphicBitWindows_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitWindows DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_BASE), GroupBoxControl);
            // The handler below captures this flag. It keeps the editor from being created and
            // added again when the box is collapsed and expanded a second time.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_BitWindows_Base();
                        GroupBoxControl.AddUIElement(uic);
                        // No EventPropertyChanged handler is set here, so this method makes no
                        // undo entry. The editor is given DrawPannel and item besides PData and
                        // DrawData.
                        uic.Load(PData, DrawPannel, item, DrawData);
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Security section: a UserProper_CommonSetting limited to its Auth view, editing
        /// DrawData.Common.
        /// </summary>
        private void GraphicBitWindows_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitWindows DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_SECURITY), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uic);
                        // The four setter calls below share one ReferenceStruct with IsVisble
                        // false. They all run before Security_Auth applies this object's reference
                        // entries.
                        var hiddenRef = new ReferenceStruct() { IsVisble = false };
                        uic.SET_OBJECTAUTH_USENOAUTHWINDOW(hiddenRef);
                        uic.SET_OBJECTAUTH_NOAUTHWINDOWID(hiddenRef);
                        uic.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(hiddenRef);
                        // The no-auth group gets only this hidden entry, since the Security_Auth
                        // call passes no reference key for it.
                        uic.SET_OBJECTAUTH_NOAUTHGROUP(hiddenRef);
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, uic,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICBITWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                        );
                        // The Auth view limits the editor to the authorisation settings of Common.
                        uic.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth });
                        uic.EventPropertyChanged = (Before) =>
                        {
                            var initBefore = new GraphicBitWindows();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before holds the Common value prior to the edit; the rest of the
                            // before object comes from DrawData as read when the edit fires.
                            initBefore.Common = Before;
                            var initAfter = new GraphicBitWindows();
                            initAfter = iasm.Convert.CopyHwCommStruct(DrawData);

                            // UndoListManage gets the before object first and the after object
                            // second.
                            UndoListManage(initBefore, initAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Interlock section: a UserProper_CommonSetting editor limited to its Visble view.
        /// </summary>
        private void GraphicBitWindows_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitWindows DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_INTERLOCK), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uic);
                        // The reference entries for the display group box, use-condition flag,
                        // trans type, bit number and area number are applied before Load.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, uic,
                                ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICBITWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);
                        // A new AddressExtend is set as WordAreaDefaultData before Load runs.
                        uic.WordAreaDefaultData = new AddressExtend();
                        uic.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble });
                        uic.EventPropertyChanged = (Before) =>
                        {
                            var initBefore = new GraphicBitWindows();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            // As in the other Common-based sections, only Common differs between
                            // the before and after objects.
                            initBefore.Common = Before;
                            var initAfter = new GraphicBitWindows();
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
        /// Offset section of a GraphicBitWindows. It is built like the display offset section,
        /// using the use-offset and group box reference entries for this object type.
        /// </summary>
        private void GraphicBitWindows_OFFSET(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitWindows DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0603", "옵셋"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_OFFSET), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uic);
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine, uic,
                                ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_OFFSET_USEOFFSET);
                        // Only the Offset view of the common-setting editor is requested.
                        uic.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset });
                        uic.EventPropertyChanged = (Before) =>
                        {
                            var initBefore = new GraphicBitWindows();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            initBefore.Common = Before;
                            var initAfter = new GraphicBitWindows();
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
        /// Script section of a GraphicBitWindows, bound to DrawData.Common through a
        /// UserProper_ScriptSetting editor.
        /// </summary>
        private void GraphicBitWindows_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicBitWindows DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICBITWINDOWS_TAB_SCRIPT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(uic);
                        // The script input group box receives a ReferenceStruct with IsVisble
                        // false ahead of the Script_Input and Script_Output reference calls.
                        uic.SET_SCRIPT_INPUT_GROUPBOX(new ReferenceStruct() { IsVisble = false });
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, uic,
                                ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, uic,
                                ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICBITWINDOWS_SCRIPT_OUTPUT_USE);
                        // Load here takes only PData and Common, with no view list.
                        uic.Load(PData, DrawData.Common);
                        uic.EventPropertyChanged = (Before) =>
                        {
                            var initBefore = new GraphicBitWindows();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            initBefore.Common = Before;
                            var initAfter = new GraphicBitWindows();
                            initAfter = iasm.Convert.CopyHwCommStruct(DrawData);

                            // Each edit reads DrawData at the moment it fires, so successive edits
                            // each record the state current at that time.
                            UndoListManage(initBefore, initAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Base section of a GraphicWordWindows. It matches the bit-window base section but uses
        /// the UserProper_WordWindows_Base editor.
        /// </summary>
        private void GraphicWordWindows_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordWindows DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_BASE), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_WordWindows_Base();
                        GroupBoxControl.AddUIElement(uic);
                        // As with the bit-window base, no change handler is attached after Load.
                        uic.Load(PData, DrawPannel, item, DrawData);
                        isFirstLoad = false;
                    }
                }
            };
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Security section of a GraphicWordWindows. It follows the same steps as the bit-window
        /// one but uses the GRAPHICWORDWINDOWS reference keys.
        /// </summary>
        private void GraphicWordWindows_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordWindows DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_SECURITY), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uic);
                        // One shared hidden entry is set on the no-auth window flag, window ID, ID
                        // button and group before Security_Auth runs.
                        var hiddenRef = new ReferenceStruct() { IsVisble = false };
                        uic.SET_OBJECTAUTH_USENOAUTHWINDOW(hiddenRef);
                        uic.SET_OBJECTAUTH_NOAUTHWINDOWID(hiddenRef);
                        uic.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(hiddenRef);
                        uic.SET_OBJECTAUTH_NOAUTHGROUP(hiddenRef);
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, uic,
                            ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICWORDWINDOWS_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                        );
                        // The Auth view is requested again, matching the bit-window security
                        // section.
                        uic.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth });
                        uic.EventPropertyChanged = (Before) =>
                        {
                            var initBefore = new GraphicWordWindows();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            initBefore.Common = Before;
                            var initAfter = new GraphicWordWindows();
                            // The after object comes from DrawData with nothing replaced, so it
                            // differs from the before object only in Common.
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
        /// Interlock section of a GraphicWordWindows, using the GRAPHICWORDWINDOWS interlock
        /// display keys.
        /// </summary>
        private void GraphicWordWindows_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicWordWindows DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDWINDOWS_TAB_INTERLOCK), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        var uic = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uic);
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, uic,
                                ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICWORDWINDOWS_INTERLOCK_DISPLAY_AREANUMBER);
                        // As in the bit-window interlock, WordAreaDefaultData gets a new
                        // AddressExtend ahead of Load.
                        uic.WordAreaDefaultData = new AddressExtend();
                        uic.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble });
                        uic.EventPropertyChanged = (Before) =>
                        {
                            var initBefore = new GraphicWordWindows();
                            initBefore = iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before is the prior Common value reported by the editor, set on the
                            // before object only.
                            initBefore.Common = Before;
                            var initAfter = new GraphicWordWindows();
                            initAfter = iasm.Convert.CopyHwCommStruct(DrawData);

                            // The edit is recorded by passing both GraphicWordWindows objects to
                            // UndoListManage, before first.
                            UndoListManage(initBefore, initAfter);
                        };
                        isFirstLoad = false;
                    }
                }
            };
            // This box is appended after any boxes already in MainSp.Children when this method
            // runs.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
