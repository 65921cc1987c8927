/*
 * Builds the collapsible property sections of the `UserProperti` panel for two drawing types,
 * `GraphicSpecial` and `GraphicMultiSwitch`, with one method per section. Each method makes a
 * titled `PropertiGroupBox`, hands it to `TabControl` with the reference entry found in
 * `DrawDataRefs` under that section's key, and appends it to `MainSp` at once. The editor inside
 * each box is built only the first time the box is expanded. Most editors report each edit by
 * passing back the value from before the change. The handler then records a before/after pair of
 * snapshots of `DrawData` through `UndoListManage`. The methods share the class members `PData`,
 * `item`, `DrawPannel`, `ToggleStyle` and `MainSp`; each method keeps its own first-load flag
 * inside its closure.
 */
using DevExpress.Xpf.Editors;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        /// <summary>
        /// Adds the character section for a `GraphicSpecial`. The editor inside it works on
        /// `DrawData.GraphicLayer.Char`, and every change it reports becomes one undo entry.
        /// `DrawData` is captured by the closures below, so the snapshots are read when an edit
        /// happens, not when this method runs.
        /// </summary>
        private void GraphicSpecial_Char(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicSpecial DrawData)
        {
            // Every group box in this file is built with the same `ToggleStyle` member. Its title
            // is whatever `GetAppResource` returns for the given resource key and literal.
            var CharTab = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""));
            // The lookup key `GRAPHICSPECIAL_TAB_CHAR` links this box to its entry in
            // `DrawDataRefs`. The result of `GetRefInfo` is passed to `TabControl` together with
            // the box.
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_TAB_CHAR), CharTab);
            // This local is captured by the expander lambda. Each call to this method therefore
            // gets its own flag, and it stays true until the first expansion has finished building
            // the editor.
            bool isFirstCharDataLoad = true;
            // `EventExpander` is assigned with `=`, so this handler replaces any handler set on
            // the box before. It receives true when the box is expanded; collapsing falls through
            // to the empty else branch.
            CharTab.EventExpander = new System.Action<bool>(ex =>
            {
                if (ex)
                {
                    // Only the first expansion builds the editor. Later expansions reuse the
                    // editor already in the box, so the box never gets a second copy and no
                    // handler is attached twice.
                    if (isFirstCharDataLoad)
                    {
                        // The character group is hidden through the object initializer, before the
                        // editor is placed in the box or given any data.
                        UserProper_CharSetting item1 = new UserProper_CharSetting
                        {
                            isCharGroupVisble = false
                        };
                        // `UseHighQualityFont` is called on the inner `userchar` control before
                        // the list is loaded into it.
                        item1.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(item1);
                        // The list passed here holds only `CharDataType.Special`, so the editor is
                        // told about that one data type. It receives the `Char` array of
                        // `DrawData` itself, not a copy.
                        item1.SETCharList(item, PData, DrawData.GraphicLayer.Char, new System.Collections.Generic.List<LibrarySolution.CharDataType>() { LibrarySolution.CharDataType.Special });
                        // The handler gets the entry's value from before the edit and the index of
                        // the edited entry. For example, with `Index` = 2, `before` matches the
                        // current `DrawData` except that `Char[2]` is set back to `Before`.
                        item1.EventPropertyChanged = new System.Action<LibrarySolution.CharSetting, int>((Before, Index) =>
                        {
                            var before = new LibrarySolution.GraphicSpecial();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.GraphicLayer.Char[Index] = Before;
                            // `after` is taken from `DrawData` as it stands when the handler runs,
                            // which is after the editor's change. The pair then goes to
                            // `UndoListManage`.
                            var after = new LibrarySolution.GraphicSpecial();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });
                        // The flag is cleared only after the handler is attached. If any step
                        // above throws, the flag stays true, and the next expansion builds and
                        // adds another editor.
                        isFirstCharDataLoad = false;
                    }
                }
                else
                {
                    // Close
                }
            });
            // The box is appended while still empty; its content arrives on first expansion. The
            // order in which the caller runs these methods sets the order of the sections in
            // `MainSp`.
            MainSp.Children.Add(CharTab);
        }

        /// <summary>
        /// Adds the security section for a `GraphicSpecial`. On first expansion, a common-setting
        /// editor is set up from the object-auth and click-option reference keys and bound to
        /// `DrawData.Common`.
        /// </summary>
        private void GraphicSpecial_SECURITY(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicSpecial DrawData)
        {
            var GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""));
            // This box uses the `GRAPHICSPECIAL_TAB_SECURITY` entry from `DrawDataRefs`.
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_TAB_SECURITY), GroupBoxControl);
            bool isFirstLoad = true;
            // Same lazy pattern as the character section: build on the first expand, do nothing on
            // later expands or on collapse.
            GroupBoxControl.EventExpander = new System.Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting item1 = new UserProper_CommonSetting();
                        // The editor is put in the box before the two `RefControlSetting` calls
                        // and `Load` run. Both calls pass it the same `DrawDataRefs` and
                        // `PData.TargetMachine` together with their key constants.
                        GroupBoxControl.AddUIElement(item1);
                        // ObjectAuth
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_RANK,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_ONLYONECHECK,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USESAVEHIDE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_USENOAUTHWINDOW,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWID,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // ClickOption
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTIONGROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_USEMINCLICKTIME,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_MINCLICKTIME,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOW,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        // The view list `Auth` and `Click` chooses what this editor shows. The
                        // interlock section uses the same editor type with `Visble` and `Enable`
                        // instead.
                        item1.Load(PData, DrawData.Common, new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });
                        // This editor reports the whole `CommonSetting` from before the change,
                        // with no index. The entire `Common` of the before snapshot is therefore
                        // replaced by it.
                        item1.EventPropertyChanged = new System.Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            var before = new LibrarySolution.GraphicSpecial();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.Common = Before;
                            var after = new LibrarySolution.GraphicSpecial();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });
                        // Set only after `Load` and the handler assignment have completed. A throw
                        // earlier in this block leaves the flag true.
                        isFirstLoad = false;
                    }
                }
            });
            // Appended right away with an empty body, like the other sections.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the interlock section for a `GraphicSpecial`. It reuses the common-setting editor,
        /// configured with the display and control interlock keys and bound to `DrawData.Common`.
        /// </summary>
        private void GraphicSpecial_INTERLOCK(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicSpecial DrawData)
        {
            var GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""));
            // The tab entry comes from `GRAPHICSPECIAL_TAB_INTERLOCK`.
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_TAB_INTERLOCK), GroupBoxControl);
            bool isFirstLoad = true;
            // Lazy first-expand build, as in the other sections.
            GroupBoxControl.EventExpander = new System.Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting item1 = new UserProper_CommonSetting();
                        // The editor is added to the box first. The display and control interlock
                        // settings are then applied to it before any data is loaded.
                        GroupBoxControl.AddUIElement(item1);
                        // Display
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_USECONDITION,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_TRANSTYPE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_BITNUMBER,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_DISPLAY_AREANUMBER);
                        // Control
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_USECONDITION,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_TRANSTYPE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_BITNUMBER,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_INTERLOCK_CONTROL_AREANUMBER);
                        // A fresh `AddressExtend` is set as `WordAreaDefaultData` before `Load`,
                        // so it is in place when `Load` runs. Only the two interlock sections in
                        // this file set this property.
                        item1.WordAreaDefaultData = new LibrarySolution.AddressExtend();


                        // `Visble` and `Enable` select the interlock views of the same editor type
                        // that the security section opens with `Auth` and `Click`.
                        item1.Load(PData, DrawData.Common, new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });
                        // The undo pair is built as in the security section. `before` gets the
                        // whole reported `CommonSetting` in place of `Common`, and `after`
                        // reflects `DrawData` as it is after the edit.
                        item1.EventPropertyChanged = new System.Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            var before = new LibrarySolution.GraphicSpecial();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.Common = Before;
                            var after = new LibrarySolution.GraphicSpecial();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });

                        // Cleared last, so a completed build is never repeated.
                        isFirstLoad = false;
                    }
                }
            });

            // Appended immediately; the interlock editor arrives on first expansion.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the script section for a `GraphicSpecial`. Its editor holds input and output script
        /// settings and works on `DrawData.Common`.
        /// </summary>
        private void GraphicSpecial_Script(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicSpecial DrawData)
        {
            var GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""));
            // The tab entry comes from `GRAPHICSPECIAL_TAB_SCRIPT`.
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_TAB_SCRIPT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new System.Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // A script editor is used here rather than the common-setting editor, and
                        // it is added to the box before it is configured.
                        UserProper_ScriptSetting item1 = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(item1);

                        // `Script_Input` and `Script_Output` each get only a group-box key and a
                        // use key, applied in that order before `Load`.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_SCRIPT_OUTPUT_USE);
                        // `Load` takes no view list here, unlike the common-setting editor in the
                        // security and interlock sections.
                        item1.Load(PData, DrawData.Common);
                        // The handler replaces the whole `Common` of the before snapshot, just as
                        // the security and interlock handlers do, because the script editor also
                        // reports a `CommonSetting`.
                        item1.EventPropertyChanged = new System.Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            var before = new LibrarySolution.GraphicSpecial();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.Common = Before;
                            var after = new LibrarySolution.GraphicSpecial();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });

                        // Cleared only after the handler is attached.
                        isFirstLoad = false;
                    }
                }
            });

            // Appended with an empty body until the first expand.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the common-effect section for a `GraphicSpecial`. On first expansion, a shadow and
        /// blink effect editor is set up and bound to `DrawData.GraphicLayer.FigureEffects`.
        /// </summary>
        private void GraphicSpecial_COMMOMEFFECT(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicSpecial DrawData)
        {
            var GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            // The tab entry comes from `GRAPHICSPECIAL_TAB_COMMOMEFFECT`.
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_TAB_COMMOMEFFECT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new System.Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet item1 = new UserProper_CommEffectSet();
                        // The effect editor is added before `CommonEffectSetting` and `Load` run
                        // against it.
                        GroupBoxControl.AddUIElement(item1);

                        // A single call passes every shadow key and then every blink key, after
                        // `DrawDataRefs`, `PData.TargetMachine` and the editor.
                        RefControlSetting.CommonEffectSetting(DrawDataRefs,
                            PData.TargetMachine,
                            item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_USED,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_COLOR,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DISTANCE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_SHADOW_DIRECT,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_USEED,
                            LibrarySolution.ReferenceFileFunc.GRAPHICSPECIAL_COMMEFFECT_BLINK_SPEED);

                        // This `Load` takes `item` first, then the effect data, then `PData`. The
                        // order differs from the common-setting editor's `Load`.
                        item1.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        // `CommonEffect` is reported as a whole value. The undo `before` copy has
                        // its entire `FigureEffects` replaced, with no index involved.
                        item1.EventPropertyChanged = new System.Action<LibrarySolution.CommonEffect>(Before =>
                        {
                            var before = new LibrarySolution.GraphicSpecial();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.GraphicLayer.FigureEffects = Before;
                            var after = new LibrarySolution.GraphicSpecial();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });

                        // Cleared after the handler is attached.
                        isFirstLoad = false;
                    }
                }
            });

            // Appended immediately.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the base section for a `GraphicMultiSwitch`. It differs from the other sections:
        /// there is no `RefControlSetting` call, so `DrawDataRefs` is used only for the tab lookup.
        /// No change handler is assigned here either, so this method records no undo entry for this
        /// editor.
        /// </summary>
        private void GraphicMultiSwitch_Base(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicMultiSwitch DrawData)
        {
            var GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""));
            // The tab entry comes from `GRAPHICMULTISWITCH_TAB_BASE`.
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_BASE), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new System.Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // Built only on first expansion, then placed in the box before loading.
                        UserProper_MultiSwitch_Base item1 = new UserProper_MultiSwitch_Base();

                        GroupBoxControl.AddUIElement(item1);


                        // This editor alone receives the whole `DrawData` together with
                        // `DrawPannel`, `item` and `PData`, rather than a single sub-part of the
                        // drawing.
                        item1.Load(PData, DrawPannel, item, DrawData);

                        // Later expansions skip the build.
                        isFirstLoad = false;
                    }
                }
            });

            // Appended with an empty body.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Adds the display section for a `GraphicMultiSwitch`. It stacks a fill editor over a line
        /// editor, bound to the `Background` and `OutLine` arrays, and gives each its own undo
        /// handler.
        /// </summary>
        private void GraphicMultiSwitch_Display(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicMultiSwitch DrawData)
        {
            var GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시", "", "", ""));
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_DIAPLY), GroupBoxControl);
            // One flag covers both editors, so they are always built together.
            bool isFirstFillDataLoad = true;
            GroupBoxControl.EventExpander = new System.Action<bool>(ex =>
            {
                if (ex)
                {
                    if (isFirstFillDataLoad)
                    {
                        // The `StackPanel` lets both editors sit in one box. `AddUIElement`
                        // receives the panel, not the editors themselves.
                        var item2 = new StackPanel();
                        UserProper_FillSetting item3 = new UserProper_FillSetting();
                        UserProper_LineSetting item4 = new UserProper_LineSetting();
                        // The fill editor is added to the panel before the line editor, so it
                        // shows above it.
                        item2.Children.Add(item3);
                        item2.Children.Add(item4);
                        GroupBoxControl.AddUIElement(item2);
                        // The fill editor loads the `Background` array through `LoadArray`. The
                        // line editor then receives the `OutLine` array with its arguments in a
                        // different order.
                        item3.LoadArray(PData, item, DrawPannel, DrawData.GraphicLayer.Background);
                        item4.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);
                        // For a fill edit at `Index` 1, `before` matches `DrawData` except that
                        // `Background[1]` is set back to `Before`. `OutLine` is left as it
                        // currently is.
                        item3.EventPropertyChanged = new System.Action<LibrarySolution.FillSetting, int>((Before, Index) =>
                        {
                            var before = new LibrarySolution.GraphicMultiSwitch();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.GraphicLayer.Background[Index] = Before;
                            var after = new LibrarySolution.GraphicMultiSwitch();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });
                        // This handler mirrors the fill handler for the `OutLine` array. Each edit
                        // records one undo entry that touches only one array slot.
                        item4.EventPropertyChanged = new System.Action<LibrarySolution.LineSetting, int>((Before, Index) =>
                        {
                            var before = new LibrarySolution.GraphicMultiSwitch();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.GraphicLayer.OutLine[Index] = Before;
                            var after = new LibrarySolution.GraphicMultiSwitch();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });
                        // Both handlers are attached before the flag is cleared.
                        isFirstFillDataLoad = false;
                    }
                }
                else
                {
                    // Close
                }
            });
            // Appended immediately; both editors arrive on first expansion.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Character section for a `GraphicMultiSwitch`. It follows the `GraphicSpecial` version
        /// step by step, but its snapshots are typed `GraphicMultiSwitch`.
        /// </summary>
        private void GraphicMultiSwitch_Char(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicMultiSwitch DrawData)
        {
            var CharTab = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""));
            // The tab entry comes from `GRAPHICMULTISWITCH_TAB_CHAR`.
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_CHAR), CharTab);
            bool isFirstCharDataLoad = true;
            CharTab.EventExpander = new System.Action<bool>(ex =>
            {
                if (ex)
                {
                    // The build runs once per box, guarded by this method's own flag.
                    if (isFirstCharDataLoad)
                    {
                        UserProper_CharSetting item1 = new UserProper_CharSetting
                        {
                            isCharGroupVisble = false
                        };
                        // The font setting is applied to `userchar` before the editor is placed in
                        // the box and loaded.
                        item1.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(item1);
                        // The filter again contains only `CharDataType.Special`.
                        item1.SETCharList(item, PData, DrawData.GraphicLayer.Char, new System.Collections.Generic.List<LibrarySolution.CharDataType>() { LibrarySolution.CharDataType.Special });
                        // With `Index` = 0, the undo `before` copy differs from the current
                        // `DrawData` only in `Char[0]`, which gets the reported `Before` value.
                        item1.EventPropertyChanged = new System.Action<LibrarySolution.CharSetting, int>((Before, Index) =>
                        {
                            var before = new LibrarySolution.GraphicMultiSwitch();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.GraphicLayer.Char[Index] = Before;
                            var after = new LibrarySolution.GraphicMultiSwitch();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });
                        // Cleared after the handler is attached.
                        isFirstCharDataLoad = false;
                    }
                }
                else
                {
                    // Close
                }
            });
            // Appended before its content exists.
            MainSp.Children.Add(CharTab);
        }

        /// <summary>
        /// Security section for a `GraphicMultiSwitch`. It uses the same steps as the
        /// `GraphicSpecial` version with the `GRAPHICMULTISWITCH` key set.
        /// </summary>
        private void GraphicMultiSwitch_SECURITY(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicMultiSwitch DrawData)
        {
            var GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""));
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_SECURITY), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new System.Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting item1 = new UserProper_CommonSetting();
                        // The editor is added to the box first, then the auth and click-option
                        // settings are applied to it.
                        GroupBoxControl.AddUIElement(item1);
                        // ObjectAuth
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_RANK,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_ONLYONECHECK,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USESAVEHIDE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_USENOAUTHWINDOW,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWID,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                        // ClickOption
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTIONGROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_USEMINCLICKTIME,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_MINCLICKTIME,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOW,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                        // The `Auth` and `Click` views are loaded against `DrawData.Common`.
                        item1.Load(PData, DrawData.Common, new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth, UserProper_CommonSetting.CommonSettingViews.Click });
                        // The reported `CommonSetting` replaces the whole `Common` in the before
                        // snapshot, and `after` reflects the edited `DrawData`.
                        item1.EventPropertyChanged = new System.Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            var before = new LibrarySolution.GraphicMultiSwitch();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.Common = Before;
                            var after = new LibrarySolution.GraphicMultiSwitch();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });
                        // Cleared once everything above has run.
                        isFirstLoad = false;
                    }
                }
            });
            // Appended immediately.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// Interlock section for a `GraphicMultiSwitch`. It matches the `GraphicSpecial` interlock
        /// section, with `GRAPHICMULTISWITCH` keys and `GraphicMultiSwitch` snapshots.
        /// </summary>
        private void GraphicMultiSwitch_INTERLOCK(System.Collections.Generic.SortedList<string, LibrarySolution.ReferenceStruct> DrawDataRefs, LibrarySolution.GraphicMultiSwitch DrawData)
        {
            var GroupBoxControl = new LibrarySolution.PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0602", "인터락", "", "", ""));
            TabControl(LibrarySolution.ReferenceFileFunc.GetRefInfo(DrawDataRefs, LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_INTERLOCK), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new System.Action<bool>(isExpander =>
            {
                if (isExpander)
                {

                    if (isFirstLoad)
                    {
                        UserProper_CommonSetting item1 = new UserProper_CommonSetting();
                        // The editor is added first, then the display and control interlock
                        // settings are applied.
                        GroupBoxControl.AddUIElement(item1);
                        // Display
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_USECONDITION,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_BITNUMBER,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_DISPLAY_AREANUMBER);
                        // Control
                        RefControlSetting.interLock_Control(DrawDataRefs, PData.TargetMachine, item1,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_GROUPBOX,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_USECONDITION,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_TRANSTYPE,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_BITNUMBER,
                            LibrarySolution.ReferenceFileFunc.GRAPHICMULTISWITCH_INTERLOCK_CONTROL_AREANUMBER);
                        // The default word area is set to a new `AddressExtend` before `Load`
                        // runs, as in the other interlock section.
                        item1.WordAreaDefaultData = new LibrarySolution.AddressExtend();
                        // The `Visble` and `Enable` views are loaded against `DrawData.Common`.
                        item1.Load(PData, DrawData.Common, new System.Collections.Generic.List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble, UserProper_CommonSetting.CommonSettingViews.Enable });
                        // Each `Common` edit becomes one undo pair: the current `DrawData` with
                        // `Common` set back to `Before`, and the current `DrawData` as is.
                        item1.EventPropertyChanged = new System.Action<LibrarySolution.CommonSetting>(Before =>
                        {
                            var before = new LibrarySolution.GraphicMultiSwitch();
                            before = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // Before로 원복 필요
                            before.Common = Before;
                            var after = new LibrarySolution.GraphicMultiSwitch();
                            after = sydetro.iasm.Convert.CopyHwCommStruct(DrawData);
                            // 실행취소, 다시실행 추가
                            UndoListManage(before, after);
                        });
                        // Set after the handler is attached.
                        isFirstLoad = false;
                    }
                }
            });
            // Appended last in this method; the interlock editor is built on first expansion.
            MainSp.Children.Add(GroupBoxControl);
        }
    }
}
