/*
 * Builds the collapsible property sections for two drawing objects, a table list editor and a file
 * list, inside the UserProperti panel. Every method creates a PropertiGroupBox, registers it
 * through TabControl with the reference entry stored under a tab key in DrawDataRefs, and appends
 * it to MainSp, so the call order sets the display order. The inner settings control is not built
 * up front: a captured isFirstLoad flag makes the first expansion create it, apply the
 * reference-driven visibility through the RefControlSetting helpers and Load the object's current
 * data. Every section except the file list base section then hooks EventPropertyChanged so that
 * each edit is passed to UndoListManage as a before and after object pair.
 */
using DevExpress.Xpf.Editors;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using sydetro;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using System.Windows.Threading;
using System.Windows.Documents.Serialization;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using System.Windows.Markup;
using System.Resources;
using System.Reflection;
using System.Windows.Ink;
using DevExpress.Xpf.Grid;
using System.Collections;
using Microsoft.Win32;
using System.Windows.Shell;
using System.Windows.Interop;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Highlighting;
using System.Drawing.Drawing2D;

using static LibrarySolution.ReferenceFileFunc;
using static ClientSolution.RefControlSetting;
using DevExpress.Xpf.Docking;

namespace ClientSolution
{
    /// <summary>
    /// UserProperti.xaml에 대한 상호 작용 논리
    /// </summary>
    /// 
    partial class UserProperti : UserControl
    {
        /// <summary>
        /// Adds the security section for a table list editor. It shows the authorization and click
        /// option settings of DrawData.Common, and each change in that section is recorded for
        /// undo.
        /// </summary>
        private void GraphicTableListEditor_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicTableListEditor DrawData)
        {

            // The title comes from the application resource lookup by key. The remaining arguments
            // are passed as given, and this call uses the four-argument form, unlike the keypad
            // and effect sections.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), (UIElement)null, false);
            // GetRefInfo takes the reference entry for the security tab key from DrawDataRefs, and
            // TabControl binds that entry to this group box.
            TabControl(GetRefInfo(DrawDataRefs, GRAPHICTABLELISTEDITOR_TAB_SECURITY), GroupBoxControl);

            // Each call to this method gets its own flag. The expander lambda captures it, so it
            // persists across later expand events for this group box only.
            bool isFirstLoad = true;
            // The handler runs on every expand and collapse. Collapse does nothing, and later
            // expansions reuse the content built on the first one.
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The settings control is attached to the group box before it is
                        // configured or loaded.
                        UserProper_CommonSetting item = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(item);
                        // One ReferenceStruct with IsVisble false is passed to all four no-auth
                        // window setters. These setters run before the RefControlSetting calls and
                        // before Load.
                        ReferenceStruct notShowReferenceStructForType = new ReferenceStruct();
                        notShowReferenceStructForType.IsVisble = false;
                        item.SET_OBJECTAUTH_USENOAUTHWINDOW(notShowReferenceStructForType);
                        item.SET_OBJECTAUTH_NOAUTHWINDOWID(notShowReferenceStructForType);
                        item.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(notShowReferenceStructForType);
                        item.SET_OBJECTAUTH_NOAUTHGROUP(notShowReferenceStructForType);

                        // Applies the reference entries found under the object-authorization keys
                        // to the control for the current target machine. The no-auth window keys
                        // are among the keys passed here.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, item,
                            GRAPHICTABLELISTEDITOR_OBJECTAUTH_GROUPBOX, GRAPHICTABLELISTEDITOR_OBJECTAUTH_RANK,
                            GRAPHICTABLELISTEDITOR_OBJECTAUTH_ONLYONECHECK, GRAPHICTABLELISTEDITOR_OBJECTAUTH_USESAVEHIDE,
                            GRAPHICTABLELISTEDITOR_OBJECTAUTH_USENOAUTHWINDOW, GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWID,
                            GRAPHICTABLELISTEDITOR_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // Applies the click option entries, covering the minimum click time and
                        // the confirm window settings, in the same way.
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, item,
                            GRAPHICTABLELISTEDITOR_CLICKOPTIONGROUPBOX, GRAPHICTABLELISTEDITOR_CLICKOPTION_USEMINCLICKTIME,
                            GRAPHICTABLELISTEDITOR_CLICKOPTION_MINCLICKTIME, GRAPHICTABLELISTEDITOR_CLICKOPTION_CONFIRMWINDOW,
                            GRAPHICTABLELISTEDITOR_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        // Only the Auth and Click views of the common settings are loaded, and
                        // they are filled from DrawData.Common.
                        item.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });

                        // The control calls this with the CommonSetting value it held before the
                        // edit. The handler builds an undo pair from it.
                        item.EventPropertyChanged = new Action<CommonSetting>((CommonSetting Before) =>
                        {
                            //HMI
                            LibrarySolution.GraphicTableListEditor Undobefore = new LibrarySolution.GraphicTableListEditor();
                            // The before object is produced by CopyHwCommStruct from the current
                            // DrawData. Its Common is then replaced with Before, so the restored
                            // state carries the previous settings.
                            Undobefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            Undobefore.Common = Before;

                            //After
                            LibrarySolution.GraphicTableListEditor UndoAfter = new LibrarySolution.GraphicTableListEditor();
                            // The after object comes from the same call on DrawData without
                            // substitution, so it reflects the state at the time of the callback.
                            UndoAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            // UndoListManage receives the pair in before, after order.
                            UndoListManage(Undobefore, UndoAfter);
                        });
                        // The flag is cleared only after creation, configuration, loading and
                        // event wiring have all run.
                        isFirstLoad = false;
                    }

                }
            });

            // Appended to MainSp, so this section appears after any group box added earlier.
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the interlock section for a table list editor. It covers the display condition and
        /// the control condition stored in DrawData.Common.
        /// </summary>
        private void GraphicTableListEditor_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicTableListEditor DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), (UIElement)null, false);
            // The interlock tab key selects which reference entry TabControl applies to this box.
            TabControl(GetRefInfo(DrawDataRefs, GRAPHICTABLELISTEDITOR_TAB_INTERLOCK), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {

                        // Unlike the security section, nothing is hidden in advance here.
                        // Visibility comes only from the two interlock helpers.
                        UserProper_CommonSetting item = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(item);

                        // Applies the display interlock entries: group box, use condition,
                        // transfer type, bit number and area number.
                        RefControlSetting.interLock_Display(DrawDataRefs, this.PData.TargetMachine, item,
                            GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_GROUPBOX, GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_USECONDITION,
                            GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_TRANSTYPE, GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_BITNUMBER,
                            GRAPHICTABLELISTEDITOR_INTERLOCK_DISPLAY_AREANUMBER);
                        // Applies the control interlock entries, using the same five kinds of keys
                        // under the control names.
                        RefControlSetting.interLock_Control(DrawDataRefs, this.PData.TargetMachine, item,
                            GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_GROUPBOX, GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_USECONDITION,
                            GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_TRANSTYPE, GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_BITNUMBER,
                            GRAPHICTABLELISTEDITOR_INTERLOCK_CONTROL_AREANUMBER);

                        // A new AddressExtend is assigned as the word area default before Load, so
                        // it is already in place when the data is loaded.
                        item.WordAreaDefaultData = new AddressExtend();

                        // Loads only the Visble and Enable views of DrawData.Common.
                        item.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });
                        // Same undo pattern as the security section: the before object takes the
                        // previous CommonSetting and the after object takes the current DrawData.
                        item.EventPropertyChanged = new Action<CommonSetting>((CommonSetting Before) =>
                        {
                            //HMI
                            LibrarySolution.GraphicTableListEditor Undobefore = new LibrarySolution.GraphicTableListEditor();
                            Undobefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            Undobefore.Common = Before;

                            //After
                            LibrarySolution.GraphicTableListEditor UndoAfter = new LibrarySolution.GraphicTableListEditor();
                            UndoAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(Undobefore, UndoAfter);
                        });
                        // The flag is cleared after setup, so the next expansion skips it.
                        isFirstLoad = false;
                    }

                }
            });
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the script section for a table list editor, backed by DrawData.Common through a
        /// UserProper_ScriptSetting control.
        /// </summary>
        private void GraphicTableListEditor_Script(SortedList<string, ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicTableListEditor DrawData)
        {
           
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), (UIElement)null, false);
            TabControl(GetRefInfo(DrawDataRefs, GRAPHICTABLELISTEDITOR_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // A script settings control is used here in place of the common settings
                        // control, but it still edits and reports a CommonSetting.
                        UserProper_ScriptSetting item = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(item);

                        // The script input group box is hidden through a ReferenceStruct with
                        // IsVisble false. This happens before Script_Input receives its reference
                        // keys.
                        ReferenceStruct notShowReferenceStructForType = new ReferenceStruct();
                        notShowReferenceStructForType.IsVisble = false;
                        item.SET_SCRIPT_INPUT_GROUPBOX(notShowReferenceStructForType);

                        // Applies the script input entries, the group box and the use flag, for
                        // the target machine.
                        RefControlSetting.Script_Input(DrawDataRefs,this.PData.TargetMachine, item,
                            GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_GROUPBOX, GRAPHICTABLELISTEDITOR_SCRIPT_INPUT_USE);
                        // Applies the script output entries, the group box and the use flag.
                        RefControlSetting.Script_Output(DrawDataRefs, this.PData.TargetMachine, item,
                            GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_GROUPBOX, GRAPHICTABLELISTEDITOR_SCRIPT_OUTPUT_USE);

                        // This Load takes no view list, unlike the common settings control.
                        item.Load(this.PData, DrawData.Common);

                        // The before object carries the previous Common, and the after object is
                        // taken from DrawData as it stands at the callback.
                        item.EventPropertyChanged = new Action<CommonSetting>((CommonSetting Before) =>
                        {
                            //HMI
                            LibrarySolution.GraphicTableListEditor Undobefore = new LibrarySolution.GraphicTableListEditor();
                            Undobefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            Undobefore.Common = Before;

                            //After
                            LibrarySolution.GraphicTableListEditor UndoAfter = new LibrarySolution.GraphicTableListEditor();
                            UndoAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(Undobefore, UndoAfter);
                        });
                        isFirstLoad = false;
                    }

                }
            });
            MainSp.Children.Add(GroupBoxControl);

        }
           

          /// <summary>
          /// Adds the key window section for a table list editor. It edits DrawData.KeyPadInfo
          /// rather than Common.
          /// </summary>
          private void GraphicTableListEditor_KEYPAD(SortedList<string, ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicTableListEditor DrawData)
        {
            // Uses the two-argument PropertiGroupBox constructor, unlike the security, interlock
            // and script sections.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0606", "키윈도우"));
            TabControl(GetRefInfo(DrawDataRefs, GRAPHICTABLELISTEDITOR_TAB_KEYPAD), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_KeyPadSetting KeyPadSettingStack = new UserProper_KeyPadSetting();
                        GroupBoxControl.AddUIElement(KeyPadSettingStack);
                        // Passes the keypad, fixed window location, auto cursor and group
                        // reference keys, so each piece of the keypad UI takes its own entry.
                        RefControlSetting.KeypadSetting(DrawDataRefs, PData.TargetMachine, KeyPadSettingStack,
                            GRAPHICTABLELISTEDITOR_KEYPAD_GROUPBOX, GRAPHICTABLELISTEDITOR_KEYPAD_USEKEYPAD, GRAPHICTABLELISTEDITOR_KEYPAD_SCREENID,
                            GRAPHICTABLELISTEDITOR_KEYPAD_SCREENIDBUTTON, GRAPHICTABLELISTEDITOR_KEYPAD_FIXWINDOWLOCATION_GROUPBOX, GRAPHICTABLELISTEDITOR_KEYPAD_FIXWINDOWLOCATION,
                            GRAPHICTABLELISTEDITOR_KEYPAD_XPOS, GRAPHICTABLELISTEDITOR_KEYPAD_YPOS, GRAPHICTABLELISTEDITOR_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                            GRAPHICTABLELISTEDITOR_KEYPAD_USEAUTOCURSOR, GRAPHICTABLELISTEDITOR_KEYPAD_INPUTSEQUENCE, GRAPHICTABLELISTEDITOR_KEYPAD_USEGROUP, 
                            GRAPHICTABLELISTEDITOR_KEYPAD_GROUPNO);
                        // Loads the keypad control from DrawData.KeyPadInfo.
                        KeyPadSettingStack.Load(PData, DrawData.KeyPadInfo);
                        // The callback receives the previous KeypadSetting. The before object
                        // replaces KeyPadInfo with it, so the undo pair differs in the keypad
                        // data.
                        KeyPadSettingStack.EventPropertyChanged = new Action<KeypadSetting>((KeypadSetting Before) =>
                        {
                            //HMI
                            LibrarySolution.GraphicTableListEditor Undobefore = new LibrarySolution.GraphicTableListEditor();
                            Undobefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            Undobefore.KeyPadInfo = Before;

                            //After
                            LibrarySolution.GraphicTableListEditor UndoAfter = new LibrarySolution.GraphicTableListEditor();
                            UndoAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(Undobefore, UndoAfter);
                        });
                        isFirstLoad = false;
                    }

                }
            });
            MainSp.Children.Add(GroupBoxControl);
        }


        /// <summary>
        /// Adds the common effect section for a table list editor, with shadow and blink settings
        /// taken from DrawData.GraphicLayer.FigureEffects.
        /// </summary>
        private void GraphicTableListEditor_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicTableListEditor DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
            TabControl(GetRefInfo(DrawDataRefs, GRAPHICTABLELISTEDITOR_TAB_COMMOMEFFECT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet item = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(item);
                        // The shadow keys (used, group box, color, distance, direction) come
                        // first, followed by the blink keys (group box, used, speed).
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, this.PData.TargetMachine, item,
                            GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_USED, GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_GROUPBOX,
                            GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_COLOR, GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_DISTANCE,
                            GRAPHICTABLELISTEDITOR_COMMEFFECT_SHADOW_DIRECT, GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_GROUPBOX,
                            GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_USEED, GRAPHICTABLELISTEDITOR_COMMEFFECT_BLINK_SPEED);

                        // The first argument is this.item, the UserProperti member, not the local
                        // effect control declared just above.
                        item.Load(this.item, DrawData.GraphicLayer.FigureEffects, PData);

                        // The callback receives the previous CommonEffect. It becomes the before
                        // object's GraphicLayer.FigureEffects, and the after object is taken from
                        // DrawData.
                        item.EventPropertyChanged = new Action<CommonEffect>((CommonEffect Before) =>
                        {
                            //HMI
                            LibrarySolution.GraphicTableListEditor Undobefore = new LibrarySolution.GraphicTableListEditor();
                            Undobefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            Undobefore.GraphicLayer.FigureEffects = Before;

                            //After
                            LibrarySolution.GraphicTableListEditor UndoAfter = new LibrarySolution.GraphicTableListEditor();
                            UndoAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(Undobefore, UndoAfter);
                        });
                        isFirstLoad = false;
                    }

                }
            });
            MainSp.Children.Add(GroupBoxControl);
        }


        /// <summary>
        /// Adds the base section for a file list. It builds UserProper_FileList_Base on the first
        /// expansion.
        /// </summary>
        private void GraphicFileList_Base(SortedList<string, ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicFileList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본"), (UIElement)null, false);
            // DrawDataRefs is used here only to look up the tab entry. No RefControlSetting helper
            // runs for this section.
            TabControl(GetRefInfo(DrawDataRefs, GRAPHICFILELIST_TAB_BASE), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {                       
                        UserProper_FileList_Base item = new UserProper_FileList_Base();
                        GroupBoxControl.AddUIElement(item);                        
                        
                        // The base control receives PData, the drawing panel, this.item and the
                        // file list itself. No EventPropertyChanged handler is wired here, so this
                        // method pushes no undo pair.
                        item.Load(PData, this.DrawPannel, this.item,DrawData);
                        
                        isFirstLoad = false;
                    }

                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the security section for a file list. It follows the table list editor version step
        /// for step, with GRAPHICFILELIST keys and GraphicFileList undo objects.
        /// </summary>
        private void GraphicFileList_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicFileList DrawData)
        {

            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), (UIElement)null, false);
            TabControl(GetRefInfo(DrawDataRefs, GRAPHICFILELIST_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting item = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(item);
                        // The four no-auth window setters receive the same hidden ReferenceStruct
                        // before Security_Auth runs.
                        ReferenceStruct notShowReferenceStructForType = new ReferenceStruct();
                        notShowReferenceStructForType.IsVisble = false;
                        item.SET_OBJECTAUTH_USENOAUTHWINDOW(notShowReferenceStructForType);
                        item.SET_OBJECTAUTH_NOAUTHWINDOWID(notShowReferenceStructForType);
                        item.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(notShowReferenceStructForType);
                        item.SET_OBJECTAUTH_NOAUTHGROUP(notShowReferenceStructForType);

                        // The object-authorization entries are looked up under GRAPHICFILELIST
                        // keys, so file list and table editor settings can be shown differently.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, item,
                            GRAPHICFILELIST_OBJECTAUTH_GROUPBOX, GRAPHICFILELIST_OBJECTAUTH_RANK,
                            GRAPHICFILELIST_OBJECTAUTH_ONLYONECHECK, GRAPHICFILELIST_OBJECTAUTH_USESAVEHIDE,
                            GRAPHICFILELIST_OBJECTAUTH_USENOAUTHWINDOW, GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWID,
                            GRAPHICFILELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, item,
                            GRAPHICFILELIST_CLICKOPTIONGROUPBOX, GRAPHICFILELIST_CLICKOPTION_USEMINCLICKTIME,
                            GRAPHICFILELIST_CLICKOPTION_MINCLICKTIME, GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOW,
                            GRAPHICFILELIST_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                        // Only the Auth and Click views of the file list's Common are loaded.
                        item.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });

                        // The undo pair is typed as GraphicFileList. The before object takes the
                        // previous Common, and the after object is taken from DrawData as it is
                        // now.
                        item.EventPropertyChanged = new Action<CommonSetting>((CommonSetting Before) =>
                        {
                            //HMI
                            LibrarySolution.GraphicFileList Undobefore = new LibrarySolution.GraphicFileList();
                            Undobefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            Undobefore.Common = Before;

                            //After
                            LibrarySolution.GraphicFileList UndoAfter = new LibrarySolution.GraphicFileList();
                            UndoAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(Undobefore, UndoAfter);
                        });
                        isFirstLoad = false;
                    }

                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the interlock section for a file list, with the display and control conditions in
        /// DrawData.Common.
        /// </summary>
        private void GraphicFileList_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicFileList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), (UIElement)null, false);
            TabControl(GetRefInfo(DrawDataRefs, GRAPHICFILELIST_TAB_INTERLOCK), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {

                        UserProper_CommonSetting item = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(item);

                        // Applies the display interlock entries under GRAPHICFILELIST keys.
                        RefControlSetting.interLock_Display(DrawDataRefs, this.PData.TargetMachine, item,
                            GRAPHICFILELIST_INTERLOCK_DISPLAY_GROUPBOX, GRAPHICFILELIST_INTERLOCK_DISPLAY_USECONDITION,
                            GRAPHICFILELIST_INTERLOCK_DISPLAY_TRANSTYPE, GRAPHICFILELIST_INTERLOCK_DISPLAY_BITNUMBER,
                            GRAPHICFILELIST_INTERLOCK_DISPLAY_AREANUMBER);
                        // Applies the control interlock entries under GRAPHICFILELIST keys.
                        RefControlSetting.interLock_Control(DrawDataRefs, this.PData.TargetMachine, item,
                            GRAPHICFILELIST_INTERLOCK_CONTROL_GROUPBOX, GRAPHICFILELIST_INTERLOCK_CONTROL_USECONDITION,
                            GRAPHICFILELIST_INTERLOCK_CONTROL_TRANSTYPE, GRAPHICFILELIST_INTERLOCK_CONTROL_BITNUMBER,
                            GRAPHICFILELIST_INTERLOCK_CONTROL_AREANUMBER);

                        // As in the table editor version, the word area default is set before Load
                        // so it is available during loading.
                        item.WordAreaDefaultData = new AddressExtend();
                        item.Load(this.PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble ,UserProper_CommonSetting.CommonSettingViews.Enable });
                        // Records an undo pair of GraphicFileList objects, with the previous
                        // CommonSetting placed in the before object.
                        item.EventPropertyChanged = new Action<CommonSetting>((CommonSetting Before) =>
                        {
                            //HMI
                            LibrarySolution.GraphicFileList Undobefore = new LibrarySolution.GraphicFileList();
                            Undobefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            Undobefore.Common = Before;

                            //After
                            LibrarySolution.GraphicFileList UndoAfter = new LibrarySolution.GraphicFileList();
                            UndoAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(Undobefore, UndoAfter);
                        });
                        isFirstLoad = false;
                    }

                }
            });
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Adds the script section for a file list. It mirrors the table editor script section with
        /// GRAPHICFILELIST keys.
        /// </summary>
        private void GraphicFileList_Script(SortedList<string, ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicFileList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), (UIElement)null, false);
            TabControl(GetRefInfo(DrawDataRefs, GRAPHICFILELIST_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((bool isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting item = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(item);

                        // The script input group box is hidden before Script_Input and Load run.
                        ReferenceStruct notShowReferenceStructForType = new ReferenceStruct();
                        notShowReferenceStructForType.IsVisble = false;
                        item.SET_SCRIPT_INPUT_GROUPBOX(notShowReferenceStructForType);

                        RefControlSetting.Script_Input(DrawDataRefs, this.PData.TargetMachine, item,
                            GRAPHICFILELIST_SCRIPT_INPUT_GROUPBOX, GRAPHICFILELIST_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, this.PData.TargetMachine, item,
                            GRAPHICFILELIST_SCRIPT_OUTPUT_GROUPBOX, GRAPHICFILELIST_SCRIPT_OUTPUT_USE);

                        // Loads the file list's Common into the script control without a view
                        // list.
                        item.Load(this.PData, DrawData.Common);

                        // The before object carries the previous Common, and the after object is
                        // taken from DrawData as it stands at the callback.
                        item.EventPropertyChanged = new Action<CommonSetting>((CommonSetting Before) =>
                        {
                            //HMI
                            LibrarySolution.GraphicFileList Undobefore = new LibrarySolution.GraphicFileList();
                            Undobefore = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            Undobefore.Common = Before;

                            //After
                            LibrarySolution.GraphicFileList UndoAfter = new LibrarySolution.GraphicFileList();
                            UndoAfter = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);

                            UndoListManage(Undobefore, UndoAfter);
                        });
                        isFirstLoad = false;

                    }
                }
            });
            // This is the last of the sections added in this file, so it appears below the others
            // if they were added earlier in the same panel.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
