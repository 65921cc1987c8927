/*
 * Fills in missing default settings on a screen-change switch drawing object, taking values from a
 * sorted list of reference entries keyed by ReferenceFileFunc constants. The single method checks
 * each part of the object in turn: function settings, graphic layer and angle, screen-change
 * function, background fills, character settings, outlines, figure effects and common settings.
 * Only a part that is null, or a list that is empty, is created and filled, so existing values are
 * kept and a second call changes nothing already set. Per-state lists get two entries, indexed by
 * the ON and OFF values of ComControls.GFixedStateType, and each entry is filled from its own set
 * of keys.
 */
using sydetro;
using sydetro.Type;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Assignments to DrawData's members are made on the caller's variable, because DrawData is
        /// taken by ref. Pdata goes only to the fill, character, line and effect helpers; the
        /// common-setting helpers at the end take just the reference list.
        /// </summary>
        public static void init_GraphicScreenChangeSw(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicScreenChangeSw DrawData)
        {
            // FunctionType is set to ScreenMove only when the whole FunctionSetting is new. An
            // existing FunctionSetting keeps whatever FunctionType it already has, even if that
            // differs from ScreenMove.
            if (DrawData.FunctionSetting == null)
            {
                DrawData.FunctionSetting = new FunctionObjectSetting();
                DrawData.FunctionSetting.FunctionType = FunctionObjectType.ScreenMove;

            }
            // GraphicLayer must be non-null before the Angle check below and before every later
            // block, because they all reach into GraphicLayer.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            // This block depends on the FunctionSetting block above having run first, since it
            // reads FunctionSetting.ScreenChange. Both reference values are read only when
            // ScreenChange is newly created, so an existing ScreenChange is never overwritten from
            // the references.
            if (DrawData.FunctionSetting.ScreenChange == null)
            {
                DrawData.FunctionSetting.ScreenChange = new ScreenChangeFunction();

                // When the key yields a null or empty string, or a string that fails isNumber,
                // ScreenFunction keeps the value the new ScreenChangeFunction already holds.
                string ReadData1 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION);
                if (!ExtensionString.IsNullOrEmpty(ReadData1))
                {
                    // The integer is cast straight to ScreenFunctionType, so the number held by
                    // the reference becomes the enum value as is. For example, "2" gives
                    // (ScreenFunctionType)2.
                    if (ReadData1.isNumber())
                        DrawData.FunctionSetting.ScreenChange.ScreenFunction = (ScreenFunctionType)(ReadData1.ToInteger());
                }

                // FixedScreen follows the same rule as ScreenFunction. A missing or non-numeric
                // value leaves it unchanged, while "5" would set FixedScreen to 5.
                string ReadData2 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION_FIXEDSCREEN);
                if (!ExtensionString.IsNullOrEmpty(ReadData2))
                {
                    // ToInteger is reached only after isNumber has accepted the string, so only
                    // strings that pass that check are converted.
                    if (ReadData2.isNumber())
                        DrawData.FunctionSetting.ScreenChange.FixedScreen = ReadData2.ToInteger();
                }
            }

            // Background is only tested with Count and is never replaced when null, so it must
            // already exist as a list. Any non-empty list is left untouched, whatever its length.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {

                // The list must hold exactly two entries, ordered so that index (int)ComControls.GFixedStateType.ON
                // is the displayed state and (int)ComControls.GFixedStateType.OFF is the hidden state; the calls
                // below index by those enum values, so reordering the entries swaps the on and off
                // fills.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>()
                                               {
                                                    new FillSetting(),    // 표시
                                                    new FillSetting(),    // 비표시
                                    };

                // The ON entry is filled from the ON_BACK_FILL keys. The arguments are positional,
                // so each key must stay in the slot Init_FillSetting expects for that part of the
                // fill.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[(int)ComControls.GFixedStateType.ON], DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GRADIENT,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PATTERNBACKCOLOR, 
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_VECTORIMAGESTRECH,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_FIND,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GIF_PROJECTFIND,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_DEFALUTLIB,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_MASK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BLINK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_BLINK_SPEED);

                // This call mirrors the ON call key for key, with the OFF prefix in place of ON. A
                // key added to or removed from one call must be changed in the same position in
                // the other, or the two states will be filled from mismatched keys.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[(int)ComControls.GFixedStateType.OFF], DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GRADIENT,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PATTERNBACKCOLOR, 
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_VECTORIMAGESTRECH,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_FIND,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GIF_PROJECTFIND,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_DEFALUTLIB,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_MASK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BLINK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_BLINK_SPEED);
            }

            // The character list follows the same rule as Background. It is only rebuilt when
            // empty, and a non-empty list is kept as it stands.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // Both entries come from separate calls to CoreCharSettingFontType with the same
                // arguments. They differ only after Init_CharSetting applies the state-specific
                // keys below. Their order again maps ON and OFF by the GFixedStateType values used
                // as indices.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>()
                                                    {
                                                         PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                                                         PropertySetFunc.CoreCharSettingFontType(Pdata,false,ModelFontKinds.ALL),
                                    };

                // Keys for the ON state are passed in a fixed order: the use flag and font type,
                // then the vector-font group, then the bitmap-font group, then the blink group.
                // The OFF call below must keep this same order.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[(int)ComControls.GFixedStateType.ON], DrawDataRefs,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_DATATYPE,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_VERTI,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_FONTITALIC,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_UNDERLINE,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_DATATYPE,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_HORI,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BITMAP_MARGIN,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BLINK_GROUPBOX,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_CHAR_BASE_BLINK_SPEED);

                // The OFF character entry is filled from the OFF_CHAR_BASE keys in the same
                // positions as the ON call above.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[(int)ComControls.GFixedStateType.OFF], DrawDataRefs,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_FONTTYPE,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTNAME,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_VERTI,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_FONTITALIC,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_UNDERLINE,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_DATATYPE,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_HORI,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BITMAP_MARGIN,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BLINK_GROUPBOX,
                                                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_CHAR_BASE_BLINK_SPEED);
            }

            // Outlines follow the same create-when-empty rule as the other per-state lists. A
            // non-empty outline list is left alone.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // Two entries are needed because the Init_LineSetting calls below index the list
                // by both the ON and OFF values. With fewer entries, one of those calls would
                // index past the end of the list.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>()
                                              {
                                                    new LineSetting(),    // 표시
                                                    new LineSetting(),    // 비표시
                                              };

                // The ON outline takes the ON_BACK_FREAME keys in this order: the use-line flag,
                // color, thickness, dash, line style, then the blink group.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[(int)ComControls.GFixedStateType.ON], DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_USELINE,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_DASH,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_BLINK_SPEED);

                // The OFF outline takes the matching OFF_BACK_FREAME keys in the same positions as
                // the ON call.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[(int)ComControls.GFixedStateType.OFF], DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_USELINE,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_DASH,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_BLINK_SPEED);
            }

            // 오브젝트 공통
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // FigureEffects is a single CommonEffect rather than a per-state list, so the
                // shadow and blink values set here apply regardless of ON or OFF.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // The shadow keys come first, then the blink keys. The whole effect is filled only
                // when FigureEffects was null, so an existing effect keeps its shadow and blink
                // values.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_USED,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_COLOR,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_DIRECT,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_USEED,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_SPEED);
            }

            // Every helper in this block writes into the same new CommonSetting. They run only
            // when Common was null, so a partly filled Common is not completed from the
            // references.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();

                // Authorization defaults come from the OBJECTAUTH keys: group box, rank, only-one
                // check, save-hide, no-auth window, its ID, and its button.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_RANK,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_USESAVEHIDE,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_NOAUTHWINDOWID,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // The click-option keys cover the group box, the use-minimum-click-time flag, the
                // minimum click time, the confirm window, and confirm-window auto-hide.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_USEMINCLICKTIME,
                                                     ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // Offset takes only a group box key and a use flag, so no offset amount is read
                // from the references here.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFFSET_USEOFFSET);

                // The display interlock reads its group box, use-condition flag, trans type, bit
                // number and area number.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_AREANUMBER);
                // The control interlock uses the same five-key shape as the display interlock but
                // with the INTERLOCK_CONTROL keys. Swapping the two key sets would exchange the
                // display and control settings.
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_USECONDITION,
                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_AREANUMBER);

                // Script input takes a group box key and a use flag only. The output call below
                // has the same two-key shape.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_INPUT_USE);
                // Script output is the last step, and nothing in the method reads Common after it,
                // so the order among these Common helpers only matters if they touch the same
                // fields.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
