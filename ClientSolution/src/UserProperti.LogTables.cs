/*
 * Builds the property-panel sections for three kinds of drawing object: graphic recipe list edit,
 * graphic log table and graphic system logging table. Each section method creates a collapsible
 * PropertiGroupBox titled through iasm.Module.GetAppResource. It hands that box, with the matching
 * reference entry from DrawDataRefs, to TabControl, then appends it to MainSp. The editor control
 * inside a box is created only on the first expansion: RefControlSetting configures it from
 * DrawDataRefs and PData.TargetMachine, it is loaded with one part of DrawData, and each later
 * edit builds an undo/redo pair passed to UndoListManage. The two Base methods add no section.
 */
using sydetro;
using LibrarySolution;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ClientSolution
{
    /// <summary>
    /// UserProperti.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserProperti : UserControl
    {
        /// <summary>
        /// 그래픽레시피편집
        /// </summary>
        private void GraphicRecipeListEdit_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRecipeListEdit DrawData)
        {
            // The title comes from resource key __SYS_0183 with the Korean text as the second
            // argument. The extra null and false arguments are shared with the security and
            // interlock boxes, while the keypad and common-effect boxes are built from style and
            // title only.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"),null,false);
            // The script-tab reference entry is passed to TabControl together with the still-empty
            // box; at this point no content exists, because the editor is only built inside the
            // expander handler below.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_SCRIPT), GroupBoxControl);
            // Captured by the closure below and shared by every later call of it. Each call of
            // this method gets its own local, so each group box has its own flag.
            bool isFirstLoad = true;
            // Invoked on every expand or collapse of the box. A false argument means a collapse
            // and does nothing, and the content added on the first expansion stays in the box.
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    // After the first expansion this is false, so later expansions reuse the
                    // control already in the box rather than building and loading a second one.
                    if (isFirstLoad)
                    {
                        UserProper_ScriptSetting UserControls = new UserProper_ScriptSetting();
                        // The control is placed in the box before it is configured and loaded, so
                        // the box holds it even if a later step fails.
                        GroupBoxControl.AddUIElement(UserControls);

                        //조건입력 사용 그룹박스
                        ReferenceStruct ScriptInputVisbleFalse = new ReferenceStruct();
                        // Only IsVisble is set on this ReferenceStruct, and it is used to hide the
                        // condition-input group box. The hiding is applied before the
                        // RefControlSetting calls below, so the reference-file settings for that
                        // group box are applied after it.
                        ScriptInputVisbleFalse.IsVisble = false;
                        UserControls.SET_SCRIPT_INPUT_GROUPBOX(ScriptInputVisbleFalse);

                        //조건입력 설정
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, UserControls, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_INPUT_USE);

                        //작업수행 설정
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, UserControls, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_SCRIPT_OUTPUT_USE);

                        // Loading happens only after all visibility and reference settings are in
                        // place, and it fills the editor from DrawData.Common.
                        UserControls.Load(PData, DrawData.Common);
                        // The handler is attached only after Load, so filling the control with its
                        // starting values does not run through it. Before is the Common value the
                        // control reports as the state prior to the edit.
                        UserControls.EventPropertyChanged = Before =>
                        {
                            GraphicRecipeListEdit UndoData = new GraphicRecipeListEdit();
                            // The undo state is what CopyHwCommStruct returns for DrawData, with
                            // Common then replaced by Before. The earlier new instance is not
                            // used.
                            UndoData = iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>(DrawData);
                            UndoData.Common = Before;

                            GraphicRecipeListEdit RedoData = new GraphicRecipeListEdit();
                            // The redo state is taken from DrawData as it stands when the handler
                            // runs, with no part replaced.
                            RedoData = iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>(DrawData);

                            // The undo state goes first and the redo state second; UndoListManage
                            // receives the pair for this single edit.
                            UndoListManage(UndoData, RedoData);
                        };

                        // The flag is cleared only at the end of the block. If any step above
                        // throws, it stays true, and the next expansion repeats the whole setup,
                        // adding another control to the box.
                        isFirstLoad = false;
                    }
                }
            });

            // The box is appended to the end of MainSp.Children, so the sections follow the order
            // in which these methods are called.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽레시피편집
        /// </summary>
        private void GraphicRecipeListEdit_KEYPAD(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRecipeListEdit DrawData)
        {
            // The keypad box uses resource key __SYS_0606 and is built from only the style and the
            // title.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0606", "키윈도우"));
            // The reference entry for the keypad tab drives TabControl for this box.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_KEYPAD), GroupBoxControl);
            bool isFirstLoad = true;
            // This uses the same lazy pattern as the script box: nothing is built until the first
            // expansion, and collapses are ignored.
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_KeyPadSetting UserControls = new UserProper_KeyPadSetting();
                        // RefControlSetting.KeypadSetting below receives this control, so it must
                        // be created before those reference keys are applied.
                        GroupBoxControl.AddUIElement(UserControls);

                        //일반 키패드 설정
                        RefControlSetting.KeypadSetting(DrawDataRefs, PData.TargetMachine, UserControls,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_GROUPBOX, 
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEKEYPAD, 
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_SCREENID, 
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_SCREENIDBUTTON, 
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_FIXWINDOWLOCATION,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_XPOS,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_YPOS,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEAUTOCURSOR,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_INPUTSEQUENCE,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_USEGROUP,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_KEYPAD_GROUPNO);

                        // This loads DrawData.KeyPadInfo rather than Common, so the Before value
                        // in the handler below is a KeyPadInfo value.
                        UserControls.Load(PData, DrawData.KeyPadInfo);
                        UserControls.EventPropertyChanged = Before =>
                        {
                            GraphicRecipeListEdit UndoData = new GraphicRecipeListEdit();
                            UndoData = iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>(DrawData);
                            // Only KeyPadInfo is swapped in the undo state. Every other part stays
                            // as CopyHwCommStruct returned it from DrawData at the moment of the
                            // edit.
                            UndoData.KeyPadInfo = Before;

                            GraphicRecipeListEdit RedoData = new GraphicRecipeListEdit();
                            RedoData = iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>(DrawData);

                            // Each keypad edit reported by the control adds one undo/redo pair.
                            UndoListManage(UndoData, RedoData);
                        };

                        // Once this is false, expanding the keypad box again only shows the
                        // control built above.
                        isFirstLoad = false;
                    }
                }
            });

            // The keypad box is appended after the script box when the caller runs them in this
            // file's order.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽레시피편집
        /// </summary>
        private void GraphicRecipeListEdit_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicRecipeListEdit DrawData)
        {
            // The common-effect box uses resource key __SYS_0604 and is built from the style and
            // title only.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
            // It is tied to the common-effect tab entry from DrawDataRefs.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICRECIPELISTEDIT_TAB_COMMOMEFFECT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet UserControls = new UserProper_CommEffectSet();
                        // The effects control must be in the box before CommonEffectSetting
                        // applies the shadow and blink reference keys to it.
                        GroupBoxControl.AddUIElement(UserControls);

                        //공통효과 - 그림자
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, UserControls,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICRECIPELISTEDIT_COMMEFFECT_BLINK_SPEED);

                        // Load takes item first, then DrawData.GraphicLayer.FigureEffects, then
                        // PData, which is a different argument order from the other editors.
                        // Reading FigureEffects throws if DrawData.GraphicLayer is null.
                        UserControls.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        UserControls.EventPropertyChanged = Before =>
                        {
                            GraphicRecipeListEdit UndoData = new GraphicRecipeListEdit();
                            UndoData = iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>(DrawData);
                            // The nested FigureEffects inside the undo state's GraphicLayer is
                            // replaced, so GraphicLayer on the returned value must be non-null
                            // here as well.
                            UndoData.GraphicLayer.FigureEffects = Before;

                            GraphicRecipeListEdit RedoData = new GraphicRecipeListEdit();
                            // The redo state again mirrors DrawData at the time of the edit,
                            // including the effects the control has just reported.
                            RedoData = iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>(DrawData);

                            UndoListManage(UndoData, RedoData);
                        };

                        // Later expansions of the effects box skip the setup above.
                        isFirstLoad = false;
                    }
                }
            });

            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽로그테이블
        /// </summary>
        private void GraphicLogTable_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogTable DrawData)
        {//기본정보는 없음
        }

        /// <summary>
        /// 그래픽로그테이블
        /// </summary>
        private void GraphicLogTable_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogTable DrawData)
        {
            // The security box uses resource key __SYS_0601 and shares the null and false
            // constructor arguments used by the script box.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), null, false);
            // It is linked to the security tab entry of the graphic log table.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_SECURITY), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The same UserProper_CommonSetting class serves both the security box and
                        // the interlock box; which part it shows is chosen by the view list passed
                        // to Load.
                        UserProper_CommonSetting UserControls = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(UserControls);

                        //객체활성관련 사용안함
                        ReferenceStruct NoAuthWindowVisbleFalse = new ReferenceStruct();
                        // One shared ReferenceStruct with IsVisble false hides the four no-auth
                        // window controls listed below. These are the window flag, its ID, its ID
                        // button and its group.
                        NoAuthWindowVisbleFalse.IsVisble = false;
                        UserControls.SET_OBJECTAUTH_USENOAUTHWINDOW(NoAuthWindowVisbleFalse);
                        UserControls.SET_OBJECTAUTH_NOAUTHWINDOWID(NoAuthWindowVisbleFalse);
                        UserControls.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(NoAuthWindowVisbleFalse);
                        // The no-auth group is hidden here, but the NOAUTHWINDOW keys are still
                        // passed to Security_Auth below, after the hiding.
                        UserControls.SET_OBJECTAUTH_NOAUTHGROUP(NoAuthWindowVisbleFalse);

                        //객체활성
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, UserControls,
                            ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICLOGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Only the Auth view is requested, and DrawData.Common is the data edited.
                        // The last argument is null.
                        UserControls.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth },null);
                        // The handler is assigned after Load, matching the other sections, so
                        // loading the initial Common values produces no undo entry.
                        UserControls.EventPropertyChanged = Before =>
                        {
                            GraphicLogTable UndoData = new GraphicLogTable();
                            UndoData = iasm.Convert.CopyHwCommStruct<GraphicLogTable>(DrawData);
                            // The undo state gets the previous Common value, and all other fields
                            // stay as they were returned from DrawData.
                            UndoData.Common = Before;

                            GraphicLogTable RedoData = new GraphicLogTable();
                            RedoData = iasm.Convert.CopyHwCommStruct<GraphicLogTable>(DrawData);

                            // The pair is passed to the same UndoListManage used by the other
                            // object types, with its concrete GraphicLogTable type.
                            UndoListManage(UndoData, RedoData);
                        };

                        isFirstLoad = false;
                    }
                }
            });

            // The security box is appended to MainSp like every other section.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽로그테이블
        /// </summary>
        private void GraphicLogTable_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogTable DrawData)
        {
            // The interlock box uses resource key __SYS_0602 with the same extra constructor
            // arguments as the security box.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), null, false);
            // It uses the interlock tab entry of the graphic log table.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_INTERLOCK), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // This is a fresh UserProper_CommonSetting, separate from the one in the
                        // security box, though both edit DrawData.Common.
                        UserProper_CommonSetting UserControls = new UserProper_CommonSetting();
                        // The display reference keys below are applied to this control after it is
                        // in the box.
                        GroupBoxControl.AddUIElement(UserControls);

                        //설비표시
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, UserControls,
                            ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICLOGTABLE_INTERLOCK_DISPLAY_AREANUMBER);

                        //워드영역 미리 설정 후 Load 처리
                        UserControls.WordAreaDefaultData = new AddressExtend();

                        // Only the Visble view is requested, matching the display keys configured
                        // above, and DrawData.Common is loaded into it.
                        UserControls.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble }, null);
                        UserControls.EventPropertyChanged = Before =>
                        {
                            GraphicLogTable UndoData = new GraphicLogTable();
                            UndoData = iasm.Convert.CopyHwCommStruct<GraphicLogTable>(DrawData);
                            // Because security and interlock both edit Common, each side's Before
                            // value replaces the whole Common in its undo state.
                            UndoData.Common = Before;

                            GraphicLogTable RedoData = new GraphicLogTable();
                            RedoData = iasm.Convert.CopyHwCommStruct<GraphicLogTable>(DrawData);

                            // Undo comes before redo, as in every handler here.
                            UndoListManage(UndoData, RedoData);
                        };

                        isFirstLoad = false;
                    }
                }
            });

            // The interlock box follows security in MainSp when called in this order.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽로그테이블
        /// </summary>
        private void GraphicLogTable_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogTable DrawData)
        {
            // The log-table script box uses the same title key and constructor arguments as the
            // recipe-list script box above.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0183", "스크립트"), null, false);
            // It is bound to the script tab entry of the graphic log table.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_SCRIPT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The same script editor type as the recipe-list section is used, but it
                        // is configured with the log-table reference keys.
                        UserProper_ScriptSetting UserControls = new UserProper_ScriptSetting();
                        GroupBoxControl.AddUIElement(UserControls);

                        //조건입력 사용 그룹박스
                        ReferenceStruct ScriptInputVisbleFalse = new ReferenceStruct();
                        ScriptInputVisbleFalse.IsVisble = false;
                        // The condition-input group box is hidden before Script_Input applies the
                        // log-table reference keys for that same group box.
                        UserControls.SET_SCRIPT_INPUT_GROUPBOX(ScriptInputVisbleFalse);

                        //조건입력 설정
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, UserControls, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_INPUT_USE);

                        //작업수행 설정
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, UserControls, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGTABLE_SCRIPT_OUTPUT_USE);

                        // DrawData.Common is loaded last, after all settings.
                        UserControls.Load(PData, DrawData.Common);
                        UserControls.EventPropertyChanged = Before =>
                        {
                            GraphicLogTable UndoData = new GraphicLogTable();
                            UndoData = iasm.Convert.CopyHwCommStruct<GraphicLogTable>(DrawData);
                            // Before becomes the Common of the undo state.
                            UndoData.Common = Before;

                            GraphicLogTable RedoData = new GraphicLogTable();
                            RedoData = iasm.Convert.CopyHwCommStruct<GraphicLogTable>(DrawData);

                            UndoListManage(UndoData, RedoData);
                        };

                        // Later expansions of the script box leave the loaded control as it is.
                        isFirstLoad = false;
                    }
                }
            });

            // The script box is appended to MainSp.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽로그테이블
        /// </summary>
        private void GraphicLogTable_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicLogTable DrawData)
        {
            // The common-effect box for the log table uses resource key __SYS_0604 with only style
            // and title.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0604", "공통효과"));
            // The reference entry comes from the log table's common-effect tab key.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICLOGTABLE_TAB_COMMOMEFFECT), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        UserProper_CommEffectSet UserControls = new UserProper_CommEffectSet();
                        // The effects control is added first so CommonEffectSetting can configure
                        // the control that is already shown.
                        GroupBoxControl.AddUIElement(UserControls);

                        //공통효과 - 그림자
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, UserControls,
                            ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICLOGTABLE_COMMEFFECT_BLINK_SPEED);
                        // Load uses the same item, FigureEffects, PData order as the recipe-list
                        // effects section, and DrawData.GraphicLayer must be non-null here.
                        UserControls.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        UserControls.EventPropertyChanged = Before =>
                        {
                            GraphicLogTable UndoData = new GraphicLogTable();
                            UndoData = iasm.Convert.CopyHwCommStruct<GraphicLogTable>(DrawData);
                            // The effects value is replaced inside the nested GraphicLayer of the
                            // undo state.
                            UndoData.GraphicLayer.FigureEffects = Before;

                            GraphicLogTable RedoData = new GraphicLogTable();
                            RedoData = iasm.Convert.CopyHwCommStruct<GraphicLogTable>(DrawData);

                            // One undo/redo pair is recorded per reported effects change.
                            UndoListManage(UndoData, RedoData);
                        };

                        // Cleared only after the handler is attached, so a failure above leaves
                        // the setup to be retried on the next expansion.
                        isFirstLoad = false;
                    }
                }
            });

            // The effects box is appended to MainSp.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽시스템로깅테이블
        /// </summary>
        private void GraphicSystemLoggingTable_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicSystemLoggingTable DrawData)
        {//기본정보는 없음

        }

        /// <summary>
        /// 그래픽시스템로깅테이블
        /// </summary>
        private void GraphicSystemLoggingTable_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicSystemLoggingTable DrawData)
        {
            // The system logging table's security box is built the same way as the log table's,
            // with resource key __SYS_0601.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0601", "보안"), null, false);
            // It uses the system logging table's security tab entry.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_SECURITY), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // This is a separate UserProper_CommonSetting instance for this box.
                        UserProper_CommonSetting UserControls = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(UserControls);

                        //객체활성관련 사용안함
                        ReferenceStruct NoAuthWindowVisbleFalse = new ReferenceStruct();
                        // The four no-auth window controls are hidden with one ReferenceStruct,
                        // before Security_Auth runs.
                        NoAuthWindowVisbleFalse.IsVisble = false;
                        UserControls.SET_OBJECTAUTH_USENOAUTHWINDOW(NoAuthWindowVisbleFalse);
                        UserControls.SET_OBJECTAUTH_NOAUTHWINDOWID(NoAuthWindowVisbleFalse);
                        UserControls.SET_OBJECTAUTH_NOAUTHWINDOWIDBUTTON(NoAuthWindowVisbleFalse);
                        UserControls.SET_OBJECTAUTH_NOAUTHGROUP(NoAuthWindowVisbleFalse);

                        //객체활성
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, UserControls,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // Only the Auth view is requested and Common is loaded, with null as the
                        // last argument as in the other security box.
                        UserControls.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Auth }, null);
                        UserControls.EventPropertyChanged = Before =>
                        {
                            GraphicSystemLoggingTable UndoData = new GraphicSystemLoggingTable();
                            UndoData = iasm.Convert.CopyHwCommStruct<GraphicSystemLoggingTable>(DrawData);
                            // The undo state carries the previous Common, and the redo state below
                            // carries DrawData's current one.
                            UndoData.Common = Before;

                            GraphicSystemLoggingTable RedoData = new GraphicSystemLoggingTable();
                            RedoData = iasm.Convert.CopyHwCommStruct<GraphicSystemLoggingTable>(DrawData);

                            // Typed as GraphicSystemLoggingTable, the pair joins the same undo
                            // list as the other objects.
                            UndoListManage(UndoData, RedoData);
                        };

                        isFirstLoad = false;
                    }
                }
            });

            // The security box is appended to MainSp.
            MainSp.Children.Add(GroupBoxControl);
        }

        /// <summary>
        /// 그래픽시스템로깅테이블
        /// </summary>
        private void GraphicSystemLoggingTable_INTERLOCK(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicSystemLoggingTable DrawData)
        {
            // The interlock box uses resource key __SYS_0602, with the same construction as the
            // log-table interlock box.
            PropertiGroupBox GroupBoxControl = new PropertiGroupBox(ToggleStyle, iasm.Module.GetAppResource("__SYS_0602", "인터락"), null, false);
            // It uses the system logging table's interlock tab entry.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_TAB_INTERLOCK), GroupBoxControl);
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = new Action<bool>(isExpander =>
            {
                if (isExpander)
                {
                    if (isFirstLoad)
                    {
                        // The interlock section gets its own control, independent from the
                        // security box's control.
                        UserProper_CommonSetting UserControls = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(UserControls);

                        //설비표시
                        RefControlSetting.interLock_Display(DrawDataRefs, PData.TargetMachine, UserControls,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_GROUPBOX,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_USECONDITION,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_TRANSTYPE,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_BITNUMBER,
                            ReferenceFileFunc.GRAPHICSYSTEMLOGGINGTABLE_INTERLOCK_DISPLAY_AREANUMBER);

                        //워드영역 미리 설정 후 Load 처리
                        UserControls.WordAreaDefaultData = new AddressExtend();

                        // The Visble view alone is shown, loaded from DrawData.Common after the
                        // display keys and word-area default are set.
                        UserControls.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>() { UserProper_CommonSetting.CommonSettingViews.Visble }, null);
                        UserControls.EventPropertyChanged = Before =>
                        {
                            GraphicSystemLoggingTable UndoData = new GraphicSystemLoggingTable();
                            UndoData = iasm.Convert.CopyHwCommStruct<GraphicSystemLoggingTable>(DrawData);
                            // Only Common differs between the undo and redo states built here.
                            UndoData.Common = Before;

                            GraphicSystemLoggingTable RedoData = new GraphicSystemLoggingTable();
                            RedoData = iasm.Convert.CopyHwCommStruct<GraphicSystemLoggingTable>(DrawData);

                            // Each reported interlock change becomes one undo/redo pair.
                            UndoListManage(UndoData, RedoData);
                        };

                        // Further expansions skip this setup.
                        isFirstLoad = false;
                    }
                }
            });

            // This is the last section in this file; it is appended to the end of MainSp.Children.
            MainSp.Children.Add(GroupBoxControl);
        }

    }
}
