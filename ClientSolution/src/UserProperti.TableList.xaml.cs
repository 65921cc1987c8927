/*
 * Builds the collapsible property sections that the property panel shows for log-alarm,
 * multimedia, table-list and table-list-editor drawing objects, one private method per section.
 * Each method creates a PropertiGroupBox captioned through iasm.Module.GetAppResource, passes it
 * to TabControl together with the tab's entry from DrawDataRefs, and appends it to MainSp. The
 * editor control inside a section is built only the first time the box reports an expansion. A
 * per-call isFirstLoad flag, captured by the expander delegate, keeps later expansions from
 * building it again. The script, security, interlock and common-effect sections also hook the
 * editor's EventPropertyChanged, so that each edit sends a before copy and an after copy of the
 * object to UndoListManage. The Base sections attach no such handler in this file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using LibrarySolution;
using sydetro;

namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        ///<summary>
        ///GraphicsLogAlarm Daata
        ///</summary>
        private void GraphicsLogAlarm_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogAlarm DrawData)
        {
            // Script section for a log-alarm object. Caption key __SYS_0183 is shared by every
            // script section in this file, so all object kinds show the same title. Every section
            // here passes the trailing null and false arguments, except the two common-effect
            // sections, which use the two-argument form.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), null, false);

            // GetRefInfo picks the log-alarm script-tab entry out of DrawDataRefs. TabControl
            // receives it together with the box before the expander delegate is attached and
            // before any child control exists.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_SCRIPT), GroupBoxControl);

            // Captured by the delegate below, so each call of this method gets its own flag. It
            // starts true, is cleared once the content has been built, and is never set back to
            // true.
            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                // A false argument does nothing, so nothing is removed or rebuilt when it arrives,
                // and the built control keeps its state across collapses.
                if (isExpander)
                {
                    // Guards the one-time build: the first expansion creates, configures and loads
                    // the editor, and later expansions reuse it. If the box is never expanded, no
                    // editor exists and no undo handler is attached for this section.
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting DTB_ScriptSetting = new UserProper_ScriptSetting();
                        // The control is placed in the box before it is configured and loaded, so
                        // the steps below act on a control that is already part of the section.
                        GroupBoxControl.AddUIElement(DTB_ScriptSetting);

                        // A fresh ReferenceStruct with only IsVisble set to false is applied
                        // directly, independent of DrawDataRefs.
                        ReferenceStruct Data = new ReferenceStruct();

                        Data.IsVisble = false;
                        // This explicit setting comes first. The Script_Input call below then runs
                        // on the same control and receives the log-alarm input group-box key as
                        // well.
                        DTB_ScriptSetting.SET_SCRIPT_INPUT_GROUPBOX(Data);

                        // Script_Input and Script_Output each take the reference table,
                        // PData.TargetMachine, the editor and a pair of ReferenceFileFunc keys, a
                        // group box and its use option, chosen for this object kind.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, DTB_ScriptSetting, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, DTB_ScriptSetting, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_OUTPUT_USE);

                        // Load receives DrawData.Common and runs before this method attaches the
                        // change handler below.
                        DTB_ScriptSetting.Load(PData, DrawData.Common);
                        // The handler receives the CommonSetting as it was before an edit. It
                        // builds two full copies of DrawData with CopyHwCommStruct. In the first,
                        // Common is replaced by Before. The second is left as DrawData stands when
                        // the handler runs. The pair goes to UndoListManage, before copy first and
                        // after copy second.
                        DTB_ScriptSetting.EventPropertyChanged = new Action<CommonSetting>(delegate (CommonSetting Before)
                        {
                            GraphicLogAlarm DTBeforeData = new GraphicLogAlarm();
                            // The copy is taken first and Common is overwritten afterwards. As a
                            // result, apart from Common, the two copies are built from the same
                            // DrawData at the same moment.
                            DTBeforeData = (GraphicLogAlarm)iasm.Convert.CopyHwCommStruct<GraphicLogAlarm>(DrawData);
                            DTBeforeData.Common = Before;

                            GraphicLogAlarm DTAfterData = new GraphicLogAlarm();
                            // Copied from DrawData again rather than reusing the before copy, so
                            // this object keeps whatever Common DrawData holds now.
                            DTAfterData = (GraphicLogAlarm)iasm.Convert.CopyHwCommStruct<GraphicLogAlarm>(DrawData);

                            UndoListManage(DTBeforeData, DTAfterData);
                        });

                        // Cleared only after every step above has returned. If one of them throws,
                        // the flag stays true, and the next expansion builds and adds another
                        // control.
                        isFirstLoad = false;
                    }
                }
            });

            // The box is appended while still empty, so the section order in MainSp follows the
            // order in which these methods are called.
            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Common-effect section for a log-alarm object. Its editor works on
        /// DrawData.GraphicLayer.FigureEffects instead of DrawData.Common.
        /// </summary>
        private void GraphicsLogAlarm_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogAlarm DrawData)
        {
            // Built with the two-argument constructor form, unlike the other sections, which pass
            // null and false as well. Caption key __SYS_0604 is shared with the table-list
            // common-effect section.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TAB_COMMOMEFFECT), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet CommEffSet = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(CommEffSet);

                        // Eight keys, matched by position to the CommonEffectSetting parameters:
                        // shadow use, shadow group box, colour, distance, direction, then blink
                        // group box, blink use and blink speed. For shadow the use key precedes
                        // the group box; for blink the group box comes first.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, CommEffSet,
                        ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_SPEED);

                        // Load takes item first and PData last, an argument order that differs
                        // from the script and security editors. It receives the effects object
                        // held in DrawData.GraphicLayer.
                        CommEffSet.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        // The handler receives the CommonEffect from before the edit. It becomes
                        // GraphicLayer.FigureEffects of the before copy, while the after copy
                        // keeps the effects DrawData holds when the handler runs.
                        CommEffSet.EventPropertyChanged = new System.Action<CommonEffect>(delegate (CommonEffect Before)
                        {
                            GraphicLogAlarm DTBeforeData = new GraphicLogAlarm();
                            DTBeforeData = (GraphicLogAlarm)iasm.Convert.CopyHwCommStruct<GraphicLogAlarm>(DrawData);
                            // Only FigureEffects differs between the two copies; Common and every
                            // other field come from the same DrawData.
                            DTBeforeData.GraphicLayer.FigureEffects = Before;

                            GraphicLogAlarm DTAfterData = new GraphicLogAlarm();
                            DTAfterData = (GraphicLogAlarm)iasm.Convert.CopyHwCommStruct<GraphicLogAlarm>(DrawData);

                            UndoListManage(DTBeforeData, DTAfterData);
                        });

                        // Same one-time rule as the script section: cleared only once the editor
                        // is built, loaded and wired.
                        isFirstLoad = false;
                    }
                }
            });

            // Appended empty; the content appears on first expansion.
            MainSp.Children.Add(GroupBoxControl);
        }

        ///<summary>
        ///GraphicMultimedia Daata
        ///</summary>
        private void GraphicMultimedia_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicMultimedia DrawData)
        {
            // Base section for a multimedia object. Caption key __SYS_0038 is also used by the
            // table-list and table-list-editor Base sections.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본"), null, false);

            // Uses the multimedia base-tab entry from DrawDataRefs.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_BASE), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // A multimedia-specific base editor rather than one of the shared setting
                        // controls.
                        UserProper_Multimedia_Base Base = new UserProper_Multimedia_Base();
                        GroupBoxControl.AddUIElement(Base);

                        // Base editors get PData, DrawPannel, item and the object itself. This
                        // method wires no EventPropertyChanged for them, so no UndoListManage call
                        // for this section is made from this file.
                        Base.Load(PData, DrawPannel, item, DrawData);

                        // Set after Load, so a second expansion does not add a second base editor.
                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Security section for a multimedia object. It edits DrawData.Common through a
        /// UserProper_CommonSetting loaded with the Auth view only.
        /// </summary>
        private void GraphicMultimedia_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicMultimedia DrawData)
        {
            // Caption key __SYS_0601 is shared with the table-list security section.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), null, false);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_SECURITY), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Security = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Security);

                        // One ReferenceStruct with IsVisble false is shared by the four
                        // SET_OBJECTAUTH calls below. The no-auth window flag, window ID, window
                        // ID button and no-auth group all receive the same setting.
                        ReferenceStruct Data = new ReferenceStruct();

                        Data.IsVisble = false;
                        Security.SET_OBJECTAUTH_USENOAUTHWINDOW(Data);
                        Security.SET_OBJECTAUTH_NOAUTHWINDOWID(Data);
                        Security.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(Data);
                        Security.SET_OBJECTAUTH_NOAUTHGROUP(Data);

                        // Runs after the explicit settings with seven keys: group box, rank,
                        // only-one check, save-hide and three no-auth window keys. The no-auth
                        // group gets no key in this call.
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, Security,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Loaded with the single view Auth, whereas the interlock sections load
                        // the same control class with Visble.
                        Security.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>
                    {
                        UserProper_CommonSetting.CommonSettingViews.Auth,
                    });

                        // Same before/after pattern as the script handlers, typed for
                        // GraphicMultimedia: Before replaces Common in the first copy only.
                        Security.EventPropertyChanged = new Action<CommonSetting>(delegate (CommonSetting Before)
                        {
                            GraphicMultimedia DTBeforeData = new GraphicMultimedia();
                            DTBeforeData = (GraphicMultimedia)iasm.Convert.CopyHwCommStruct<GraphicMultimedia>(DrawData);
                            DTBeforeData.Common = Before;

                            GraphicMultimedia DTAfterData = new GraphicMultimedia();
                            DTAfterData = (GraphicMultimedia)iasm.Convert.CopyHwCommStruct<GraphicMultimedia>(DrawData);

                            UndoListManage(DTBeforeData, DTAfterData);
                        });

                        // Cleared only after the control is loaded and its handler attached.
                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Interlock section for a multimedia object. It uses UserProper_CommonSetting with the
        /// Visble view and the interlock display keys.
        /// </summary>
        private void GraphicMultimedia_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicMultimedia DrawData)
        {
            // Caption key __SYS_0602 is shared with the table-list interlock section.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), null, false);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_INTERLOCK), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting InterLock = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(InterLock);

                        // Five keys passed by position: group box, use condition, TRANSTYPE, bit
                        // number and area number.
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, InterLock,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_GROUPBOX,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_USECONDITION,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_BITNUMBER,
                        ReferenceFileFunc.GRAPHICMULTIMEDIA_INTERLOCK_DISPLAY_AREANUMBER);
                        // A new AddressExtend is assigned to WordAreaDefaultData before Load, so
                        // it is already set when Load runs.
                        InterLock.WordAreaDefaultData = new AddressExtend();

                        // Visble is the only view requested for this editor.
                        InterLock.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>
                        {
                            UserProper_CommonSetting.CommonSettingViews.Visble,
                        });

                        // Before replaces Common in the first copy; the second copy mirrors
                        // DrawData when the handler fires.
                        InterLock.EventPropertyChanged = new Action<CommonSetting>(delegate (CommonSetting Before)
                        {
                            GraphicMultimedia DTBeforeData = new GraphicMultimedia();
                            DTBeforeData = (GraphicMultimedia)iasm.Convert.CopyHwCommStruct<GraphicMultimedia>(DrawData);
                            DTBeforeData.Common = Before;

                            GraphicMultimedia DTAfterData = new GraphicMultimedia();
                            DTAfterData = (GraphicMultimedia)iasm.Convert.CopyHwCommStruct<GraphicMultimedia>(DrawData);

                            UndoListManage(DTBeforeData, DTAfterData);
                        });

                        // One-time flag, as in the other sections.
                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Same steps as GraphicsLogAlarm_Script, with GraphicMultimedia copies and the
        /// GRAPHICMULTIMEDIA script keys.
        /// </summary>
        private void GraphicMultimedia_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicMultimedia DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), null, false);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTIMEDIA_TAB_SCRIPT), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting DTB_ScriptSetting = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(DTB_ScriptSetting);

                        ReferenceStruct Data = new ReferenceStruct();

                        Data.IsVisble = false;
                        // As in the log-alarm script section, this explicit setting is made before
                        // Script_Input runs on the same control.
                        DTB_ScriptSetting.SET_SCRIPT_INPUT_GROUPBOX(Data);

                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, DTB_ScriptSetting, ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, DTB_ScriptSetting, ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICMULTIMEDIA_SCRIPT_OUTPUT_USE);

                        DTB_ScriptSetting.Load(PData, DrawData.Common);
                        DTB_ScriptSetting.EventPropertyChanged = new Action<CommonSetting>(delegate (CommonSetting Before)
                        {
                            GraphicMultimedia DTBeforeData = new GraphicMultimedia();
                            DTBeforeData = (GraphicMultimedia)iasm.Convert.CopyHwCommStruct<GraphicMultimedia>(DrawData);
                            // The undo pair differs only in Common, which here takes the pre-edit
                            // settings.
                            DTBeforeData.Common = Before;

                            GraphicMultimedia DTAfterData = new GraphicMultimedia();
                            DTAfterData = (GraphicMultimedia)iasm.Convert.CopyHwCommStruct<GraphicMultimedia>(DrawData);

                            UndoListManage(DTBeforeData, DTAfterData);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            // Appended empty, like every other section.
            MainSp.Children.Add(GroupBoxControl);
        }

        ///<summary>
        ///GraphicTableList Data
        ///</summary>
        private void GraphicTableList_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicTableList DrawData)
        {
            // Base section for a table-list object, built like GraphicMultimedia_Base but with the
            // table-list base editor.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본"), null, false);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_BASE), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_TableList_Base Base = new UserProper_TableList_Base();
                        GroupBoxControl.AddUIElement(Base);

                        // Same four Load arguments as the multimedia base editor; no undo handler
                        // is attached here.
                        Base.Load(PData, DrawPannel, item, DrawData);

                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Security section for a table-list object. It follows GraphicMultimedia_Security with the
        /// GRAPHICTABLELIST keys.
        /// </summary>
        private void GraphicTableList_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicTableList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), null, false);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_SECURITY), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting Security = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(Security);

                        ReferenceStruct Data = new ReferenceStruct();

                        // The same shared ReferenceStruct with IsVisble false goes to all four
                        // no-auth setters below.
                        Data.IsVisble = false;
                        Security.SET_OBJECTAUTH_USENOAUTHWINDOW(Data);
                        Security.SET_OBJECTAUTH_NOAUTHWINDOWID(Data);
                        Security.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(Data);
                        Security.SET_OBJECTAUTH_NOAUTHGROUP(Data);

                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, Security,
                        ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICTABLELIST_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Auth is the only view loaded.
                        Security.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>
                    {
                        UserProper_CommonSetting.CommonSettingViews.Auth,
                    });

                        // The undo copies are GraphicTableList objects; only Common differs
                        // between them.
                        Security.EventPropertyChanged = new Action<CommonSetting>(delegate (CommonSetting Before)
                        {
                            GraphicTableList DTBeforeData = new GraphicTableList();
                            DTBeforeData = (GraphicTableList)iasm.Convert.CopyHwCommStruct<GraphicTableList>(DrawData);
                            DTBeforeData.Common = Before;

                            GraphicTableList DTAfterData = new GraphicTableList();
                            DTAfterData = (GraphicTableList)iasm.Convert.CopyHwCommStruct<GraphicTableList>(DrawData);

                            UndoListManage(DTBeforeData, DTAfterData);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Interlock section for a table-list object, matching GraphicMultimedia_INTERLOCK with the
        /// GRAPHICTABLELIST keys.
        /// </summary>
        private void GraphicTableList_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicTableList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), null, false);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_INTERLOCK), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting InterLock = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(InterLock);

                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, InterLock,
                        ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_GROUPBOX,
                        ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_USECONDITION,
                        ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_BITNUMBER,
                        ReferenceFileFunc.GRAPHICTABLELIST_INTERLOCK_DISPLAY_AREANUMBER);
                        // Set before Load, as in the multimedia interlock section.
                        InterLock.WordAreaDefaultData = new AddressExtend();

                        InterLock.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>
                        {
                            UserProper_CommonSetting.CommonSettingViews.Visble,
                        });

                        // Before restores Common in the first copy; the second copy mirrors
                        // DrawData when the handler runs.
                        InterLock.EventPropertyChanged = new Action<CommonSetting>(delegate (CommonSetting Before)
                        {
                            GraphicTableList DTBeforeData = new GraphicTableList();
                            DTBeforeData = (GraphicTableList)iasm.Convert.CopyHwCommStruct<GraphicTableList>(DrawData);
                            DTBeforeData.Common = Before;

                            GraphicTableList DTAfterData = new GraphicTableList();
                            DTAfterData = (GraphicTableList)iasm.Convert.CopyHwCommStruct<GraphicTableList>(DrawData);

                            UndoListManage(DTBeforeData, DTAfterData);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Script section for a table-list object, matching the log-alarm and multimedia script
        /// sections.
        /// </summary>
        private void GraphicTableList_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicTableList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), null, false);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_SCRIPT), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting DTB_ScriptSetting = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(DTB_ScriptSetting);

                        ReferenceStruct Data = new ReferenceStruct();

                        Data.IsVisble = false;
                        DTB_ScriptSetting.SET_SCRIPT_INPUT_GROUPBOX(Data);

                        // The input and output keys are the GRAPHICTABLELIST ones; the hidden
                        // input group-box setting above is applied first.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, DTB_ScriptSetting, ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, DTB_ScriptSetting, ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICTABLELIST_SCRIPT_OUTPUT_USE);

                        DTB_ScriptSetting.Load(PData, DrawData.Common);
                        DTB_ScriptSetting.EventPropertyChanged = new Action<CommonSetting>(delegate (CommonSetting Before)
                        {
                            GraphicTableList DTBeforeData = new GraphicTableList();
                            DTBeforeData = (GraphicTableList)iasm.Convert.CopyHwCommStruct<GraphicTableList>(DrawData);
                            // Only Common differs between the two copies sent to UndoListManage.
                            DTBeforeData.Common = Before;

                            GraphicTableList DTAfterData = new GraphicTableList();
                            DTAfterData = (GraphicTableList)iasm.Convert.CopyHwCommStruct<GraphicTableList>(DrawData);

                            UndoListManage(DTBeforeData, DTAfterData);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Common-effect section for a table-list object. It uses the two-argument box constructor
        /// and GraphicLayer.FigureEffects, like GraphicsLogAlarm_COMMOMEFFECT.
        /// </summary>
        private void GraphicTableList_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicTableList DrawData)
        {
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과"));

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELIST_TAB_COMMOMEFFECT), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet CommEffSet = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(CommEffSet);

                        // Same eight-key order as the log-alarm common-effect call: shadow use
                        // before shadow group box, then blink group box before blink use.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, CommEffSet,
                        ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICTABLELIST_COMMEFFECT_BLINK_SPEED);

                        // Load receives item, the table list's FigureEffects and PData, in that
                        // order.
                        CommEffSet.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        CommEffSet.EventPropertyChanged = new System.Action<CommonEffect>(delegate (CommonEffect Before)
                        {
                            GraphicTableList DTBeforeData = new GraphicTableList();
                            DTBeforeData = (GraphicTableList)iasm.Convert.CopyHwCommStruct<GraphicTableList>(DrawData);
                            // Only FigureEffects differs between the before copy and the after
                            // copy.
                            DTBeforeData.GraphicLayer.FigureEffects = Before;

                            GraphicTableList DTAfterData = new GraphicTableList();
                            DTAfterData = (GraphicTableList)iasm.Convert.CopyHwCommStruct<GraphicTableList>(DrawData);

                            UndoListManage(DTBeforeData, DTAfterData);
                        });

                        // Cleared once the editor is built and wired, so later expansions reuse
                        // it.
                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }

        ///<summary>
        ///GraphicTableListEditor Data
        ///</summary>
        private void GraphicTableListEditor_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicTableListEditor DrawData)
        {
            // Base section for a table-list-editor object. It shares caption key __SYS_0038 with
            // the other Base sections.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0038", "기본"), null, false);

            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICTABLELISTEDITOR_TAB_BASE), GroupBoxControl);

            var isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(delegate (bool isExpander)
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_TableListEditor_Base Base = new UserProper_TableListEditor_Base();
                        GroupBoxControl.AddUIElement(Base);

                        // The table-list-editor base editor receives PData, DrawPannel, item and
                        // the object. No undo handler is wired in this method.
                        Base.Load(PData, DrawPannel, item, DrawData);

                        isFirstLoad = false;
                    }
                }
            });

            // Appended to MainSp empty; the editor is created on the first expansion only.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
