/*
 * Sets up and re-applies the settings of a half-ellipse ruler drawing object from a table of named
 * references. init_DrawEllipseHalfRuler creates each missing part: the graphics layer, angle,
 * ruler setting, background fill, outline, character setting, common effect and animation. It
 * seeds each new part from DrawDataRefs using the HALFELLIPSERULER keys of ReferenceFileFunc.
 * Trans_DrawEllipseHalfRuler passes the parts that already exist through the matching Trans
 * helpers with the same keys in the same order. Trans reads GraphicLayer and its lists without
 * creating them, so it needs an object that init has already filled in.
 */
using System;
using System.Collections.Generic;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {

        /// <summary>
        /// Fills in only what is absent: each section tests its part for null, or for an empty
        /// list, and leaves a part that is already set untouched. Calling it again on a finished
        /// object therefore changes nothing, and loaded values are never overwritten by defaults.
        /// DrawData is passed by ref, so the caller's variable sees every member assigned here. The
        /// sections run in a fixed order, and the graphics layer must exist before the fill,
        /// outline, character and effect sections, which all read from it.
        /// </summary>
        public static void init_DrawEllipseHalfRuler(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawEllipseHalfRuler DrawData)
        {
            #region 도형도현시 설정


            #region 알고리즘 설정
            // Created first because every later section except the ruler and animation reads or
            // replaces a member of GraphicLayer, and would fail on a null layer.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // The angle gets a plain new AngleInfo and, unlike the other parts, is not seeded from
            // DrawDataRefs.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();
            #endregion

            #region 눈금설정
            // The ruler setting is built and seeded only when it is null, so a ruler setting
            // loaded with the object keeps all of its values.
            if (DrawData.RulerSetting == null)
            {
                DrawData.RulerSetting = new RulerSetting();
                // The ruler kind is fixed to HalfEllipse here in code rather than taken from a
                // reference key.
                DrawData.RulerSetting.RulerKinds = RulerType.HalfEllipse;

                // The two null arguments leave those slots without a reference key.
                // Trans_DrawEllipseHalfRuler passes the same keys and nulls in the same positions,
                // so a change to this list should be mirrored there.
                RullerSettingRef(Pdata, DrawData.RulerSetting, DrawDataRefs, null
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_RULLERDIRECT
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_COLOR
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_THICKNESS
                    , null
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_LENGTH
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_LARGECOUNT
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_SMALLCOUNT
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_USEMIDDLE);
            }
            #endregion

            #region 배경 Fill
            // The test is on Count, not on null, so Background must already be a list, which may
            // be empty. Only an empty list triggers the default fill, and a list holding one or
            // more fills is kept as it is.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The list is replaced by a new one that holds a single fill instead of having an
                // item added, so after this block index 0 is the only entry and is the one seeded
                // below.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>
                {
                    new FillSetting()
                };

                // Seeds the single background fill from DrawDataRefs using the background fill
                // keys. The three consecutive nulls leave those slots without a key, and the same
                // positions are null in the TransFunc_FillSetting call of
                // Trans_DrawEllipseHalfRuler.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GROUPBOX
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_TYPE
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_SOLIDFILL
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GRADIENT
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PATTERN
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PATTERNFORECOLOR
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PATTERNBACKCOLOR
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_DEFAULTLIBRARY
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_IMAGEIMAGESTRECH
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_VECTORIMAGESTRECH
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_DEFAULTLIBESTRECH
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_IMAGE_PROJECTFIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_IMAGE_FIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_VECTOR_PROJECTFIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_VECTOR_FIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GIF_PROJECTFIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GIF_FIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GIF_EDIT
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_DEFALUTLIB
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PART_PROJECTFIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PART_FIND
                    , null, null, null
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_MASK_TYPE
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_MASK_PATTERN
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_BLINK_USEED
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_BLINK_SPEED
                    );
            }
            #endregion

            #region 테두리선 Line 도현
            // As with the background, an empty outline list gets one default line, while a
            // non-empty list is left unchanged. OutLine must be non-null for Count to be read.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // The new list holds exactly one LineSetting, which becomes index 0 and is seeded
                // on the next call.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>
                {
                    new LineSetting()
                };

                // Seeds the outline line from the frame keys: use flag, colour, thickness, dash,
                // style and the three blink keys. The Trans method repeats these eight keys in the
                // same order.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_USELINE,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_COLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_DASH,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_BLINK_SPEED);
            }
            #endregion

            #region 글자설정
            // A character setting is only created when the Char list is empty. Existing character
            // entries, whatever their count, are kept.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The first entry starts from the setting that CoreCharSettingFontType returns for
                // false and ModelFontKinds.ALL, rather than from a bare constructor.
                // Init_CharSetting then applies the reference keys on top of that base.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata,false, ModelFontKinds.ALL)
                };
                      

                // Applies the character keys in three groups to Char[0]: the vector font settings,
                // the bitmap font settings and the blink settings. The Trans method passes the
                // identical list, so both calls must change together.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, 
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BLINK_SPEED
                    );
            }
            #endregion

            #region 공통 효과 설정
            // Common effects are created and seeded only when FigureEffects is null, so existing
            // shadow and blink settings stay as loaded.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // Seeds the shadow use flag, group, colour, distance and direction, then the blink
                // group, use flag and speed.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #region 애니메이션 설정
            // The animation layer is built only when it is missing, and an existing one is kept
            // unchanged.
            if (DrawData.Animation == null)
            {
                DrawData.Animation = new AnimaionLayer();

                // Passes seven move keys followed by seven rotate keys, each group holding group,
                // use flag, speed, repeat, device types, direction type and maximum count.
                // AnimationSettingTrans in the Trans method takes the same fourteen keys in the
                // same order.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_MAXCOUNT,

                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_MAXCOUNT
                    );
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Mirror of init_DrawEllipseHalfRuler that re-applies the reference keys to parts which
        /// already exist, and creates nothing. Each section runs only for a non-null part or a
        /// non-empty list, and each list section handles index 0 alone, so later fills, lines or
        /// character entries are not passed through. GraphicLayer and its Background, OutLine and
        /// Char lists are read without a null check, so the object should first go through init.
        /// </summary>
        public static void Trans_DrawEllipseHalfRuler(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawEllipseHalfRuler DrawData)
        {
            #region 도형 타입에 의한 부 설정
            #region 눈금설정
            // A missing ruler setting is skipped here rather than created.
            if (DrawData.RulerSetting != null)
            {

                // Uses the same keys and null slots as the RullerSettingRef call in init.
                RullerSettingTrans(Pdata, DrawData.RulerSetting, DrawDataRefs, null
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_RULLERDIRECT
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_COLOR
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_THICKNESS
                    , null
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_LENGTH
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_LARGECOUNT
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_SMALLCOUNT
                    , ReferenceFileFunc.HALFELLIPSERULER_BASE_USEMIDDLE);
            }
            #endregion

            #region Fill Setting
            // Only the first background fill is passed through. A list with several fills leaves
            // the others as they are, and an empty list skips the step.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Same key list as Init_FillSetting in init, including the three nulls, so a key
                // added to one call belongs in the other at the same position.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GROUPBOX
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_TYPE
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_SOLIDFILL
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GRADIENT
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PATTERN
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PATTERNFORECOLOR
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PATTERNBACKCOLOR
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_DEFAULTLIBRARY
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_IMAGEIMAGESTRECH
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_VECTORIMAGESTRECH
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_DEFAULTLIBESTRECH
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_IMAGE_PROJECTFIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_IMAGE_FIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_VECTOR_PROJECTFIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_VECTOR_FIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GIF_PROJECTFIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GIF_FIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_GIF_EDIT
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_DEFALUTLIB
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PART_PROJECTFIND
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_PART_FIND
                    , null, null, null
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_MASK_GROUPBOX
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_MASK_TYPE
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_MASK_PATTERN
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_BLINK_GROUPBOX
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_BLINK_USEED
                    , ReferenceFileFunc.HALFELLIPSERULER_BACK_FILL_BLINK_SPEED
                    );
            }
            #endregion

            #region Line Setting
            // Handles OutLine[0] only, and skips the step entirely when the outline list is empty.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // Uses the same eight frame keys as Init_LineSetting, in the same order.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_USELINE,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_COLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_DASH,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_BACK_FREAME_BLINK_SPEED);
            }
            #endregion

            #region 글자설정
            // Handles only the first character entry, and only when the list holds at least one.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // The key list matches the Init_CharSetting call in init key for key.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_CHAR_BASE_BLINK_SPEED
                    );
            }
            #endregion

            #region 공통 효과 설정
            // Skipped when no common effect exists, since this method does not create one.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Same eight shadow and blink keys as Init_CommonEffect.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #region 애니메이션 설정
            // Skipped when the animation layer is null.
            if (DrawData.Animation != null)
            {
                // The move and rotate keys match AnimationSettingRef in init, seven of each, in
                // the same order.
                AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_MOVE_MAXCOUNT,

                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.HALFELLIPSERULER_ANIMATION_ROTATE_MAXCOUNT
                    );
            }
            #endregion
            #endregion
        }
    }
}
