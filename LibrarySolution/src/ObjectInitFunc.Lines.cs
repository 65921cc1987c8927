/*
 * Maps the property settings of two line-type drawing objects onto entries of a shared reference
 * table, using a separate set of ReferenceFileFunc keys for each part. Trans_DrawLine walks an
 * existing DrawLine's graphic layer, sub-setting by sub-setting. For each part that is present, it
 * passes that part's first entry, the project data, the DrawDataRefs table and that part's LINE_*
 * keys to a PropertySetFunc TransFunc_* helper, or to the PointSettingTrans and
 * AnimationSettingTrans helpers. init_DrawMultiLine builds any missing part of a DrawMultiLine as
 * a fresh object and hands it, with MULTILINE_* keys, to the matching Init_* or *Ref helper. The
 * same DrawDataRefs table is threaded through every call, so every part of one drawing registers
 * against one shared table.
 */
using System;
using System.Collections.Generic;
using sydetro.Base;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Each block below runs only when its part is present, so a DrawLine with only a base line
        /// touches only the line keys. GraphicLayer and its lists are read without null checks, so
        /// they must already exist; init-style methods such as init_DrawMultiLine are what build
        /// them.
        /// </summary>
        public static void Trans_DrawLine(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawLine DrawData)
        {
            // Only entry 0 of each list is handed on; any further entries in FigureLine, OutLine,
            // Background or Char are never read here.
            if (DrawData.GraphicLayer.FigureLine.Count != 0)
            {
                LineSetting _LineData = DrawData.GraphicLayer.FigureLine[0];
                // The first key slot is null for the base line but holds LINE_BACK_FREAME_USELINE
                // for the outline further down, so the base line gets no use-flag key while the
                // outline does.
                PropertySetFunc.TransFunc_LineSetting(Pdata, _LineData, DrawDataRefs
                    , null
                    , ReferenceFileFunc.LINE_BASE_LINE_COLOR, ReferenceFileFunc.LINE_BASE_LINE_THICKNESS, ReferenceFileFunc.LINE_BASE_LINE_DASH, ReferenceFileFunc.LINE_BASE_LINE_LINESTYLE
                    , ReferenceFileFunc.LINE_BASE_LINE_BLINK_GROUPBOX, ReferenceFileFunc.LINE_BASE_LINE_BLINK_USEED, ReferenceFileFunc.LINE_BASE_LINE_BLINK_SPEED);
            }

            // A non-empty PointShape must hold at least two entries, because both index 0 and
            // index 1 are read unconditionally. init_DrawMultiLine creates exactly two entries for
            // this reason.
            if (DrawData.GraphicLayer.PointShape.Count != 0)
            {
                // Entry 0 is the start point and gets the STARTCOLOR/STARTSHAPE keys. Entry 1
                // below is the end point and gets the ENDCOLOR/ENDSHAPE keys, so swapping the two
                // entries swaps which end is which.
                PointSettingTrans(Pdata, DrawData.GraphicLayer.PointShape[0], DrawDataRefs
                    , ReferenceFileFunc.LINE_BASE_POINT_STARTCOLOR, ReferenceFileFunc.LINE_BASE_POINT_STARTSHAPE);
                PointSettingTrans(Pdata, DrawData.GraphicLayer.PointShape[1], DrawDataRefs
                    , ReferenceFileFunc.LINE_BASE_POINT_ENDCOLOR, ReferenceFileFunc.LINE_BASE_POINT_ENDSHAPE);
            }

            //背景线
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // The outline behind the figure uses the same helper as the base line, but with
                // the LINE_BACK_FREAME_* key set, including its use-flag key.
                LineSetting _LineData = DrawData.GraphicLayer.OutLine[0];
                PropertySetFunc.TransFunc_LineSetting(Pdata, _LineData, DrawDataRefs
                       , ReferenceFileFunc.LINE_BACK_FREAME_USELINE
                       , ReferenceFileFunc.LINE_BACK_FREAME_COLOR, ReferenceFileFunc.LINE_BACK_FREAME_THICKNESS, ReferenceFileFunc.LINE_BACK_FREAME_DASH, ReferenceFileFunc.LINE_BACK_FREAME_LINESTYLE
                       , ReferenceFileFunc.LINE_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.LINE_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.LINE_BACK_FREAME_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                FillSetting _FillData = DrawData.GraphicLayer.Background[0];
                // The three null arguments leave those fill slots without a key. Every other slot,
                // from the fill type through image, vector, GIF and part lookups to mask and
                // blink, is bound to its LINE_BACK_FILL_* key in the order the helper expects.
                PropertySetFunc.TransFunc_FillSetting(Pdata, _FillData, DrawDataRefs
                    , ReferenceFileFunc.LINE_BACK_FILL_GROUPBOX, ReferenceFileFunc.LINE_BACK_FILL_TYPE
                    , ReferenceFileFunc.LINE_BACK_FILL_SOLIDFILL, ReferenceFileFunc.LINE_BACK_FILL_GRADIENT
                    , ReferenceFileFunc.LINE_BACK_FILL_PATTERN, ReferenceFileFunc.LINE_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.LINE_BACK_FILL_PATTERNBACKCOLOR
                    , ReferenceFileFunc.LINE_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.LINE_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.LINE_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.LINE_BACK_FILL_DEFAULTLIBESTRECH
                    , ReferenceFileFunc.LINE_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.LINE_BACK_FILL_IMAGE_FIND
                    , ReferenceFileFunc.LINE_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.LINE_BACK_FILL_VECTOR_FIND
                    , ReferenceFileFunc.LINE_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.LINE_BACK_FILL_GIF_FIND, ReferenceFileFunc.LINE_BACK_FILL_GIF_EDIT
                    , ReferenceFileFunc.LINE_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.LINE_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.LINE_BACK_FILL_PART_FIND
                    , null, null, null
                    , ReferenceFileFunc.LINE_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.LINE_BACK_FILL_MASK_TYPE, ReferenceFileFunc.LINE_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.LINE_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.LINE_BACK_FILL_BLINK_USEED, ReferenceFileFunc.LINE_BACK_FILL_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.Char.Count != 0) //文字设定
            {
                CharSetting _CharData = DrawData.GraphicLayer.Char[0];
                // The keys come in two families: VETOR_* for the vector font form and BITMAP_* for
                // the bitmap font form, with the FONTTYPE key ahead of them. Both families are
                // always passed, whichever form the setting actually holds.
                PropertySetFunc.TransFunc_CharSetting(Pdata, _CharData, DrawDataRefs
                    , ReferenceFileFunc.LINE_CHAR_BASE_USEED, ReferenceFileFunc.LINE_CHAR_BASE_FONTTYPE
                    , ReferenceFileFunc.LINE_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTHSTRECH
                    , ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_VERTI
                    , ReferenceFileFunc.LINE_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.LINE_CHAR_BASE_VETOR_MARGIN
                    , ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTSIZEY
                    , ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_VERTI
                    , ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.LINE_CHAR_BASE_BITMAP_MARGIN
                    , ReferenceFileFunc.LINE_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.LINE_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.LINE_CHAR_BASE_BLINK_SPEED);
            }

            // FigureEffects is a single object rather than a list, so it is tested for null
            // instead of for Count.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                      , ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_GROUPBOX
                      , ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.LINE_COMMEFFECT_SHADOW_DIRECT
                      , ReferenceFileFunc.LINE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.LINE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.LINE_COMMEFFECT_BLINK_SPEED);
            }

            if (DrawData.Animation != null)
            {
                // Move and rotate animation each take seven keys in the same order: group, use
                // flag, speed, repeat, device types, direction type and max count.
                AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs
                                , ReferenceFileFunc.LINE_ANIMATION_MOVE_GROUP, ReferenceFileFunc.LINE_ANIMATION_MOVE_USEED, ReferenceFileFunc.LINE_ANIMATION_MOVE_SPEED, ReferenceFileFunc.LINE_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.LINE_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.LINE_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.LINE_ANIMATION_MOVE_MAXCOUNT
                                , ReferenceFileFunc.LINE_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.LINE_ANIMATION_ROTATE_USEED, ReferenceFileFunc.LINE_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.LINE_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.LINE_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.LINE_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.LINE_ANIMATION_ROTATE_MAXCOUNT);
            }
        }

        /// <summary>
        /// Fills in only the parts of a DrawMultiLine that are missing, and leaves present parts
        /// untouched. For example, if the layer already has one FigureLine entry but an empty
        /// PointShape, the line block is skipped and only two new points are created. A second call
        /// on the same object finds every part present and does nothing. DrawData is passed by ref,
        /// so assignments to its members reach the caller's variable whether DrawMultiLine is a
        /// class or a struct.
        /// </summary>
        public static void init_DrawMultiLine(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawMultiLine DrawData)
        {
            // This must run before every other step, since each later step reads through
            // GraphicLayer.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            // The angle is only created here; no reference keys are bound to it.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            // The lists are tested by Count without a null check, so GraphicsLayer must provide
            // non-null lists. An empty list is replaced by a new one rather than added to.
            if (DrawData.GraphicLayer.FigureLine.Count == 0) //线段
            {
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>() { new LineSetting() };
                // The base line is switched on before Init_LineSetting runs, and no use-flag key
                // is passed for it (the first key argument is null). The outline below, in
                // contrast, gets its use flag through MULTILINE_BACK_FREAME_USELINE.
                DrawData.GraphicLayer.FigureLine[0].LineUse = true;
                // The line-style key slot is null for the multiline base line, whereas
                // Trans_DrawLine passes a line-style key for the single line.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs
                        , null
                        , ReferenceFileFunc.MULTILINE_BASE_LINE_COLOR, ReferenceFileFunc.MULTILINE_BASE_LINE_THICKNESS, ReferenceFileFunc.MULTILINE_BASE_LINE_DASH, null
                        , ReferenceFileFunc.MULTILINE_BASE_LINE_BLINK_GROUPBOX, ReferenceFileFunc.MULTILINE_BASE_LINE_BLINK_USEED, ReferenceFileFunc.MULTILINE_BASE_LINE_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.PointShape.Count == 0) //两端点形状
            {
                // Exactly two points are created, start then end, which matches the two indexes
                // that Trans_DrawLine reads from PointShape.
                DrawData.GraphicLayer.PointShape = new HwCommList<PointSetting>() { new PointSetting(), new PointSetting() };
                PointSettingRef(Pdata, DrawData.GraphicLayer.PointShape[0], DrawDataRefs
                    , ReferenceFileFunc.MULTILINE_BASE_POINT_STARTCOLOR, ReferenceFileFunc.MULTILINE_BASE_POINT_STARTSHAPE);
                PointSettingRef(Pdata, DrawData.GraphicLayer.PointShape[1], DrawDataRefs
                    , ReferenceFileFunc.MULTILINE_BASE_POINT_ENDCOLOR, ReferenceFileFunc.MULTILINE_BASE_POINT_ENDSHAPE);
            }

            if (DrawData.GraphicLayer.Background.Count == 0) //背景
            {
                // The fill keys follow the same order as the LINE_BACK_FILL_* set in
                // Trans_DrawLine, with the same three slots left null.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                    , ReferenceFileFunc.MULTILINE_BACK_FILL_GROUPBOX, ReferenceFileFunc.MULTILINE_BACK_FILL_TYPE
                    , ReferenceFileFunc.MULTILINE_BACK_FILL_SOLIDFILL, ReferenceFileFunc.MULTILINE_BACK_FILL_GRADIENT
                    , ReferenceFileFunc.MULTILINE_BACK_FILL_PATTERN, ReferenceFileFunc.MULTILINE_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.MULTILINE_BACK_FILL_PATTERNBACKCOLOR
                    , ReferenceFileFunc.MULTILINE_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.MULTILINE_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.MULTILINE_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.MULTILINE_BACK_FILL_DEFAULTLIBESTRECH
                    , ReferenceFileFunc.MULTILINE_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.MULTILINE_BACK_FILL_IMAGE_FIND
                    , ReferenceFileFunc.MULTILINE_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.MULTILINE_BACK_FILL_VECTOR_FIND
                    , ReferenceFileFunc.MULTILINE_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.MULTILINE_BACK_FILL_GIF_FIND, ReferenceFileFunc.MULTILINE_BACK_FILL_GIF_EDIT
                    , ReferenceFileFunc.MULTILINE_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.MULTILINE_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.MULTILINE_BACK_FILL_PART_FIND
                    , null, null, null
                    , ReferenceFileFunc.MULTILINE_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.MULTILINE_BACK_FILL_MASK_TYPE, ReferenceFileFunc.MULTILINE_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.MULTILINE_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.MULTILINE_BACK_FILL_BLINK_USEED, ReferenceFileFunc.MULTILINE_BACK_FILL_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.OutLine.Count == 0) //背景线
            {
                // Unlike the base line, LineUse is not set here, so whether the outline is drawn
                // depends on what Init_LineSetting does with the USELINE key.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs
                       , ReferenceFileFunc.MULTILINE_BACK_FREAME_USELINE
                       , ReferenceFileFunc.MULTILINE_BACK_FREAME_COLOR, ReferenceFileFunc.MULTILINE_BACK_FREAME_THICKNESS, ReferenceFileFunc.MULTILINE_BACK_FREAME_DASH, ReferenceFileFunc.MULTILINE_BACK_FREAME_LINESTYLE
                       , ReferenceFileFunc.MULTILINE_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.MULTILINE_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.MULTILINE_BACK_FREAME_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.Char.Count == 0) //文字设定
            {
                // The char entry is built by CoreCharSettingFontType with false and
                // ModelFontKinds.ALL rather than by a bare constructor, and is then bound to its
                // keys by Init_CharSetting.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting> { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs
                    , ReferenceFileFunc.MULTILINE_CHAR_BASE_USEED, ReferenceFileFunc.MULTILINE_CHAR_BASE_FONTTYPE
                    , ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTHSTRECH
                    , ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_VERTI
                    , ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_MARGIN
                    , ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTSIZEY
                    , ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_VERTI
                    , ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_MARGIN
                    , ReferenceFileFunc.MULTILINE_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.MULTILINE_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.MULTILINE_CHAR_BASE_BLINK_SPEED);
            }

            // Like in Trans_DrawLine, the effects object is tested for null rather than by Count,
            // because it is a single object.
            if (DrawData.GraphicLayer.FigureEffects == null) //公共效果
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                      , ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_GROUPBOX
                      , ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_DIRECT
                      , ReferenceFileFunc.MULTILINE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.MULTILINE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.MULTILINE_COMMEFFECT_BLINK_SPEED);
            }

            if (DrawData.Animation == null) //动画
            {
                DrawData.Animation = new AnimaionLayer();
                // The same seven-key layout for move and rotate is used here, with MULTILINE_*
                // keys in place of LINE_* keys.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs
                            , ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_GROUP, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_USEED, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_SPEED, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_MAXCOUNT
                            , ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_USEED, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_MAXCOUNT);
            }
        }
    }
}
