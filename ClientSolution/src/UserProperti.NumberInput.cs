/*
 * Builds the collapsible property panels for a multi-switch graphic (script, common effect) and a
 * number-input graphic (base, display, character, security); each method adds one PropertiGroupBox
 * to MainSp. Every method follows the same path: it creates the box with a title from
 * GetAppResource, hands the matching reference entry to TabControl, and puts off building the
 * inner editor until the box is first expanded. On that first expand the inner control is created,
 * given its reference entries through RefControlSetting or its own SET_ methods, and loaded from
 * the DrawData object the method received. Most panels then hook EventPropertyChanged to pass
 * UndoListManage a before/after pair of DrawData copies: the before copy carries the old value the
 * control reports, and the after copy reflects DrawData as it now stands.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows;
using System.Windows.Controls;
using LibrarySolution;
using GraphicDrawingPannelLibrary;
using MahApps.Metro.Controls;



namespace ClientSolution
{
    public partial class UserProperti : UserControl
    {
        #region 멀티스위치 -> 스크립트
        /// <summary>
        /// Adds the script panel for a multi-switch. The UserProper_ScriptSetting inside it is
        /// built on first expand, and script edits are recorded for undo through the Common part of
        /// DrawData.
        /// </summary>
        private void GraphicMultiSwitch_Script(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicMultiSwitch DrawData)
        {
            PropertiGroupBox MainTab;
            // The trailing null and false go to the PropertiGroupBox constructor. The
            // common-effect panel below uses the two-argument form instead.
            MainTab = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0183", "스크립트", "", "", ""), null, false);
            // TabControl receives the reference entry that GetRefInfo finds under the multi-switch
            // script tab key, together with the box it belongs to.
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_SCRIPT), MainTab);

            // The lambda below captures this local, so each call of this method has its own flag.
            // It stays true until the first expand builds the inner control, which stops later
            // expands from adding a second control.
            bool isFirstLoad = true;
            MainTab.EventExpander = (ex) =>
            {
                // A collapse (false) does nothing, and the control added on the first expand stays
                // in the box.
                if (ex == true)
                {
                    if (isFirstLoad == true)
                    {
                        // The steps run in this order: add the control to the box, apply its
                        // reference settings, load its data, then wire the change handler.
                        UserProper_ScriptSetting ucScriptRadio = new UserProper_ScriptSetting();
                        MainTab.AddUIElement(ucScriptRadio);

                        // The input and output script settings each take a group-box key and a use
                        // key, both resolved for the target machine in PData.
                        RefControlSetting.Script_Input(DrawDataRefs, PData.TargetMachine, ucScriptRadio,
                                                       ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_INPUT_USE);
                        RefControlSetting.Script_Output(DrawDataRefs, PData.TargetMachine, ucScriptRadio,
                                                        ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICMULTISWITCH_SCRIPT_OUTPUT_USE);

                        // Load runs after both reference calls, so the control already holds its
                        // reference entries when it reads DrawData.Common.
                        ucScriptRadio.Load(PData, DrawData.Common);
                        // The event passes the Common value as it was before the edit, while
                        // DrawData is taken to hold the edited state.
                        ucScriptRadio.EventPropertyChanged = (beforeCom) =>
                        {
                            GraphicMultiSwitch _Before = new GraphicMultiSwitch();
                            // The before snapshot starts from DrawData, and the next line replaces
                            // its Common with the pre-edit value from the event.
                            _Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicMultiSwitch>(DrawData);
                            _Before.Common = beforeCom;

                            GraphicMultiSwitch _After = new GraphicMultiSwitch();
                            // The after snapshot is taken from DrawData with nothing replaced, so
                            // it stands for the state after the edit.
                            _After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicMultiSwitch>(DrawData);

                            // UndoListManage takes the pair in before, after order.
                            UndoListManage(_Before, _After);
                        };
                        // The flag is cleared only inside the first-expand branch, after the
                        // handler is wired.
                        isFirstLoad = false;
                    }
                }
            };
            // The box joins MainSp at once, while its contents wait for the first expand. Panels
            // appear in MainSp in the order these methods are called.
            MainSp.Children.Add(MainTab);
        }
        #endregion

        #region 멀티스위치 -> 공통효과
        /// <summary>
        /// Adds the common-effect panel for a multi-switch. Its shadow and blink settings live in
        /// DrawData.GraphicLayer.FigureEffects, and edits to them are recorded for undo.
        /// </summary>
        private void GraphicMultiSwitch_COMMOMEFFECT(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicMultiSwitch DrawData)
        {
            // This box uses the shorter constructor, without the null and false arguments the
            // other panels here pass.
            var CommEffectTab = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0604", "공통효과", "", "", ""));
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICMULTISWITCH_TAB_COMMOMEFFECT), CommEffectTab);

            // Same first-expand guard as the script panel, captured separately for this box.
            bool isFirstLoad = true;

            CommEffectTab.EventExpander = (ex) =>
            {
                if (ex == true)
                {
                    if (isFirstLoad == true)
                    {
                        // Created only on the first expand, then added to the box before any
                        // settings are applied.
                        var ucCommEffectSet = new UserProper_CommEffectSet();
                        CommEffectTab.AddUIElement(ucCommEffectSet);
                        // Eight positional reference keys, whose order must match the parameters
                        // of CommonEffectSetting. Five cover the shadow part (USED, GROUPBOX,
                        // COLOR, DISTANCE, DIRECT) and three cover the blink part (GROUPBOX,
                        // USEED, SPEED).
                        RefControlSetting.CommonEffectSetting(DrawDataRefs, PData.TargetMachine, ucCommEffectSet,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_USED,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_COLOR,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DISTANCE,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_SHADOW_DIRECT,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICMULTISWITCH_COMMEFFECT_BLINK_SPEED);

                        // Unlike the script control, this one loads with item first and is given
                        // FigureEffects rather than Common.
                        ucCommEffectSet.Load(item, DrawData.GraphicLayer.FigureEffects, PData);
                        // beforeAll is the FigureEffects value from before the edit.
                        ucCommEffectSet.EventPropertyChanged = (beforeAll) =>
                        {
                            GraphicMultiSwitch _Before = new GraphicMultiSwitch();
                            _Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicMultiSwitch>(DrawData);
                            // Only the before snapshot gets the old FigureEffects. The after
                            // snapshot keeps whatever DrawData now holds.
                            _Before.GraphicLayer.FigureEffects = beforeAll;

                            GraphicMultiSwitch _After = new GraphicMultiSwitch();
                            // A plain copy of the current DrawData serves as the after state.
                            _After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicMultiSwitch>(DrawData);
                            UndoListManage(_Before, _After);
                        };
                        isFirstLoad = false;
                    }
                }
            };
            // Added right away; the effect editor inside is built only on expand.
            MainSp.Children.Add(CommEffectTab);
        }
        #endregion

        #region 숫자입력
        #region 기본
        /// <summary>
        /// Adds the base panel of a number input. It covers the display-type entries (DISPLAYTYPE,
        /// INTEGERNUMBER, DECIMALPOINTNUMBER, TOZEROSTRING), the scale entries (use flag, device
        /// min and max, input min and max) and USEENCRYPTION. All of these are set on the control
        /// before it loads.
        /// </summary>
        private void GraphicNumberInput_Base(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {
            PropertiGroupBox GroupBoxControl;
            // Title comes from resource __SYS_0038, with the same null and false constructor
            // arguments as the script panel.
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0038", "기본", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_BASE), GroupBoxControl);


            // The captured flag makes the base control get built once, on the first expand only.
            bool isFirstLoad = true;
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        // This control is configured through its own SET_ methods rather than
                        // through RefControlSetting.
                        UserProper_NumberInput_Base ucCommSet = new UserProper_NumberInput_Base();
                        GroupBoxControl.AddUIElement(ucCommSet);

                        // Each SET_ call hands the control one reference entry, which GetRefInfo
                        // looks up in DrawDataRefs by its key constant.
                        ucCommSet.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_GROUPBOX));
                        ucCommSet.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_DISPLAYTYPE(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_DISPLAYTYPE));
                        ucCommSet.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_INTEGERNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_INTEGERNUMBER));
                        ucCommSet.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_DECIMALPOINTNUMBER(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_DECIMALPOINTNUMBER));
                        ucCommSet.SET_GRAPHICNUMBERINPUT_DISPLAYTYPE_TOZEROSTRING(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_TOZEROSTRING));

                        // The scale entries are set in this order: group box, use flag, device
                        // min, device max, input max, input min.
                        ucCommSet.SET_GRAPHICNUMBERINPUT_SCALE_GROUPBOX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_GROUPBOX));
                        ucCommSet.SET_GRAPHICNUMBERINPUT_SCALE_UseMinMaxScale(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_USEMINMAXSCALE));
                        ucCommSet.SET_GRAPHICNUMBERINPUT_SCALE_DEVICEMIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMIN));
                        ucCommSet.SET_GRAPHICNUMBERINPUT_SCALE_DEVICEMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMAX));
                        ucCommSet.SET_GRAPHICNUMBERINPUT_SCALE_INPUTMAX(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMAX));
                        ucCommSet.SET_GRAPHICNUMBERINPUT_SCALE_INPUTMIN(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMIN));
                        // The encryption entry is set last, just before Load.
                        ucCommSet.SET_GRAPHICNUMBERINPUT_USEENCRYPTION(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_USEENCRYPTION));

                        // Load receives the whole DrawData rather than one of its parts, along
                        // with PData, DrawPannel and item.
                        ucCommSet.Load(PData, DrawPannel, item, DrawData);

                        isFirstLoad = false;
                    }
                }
            };
            // The box is added to MainSp now, while its content is still empty.
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion

        #region 표시
        /// <summary>
        /// Adds the display panel of a number input. It pairs a fill editor for
        /// GraphicLayer.Background with a line editor for GraphicLayer.OutLine, and each reports
        /// edits by index for undo.
        /// </summary>
        private void GraphicNumberInput_Display(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {
            PropertiGroupBox DiaplyTabGroupBox;
            DiaplyTabGroupBox = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0598", "표시", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_DIAPLY), DiaplyTabGroupBox);

            // This flag plays the same once-only role as isFirstLoad in the other panels.
            bool isFirstFillDataLoad = true;
            DiaplyTabGroupBox.EventExpander = (ex) =>
            {
                if (ex == true)
                {
                    if (isFirstFillDataLoad == true)
                    {
                        // The fill and line controls share one StackPanel, so the box gets a
                        // single element with fill stacked above line.
                        StackPanel newGroubBox = new StackPanel();
                        UserProper_FillSetting newFillGroupCtrl = new UserProper_FillSetting();
                        UserProper_LineSetting newLineGroupCtrl = new UserProper_LineSetting();
                        newGroubBox.Children.Add(newFillGroupCtrl);
                        newGroubBox.Children.Add(newLineGroupCtrl);
                        DiaplyTabGroupBox.AddUIElement(newGroubBox);

                        // The fill keys are positional and must stay in the parameter order of
                        // FillSetting. They run through type, solid, gradient and pattern colors,
                        // then the image, vector, gif, library and part lookups, then base shape,
                        // mask and blink.
                        RefControlSetting.FillSetting(DrawDataRefs, PData.TargetMachine, newFillGroupCtrl,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_SPEED);

                        // LoadArray is given the whole Background collection. The Index the
                        // control later reports points into that same collection.
                        newFillGroupCtrl.LoadArray(PData, item, DrawPannel, DrawData.GraphicLayer.Background);

                        // The line-use option is switched on, and its caption is set from resource
                        // __SYS_0599 before the reference setup.
                        newLineGroupCtrl.IsUseLineShow = true;
                        newLineGroupCtrl.IsUseCharTitle = sydetro.iasm.Module.GetAppResource("__SYS_0599", "사용", "", "", "");
                        // Nine frame keys go to LineSetting: group box, use-line, color,
                        // thickness, dash and line style, then blink group box, use and speed.
                        RefControlSetting.LineSetting(DrawDataRefs, PData.TargetMachine, newLineGroupCtrl,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_SPEED);

                        // SETLineList loads the OutLine collection after LineSetting, following
                        // the same order the fill control uses.
                        newLineGroupCtrl.SETLineList(item, DrawData.GraphicLayer.OutLine, PData);

                        // Fillall is the fill entry before the edit, and Index is its position in
                        // Background.
                        newFillGroupCtrl.EventPropertyChanged = (Fillall, Index) =>
                        {
                            GraphicNumberInput _Before = new GraphicNumberInput();
                            _Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            // For example, an edit to the second background entry arrives with
                            // Index 1, and only Background[1] of the before copy is replaced.
                            _Before.GraphicLayer.Background[Index] = Fillall;
                            GraphicNumberInput _After = new GraphicNumberInput();
                            _After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            UndoListManage(_Before, _After);
                        };
                        // Same pattern for the outline. Lineall is the old line entry and Index is
                        // its position in OutLine.
                        newLineGroupCtrl.EventPropertyChanged = (Lineall, Index) =>
                        {
                            GraphicNumberInput _Before = new GraphicNumberInput();
                            _Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            // Only the edited outline entry is swapped back in the before copy,
                            // and every other entry matches DrawData.
                            _Before.GraphicLayer.OutLine[Index] = Lineall;
                            GraphicNumberInput _After = new GraphicNumberInput();
                            _After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            UndoListManage(_Before, _After);
                        };
                        // The flag is cleared after both handlers are wired, so neither control is
                        // created twice.
                        isFirstFillDataLoad = false;
                    }
                }
            };
            MainSp.Children.Add(DiaplyTabGroupBox);
        }
        #endregion

        #region 문자
        /// <summary>
        /// Adds the character panel of a number input. Vector and bitmap font settings plus blink
        /// are applied to GraphicLayer.Char, and edits are recorded per entry for undo.
        /// </summary>
        private void GraphicNumberInput_Char(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {
            PropertiGroupBox CharTab;
            CharTab = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0600", "문자", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_CHAR), CharTab);

            bool isFirstCharDataLoad = true;
            CharTab.EventExpander = (ex) =>
            {
                if (ex == true)
                {
                    if (isFirstCharDataLoad == true)
                    {
                        UserProper_CharSetting newCharCtrl = new UserProper_CharSetting();
                        // The control's own character group is hidden and its inner userchar
                        // switches to the high-quality font before the box receives it.
                        newCharCtrl.isCharGroupVisble = false;
                        newCharCtrl.userchar.UseHighQualityFont();
                        CharTab.AddUIElement(newCharCtrl);

                        // Arguments are matched by position. null fills the three slots where no
                        // key is passed: before the font type key, before the vector font name and
                        // before the bitmap font name.
                        RefControlSetting.CharSetting(DrawDataRefs, PData.TargetMachine, newCharCtrl,
                            null,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_FONTTYPE,
                            null,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTNAME,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTSIZE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTHSTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_HORI,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_VERTI,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_BOLD,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTITALIC,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_UNDERLINE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_MARGIN,
                            null,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTNAME,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEY,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_HORI,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_VERTI,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_SPEED);

                        // Only CharDataType.DynamicData is offered as a character data type, and
                        // an empty string array is passed as the last argument.
                        newCharCtrl.SETCharList(item, PData, DrawData.GraphicLayer.Char, new List<CharDataType>() { CharDataType.DynamicData }, new string[] { });

                        // CharSetting_Before is the character entry before the edit, and Index
                        // selects which entry of GraphicLayer.Char it came from.
                        newCharCtrl.EventPropertyChanged = (CharSetting_Before, Index) =>
                        {
                            GraphicNumberInput newBefore = new GraphicNumberInput();
                            newBefore = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            // For example, an edit to the first character entry arrives with Index
                            // 0, and only Char[0] of the before copy takes the old value.
                            newBefore.GraphicLayer.Char[Index] = CharSetting_Before;
                            GraphicNumberInput _After = new GraphicNumberInput();
                            _After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            UndoListManage(newBefore, _After);
                        };

                        // Cleared last, so the character control and its handler are set up
                        // exactly once.
                        isFirstCharDataLoad = false;
                    }
                }
            };
            MainSp.Children.Add(CharTab);
        }
        #endregion

        #region 보안
        /// <summary>
        /// Adds the security panel of a number input. User authority and click options share one
        /// UserProper_CommonSetting, and edits are recorded for undo through DrawData.Common.
        /// </summary>
        private void GraphicNumberInput_SECURITY(SortedList<string, ReferenceStruct> DrawDataRefs, GraphicNumberInput DrawData)
        {

            PropertiGroupBox GroupBoxControl;
            // Title comes from resource __SYS_0601, built with the same null and false arguments
            // as the other number-input panels.
            GroupBoxControl = new PropertiGroupBox(ToggleStyle, sydetro.iasm.Module.GetAppResource("__SYS_0601", "보안", "", "", ""), null, false);
            TabControl(ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_TAB_SECURITY), GroupBoxControl);

            bool isFirstLoad = true;
            // Only the first expand builds and loads the shared control, and later expands leave
            // it as it is.
            GroupBoxControl.EventExpander = (isExpander) =>
            {
                if (isExpander == true)
                {
                    if (isFirstLoad == true)
                    {
                        // One control serves both groups, and the two RefControlSetting calls
                        // below configure different parts of it.
                        UserProper_CommonSetting newAuthCtrl = new UserProper_CommonSetting();
                        GroupBoxControl.AddUIElement(newAuthCtrl);

                        // 사용자권한
                        RefControlSetting.Security_Auth(DrawDataRefs, PData.TargetMachine, newAuthCtrl,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_RANK,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_ONLYONECHECK,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USESAVEHIDE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USENOAUTHWINDOW,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                        // 클릭옵션
                        RefControlSetting.Security_ClickOption(DrawDataRefs, PData.TargetMachine, newAuthCtrl,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTIONGROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_USEMINCLICKTIME,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_MINCLICKTIME,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOW,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);


                        // 전체적인 로드
                        newAuthCtrl.Load(PData, DrawData.Common, new List<UserProper_CommonSetting.CommonSettingViews>()
                        {
                            UserProper_CommonSetting.CommonSettingViews.Auth,
                            UserProper_CommonSetting.CommonSettingViews.Click,
                        }, null);

                        // beforeCom is the Common value from before the edit. It replaces Common
                        // in the before copy, while the after copy is the current DrawData.
                        newAuthCtrl.EventPropertyChanged = (beforeCom) =>
                        {
                            GraphicNumberInput _Before = new GraphicNumberInput();
                            _Before = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            // Common is replaced only in the before copy, so the pair differs just
                            // in the part this panel edits.
                            _Before.Common = beforeCom;
                            GraphicNumberInput _After = new GraphicNumberInput();
                            _After = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(DrawData);
                            UndoListManage(_Before, _After);
                        };
                        isFirstLoad = false;

                    }
                }
            };
            // The security box is appended to MainSp at once, after any panels added earlier.
            MainSp.Children.Add(GroupBoxControl);
        }
        #endregion
        #endregion
    }
}
