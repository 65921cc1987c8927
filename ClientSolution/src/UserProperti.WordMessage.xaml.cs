/*
 * Builds the collapsible property tabs for word-message graphics and for panel rectangles in the
 * property panel. Each builder creates a titled group box, passes it to TabControl with the
 * reference entry found for its tab key, and appends it to MainSp. The editor control inside a box
 * is created only on its first expansion. At that point it is added to the box, its fields are
 * configured through RefControlSetting with one reference key per field, it is loaded from the
 * drawn object's data, and its change event is wired to UndoListManage. A flag captured by each
 * expander callback makes this setup run once per box.
 */
using System;
using sydetro;
using LibrarySolution;
using static sydetro.iasm;

namespace ClientSolution
{
    /// <summary>
    /// UserProperti.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProperti : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Builds the character tab for a word-message graphic. The character editor edits
        /// DrawData.GraphicLayer.Char, and each edit records an undo/redo pair of whole
        /// GraphicWordMeg snapshots.
        /// </summary>
        private void GraphicWordMeg_Char(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicWordMeg DrawData)
        {
            // The title comes from Module.GetAppResource, given a resource key and a Korean
            // literal; the last two constructor arguments are null and false here, as in most tabs
            // of this file.
            LibrarySolution.PropertiGroupBox CharTab = new LibrarySolution.PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0600", "문자", "", "", ""), null, false);
            // TabControl receives the reference entry that GetRefInfo looks up in DrawDataRefs for
            // this tab's key, together with the group box it should govern.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_CHAR), CharTab);
            // The callback below captures this local, so the value survives between expansions and
            // belongs to this one group box only.
            bool isFirstCharDataLoad = true;
            // The callback acts only when its argument is true; a false argument falls through to
            // the empty branch, and the control already built stays in the box.
            CharTab.EventExpander = new Action<bool>(ex =>
            {
                if (ex)
                {
                    // The first expansion builds the editor; later expansions skip this block, so
                    // the box never gets a second editor or a second event handler.
                    if (isFirstCharDataLoad)
                    {
                        // Both the group visibility flag and the high-quality font are set before
                        // the control is added to the box and before any data is loaded into it.
                        UserProper_CharSetting uc = new UserProper_CharSetting();

                        uc.isCharGroupVisble = true;
                        uc.userchar.UseHighQualityFont();

                        CharTab.AddUIElement(uc);

                        // Passes the reference list, the target machine and one key per field to
                        // CharSetting, in three runs: vector-font fields, bitmap-font fields, then
                        // the blink group, speed and use flag. The arguments are positional, so a
                        // key passed out of order configures the wrong field.
                        RefControlSetting.CharSetting
                        (
                            DrawDataRefs, PData.TargetMachine,
                            uc,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_USEED,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_FONTTYPE,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_DATATYPE,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_VETOR_MARGIN,

                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_DATATYPE,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BITMAP_MARGIN,

                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICWORDMEG_CHAR_BASE_BLINK_SPEED
                        );

                        // Loads the character list of the graphic layer into the editor, together
                        // with item and PData, a type list holding only Word_Meg, and an empty
                        // string array.
                        uc.SETCharList(
                            item,
                            PData,
                            DrawData.GraphicLayer.Char,
                            new System.Collections.Generic.List<LibrarySolution.CharDataType>() { LibrarySolution.CharDataType.Word_Meg },
                            new string[] { }
                            );

                        // The handler receives the setting as it was before the edit and the index
                        // of the character entry that changed.
                        uc.EventPropertyChanged = new Action<LibrarySolution.CharSetting, int>((Before, Index) =>
                        {
                            LibrarySolution.GraphicWordMeg TargetUndo = new LibrarySolution.GraphicWordMeg();
                            // The undo snapshot starts as a copy of the whole object, made by
                            // CopyHwCommStruct, so that every part other than the edited entry
                            // matches the current state.
                            TargetUndo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);

                            // Only the entry at Index is rolled back. For example, with Index 2,
                            // Char[2] gets Before and every other entry keeps its current value.
                            TargetUndo.GraphicLayer.Char[Index] = Before;

                            LibrarySolution.GraphicWordMeg TargetRedo = new LibrarySolution.GraphicWordMeg();
                            // The redo snapshot is a second copy of DrawData as it stands when the
                            // event fires; it is not modified further.
                            TargetRedo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);

                            // Each edit hands one undo snapshot and one redo snapshot to
                            // UndoListManage, in that order.
                            UndoListManage(TargetUndo, TargetRedo);
                        });

                        // The flag is cleared only after the control is added, configured, loaded
                        // and wired.
                        isFirstCharDataLoad = false;
                    }
                }
                else
                {

                }
            });

            // The box is appended whether or not it is ever expanded, so the order of these
            // builder calls sets the order of the tabs in MainSp.
            MainSp.Children.Add(CharTab);
        }
        /// <summary>
        /// Builds the security tab for a word-message graphic. The editor shows only the
        /// authorization view of DrawData.Common, and each edit records an undo/redo pair in which
        /// the whole Common block is swapped.
        /// </summary>
        private void GraphicWordMeg_SECURITY(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicWordMeg DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;

            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting uc = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uc);

                        // A single reference value with IsVisble false serves to hide four
                        // authorization elements: the no-auth window option, its window ID, its
                        // window ID button and the no-auth group.
                        LibrarySolution.ReferenceStruct NotVisble = new LibrarySolution.ReferenceStruct();

                        NotVisble.IsVisble = false;
                        // These four hides are applied before Security_Auth runs. Security_Auth is
                        // then given keys for three of the four elements; the no-auth group has no
                        // key in that call.
                        uc.SET_OBJECTAUTH_USENOAUTHWINDOW(NotVisble);
                        uc.SET_OBJECTAUTH_NOAUTHWINDOWID(NotVisble);
                        uc.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(NotVisble);
                        uc.SET_OBJECTAUTH_NOAUTHGROUP(NotVisble);

                        // Applies the reference-driven settings for the authorization group box:
                        // rank, the single-check option, save-hide, and the three no-auth window
                        // elements.
                        RefControlSetting.Security_Auth
                        (
                        DrawDataRefs, PData.TargetMachine,
                        uc,
                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICWORDMEG_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                        );

                        // The view list holds only Auth, so Load is asked to show just the
                        // authorization part of the common-setting editor.
                        uc.Load(
                            PData,
                            DrawData.Common,
                            new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth }
                            );

                        // Before is the whole CommonSetting as it was before the edit, so the undo
                        // snapshot replaces the entire Common block, not a single field.
                        uc.EventPropertyChanged = new Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            LibrarySolution.GraphicWordMeg TargetUndo = new LibrarySolution.GraphicWordMeg();
                            TargetUndo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);
                            TargetUndo.Common = Before;

                            LibrarySolution.GraphicWordMeg TargetRedo = new LibrarySolution.GraphicWordMeg();
                            TargetRedo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);

                            UndoListManage(TargetUndo, TargetRedo);
                        });

                        // Cleared last, so this setup is not repeated on later expansions.
                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the interlock tab for a word-message graphic. It reuses the common-setting
        /// editor, restricted to its visibility view, with the same undo/redo wiring as the
        /// security tab.
        /// </summary>
        private void GraphicWordMeg_INTERLOCK(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicWordMeg DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(this.ToggleStyle, Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_INTERLOCK), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting uc = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uc);

                        // Configures the interlock display group from its reference keys: use
                        // condition, transfer type, bit number and area number.
                        RefControlSetting.interLock_Display
                        (
                        DrawDataRefs, PData.TargetMachine,
                        uc,
                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_USECONDITION,
                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_BITNUMBER,
                        ReferenceFileFunc.GRAPHICWORDMEG_INTERLOCK_DISPLAY_AREANUMBER
                        );

                        // A fresh AddressExtend is assigned as the editor's default word-area data
                        // before Load runs.
                        uc.WordAreaDefaultData = new LibrarySolution.AddressExtend();

                        // The view list holds only Visble, so this instance of the shared editor
                        // presents the interlock display part of Common.
                        uc.Load(
                            PData,
                            DrawData.Common,
                            new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble }
                            );

                        // Same snapshot scheme as the other tabs: the undo copy gets the previous
                        // Common block, and the redo copy is DrawData at the time of the event.
                        uc.EventPropertyChanged = new Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            LibrarySolution.GraphicWordMeg TargetUndo = new LibrarySolution.GraphicWordMeg();
                            TargetUndo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);
                            TargetUndo.Common = Before;

                            LibrarySolution.GraphicWordMeg TargetRedo = new LibrarySolution.GraphicWordMeg();
                            TargetRedo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);

                            UndoListManage(TargetUndo, TargetRedo);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the offset tab for a word-message graphic. It uses the common-setting editor
        /// restricted to its Offset view.
        /// </summary>
        private void GraphicWordMeg_OFFSET(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicWordMeg DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_OFFSET), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting uc = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uc);

                        // Only two reference keys drive this tab: the offset group box and its
                        // use-offset flag.
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine,
                            uc,
                            ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_GROUPBOX,
                            ReferenceFileFunc.GRAPHICWORDMEG_OFFSET_USEOFFSET);

                        // Loads DrawData.Common with a view list holding only Offset.
                        uc.Load(
                            PData,
                            DrawData.Common,
                            new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset }
                            );

                        // Edits roll back the whole Common block on undo, as in the security and
                        // interlock tabs.
                        uc.EventPropertyChanged = new Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            LibrarySolution.GraphicWordMeg TargetUndo = new LibrarySolution.GraphicWordMeg();
                            TargetUndo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);
                            TargetUndo.Common = Before;

                            LibrarySolution.GraphicWordMeg TargetRedo = new LibrarySolution.GraphicWordMeg();
                            TargetRedo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);

                            UndoListManage(TargetUndo, TargetRedo);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the script tab for a word-message graphic. A script editor is loaded from
        /// DrawData.Common and records Common-level undo/redo pairs.
        /// </summary>
        private void GraphicWordMeg_Script(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicWordMeg DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_SCRIPT), GroupBoxControl);

            bool isFirstLoad = true;

            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting uc = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(uc);

                        // The input group box is hidden directly before Script_Input runs.
                        // Script_Input is then given the reference key for that same group box and
                        // for the input use flag.
                        LibrarySolution.ReferenceStruct NotVisble = new LibrarySolution.ReferenceStruct();

                        NotVisble.IsVisble = false;
                        uc.SET_SCRIPT_INPUT_GROUPBOX(NotVisble);

                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, uc,
                            ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_INPUT_USE);


                        // Output settings are applied after input settings, using the output group
                        // box key and the output use flag.
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, uc,
                            ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_GROUPBOX,
                            ReferenceFileFunc.GRAPHICWORDMEG_SCRIPT_OUTPUT_USE);

                        // Unlike the common-setting editors above, this Load call takes no view
                        // list; it receives only PData and the Common block.
                        uc.Load(
                            PData,
                            DrawData.Common
                            );

                        // The undo snapshot takes the pre-edit Common block, and the redo snapshot
                        // is a plain copy of DrawData.
                        uc.EventPropertyChanged = new Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            LibrarySolution.GraphicWordMeg TargetUndo = new LibrarySolution.GraphicWordMeg();
                            TargetUndo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);
                            TargetUndo.Common = Before;

                            LibrarySolution.GraphicWordMeg TargetRedo = new LibrarySolution.GraphicWordMeg();
                            TargetRedo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);

                            UndoListManage(TargetUndo, TargetRedo);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the common-effect tab for a word-message graphic. It covers shadow and blink
        /// settings stored in DrawData.GraphicLayer.FigureEffects.
        /// </summary>
        private void GraphicWordMeg_COMMOMEFFECT(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicWordMeg DrawData)
        {
            // This is the only group box in this file constructed with two arguments; the other
            // tabs also pass null and false.
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICWORDMEG_TAB_COMMOMEFFECT), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet uc = new UserProper_CommEffectSet();
                        GroupBoxControl.AddUIElement(uc);

                        // Shadow keys (use flag, group box, color, distance, direction) come
                        // first, then the blink keys (group box, use flag, speed); the order must
                        // match the parameters of CommonEffectSetting.
                        RefControlSetting.CommonEffectSetting(
                        DrawDataRefs, PData.TargetMachine,
                        uc,
                        ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_USED,
                        ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_COLOR,
                        ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DISTANCE,
                        ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_SHADOW_DIRECT,
                        ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICWORDMEG_COMMEFFECT_BLINK_SPEED
                        );

                        // This editor is loaded with item, the figure-effect block and PData, in
                        // that order, unlike the other editors, which take PData first.
                        uc.Load(item, DrawData.GraphicLayer.FigureEffects, PData);

                        uc.EventPropertyChanged = new Action<LibrarySolution.CommonEffect>(Before =>
                        {
                            LibrarySolution.GraphicWordMeg TargetUndo = new LibrarySolution.GraphicWordMeg();
                            TargetUndo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);

                            // The undo snapshot replaces only FigureEffects with Before; the rest
                            // of the copy keeps the object's state at the time of the edit.
                            TargetUndo.GraphicLayer.FigureEffects = Before;

                            LibrarySolution.GraphicWordMeg TargetRedo = new LibrarySolution.GraphicWordMeg();
                            TargetRedo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicWordMeg>(DrawData);

                            UndoListManage(TargetUndo, TargetRedo);
                        });
                        // The flag is cleared after the change handler is attached.
                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the basic tab for a panel rectangle. The tab is registered and appended like the
        /// others, but no editor is created inside it.
        /// </summary>
        private void GraphicPanelRect_Base(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicPanelRect DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0038", "기본", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_TAB_BASE), GroupBoxControl);

            bool isFirstLoad = true;

            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The first expansion only clears the flag; nothing is added to the box,
                        // so it stays empty however often it is expanded.
                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the security tab for a panel rectangle. It matches the word-message security tab,
        /// except that the reference keys and the undo/redo snapshots use the GraphicPanelRect
        /// type.
        /// </summary>
        private void GraphicPanelRect_SECURITY(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicPanelRect DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;

            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting uc = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uc);

                        // Hides the same four no-auth elements before applying the
                        // reference-driven authorization settings.
                        LibrarySolution.ReferenceStruct NotVisble = new LibrarySolution.ReferenceStruct();

                        NotVisble.IsVisble = false;
                        uc.SET_OBJECTAUTH_USENOAUTHWINDOW(NotVisble);
                        uc.SET_OBJECTAUTH_NOAUTHWINDOWID(NotVisble);
                        uc.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(NotVisble);
                        uc.SET_OBJECTAUTH_NOAUTHGROUP(NotVisble);

                        RefControlSetting.Security_Auth
                        (
                        DrawDataRefs, PData.TargetMachine,
                        uc,
                        ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_RANK,
                        ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_ONLYONECHECK,
                        ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USESAVEHIDE,
                        ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_USENOAUTHWINDOW,
                        ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWID,
                        ReferenceFileFunc.GRAPHICPANELRECT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                        );

                        // Restricted to the Auth view of the rectangle's Common block.
                        uc.Load(
                        PData,
                        DrawData.Common,
                        new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth }
                        );

                        // Each edit copies the rectangle twice: the undo copy gets the previous
                        // Common block, and the redo copy is left as DrawData stands when the
                        // event fires.
                        uc.EventPropertyChanged = new Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            LibrarySolution.GraphicPanelRect TargetUndo = new LibrarySolution.GraphicPanelRect();
                            TargetUndo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicPanelRect>(DrawData);
                            TargetUndo.Common = Before;

                            LibrarySolution.GraphicPanelRect TargetRedo = new LibrarySolution.GraphicPanelRect();
                            TargetRedo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicPanelRect>(DrawData);

                            UndoListManage(TargetUndo, TargetRedo);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the interlock tab for a panel rectangle, using the common-setting editor in its
        /// Visble view.
        /// </summary>
        private void GraphicPanelRect_INTERLOCK(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicPanelRect DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(this.ToggleStyle, Module.GetAppResource("__SYS_0602", "인터락", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_INTERLOCK), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting uc = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uc);

                        // Configures the interlock display group from the rectangle's own
                        // reference keys.
                        RefControlSetting.interLock_Display
                        (
                        DrawDataRefs, PData.TargetMachine,
                        uc,
                        ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_GROUPBOX,
                        ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_USECONDITION,
                        ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_TRANSTYPE,
                        ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_BITNUMBER,
                        ReferenceFileFunc.GRAPHICPANELRECT_INTERLOCK_DISPLAY_AREANUMBER
                        );

                        // As in the word-message interlock tab, the default word-area data is set
                        // before Load.
                        uc.WordAreaDefaultData = new LibrarySolution.AddressExtend();

                        uc.Load(
                            PData,
                            DrawData.Common,
                            new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble }
                            );

                        // The undo/redo pair is typed as GraphicPanelRect, and the undo copy
                        // carries the pre-edit Common block.
                        uc.EventPropertyChanged = new Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            LibrarySolution.GraphicPanelRect TargetUndo = new LibrarySolution.GraphicPanelRect();
                            TargetUndo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicPanelRect>(DrawData);
                            TargetUndo.Common = Before;

                            LibrarySolution.GraphicPanelRect TargetRedo = new LibrarySolution.GraphicPanelRect();
                            TargetRedo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicPanelRect>(DrawData);

                            UndoListManage(TargetUndo, TargetRedo);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }
        /// <summary>
        /// Builds the offset tab for a panel rectangle, using the common-setting editor in its
        /// Offset view.
        /// </summary>
        private void GraphicPanelRect_OFFSET(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicPanelRect DrawData)
        {
            LibrarySolution.PropertiGroupBox GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, Module.GetAppResource("__SYS_0603", "옵셋", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICPANELRECT_TAB_OFFSET), GroupBoxControl);

            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>((isExpander) =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting uc = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(uc);

                        // The offset group box and its use-offset flag are the only reference keys
                        // for this tab.
                        RefControlSetting.Offset_Setting(DrawDataRefs, PData.TargetMachine,
                            uc,
                            ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_GROUPBOX,
                            ReferenceFileFunc.GRAPHICPANELRECT_OFFSET_USEOFFSET);

                        uc.Load(
                            PData,
                            DrawData.Common,
                            new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Offset }
                            );

                        // Edits record whole-Common undo snapshots and redo snapshots of the
                        // rectangle.
                        uc.EventPropertyChanged = new Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            LibrarySolution.GraphicPanelRect TargetUndo = new LibrarySolution.GraphicPanelRect();
                            TargetUndo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicPanelRect>(DrawData);
                            TargetUndo.Common = Before;

                            LibrarySolution.GraphicPanelRect TargetRedo = new LibrarySolution.GraphicPanelRect();
                            TargetRedo = sydetro.iasm.Convert.CopyHwCommStruct<LibrarySolution.GraphicPanelRect>(DrawData);

                            UndoListManage(TargetUndo, TargetRedo);
                        });

                        isFirstLoad = false;
                    }
                }
            });

            // Appended after the other rectangle tabs that were built before it, following call
            // order.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
