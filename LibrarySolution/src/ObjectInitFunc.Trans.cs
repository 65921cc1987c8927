using sydetro;
using sydetro.Type;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Applies the stored references to the parts of an existing arc, as init_DrawArc
        /// does for new ones. Like Trans_DrawChord, missing parts are not created here.
        /// </summary>
        public static void Trans_DrawArc(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawArc DrawData)
        {
            // Only the first element of each layer list is used for the arc, and an empty list
            // skips that part entirely. No line, fill or text part is added when it is absent.
            if (DrawData.GraphicLayer.FigureLine.Count != 0)
            {
                // The arc stroke on FigureLine gets null in the use-line key slot. Only the
                // outline at 68 passes a use-line reference. So there is no stored switch for
                // turning this line on or off, and the remaining color, thickness, dash, style and
                // blink keys are still applied.
                PropertySetFunc.TransFunc_LineSetting(Pdata,
                                                 DrawData.GraphicLayer.FigureLine[0],
                                                 DrawDataRefs,
                                                 null,
                                                 ReferenceFileFunc.ARC_BASE_FREAME_COLOR,
                                                 ReferenceFileFunc.ARC_BASE_FREAME_THICKNESS,
                                                 ReferenceFileFunc.ARC_BASE_FREAME_DASH,
                                                 ReferenceFileFunc.ARC_BASE_FREAME_LINESTYLE,
                                                 ReferenceFileFunc.ARC_BASE_FREAME_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.ARC_BASE_FREAME_BLINK_USEED,
                                                 ReferenceFileFunc.ARC_BASE_FREAME_BLINK_SPEED);
            }
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // The three nulls fill the base-shape frame color, flat color and shape type
                // slots. The other fill calls in this file pass BASESHAPE keys there, but the arc
                // has no base-shape references, so those settings of the arc fill are left as they
                // are. The mask and blink keys after them stay in the same positions as in the
                // other fill calls.
                PropertySetFunc.TransFunc_FillSetting(Pdata,
                                               DrawData.GraphicLayer.Background[0],
                                               DrawDataRefs,
                                               ReferenceFileFunc.ARC_BACK_FILL_GROUPBOX,
                                               ReferenceFileFunc.ARC_BACK_FILL_TYPE,
                                               ReferenceFileFunc.ARC_BACK_FILL_SOLIDFILL,
                                               ReferenceFileFunc.ARC_BACK_FILL_GRADIENT,
                                               ReferenceFileFunc.ARC_BACK_FILL_PATTERN,
                                               ReferenceFileFunc.ARC_BACK_FILL_PATTERNFORECOLOR,
                                               ReferenceFileFunc.ARC_BACK_FILL_PATTERNBACKCOLOR,
                                               ReferenceFileFunc.ARC_BACK_FILL_DEFAULTLIBRARY,
                                               ReferenceFileFunc.ARC_BACK_FILL_IMAGEIMAGESTRECH,
                                               ReferenceFileFunc.ARC_BACK_FILL_VECTORIMAGESTRECH,
                                               ReferenceFileFunc.ARC_BACK_FILL_DEFAULTLIBESTRECH,
                                               ReferenceFileFunc.ARC_BACK_FILL_IMAGE_PROJECTFIND,
                                               ReferenceFileFunc.ARC_BACK_FILL_IMAGE_FIND,
                                               ReferenceFileFunc.ARC_BACK_FILL_VECTOR_PROJECTFIND,
                                               ReferenceFileFunc.ARC_BACK_FILL_VECTOR_FIND,
                                               ReferenceFileFunc.ARC_BACK_FILL_GIF_PROJECTFIND,
                                               ReferenceFileFunc.ARC_BACK_FILL_GIF_FIND,
                                               ReferenceFileFunc.ARC_BACK_FILL_GIF_EDIT,
                                               ReferenceFileFunc.ARC_BACK_FILL_DEFALUTLIB,
                                               ReferenceFileFunc.ARC_BACK_FILL_PART_PROJECTFIND,
                                               ReferenceFileFunc.ARC_BACK_FILL_PART_FIND,
                                               null,
                                               null,
                                               null,
                                               ReferenceFileFunc.ARC_BACK_FILL_MASK_GROUPBOX,
                                               ReferenceFileFunc.ARC_BACK_FILL_MASK_TYPE,
                                               ReferenceFileFunc.ARC_BACK_FILL_MASK_PATTERN,
                                               ReferenceFileFunc.ARC_BACK_FILL_BLINK_GROUPBOX,
                                               ReferenceFileFunc.ARC_BACK_FILL_BLINK_USEED,
                                               ReferenceFileFunc.ARC_BACK_FILL_BLINK_SPEED);
            }
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // The outline uses the ARC_BACK_FREAME keys, while the stroke at 18 uses the
                // ARC_BASE_FREAME keys. Keeping each key set with its own list matters because
                // both calls go through the same line setter. Swapping them would move the stroke
                // settings onto the outline.
                PropertySetFunc.TransFunc_LineSetting(Pdata,
                                               DrawData.GraphicLayer.OutLine[0],
                                               DrawDataRefs,
                                               ReferenceFileFunc.ARC_BACK_FREAME_USELINE,
                                               ReferenceFileFunc.ARC_BACK_FREAME_COLOR,
                                               ReferenceFileFunc.ARC_BACK_FREAME_THICKNESS,
                                               ReferenceFileFunc.ARC_BACK_FREAME_DASH,
                                               ReferenceFileFunc.ARC_BACK_FREAME_LINESTYLE,
                                               ReferenceFileFunc.ARC_BACK_FREAME_BLINK_GROUPBOX,
                                               ReferenceFileFunc.ARC_BACK_FREAME_BLINK_USEED,
                                               ReferenceFileFunc.ARC_BACK_FREAME_BLINK_SPEED);
            }
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                PropertySetFunc.TransFunc_CharSetting(Pdata,
                                               DrawData.GraphicLayer.Char[0],
                                               DrawDataRefs,
                                               ReferenceFileFunc.ARC_CHAR_BASE_USEED,
                                               ReferenceFileFunc.ARC_CHAR_BASE_FONTTYPE,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_DATATYPE,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTNAME,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTSIZE,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTHSTRECH,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTFORECOLOR,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_HORI,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_VERTI,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_BOLD,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_FONTITALIC,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_UNDERLINE,
                                               ReferenceFileFunc.ARC_CHAR_BASE_VETOR_MARGIN,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_DATATYPE,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTNAME,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTSIZEX,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTSIZEY,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_HORI,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_VERTI,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BITMAP_MARGIN,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BLINK_GROUPBOX,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BLINK_USEED,
                                               ReferenceFileFunc.ARC_CHAR_BASE_BLINK_SPEED);
            }
            // FigureEffects is one object and not a list, so a null check guards it. The shadow
            // keys come before the blink keys in every common-effect call in this file.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata,
                 DrawData.GraphicLayer.FigureEffects,
                 DrawDataRefs,
                 ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_USED,
                 ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_GROUPBOX,
                 ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_COLOR,
                 ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_DISTANCE,
                 ReferenceFileFunc.ARC_COMMEFFECT_SHADOW_DIRECT,
                 ReferenceFileFunc.ARC_COMMEFFECT_BLINK_GROUPBOX,
                 ReferenceFileFunc.ARC_COMMEFFECT_BLINK_USEED,
                 ReferenceFileFunc.ARC_COMMEFFECT_BLINK_SPEED);
            }
            // Among the objects in this file, only the arc applies animation references.
            // AnimationSettingTrans takes the seven move keys (group, use, speed, repeat, device
            // types, direction, max count) followed by the same seven for rotate. The order must
            // match between the two groups.
            if (DrawData.Animation != null)
            {
                // AnimationSettingTrans is called directly, not through PropertySetFunc, and it is
                // given the existing Animation object. As with the other parts, nothing is created
                // when Animation is null.
                AnimationSettingTrans(Pdata,
                    DrawData.Animation,
                    DrawDataRefs,
                             ReferenceFileFunc.ARC_ANIMATION_MOVE_GROUP,
                        ReferenceFileFunc.ARC_ANIMATION_MOVE_USEED,
                        ReferenceFileFunc.ARC_ANIMATION_MOVE_SPEED,
                        ReferenceFileFunc.ARC_ANIMATION_MOVE_REPEAT,
                        ReferenceFileFunc.ARC_ANIMATION_MOVE_DEVICETYPES,
                        ReferenceFileFunc.ARC_ANIMATION_MOVE_DIRECTTYPE,
                        ReferenceFileFunc.ARC_ANIMATION_MOVE_MAXCOUNT,
                         ReferenceFileFunc.ARC_ANIMATION_ROTATE_GROUP,
                        ReferenceFileFunc.ARC_ANIMATION_ROTATE_USEED,
                        ReferenceFileFunc.ARC_ANIMATION_ROTATE_SPEED,
                        ReferenceFileFunc.ARC_ANIMATION_ROTATE_REPEAT,
                        ReferenceFileFunc.ARC_ANIMATION_ROTATE_DEVICETYPES,
                        ReferenceFileFunc.ARC_ANIMATION_ROTATE_DIRECTTYPE,
                        ReferenceFileFunc.ARC_ANIMATION_ROTATE_MAXCOUNT);
            }
        }

        /// <summary>
        /// Applies the stored references to the parts of an existing screen change switch, as init_GraphicScreenChangeSw
        /// does for new ones. Like Trans_DrawChord, missing parts are not created here.
        /// </summary>
        public static void Trans_GraphicScreenChangeSw(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicScreenChangeSw DrawData)
        {
            // ScreenFunction is passed to the enum check as an int and the result is cast back to
            // ScreenFunctionType. The reference therefore holds the numeric value of the enum, and
            // reordering or renumbering ScreenFunctionType would change the meaning of stored
            // values. The check only runs when ScreenChange exists, because its field is both read
            // and written.
            if (DrawData.FunctionSetting.ScreenChange != null)
                DrawData.FunctionSetting.ScreenChange.ScreenFunction = (ScreenFunctionType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCREENFUNCTION, DrawDataRefs, (int)DrawData.FunctionSetting.ScreenChange.ScreenFunction);
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Background is indexed by the ON and OFF values of GFixedStateType, but the guard
                // only checks that the list is not empty. So whenever the switch has any
                // background at all, the list must hold an entry for both states. The ON entry
                // takes only the ON_ keys and the OFF entry only the OFF_ keys. Swapping a key set
                // would put one state's fill on the other state's face.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[(int)ComControls.GFixedStateType.ON], DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FILL_GROUPBOX,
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
                // This is the OFF-state fill, with the same argument layout as the ON call above
                // and every key switched to its OFF_ counterpart. Both calls share the single
                // Count guard, so they run together or not at all.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[(int)ComControls.GFixedStateType.OFF], DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FILL_GROUPBOX,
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
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // Char uses the same two-state rule as Background. Once the list has any entry,
                // the ON and OFF indexes must both exist. The ON entry gets the ON_CHAR keys and
                // the OFF entry the OFF_CHAR keys.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[(int)ComControls.GFixedStateType.ON], DrawDataRefs,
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
                // This is the OFF-state text, in the same parameter order as the ON call. Only the
                // key prefix differs between the two.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[(int)ComControls.GFixedStateType.OFF], DrawDataRefs,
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
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // OutLine is indexed by the ON and OFF states as well. A non-empty list must hold
                // both entries, and each entry takes the frame keys of its own state, including
                // its own use-line key.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[(int)ComControls.GFixedStateType.ON], DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_USELINE,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_DASH,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_BLINK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_ON_BACK_FREAME_BLINK_SPEED);
                // This is the OFF-state frame. It mirrors the ON call with the OFF_BACK_FREAME
                // keys.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[(int)ComControls.GFixedStateType.OFF], DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_USELINE,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_THICKNESS, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_DASH,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_LINESTYLE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_BLINK_GROUPBOX,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFF_BACK_FREAME_BLINK_SPEED);
            }
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // The switch has a single FigureEffects object shared by both states, so unlike
                // the fills, text and frames, there is no ON/OFF split here.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_USED,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_COLOR,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_SHADOW_DIRECT,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_USEED,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_COMMEFFECT_BLINK_SPEED);
            }
            // All the security, click, offset, interlock and script calls write into
            // DrawData.Common, so this one null check covers all of them. When Common is null,
            // none of these references are applied. These calls take the references first and no
            // Pdata.
            if (DrawData.Common != null)
            {
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_RANK,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_USESAVEHIDE,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_NOAUTHWINDOWID,
                                                ReferenceFileFunc.GRAPHICSCREENCHANGESW_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_USEMINCLICKTIME,
                                                     ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICSCREENCHANGESW_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // Only the screen change switch applies offset references. The history alarm view
                // and the file manager have no offset call in their Common blocks.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_OFFSET_USEOFFSET);
                // Interlock display and interlock control take the same five-key shape: group,
                // use-condition, trans type, bit number and area number. Each uses its own DISPLAY
                // or CONTROL key set, so the two conditions are stored independently.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_USECONDITION,
                    ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICSCREENCHANGESW_INTERLOCK_CONTROL_AREANUMBER);
                // Script input and output each take a group key and a use key, and both write into
                // Common like the calls above.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICSCREENCHANGESW_SCRIPT_OUTPUT_USE);
            }
        }

        /// <summary>
        /// Applies the stored references to the parts of an existing history alarm view, as init_GraphicLogAlarm
        /// does for new ones. Like Trans_DrawChord, missing parts are not created here.
        /// </summary>
        public static void Trans_GraphicLogAlarm(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicLogAlarm DrawData)
        {
            // The history alarm view's only GraphicLayer fill is Background index 0. It passes
            // BASESHAPE keys where the arc passes nulls.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_TYPE, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GRADIENT, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_FIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_GIF_EDIT, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BASESHAPEFRAMECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BASESHAPETYPE, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_MASK_TYPE, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGALARM_BACK_FILL_BLINK_SPEED);
            }
            // Every table setting, the three date-time displays and the derived row height sit
            // under this guard. A null Table leaves all of them untouched, and RowHeight is then
            // not recomputed either.
            if (DrawData.Table != null)
            {
                DrawData.Table.RowNumber = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGALARM_ROWNUMBER, DrawDataRefs, DrawData.Table.RowNumber);
                // SortData and the other enums in this block are converted with
                // ExtensionObject.ToInteger instead of a direct cast. Either way, the numeric
                // value of the enum is what is compared against the reference and cast back.
                // Stored references depend on LoggingTrendDisplayOrder keeping its numbers.
                DrawData.Table.SortData = (LoggingTrendDisplayOrder)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_SORTDATA, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.SortData));
                // The color check takes Pdata first and then the references, key and current
                // value. The number, bool and enum checks take the key first with no Pdata. Both
                // forms assign their result back to the field they read.
                DrawData.Table.TableLineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_TABLELINECOLOR, DrawData.Table.TableLineColor);
                DrawData.Table.TableLineThickness = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICLOGALARM_TABLELINETHICKNESS, DrawDataRefs, DrawData.Table.TableLineThickness);
                DrawData.Table.UseDetailWindowsLocation = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEDETAILWINDOWSLOCATION, DrawDataRefs, DrawData.Table.UseDetailWindowsLocation);
                // UseDetailWindowsLocation on 271 is applied even when the position objects are
                // null. Each position object is checked on its own, and a missing position is not
                // created.
                if (DrawData.Table.DetailWindowsXPos != null)
                {
                    DrawData.Table.DetailWindowsXPos.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.DetailWindowsXPos.ValueType));
                    // StaticValue is held as bytes, so it goes through the byte variant of the
                    // number check with ByteDataType.Tint telling it how to read and write those
                    // bytes. The value type is set on the line above from its own key, and both
                    // lines live under the XPos null guard because they write into that object.
                    DrawData.Table.DetailWindowsXPos.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_X_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.Table.DetailWindowsXPos.StaticValue, ByteDataType.Tint);
                }
                if (DrawData.Table.DetailWindowsYPos != null)
                {
                    DrawData.Table.DetailWindowsYPos.ValueType = (NumberValueType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.DetailWindowsYPos.ValueType));
                    // The Y position follows the same pattern as X: its own value-type key, then
                    // the static value as Tint bytes. It is guarded separately, so one position
                    // can be present without the other.
                    DrawData.Table.DetailWindowsYPos.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICLOGALARM_DETAILWINDOWSLOCATION_Y_DATAGETDELAY_VALUETYPE_STATICVALUE, DrawDataRefs, DrawData.Table.DetailWindowsYPos.StaticValue, ByteDataType.Tint);
                }
                // The repair and confirm types are enums converted the same way as SortData. Their
                // stored references hold numeric values of LogAlramRepairTypes and
                // LogAlramConfirmTypes.
                DrawData.Table.LogAlramRepairType = (LogAlramRepairTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_LOGALRAMREPAIRTYPE, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.LogAlramRepairType));
                DrawData.Table.LogAlramConfirmType = (LogAlramConfirmTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_LOGALRAMCONFIRMTYPE, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.LogAlramConfirmType));
                // The five use flags below are independent bools, each with its own key. The
                // current value is passed with the key and the result is written back.
                DrawData.Table.UseAlarmGroupTarget = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEALARMGROUPTARGET, DrawDataRefs, DrawData.Table.UseAlarmGroupTarget);
                DrawData.Table.Usearise = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEARISE, DrawDataRefs, DrawData.Table.Usearise);
                DrawData.Table.UseGroup = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEGROUP, DrawDataRefs, DrawData.Table.UseGroup);
                DrawData.Table.UseRepair = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USEREPAIR, DrawDataRefs, DrawData.Table.UseRepair);
                DrawData.Table.UseComfirm = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICLOGALARM_USECOMFIRM, DrawDataRefs, DrawData.Table.UseComfirm);
                // The key name here is ISCOLUMNRESOURCETEXT, but the field it sets is HeaderType.
                // The stored reference keeps the older key name, so renaming the key to match the
                // field would break the lookup of values already stored under it.
                DrawData.Table.HeaderType = (TableHeaderTitleTypes)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICLOGALARM_ISCOLUMNRESOURCETEXT, DrawDataRefs, sydetro.ExtensionObject.ToInteger(DrawData.Table.HeaderType));
                // The confirm and repair colors each have a back and a fore key. They go through
                // the Pdata color check like the table line color.
                DrawData.Table.ComfirmBackColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMBACKCOLOR, DrawData.Table.ComfirmBackColor);
                DrawData.Table.ComfirmForeColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMFORECOLOR, DrawData.Table.ComfirmForeColor);
                DrawData.Table.RepairBackColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRBACKCOLOR, DrawData.Table.RepairBackColor);
                DrawData.Table.RepairForeColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRFORECOLOR, DrawData.Table.RepairForeColor);
                // Unlike the other parts of these objects, a missing date-time display is created
                // here instead of being skipped. The call on the next line writes into the object
                // it is given, so it needs a non-null target. Because of this, the arise display
                // always comes out of this method non-null and with its references applied.
                // ExtensionBool.ToInteger turns the null test into an integer, so any non-zero
                // result means the display was missing.
                if (sydetro.ExtensionBool.ToInteger(DrawData.Table.AriseDateTimeDisplay == null) != 0)
                    DrawData.Table.AriseDateTimeDisplay = new DateTimeDisplayInfo();
                PropertySetFunc.TransFunc_DateTimeDisplayInfo(Pdata, DrawData.Table.AriseDateTimeDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_DATETIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_DISPLAYDATETYPE, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_DISPLAYTIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_ISDAY, ReferenceFileFunc.GRAPHICLOGALARM_ARISEDATETIMEDISPLAY_ISZEROFILL);
                // The repair display follows the same rule as the arise display above: create it
                // when it is null, then apply its five references. The creation has to come before
                // the call, so that call always receives an object to fill.
                if (sydetro.ExtensionBool.ToInteger(DrawData.Table.RepairDateTimeDisplay == null) != 0)
                    DrawData.Table.RepairDateTimeDisplay = new DateTimeDisplayInfo();
                PropertySetFunc.TransFunc_DateTimeDisplayInfo(Pdata, DrawData.Table.RepairDateTimeDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_DATETIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_DISPLAYDATETYPE, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_DISPLAYTIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_ISDAY, ReferenceFileFunc.GRAPHICLOGALARM_REPAIRDATETIMEDISPLAY_ISZEROFILL);
                // The confirm display follows the same create-then-apply order as the arise and
                // repair displays. All three are non-null once Table is present and this block has
                // run.
                if (sydetro.ExtensionBool.ToInteger(DrawData.Table.ComfirmDateTimeDisplay == null) != 0)
                    DrawData.Table.ComfirmDateTimeDisplay = new DateTimeDisplayInfo();
                PropertySetFunc.TransFunc_DateTimeDisplayInfo(Pdata, DrawData.Table.ComfirmDateTimeDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_DATETIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_DISPLAYDATETYPE, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_DISPLAYTIMETYPE, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_ISDAY, ReferenceFileFunc.GRAPHICLOGALARM_COMFIRMDATETIMEDISPLAY_ISZEROFILL);
                // RowHeight is not read from a reference. It is derived from the other values: the
                // height of the rectangle built from GraphicLayer.Point, divided by the row count.
                // It has to stay after the RowNumber line at 267 so the divisor is the count just
                // read from the references, not the old one. For example, a rectangle 200 high
                // with RowNumber 10 gives a RowHeight of 20. If RowNumber changes in the
                // references, the row height follows it on the next pass through here.
                DrawData.Table.RowHeight = (float)(PointFunc.PointTransRect(DrawData.GraphicLayer.Point).Height / DrawData.Table.RowNumber);
            }
            if (DrawData.CharDisplay != null)
            {
                // The history alarm view text uses the same shorter CharDisplay key layout as the
                // file manager, with the GRAPHICLOGALARM_CHAR keys. Its blink keys are named
                // CHAR_BLINK and not CHAR_BASE_BLINK.
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_FONTTYPE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGALARM_CHAR_BLINK_SPEED);
            }
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // These are the history alarm view's common effects, with the same eight-key
                // layout as the other objects.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICLOGALARM_COMMEFFECT_BLINK_SPEED);
            }
            // This is the same Common guard as in the switch, covering authorization, click
            // option, interlocks and scripts for the history alarm view.
            if (DrawData.Common != null)
            {
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_RANK, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_ONLYONECHECK, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_USESAVEHIDE, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_USENOAUTHWINDOW, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_NOAUTHWINDOWID, ReferenceFileFunc.GRAPHICLOGALARM_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_USEMINCLICKTIME, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_CONFIRMWINDOW, ReferenceFileFunc.GRAPHICLOGALARM_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_TRANSTYPE, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_TRANSTYPE, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICLOGALARM_INTERLOCK_CONTROL_AREANUMBER);
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICLOGALARM_SCRIPT_OUTPUT_USE);
            }
        }

        /// <summary>
        /// Applies the stored references to the parts of an existing file manager, as init_GraphicFileManager
        /// does for new ones. Like Trans_DrawChord, missing parts are not created here.
        /// </summary>
        public static void Trans_GraphicFileManager(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicFileManager DrawData)
        {
            // These four settings are fields of the file manager itself and not of a sub-part, so
            // they have no null or count guard and run on every call. FileListCount is cast to
            // int, so any fraction in the stored number is dropped.
            DrawData.FileListCount = (int)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICFILEMANAGER_FILELIST_COUNT, DrawDataRefs, DrawData.FileListCount);
            DrawData.FileListOrderby = (FileListOrderby)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICFILEMANAGER_FILELIST_ORDERBY, DrawDataRefs, DrawData.FileListOrderby.ToInteger());
            DrawData.LineColor = PropertySetFunc.TransFunc_ColorCheck(Pdata, DrawDataRefs, ReferenceFileFunc.GRAPHICFILEMANAGER_SETTING_LINECOLOR, DrawData.LineColor);
            // LineThickness is cast to float here, while the history alarm view's
            // TableLineThickness is cast to int. A fractional thickness is kept for the file
            // manager and truncated for the alarm table.
            DrawData.LineThickness = (float)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICFILEMANAGER_SETTING_LINETHICKNESS, DrawDataRefs, DrawData.LineThickness);
            if (DrawData.HeaderFill != null)
            {
                // HeaderFill is a single fill object separate from GraphicLayer.Background, so it
                // is null-checked instead of count-checked. It takes the HEADERBACK keys, while
                // the body fill at 370 takes the BACK keys. Mixing the two sets would swap header
                // and body fills.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.HeaderFill, DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GRADIENT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PATTERNBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BASESHAPETYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_HEADERBACK_FILL_BLINK_SPEED);
            }
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Only the first Background entry of the file manager receives the body fill. An
                // empty list skips it without creating one.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_TYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_SOLIDFILL,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GRADIENT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PATTERN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PATTERNFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PATTERNBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_DEFAULTLIBRARY,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_IMAGEIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_VECTORIMAGESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_VECTOR_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GIF_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GIF_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PART_PROJECTFIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_PART_FIND,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BASESHAPEFLATECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BASESHAPETYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_MASK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_MASK_TYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_BACK_FILL_BLINK_SPEED);
            }
            if (DrawData.CharDisplay != null)
            {
                // CharDisplay is a single object, unlike the Char list of the arc and the switch.
                // Its setter takes no use-flag or data-type keys: it starts at the font type and
                // goes straight from the vector margin to the bitmap font name. The key list must
                // stay in that shorter order.
                PropertySetFunc.TransFunc_CharDisplay(Pdata, DrawData.CharDisplay, DrawDataRefs,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_FONTTYPE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTNAME,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTSIZE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTHSTRECH,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_HORI,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_VERTI,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_BOLD,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_FONTITALIC,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_UNDERLINE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_VETOR_MARGIN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTNAME,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTSIZEX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTSIZEY,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_HORI,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_VERTI,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BASE_BITMAP_MARGIN,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BLINK_USEED,
                                                 ReferenceFileFunc.GRAPHICFILEMANAGER_CHAR_BLINK_SPEED);
            }
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // The effect keys for the file manager follow the same shadow-then-blink order as
                // the other objects.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, 
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICFILEMANAGER_COMMEFFECT_BLINK_SPEED);
            }
            // This is the same Common guard for the file manager. Its call order and key shapes
            // match the history alarm view, using the GRAPHICFILEMANAGER keys.
            if (DrawData.Common != null)
            {
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_GROUPBOX,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_RANK,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_ONLYONECHECK,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_USESAVEHIDE,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_USENOAUTHWINDOW,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_NOAUTHWINDOWID,
                                                   ReferenceFileFunc.GRAPHICFILEMANAGER_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs, DrawData.Common,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTIONGROUPBOX,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_USEMINCLICKTIME,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_MINCLICKTIME,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_CONFIRMWINDOW,
                                                          ReferenceFileFunc.GRAPHICFILEMANAGER_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_USECONDITION,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_TRANSTYPE,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_BITNUMBER,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs, DrawData.Common,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_GROUPBOX,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_USECONDITION,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_TRANSTYPE,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_BITNUMBER,
                                                       ReferenceFileFunc.GRAPHICFILEMANAGER_INTERLOCK_CONTROL_AREANUMBER);
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_INPUT_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                                                  ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_OUTPUT_GROUPBOX,
                                                  ReferenceFileFunc.GRAPHICFILEMANAGER_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
