/*
 * Fills in and then reprocesses a circle drawing's settings: its graphic layer parts (figure line,
 * figure fill, background fill, outline, text, effects) and its animation layer. init_DrawCircle
 * creates any part that is missing or empty and seeds it through a PropertySetFunc Init_ helper
 * with a fixed set of CIRCLE_ constants from ReferenceFileFunc. Trans_DrawCircle then sends
 * whatever parts exist through the matching TransFunc_ helper with the same constants in the same
 * order. Both methods take the project data and the DrawDataRefs sorted list and change the
 * DrawCircle in place. Trans_DrawCircle reads GraphicLayer without a null check, so
 * init_DrawCircle (or some other setup) must run first.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Works part by part, and each part is handled on its own: a part that already exists or
        /// has entries is left untouched and gets no defaults, while an absent or empty one is
        /// rebuilt with exactly one entry. For example, if FigureLine already has one line and
        /// FigureFill is empty, only FigureFill is created and seeded. DrawData is passed by ref,
        /// so every assignment below reaches the caller's variable whether DrawCircle is a class or
        /// a struct.
        /// </summary>
        public static void init_DrawCircle(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawCircle DrawData)
        {
            #region 주초기화
            // The layer is created first because every later step reads members of GraphicLayer,
            // and they would throw on a null layer.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // Angle is only allocated here. It gets no values from the reference constants, and
            // Trans_DrawCircle never touches it.
            if(DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            // Reading Count means FigureLine itself must already be non-null at this point. Only
            // an empty list is replaced, so an existing user-defined line survives a repeated
            // init.
            if (DrawData.GraphicLayer.FigureLine.Count == 0)
            {
                // The list is replaced rather than appended to. The collection initializer leaves
                // it holding a single LineSetting, and the code below and Trans_DrawCircle address
                // that entry as index 0.
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>(null)
                { new LineSetting() };

                // LineUse is forced on here, and the matching argument of the Init_LineSetting
                // call below is null. The outline call at the end of this region passes a
                // CIRCLE_BACK_FREAME_USELINE constant in that same position instead.
                DrawData.GraphicLayer.FigureLine[0].LineUse = true;

                // Seeds the new figure line from the CIRCLE_BASE_FREAME constants: color,
                // thickness, dash, line style, then the three blink values. Trans_DrawCircle
                // passes the identical list, so a change to one call must be made to the other
                // too.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs, null,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_COLOR,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_THICKNESS,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_DASH,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_LINESTYLE,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_BLINK_SPEED);
            }

            // Same pattern as the figure line: only an empty fill list is rebuilt, and a populated
            // one is kept as is.
            if (DrawData.GraphicLayer.FigureFill.Count == 0)
            {
                // Builds a one-element fill list. Index 0 is the only entry that either method
                // reads or writes.
                DrawData.GraphicLayer.FigureFill = new HwCommList<FillSetting>(null)
                { new FillSetting() };

                // Seeds the figure fill from the CIRCLE_BASE_FILL constants. The argument order is
                // type, solid fill, gradient, pattern and its two colors, the library and stretch
                // options, and the find options for image, vector, GIF and part, then three nulls,
                // then the mask group and the blink group. The background fill call passes nulls
                // in those same three positions, and the argument order must match the
                // TransFunc_FillSetting call in Trans_DrawCircle.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.FigureFill[0], DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_TYPE,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_SOLIDFILL,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GRADIENT,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PATTERN,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_IMAGE_FIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_VECTOR_FIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GIF_FIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GIF_EDIT,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_DEFALUTLIB,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PART_FIND,
                    null, null, null,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_MASK_TYPE,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_MASK_PATTERN,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_BLINK_SPEED);
            }

            // Background is also a FillSetting list but is separate from FigureFill. It is only
            // rebuilt when empty.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null)
                { new FillSetting() };

                // Same argument shape as the figure fill above, but every constant comes from the
                // CIRCLE_BACK_FILL family, so the background gets its own defaults. The three null
                // arguments stay in the same positions as in the figure fill call.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_TYPE,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PATTERN,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_IMAGE_FIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PART_FIND, 
                    null, null, null,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_BLINK_SPEED);
            }

            // The outline list is rebuilt only when it is empty, just like the other parts.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // Unlike the figure line, LineUse is not set here. Whether the outline is used is
                // left to the USELINE constant passed in the next call.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null)
                { new LineSetting() };

                // Seeds the outline from the CIRCLE_BACK_FREAME constants. The fourth argument is
                // a constant here rather than null, so the first line setting and this one differ
                // in exactly that position.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_USELINE,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_COLOR,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_DASH,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_BLINK_SPEED);
            }

            // The text settings follow the same rule: only an empty Char list gets a default
            // entry.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The single entry is produced by CoreCharSettingFontType with false and
                // ModelFontKinds.ALL rather than by a plain constructor, and Init_CharSetting then
                // writes the reference defaults onto that object.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(null)
                { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };

                // Passes the CIRCLE_CHAR_BASE constants in this order: the use flag and font type,
                // the vector-font group, the bitmap-font group (separate X and Y sizes, plus small
                // and large sizes), then the three blink values. Trans_DrawCircle repeats this
                // list unchanged.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_USEED,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BLINK_SPEED);
            }


            // Effects are a single object, not a list, so this check is for null rather than for
            // an empty Count. An existing effects object keeps its values.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Seeds the shadow settings (use flag, group, color, distance, direction) and the
                // blink settings from the CIRCLE_COMMEFFECT constants.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_BLINK_SPEED);
            }

            // Animation lives on the drawing itself, not on GraphicLayer. It is created and seeded
            // only when it is missing.
            if (DrawData.Animation == null)
            {
                DrawData.Animation = new AnimaionLayer();
                // Hands the new layer to the class's own AnimationSettingRef helper with two
                // parallel groups of seven constants, first for move and then for rotate. Each
                // group lists group, use flag, speed, repeat, device types, direction type and max
                // count, and Trans_DrawCircle passes the same fourteen constants to
                // AnimationSettingTrans.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_MAXCOUNT,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_MAXCOUNT);
            }
            #endregion
        }





        /// <summary>
        /// Reprocesses an already-initialized circle. Unlike init_DrawCircle, it never creates
        /// anything: each part is passed to its TransFunc_ helper only if it exists, and only the
        /// entry at index 0 of each list is handled. Any later entries in a list are not touched.
        /// GraphicLayer is dereferenced right away, so calling this on a drawing whose layer is
        /// null will throw.
        /// </summary>
        public static void Trans_DrawCircle(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawCircle DrawData)
        {

            #region 주변환
            // A non-empty list is needed because index 0 is read directly. An empty FigureLine is
            // simply skipped, not rebuilt.
            if (DrawData.GraphicLayer.FigureLine.Count != 0)
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs, null,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_COLOR,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_THICKNESS,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_DASH,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_LINESTYLE,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_BASE_FREAME_BLINK_SPEED);

            // The figure fill gets the same CIRCLE_BASE_FILL constants and the same three nulls as
            // in its init call. Keeping the two lists identical keeps initialization and this pass
            // working on the same references.
            if (DrawData.GraphicLayer.FigureFill.Count != 0)
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.FigureFill[0], DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_TYPE,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_SOLIDFILL,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GRADIENT,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PATTERN,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_IMAGE_FIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_VECTOR_FIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GIF_FIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_GIF_EDIT,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_DEFALUTLIB,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_PART_FIND,
                    null, null, null,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_MASK_TYPE,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_MASK_PATTERN,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_BASE_FILL_BLINK_SPEED);

            // The background fill is processed separately from the figure fill, using the
            // CIRCLE_BACK_FILL constants. It is skipped when the list is empty.
            if (DrawData.GraphicLayer.Background.Count != 0)
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_TYPE,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PATTERN,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_IMAGE_FIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_PART_FIND, 
                    null, null, null, 
                    ReferenceFileFunc.CIRCLE_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_BACK_FILL_BLINK_SPEED);

            // The outline keeps the USELINE constant in the position where the figure line call
            // above passes null, which matches the asymmetry in init_DrawCircle.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_USELINE,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_COLOR,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_DASH,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_BACK_FREAME_BLINK_SPEED);

            // The text entry at index 0 is processed with the same twenty-nine CIRCLE_CHAR_BASE
            // constants used at initialization. An empty Char list is skipped.
            if (DrawData.GraphicLayer.Char.Count != 0)
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_USEED,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_FONTTYPE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_VETOR_MARGIN,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_CHAR_BASE_BLINK_SPEED);

            // Effects are processed only when the object exists. A null here means init_DrawCircle
            // has not run, or the effects were cleared afterwards.
            if (DrawData.GraphicLayer.FigureEffects != null)
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.CIRCLE_COMMEFFECT_BLINK_SPEED);


            // Animation is checked on the drawing itself. When present, it goes through
            // AnimationSettingTrans with the move group first and then the rotate group, in the
            // same order as AnimationSettingRef received them.
            if (DrawData.Animation != null)
                AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.CIRCLE_ANIMATION_MOVE_MAXCOUNT,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.CIRCLE_ANIMATION_ROTATE_MAXCOUNT);
            #endregion

        }
    }
}
