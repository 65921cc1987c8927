/*
 * Two static routines move style settings between a drawing object's layered data and a keyed
 * table of ReferenceStruct entries: one transfers settings for a polygon, the other seeds an arc.
 * The polygon routine acts only on parts that already exist. For each non-empty list it passes
 * element 0 and a fixed set of POLYGON keys to a PropertySetFunc transfer call, and it passes
 * non-null effects and animation to their own transfer calls. The arc routine works the other way
 * round: it builds each missing or empty part with one fresh element, then asks a PropertySetFunc
 * init call to fill it from ARC keys. Neither routine keeps state of its own between calls.
 */
using System;
using System.Collections.Generic;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// 旧接口，现在规格集已经集成到对应的属性类内部，不再需要单独读取
    /// 以下结构用于 规格->属性  传递
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 多边形转属性类型
        /// </summary>
        public static void Trans_DrawPolygon(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawPolygon DrawData)
        {
            #region 基本属性
            // Only the first entry of FigureLine is transferred. If the list holds three lines,
            // entries 1 and 2 are not passed anywhere here. An empty list skips the call.
            // GraphicLayer and each of its lists are dereferenced without a null check, so the
            // caller must supply them non-null.
            if (DrawData.GraphicLayer.FigureLine.Count != 0)
            {
                // The fourth argument, the use-line key, is null for the main frame line, while
                // the OutLine call below passes POLYGON_BACK_FREAME_USELINE in the same slot. The
                // remaining keys go color, thickness, dash, line style, then the three blink keys.
                // They are passed by position, so the order must match the callee's parameters
                // exactly.
                PropertySetFunc.TransFunc_LineSetting(Pdata,
                                               DrawData.GraphicLayer.FigureLine[0],
                                               DrawDataRefs,
                                               null,
                                               ReferenceFileFunc.POLYGON_BASE_FREAME_COLOR,
                                               ReferenceFileFunc.POLYGON_BASE_FREAME_THICKNESS,
                                               ReferenceFileFunc.POLYGON_BASE_FREAME_DASH,
                                               ReferenceFileFunc.POLYGON_BASE_FREAME_LINESTYLE,
                                               ReferenceFileFunc.POLYGON_BASE_FREAME_BLINK_GROUPBOX,
                                               ReferenceFileFunc.POLYGON_BASE_FREAME_BLINK_USEED,
                                               ReferenceFileFunc.POLYGON_BASE_FREAME_BLINK_SPEED);
            }

            // The FigureFill branch exists only in this polygon routine. The arc routine below has
            // no counterpart and never creates or seeds this list.
            if (DrawData.GraphicLayer.FigureFill.Count != 0)
            {
                // The base fill uses the POLYGON_BASE_FILL key family. The three null arguments
                // sit between the part-find keys and the mask keys. Both polygon fill calls and
                // the arc fill call pass null in these same three slots.
                PropertySetFunc.TransFunc_FillSetting(Pdata,
                                               DrawData.GraphicLayer.FigureFill[0],
                                               DrawDataRefs,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_GROUPBOX,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_TYPE,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_SOLIDFILL,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_GRADIENT,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_PATTERN,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_PATTERNFORECOLOR,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_PATTERNBACKCOLOR,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_DEFAULTLIBRARY,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_IMAGEIMAGESTRECH,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_VECTORIMAGESTRECH,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_DEFAULTLIBESTRECH,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_IMAGE_PROJECTFIND,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_IMAGE_FIND,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_VECTOR_PROJECTFIND,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_VECTOR_FIND,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_GIF_PROJECTFIND,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_GIF_FIND,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_GIF_EDIT,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_DEFALUTLIB,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_PART_PROJECTFIND,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_PART_FIND,
                                               null,
                                               null,
                                               null,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_MASK_GROUPBOX,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_MASK_TYPE,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_MASK_PATTERN,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_BLINK_GROUPBOX,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_BLINK_USEED,
                                               ReferenceFileFunc.POLYGON_BASE_FILL_BLINK_SPEED);
            }

            // Background is a second fill, handled like FigureFill but through the
            // POLYGON_BACK_FILL keys. The two fills are tested separately, so either may be absent
            // while the other is still transferred.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // The argument layout is the same as the base fill call above. A parameter added
                // to this signature needs the matching position filled here, in the base fill call
                // and in the arc init call.
                PropertySetFunc.TransFunc_FillSetting(Pdata,
                                               DrawData.GraphicLayer.Background[0],
                                               DrawDataRefs,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_GROUPBOX,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_TYPE,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_SOLIDFILL,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_GRADIENT,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_PATTERN,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_PATTERNFORECOLOR,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_PATTERNBACKCOLOR,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_DEFAULTLIBRARY,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_IMAGEIMAGESTRECH,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_VECTORIMAGESTRECH,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_DEFAULTLIBESTRECH,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_IMAGE_PROJECTFIND,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_IMAGE_FIND,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_VECTOR_PROJECTFIND,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_VECTOR_FIND,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_GIF_PROJECTFIND,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_GIF_FIND,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_GIF_EDIT,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_DEFALUTLIB,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_PART_PROJECTFIND,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_PART_FIND,
                                               null,
                                               null,
                                               null,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_MASK_GROUPBOX,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_MASK_TYPE,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_MASK_PATTERN,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_BLINK_GROUPBOX,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_BLINK_USEED,
                                               ReferenceFileFunc.POLYGON_BACK_FILL_BLINK_SPEED);
            }

            // OutLine is the second line list. As with FigureLine, only entry 0 is used, and an
            // empty list means no call.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // Unlike the main frame line, this call supplies a use-line key. It is the only
                // polygon line call that names one.
                PropertySetFunc.TransFunc_LineSetting(Pdata,
                                               DrawData.GraphicLayer.OutLine[0],
                                               DrawDataRefs,
                                               ReferenceFileFunc.POLYGON_BACK_FREAME_USELINE,
                                               ReferenceFileFunc.POLYGON_BACK_FREAME_COLOR,
                                               ReferenceFileFunc.POLYGON_BACK_FREAME_THICKNESS,
                                               ReferenceFileFunc.POLYGON_BACK_FREAME_DASH,
                                               ReferenceFileFunc.POLYGON_BACK_FREAME_LINESTYLE,
                                               ReferenceFileFunc.POLYGON_BACK_FREAME_BLINK_GROUPBOX,
                                               ReferenceFileFunc.POLYGON_BACK_FREAME_BLINK_USEED,
                                               ReferenceFileFunc.POLYGON_BACK_FREAME_BLINK_SPEED);
            }

            // Char holds the text settings, and only Char[0] is transferred.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // The keys come in groups: a use flag and font type, then the VETOR keys from data
                // type through margin, then the BITMAP keys with separate X and Y sizes plus small
                // and large sizes and a margin, then the three blink keys.
                PropertySetFunc.TransFunc_CharSetting(Pdata,
                                               DrawData.GraphicLayer.Char[0],
                                               DrawDataRefs,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_USEED,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_FONTTYPE,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_DATATYPE,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTNAME,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTSIZE,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTHSTRECH,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTFORECOLOR,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_HORI,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_VERTI,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_BOLD,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTITALIC,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_UNDERLINE,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_MARGIN,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_DATATYPE,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTNAME,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTSIZEX,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTSIZEY,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_HORI,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_VERTI,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_MARGIN,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BLINK_GROUPBOX,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BLINK_USEED,
                                               ReferenceFileFunc.POLYGON_CHAR_BASE_BLINK_SPEED);
            }
            #endregion

            #region 公共特效

            // Effects are a single object rather than a list, so the guard is a null check instead
            // of a count check. A null value skips the shadow and blink transfer entirely.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // The shadow keys (use flag, group, color, distance, direction) come first,
                // followed by the three blink keys, in the same order the arc init call uses.
                PropertySetFunc.TransFunc_CommonEffect(Pdata,
                   DrawData.GraphicLayer.FigureEffects,
                   DrawDataRefs,
                   ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_USED,
                   ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_GROUPBOX,
                   ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_COLOR,
                   ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_DISTANCE,
                   ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_DIRECT,
                   ReferenceFileFunc.POLYGON_COMMEFFECT_BLINK_GROUPBOX,
                   ReferenceFileFunc.POLYGON_COMMEFFECT_BLINK_USEED,
                   ReferenceFileFunc.POLYGON_COMMEFFECT_BLINK_SPEED);
            }
            #endregion
            #region 动画

            // Animation is read from DrawData directly, not from GraphicLayer. A null value skips
            // it.
            if (DrawData.Animation != null)
            {
                // AnimationSettingTrans handles the transfer here, while the arc routine calls
                // AnimationSettingRef. The fourteen keys form two groups of seven, move then
                // rotate. Each group runs group, use flag, speed, repeat, device types, direct
                // type and max count.
                AnimationSettingTrans(Pdata,
                    DrawData.Animation,
                    DrawDataRefs,
                     ReferenceFileFunc.POLYGON_ANIMATION_MOVE_GROUP,
                        ReferenceFileFunc.POLYGON_ANIMATION_MOVE_USEED,
                        ReferenceFileFunc.POLYGON_ANIMATION_MOVE_SPEED,
                        ReferenceFileFunc.POLYGON_ANIMATION_MOVE_REPEAT,
                        ReferenceFileFunc.POLYGON_ANIMATION_MOVE_DEVICETYPES,
                        ReferenceFileFunc.POLYGON_ANIMATION_MOVE_DIRECTTYPE,
                        ReferenceFileFunc.POLYGON_ANIMATION_MOVE_MAXCOUNT,
                         ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_GROUP,
                        ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_USEED,
                        ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_SPEED,
                        ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_REPEAT,
                        ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_DEVICETYPES,
                        ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_DIRECTTYPE,
                        ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_MAXCOUNT);
            }
            #endregion

        }


        /// <summary>
        /// Seeds an arc's missing parts with values looked up through the ARC key family. Every
        /// block tests for absence first, so parts the caller already filled are kept. On a second
        /// call with the same DrawData, every list has one entry and both objects are non-null, so
        /// no init call runs at all.
        /// </summary>
        public static void init_DrawArc(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawArc DrawData)
        {
            // GraphicLayer must exist before anything else, because the Angle check and every list
            // check below dereference it.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();
            // Angle gets a bare AngleInfo. Unlike the other parts, it gets no init call with
            // reference keys.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            #region 基本属性

            // An empty FigureLine is replaced with a new list rather than appended to. The Count
            // check itself needs the list to be non-null.
            if (DrawData.GraphicLayer.FigureLine.Count == 0)
            {
                // The collection initializer adds the single element that the index 0 accesses
                // below rely on. The constructor's null argument is passed as given.
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                // The main line is switched on here directly. The init call that follows gets null
                // in the use-line key slot, unlike the OutLine init call further down, so no key
                // names this flag.
                DrawData.GraphicLayer.FigureLine[0].LineUse = true;
                // The keys follow the same positional order as the polygon line transfer: use-line
                // key, color, thickness, dash, line style, then three blink keys.
                PropertySetFunc.Init_LineSetting(Pdata,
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

            // Background is the only fill the arc seeds. There is no FigureFill block here, so any
            // FigureFill on an arc is left as the caller made it.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // One default FillSetting is created so that Init_FillSetting has an object at
                // index 0 to write into.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null){new FillSetting()};
                // The layout is the same as the polygon fill calls, including the three null slots
                // before the mask keys. A change to the fill signature needs matching positions in
                // all three fill calls of this file.
                PropertySetFunc.Init_FillSetting(Pdata,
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

            // The outline gets its own fresh LineSetting. LineUse is not set here, so its value is
            // whatever the constructor and Init_LineSetting leave.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // This is a separate list and element from FigureLine, so the two lines never
                // share one LineSetting instance.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null){new LineSetting()};
                // This call passes ARC_BACK_FREAME_USELINE in the use-line slot. It is the only
                // arc line call to do so.
                PropertySetFunc.Init_LineSetting(Pdata,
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

            // Text settings are seeded only when Char is empty. An existing first entry is left as
            // it is.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The element comes from CoreCharSettingFontType, called with false and
                // ModelFontKinds.ALL, rather than from a bare constructor. Init_CharSetting then
                // writes the ARC_CHAR keys onto that object.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(null){PropertySetFunc.CoreCharSettingFontType(Pdata,
                    false,
                    ModelFontKinds.ALL)};
                // The key groups match the polygon char transfer: use flag and font type, then the
                // VETOR keys, then the BITMAP keys, then the three blink keys.
                PropertySetFunc.Init_CharSetting(Pdata,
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

            #endregion

            #region 公共特效

            // FigureEffects is tested for null, not for count, because it is a single object.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // The instance is created first so the init call has something to fill.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The shadow keys come first, then the blink keys, in the same order as the
                // polygon effect transfer.
                PropertySetFunc.Init_CommonEffect(Pdata,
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
            #endregion

            #region 动画

            // Animation sits on DrawData, not on GraphicLayer, and is seeded only when it is null.
            if (DrawData.Animation == null)
            {
                // A fresh AnimaionLayer is built so that AnimationSettingRef has an instance to
                // write into.
                DrawData.Animation = new AnimaionLayer();
                // AnimationSettingRef receives the same seven move keys and seven rotate keys that
                // the polygon routine passes to AnimationSettingTrans.
                AnimationSettingRef(Pdata,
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
            #endregion

        }



    }
}
