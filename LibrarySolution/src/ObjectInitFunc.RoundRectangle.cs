/*
 * Fills in, then re-applies, the settings of a DrawRoundRectangle shape from a table of references
 * keyed by string. init_DrawRoundRectangle creates whatever part of the shape is missing: the
 * graphics layer, its angle, one line, fill, background, outline and character setting, the
 * effects object and the animation layer. It hands each new part to a PropertySetFunc Init_ helper
 * or to AnimationSettingRef, together with a fixed group of ReferenceFileFunc identifiers.
 * Trans_DrawRoundRectangle walks the same parts and skips any that are absent. It passes each
 * existing first element to the matching TransFunc_ helper or to AnimationSettingTrans, with the
 * same identifier groups in the same order. Trans reads GraphicLayer and its lists without null
 * checks, so init is the call that makes a fresh object ready for it.
 */
using DevExpress.Xpf.NavBar;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Windows;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region RoundRectangle 초기화
        /// <summary>
        /// Gives a round rectangle its default settings section by section and only touches
        /// sections that are empty or null, so a second call on a filled object leaves it as it
        /// was. Pdata and DrawDataRefs are only forwarded to the helpers. DrawData's members are
        /// replaced or filled through the ref parameter, and DrawData itself is never reassigned.
        /// Example: if FigureLine is empty and FigureFill holds two settings, one new line setting
        /// is created and both fills are kept unchanged.
        /// </summary>
        public static void init_DrawRoundRectangle(
            ProjectData Pdata,
            SortedList<string, ReferenceStruct> DrawDataRefs,
            ref DrawRoundRectangle DrawData)
        {
            #region GraphicLayer

            #region Angle
            // Every section below reads through GraphicLayer, so it has to exist before any Count
            // check runs.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();
            // The angle only gets a plain new AngleInfo, with no reference lookup;
            // Trans_DrawRoundRectangle does not touch the angle at all.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();
            #endregion

            #region FigureLine

            #region Init
            // Only an empty list triggers defaults, and a list that already holds settings is kept
            // whole, however many it has. The list itself must already exist, because Count is
            // read without a null check.
            if (DrawData.GraphicLayer.FigureLine.Count == 0)
            {
                // The empty list is replaced by a new one-element list rather than appended to, so
                // index 0 below is always the freshly created setting.
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>() { new LineSetting() };
                // LineUse is switched on for the figure line before its reference values are
                // applied; the outline section further down sets no such flag.
                DrawData.GraphicLayer.FigureLine[0].LineUse = true;

                // Passes the eight ROUNDRECT_BASE_FREAME identifiers (group, colour, thickness,
                // dash, line style and the blink group, use flag and speed).
                // Trans_DrawRoundRectangle repeats them in the same order, so the two lists have
                // to stay identical.
                PropertySetFunc.Init_LineSetting(
                    Pdata,
                    DrawData.GraphicLayer.FigureLine[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_COLOR,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_THICKNESS,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_DASH,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_LINESTYLE,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_BLINK_SPEED
                    );
            }
            #endregion

            #endregion

            #region FigureFill
            // The main fill follows the same empty-only rule as the line: a non-empty FigureFill
            // keeps all of its elements.
            if (DrawData.GraphicLayer.FigureFill.Count == 0)
            {
                // Index 0 of this fresh one-element list is the only fill setting this method
                // prepares.
                DrawData.GraphicLayer.FigureFill = new HwCommList<FillSetting>() { new FillSetting() };
                // The BASE_FILL identifiers run from type and colours through the stretch modes
                // and the image, vector, GIF, default-library and part lookups, then mask and
                // blink. Three null positions sit between the part lookups and the mask group.
                // Arguments are matched by position, so the Background call and both Trans fill
                // calls must keep the same order and the same null slots.
                PropertySetFunc.Init_FillSetting(
                    Pdata,
                    DrawData.GraphicLayer.FigureFill[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_TYPE,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_SOLIDFILL,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GRADIENT,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PATTERN,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_IMAGE_FIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_VECTOR_FIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GIF_FIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GIF_EDIT,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_DEFALUTLIB,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PART_FIND,
                    null,
                    null,
                    null,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_MASK_TYPE,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_MASK_PATTERN,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_BLINK_SPEED
                    );
            }
            #endregion

            #region Background
            // Background uses the same FillSetting type and helper as the main fill but passes the
            // ROUNDRECT_BACK_FILL identifier set, so the two fills are set up from different
            // identifiers.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // As with FigureFill, the empty list is swapped for a new list holding exactly one
                // FillSetting.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // The argument order matches the FigureFill call one for one, with BACK in place
                // of BASE, including the three null positions.
                PropertySetFunc.Init_FillSetting(
                    Pdata,
                    DrawData.GraphicLayer.Background[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_TYPE,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PATTERN,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_IMAGE_FIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PART_FIND,
                    null,
                    null,
                    null,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_BLINK_SPEED
                    );
            }
            #endregion

            #region OutLine
            // The outline is a second LineSetting list, separate from FigureLine, and it too is
            // filled only when empty.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // Unlike the figure line, this new setting keeps whatever LineUse value a fresh
                // LineSetting carries before the helper runs.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };
                // The fourth argument here is ROUNDRECT_BACK_FREAME_USELINE, where the figure line
                // call passes a GROUPBOX identifier. The remaining seven follow the figure line's
                // order, with BACK in place of BASE.
                PropertySetFunc.Init_LineSetting(
                    Pdata,
                    DrawData.GraphicLayer.OutLine[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_USELINE,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_COLOR,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_DASH,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_BLINK_SPEED);
            }
            #endregion

            #region Char
            // Character settings follow the same empty-only rule as the other lists.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The element comes from CoreCharSettingFontType with false and ModelFontKinds.ALL
                // instead of a plain constructor, so Init_CharSetting receives a setting that this
                // factory has already prepared.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>()
                { PropertySetFunc.CoreCharSettingFontType(Pdata,false, ModelFontKinds.ALL)};
                // The identifiers come in groups. First the use flag and font type, then the VETOR
                // set: data type, name, size, stretch, colours, alignment, style flags and margin.
                // Then the BITMAP set: data type, name, X and Y sizes, colours, alignment, small
                // and large sizes and margin. The blink group comes last.
                PropertySetFunc.Init_CharSetting(
                    Pdata,
                    DrawData.GraphicLayer.Char[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_USEED,

                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_FONTTYPE,

                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_MARGIN,

                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_MARGIN,

                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BLINK_SPEED
                    );
            }
            #endregion

            #region FigureEffects
            // Effects are a single object rather than a list, so null, not a zero count, marks
            // them as missing.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // A new CommonEffect is created only here; an existing one is never replaced by
                // this method.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The five shadow identifiers (use flag, group, colour, distance, direction) come
                // before the blink group, the same order that TransFunc_CommonEffect receives
                // below.
                PropertySetFunc.Init_CommonEffect(
                    Pdata,
                    DrawData.GraphicLayer.FigureEffects,
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_BLINK_SPEED
                    );
            }
            #endregion

            #endregion

            #region Animation
            // Animation belongs to DrawData itself rather than GraphicLayer. It is created only
            // when null, so existing move and rotate settings survive a repeat call.
            if (DrawData.Animation == null)
            {
                // The new layer is handed straight to AnimationSettingRef, which fills it from the
                // references.
                DrawData.Animation = new AnimaionLayer();
                // AnimationSettingRef is called without a class prefix, so it is a member of
                // ObjectInitFunc. It takes seven MOVE identifiers and then seven ROTATE
                // identifiers, each set as group, use flag, speed, repeat, device types, direction
                // type and maximum count.
                AnimationSettingRef(
                    Pdata,
                    DrawData.Animation,
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_MAXCOUNT,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_MAXCOUNT
                    );
            }
            #endregion
        }

        /// <summary>
        /// Re-applies the reference table to the settings the shape already has, using
        /// init_DrawRoundRectangle's identifier groups but the TransFunc_ helpers. It creates
        /// nothing: a section whose list is empty or whose object is null is skipped. GraphicLayer
        /// and its lists are dereferenced directly, so they must exist, which
        /// init_DrawRoundRectangle ensures.
        /// </summary>
        public static void Trans_DrawRoundRectangle(
            ProjectData Pdata,
            SortedList<string, ReferenceStruct> DrawDataRefs,
            ref DrawRoundRectangle DrawData)
        {
            #region GraphicLayer

            #region FigureLine
            // Only the first line setting is passed on; when the list holds two or more, the
            // others are left as they are.
            if (DrawData.GraphicLayer.FigureLine.Count != 0)
            {
                // Same eight ROUNDRECT_BASE_FREAME identifiers, in the same order, as the
                // Init_LineSetting call in init_DrawRoundRectangle.
                PropertySetFunc.TransFunc_LineSetting(
                    Pdata,
                    DrawData.GraphicLayer.FigureLine[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_COLOR,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_THICKNESS,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_DASH,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_LINESTYLE,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_BASE_FREAME_BLINK_SPEED
                    );
            }
            #endregion

            #region FigureFill
            // Only FigureFill[0] is processed; any extra fill entries are left untouched.
            if(DrawData.GraphicLayer.FigureFill.Count != 0)
            {
                // This argument list mirrors the Init_FillSetting call for FigureFill, null
                // positions included, so a change to either call has to be made to both.
                PropertySetFunc.TransFunc_FillSetting(
                    Pdata,
                    DrawData.GraphicLayer.FigureFill[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_TYPE,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_SOLIDFILL,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GRADIENT,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PATTERN,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_IMAGE_FIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_VECTOR_FIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GIF_FIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_GIF_EDIT,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_DEFALUTLIB,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_PART_FIND,
                    null,
                    null,
                    null,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_MASK_TYPE,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_MASK_PATTERN,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_BASE_FILL_BLINK_SPEED
                    );
            }
            #endregion

            #region Background
            // An empty background is skipped even when the main fill is present, because each list
            // is checked on its own.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Mirrors the Background Init_FillSetting call with the ROUNDRECT_BACK_FILL
                // identifiers and the same three null positions.
                PropertySetFunc.TransFunc_FillSetting(
                    Pdata,
                    DrawData.GraphicLayer.Background[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_TYPE,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_SOLIDFILL,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PATTERN,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_DEFAULTLIBRARY,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_IMAGE_FIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_VECTOR_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GIF_FIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_GIF_EDIT,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_PART_FIND,
                    null,
                    null,
                    null,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_MASK_TYPE,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_BACK_FILL_BLINK_SPEED
                    );
            }
            #endregion

            #region OutLine
            // The outline is checked on its own list, so an empty outline is skipped even when the
            // figure line has a setting.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // ROUNDRECT_BACK_FREAME_USELINE takes the fourth position, as in init; no LineUse
                // flag is set on this path.
                PropertySetFunc.TransFunc_LineSetting(
                    Pdata,
                    DrawData.GraphicLayer.OutLine[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_USELINE,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_COLOR,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_THICKNESS,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_DASH,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_BACK_FREAME_BLINK_SPEED);
            }
            #endregion

            #region Char
            // Only Char[0] is passed on, the single element that init would have created.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // Same grouped order as Init_CharSetting: use flag and font type, the VETOR set,
                // the BITMAP set, then the blink group.
                PropertySetFunc.TransFunc_CharSetting(
                    Pdata,
                    DrawData.GraphicLayer.Char[0],
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_USEED,

                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_FONTTYPE,

                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_DATATYPE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_VETOR_MARGIN,

                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_DATATYPE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BITMAP_MARGIN,

                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_CHAR_BASE_BLINK_SPEED
                    );
            }
            #endregion

            #region FigureEffects
            // Effects are skipped when null; unlike init, no new CommonEffect is created here.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // The shadow identifiers and then the blink identifiers, matching the
                // Init_CommonEffect call one for one.
                PropertySetFunc.TransFunc_CommonEffect(
                    Pdata,
                    DrawData.GraphicLayer.FigureEffects,
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.ROUNDRECT_COMMEFFECT_BLINK_SPEED
                    );
            }
            #endregion

            #endregion

            #region Animation
            // Animation is checked on DrawData independently of GraphicLayer, and a null animation
            // layer is skipped rather than created.
            if (DrawData.Animation != null)
            {
                // AnimationSettingTrans receives the same fourteen identifiers, MOVE then ROTATE,
                // in the order given to AnimationSettingRef in init_DrawRoundRectangle.
                AnimationSettingTrans(
                    Pdata,
                    DrawData.Animation,
                    DrawDataRefs,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_GROUP,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_SPEED,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_DEVICETYPES,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_MOVE_MAXCOUNT,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_GROUP,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_DEVICETYPES,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.ROUNDRECT_ANIMATION_ROTATE_MAXCOUNT
                    );
            }
            #endregion
        }
        #endregion
    }
}
