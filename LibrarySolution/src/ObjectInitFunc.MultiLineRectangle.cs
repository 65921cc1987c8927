/*
 * Links the graphic parts of a multi-line drawing object and a rectangle drawing object with a
 * sorted list of reference entries. Each part goes to a PropertySetFunc or ObjectInitFunc helper,
 * along with the ReferenceFileFunc key constants for that object kind and part. The two Trans_
 * methods visit only parts that already exist and call a TransFunc_ or ...SettingTrans helper on
 * each. init_DrawRectangle creates any rectangle part that is missing and prepares it through an
 * Init_ or ...SettingRef helper. After init_DrawRectangle has run, every branch of
 * Trans_DrawRectangle finds its part present, so calling init first lets all five rectangle
 * branches run.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Resources;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// 프로젝트 함수
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Hands each existing multi-line part to its helper in a fixed order: base line, start and
        /// end points, background fill, outline, characters, common effects and animation. Each
        /// part is guarded by its own check, so a missing part is skipped and the rest still run.
        /// GraphicLayer and its lists must be non-null, because they are dereferenced without a
        /// check. Only index 0 of each list is handled, except for points, which use indexes 0 and
        /// 1.
        /// </summary>
        public static void Trans_DrawMultiLine(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawMultiLine DrawData)
        {
            // An empty FigureLine list skips the base-line step entirely; any entries after the
            // first are left to other code.
            if (DrawData.GraphicLayer.FigureLine.Count != 0)
            {
                // The base line passes null in the slot where the rectangle frame passes a
                // use-line key, so no use-line reference key is given for the multi-line base
                // line. The remaining keys cover colour, thickness, dash, line style and the three
                // blink keys.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs,
                                                      null,
                                                      ReferenceFileFunc.MULTILINE_BASE_LINE_COLOR, ReferenceFileFunc.MULTILINE_BASE_LINE_THICKNESS, ReferenceFileFunc.MULTILINE_BASE_LINE_DASH, ReferenceFileFunc.MULTILINE_BASE_LINE_LINESTYLE,
                                                      ReferenceFileFunc.MULTILINE_BASE_LINE_BLINK_GROUPBOX, ReferenceFileFunc.MULTILINE_BASE_LINE_BLINK_USEED, ReferenceFileFunc.MULTILINE_BASE_LINE_BLINK_SPEED);
            }
            // The guard checks only that PointShape is non-empty, yet the body reads both index 0
            // and index 1. The two point calls therefore expect the list to hold a pair.
            if (DrawData.GraphicLayer.PointShape.Count != 0)
            {
                // The first point shape is paired with the START colour and shape keys.
                PointSettingTrans(Pdata, DrawData.GraphicLayer.PointShape[0], DrawDataRefs,
                                 ReferenceFileFunc.MULTILINE_BASE_POINT_STARTCOLOR, ReferenceFileFunc.MULTILINE_BASE_POINT_STARTSHAPE);
                // The second point shape is paired with the END keys. Swapping the indexes would
                // swap which end of the line each colour and shape key reaches.
                PointSettingTrans(Pdata, DrawData.GraphicLayer.PointShape[1], DrawDataRefs,
                                 ReferenceFileFunc.MULTILINE_BASE_POINT_ENDCOLOR, ReferenceFileFunc.MULTILINE_BASE_POINT_ENDSHAPE);
            }
            // A multi-line object keeps its fill in Background rather than FigureFill. That is why
            // this call uses the BACK_FILL key family and why Trans_DrawRectangle reads a
            // different list.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Keys are positional: fill group and type, solid, gradient and pattern colours,
                // stretch modes, then image, vector, GIF and part lookup keys. Three null slots
                // follow, then the mask and blink keys. Inserting or dropping one argument shifts
                // every later key into the wrong parameter, and the compiler will not catch it
                // while the types match.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_GROUPBOX, ReferenceFileFunc.MULTILINE_BACK_FILL_TYPE,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_SOLIDFILL, ReferenceFileFunc.MULTILINE_BACK_FILL_GRADIENT, ReferenceFileFunc.MULTILINE_BACK_FILL_PATTERN, ReferenceFileFunc.MULTILINE_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.MULTILINE_BACK_FILL_PATTERNBACKCOLOR,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.MULTILINE_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.MULTILINE_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.MULTILINE_BACK_FILL_DEFAULTLIBESTRECH,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.MULTILINE_BACK_FILL_IMAGE_FIND,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.MULTILINE_BACK_FILL_VECTOR_FIND,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.MULTILINE_BACK_FILL_GIF_FIND, ReferenceFileFunc.MULTILINE_BACK_FILL_GIF_EDIT,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_DEFALUTLIB,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.MULTILINE_BACK_FILL_PART_FIND,
                                            null, null, null,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.MULTILINE_BACK_FILL_MASK_TYPE, ReferenceFileFunc.MULTILINE_BACK_FILL_MASK_PATTERN,
                                            ReferenceFileFunc.MULTILINE_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.MULTILINE_BACK_FILL_BLINK_USEED, ReferenceFileFunc.MULTILINE_BACK_FILL_BLINK_SPEED);
            }
            // The outline is a second line setting, separate from FigureLine, and uses the
            // BACK_FREAME keys.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // Unlike the base line above, the outline passes a real use-line key
                // (BACK_FREAME_USELINE) in the first key slot.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.MULTILINE_BACK_FREAME_USELINE,
                                                      ReferenceFileFunc.MULTILINE_BACK_FREAME_COLOR, ReferenceFileFunc.MULTILINE_BACK_FREAME_THICKNESS, ReferenceFileFunc.MULTILINE_BACK_FREAME_DASH, ReferenceFileFunc.MULTILINE_BACK_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.MULTILINE_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.MULTILINE_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.MULTILINE_BACK_FREAME_BLINK_SPEED);
            }
            // Character settings are handled only when at least one CharSetting exists, and only
            // the first one is used.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // The keys run in two blocks: vector-font keys (data type, name, size, stretch,
                // colours, alignment, style flags, margin), then bitmap-font keys (data type,
                // name, X and Y size, colours, alignment, small and large size, margin). The use
                // and font-type keys come before both blocks, and the blink keys come last. The
                // order must match the parameter order of TransFunc_CharSetting.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_USEED,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_FONTTYPE,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_DATATYPE,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTNAME,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTSIZE,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTHSTRECH,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_HORI,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_VERTI,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_BOLD,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_FONTITALIC,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_UNDERLINE,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_VETOR_MARGIN,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_DATATYPE,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTNAME,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTSIZEX,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTSIZEY,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_HORI,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_VERTI,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BITMAP_MARGIN,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BLINK_USEED,
                                                      ReferenceFileFunc.MULTILINE_CHAR_BASE_BLINK_SPEED);
            }
            // FigureEffects is a single object, not a list, so it is guarded with a null check
            // rather than a Count check.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Shadow keys come first (used flag, group, colour, distance, direction), followed
                // by the blink keys.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                       ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_USED,
                                                       ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.MULTILINE_COMMEFFECT_SHADOW_DIRECT,
                                                       ReferenceFileFunc.MULTILINE_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.MULTILINE_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.MULTILINE_COMMEFFECT_BLINK_SPEED);
            }
            // Animation hangs off DrawData itself, not GraphicLayer, so this step runs even though
            // it sits outside the graphic layer.
            if (DrawData.Animation != null)
            {
                // Two parallel groups of seven keys are passed, move then rotate. Each group holds
                // a group key, a use flag, speed, repeat, device types, direction type and maximum
                // count.
                AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs,
                                          ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_GROUP,
                                          ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_USEED, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_SPEED, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.MULTILINE_ANIMATION_MOVE_MAXCOUNT,
                                          ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_GROUP,
                                          ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_USEED, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.MULTILINE_ANIMATION_ROTATE_MAXCOUNT);
            }
        }

        /// <summary>
        /// Gives a rectangle default parts wherever they are missing and leaves existing parts
        /// untouched, so running it on already-filled data changes nothing in those parts. DrawData
        /// is passed by ref, so member assignments reach the caller's variable even if
        /// DrawRectangle is a value type. Example: a rectangle with one FigureLine entry, an empty
        /// FigureFill and a null Animation has its line left alone, while a fill, and an animation
        /// layer are created and prepared. Its Char and FigureEffects parts are created only if
        /// they are also empty or null.
        /// </summary>
        public static void init_DrawRectangle(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawRectangle DrawData)
        {
            // The layer must exist before any of the checks below read its lists, or they would
            // throw.
            if (DrawData.GraphicLayer is null) DrawData.GraphicLayer = new GraphicsLayer();
            // Angle is only created here and is given no reference keys. No later step in this
            // file reads it.
            if (DrawData.GraphicLayer.Angle is null)  DrawData.GraphicLayer.Angle = new AngleInfo();


            // The Count checks assume the lists themselves are non-null. Only an empty list
            // triggers the creation of defaults.
            if (DrawData.GraphicLayer.FigureLine.Count == 0)
            {
                // The whole list is replaced with a fresh one-element list, so afterwards
                // FigureLine[0] is the only entry, and Trans_DrawRectangle will find it.
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>() { new LineSetting() };

                // LineUse is set before Init_LineSetting runs. If that call writes LineUse from
                // the USELINE reference key, the call's value is the one that remains.
                DrawData.GraphicLayer.FigureLine[0].LineUse = true;
                // The rectangle's base line uses the FREAME key family, which is the same set that
                // Trans_DrawRectangle later passes for this line, so init and trans address the
                // same reference entries.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs,
                                ReferenceFileFunc.RECT_BASE_FREAME_USELINE,
                                ReferenceFileFunc.RECT_BASE_FREAME_COLOR, ReferenceFileFunc.RECT_BASE_FREAME_THICKNESS, ReferenceFileFunc.RECT_BASE_FREAME_DASH, ReferenceFileFunc.RECT_BASE_FREAME_LINESTYLE,
                                ReferenceFileFunc.RECT_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.RECT_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.RECT_BASE_FREAME_BLINK_SPEED);
            }
            // An empty FigureFill list gets a single new FillSetting. A list that already holds
            // entries is left as it is.
            if (DrawData.GraphicLayer.FigureFill.Count == 0)
            {
                // Replacing the list rather than adding to it guarantees that index 0 is the new
                // setting.
                DrawData.GraphicLayer.FigureFill = new HwCommList<FillSetting>() { new FillSetting() };
                // The key order matches the Trans_DrawRectangle fill call exactly, including the
                // three null slots. Keeping the two lists aligned makes init and trans refer to
                // the same entries in DrawDataRefs.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.FigureFill[0], DrawDataRefs,
                                                 ReferenceFileFunc.RECT_BASE_FILL_GROUPBOX,
                                                 ReferenceFileFunc.RECT_BASE_FILL_TYPE,
                                                 ReferenceFileFunc.RECT_BASE_FILL_SOLIDFILL, ReferenceFileFunc.RECT_BASE_FILL_GRADIENT, ReferenceFileFunc.RECT_BASE_FILL_PATTERN, ReferenceFileFunc.RECT_BASE_FILL_PATTERNFORECOLOR, ReferenceFileFunc.RECT_BASE_FILL_PATTERNBACKCOLOR,
                                                 ReferenceFileFunc.RECT_BASE_FILL_DEFAULTLIBRARY, ReferenceFileFunc.RECT_BASE_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.RECT_BASE_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.RECT_BASE_FILL_DEFAULTLIBESTRECH,
                                                 ReferenceFileFunc.RECT_BASE_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.RECT_BASE_FILL_IMAGE_FIND,
                                                 ReferenceFileFunc.RECT_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.RECT_BASE_FILL_VECTOR_FIND,
                                                 ReferenceFileFunc.RECT_BASE_FILL_GIF_PROJECTFIND, ReferenceFileFunc.RECT_BASE_FILL_GIF_FIND, ReferenceFileFunc.RECT_BASE_FILL_GIF_EDIT,
                                                 ReferenceFileFunc.RECT_BASE_FILL_DEFALUTLIB,
                                                 ReferenceFileFunc.RECT_BASE_FILL_PART_PROJECTFIND, ReferenceFileFunc.RECT_BASE_FILL_PART_FIND,
                                                 null, null, null,
                                                 ReferenceFileFunc.RECT_BASE_FILL_MASK_GROUPBOX, ReferenceFileFunc.RECT_BASE_FILL_MASK_TYPE, ReferenceFileFunc.RECT_BASE_FILL_MASK_PATTERN,
                                                 ReferenceFileFunc.RECT_BASE_FILL_BLINK_GROUPBOX, ReferenceFileFunc.RECT_BASE_FILL_BLINK_USEED, ReferenceFileFunc.RECT_BASE_FILL_BLINK_SPEED);
            }
            // Character settings are created only when no CharSetting exists yet.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The initial CharSetting comes from CoreCharSettingFontType with false and
                // ModelFontKinds.ALL, not from a bare constructor, so Init_CharSetting receives an
                // object that helper has already set up.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                // Uses the same RECT_CHAR_BASE key sequence as the Trans_DrawRectangle character
                // call, in the same vector-then-bitmap order.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_USEED,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_FONTTYPE,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_DATATYPE,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTNAME,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTSIZE,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTHSTRECH,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_HORI,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_VERTI,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_BOLD,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTITALIC,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_UNDERLINE,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_VETOR_MARGIN,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_DATATYPE,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTNAME,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTSIZEX,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTSIZEY,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_HORI,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_VERTI,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_MARGIN,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BLINK_GROUPBOX,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BLINK_USEED,
                                                 ReferenceFileFunc.RECT_CHAR_BASE_BLINK_SPEED);
            }
            // A null FigureEffects gets a new CommonEffect. An existing one is kept with its
            // current values.
            if (DrawData.GraphicLayer.FigureEffects is null)
            {
                // The object is assigned to the layer before the init call, so Init_CommonEffect
                // works on the instance that stays attached to the rectangle.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Shadow and blink keys match those that Trans_DrawRectangle passes for the same
                // effect object.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                 ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_USED,
                                                 ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_DIRECT,
                                                 ReferenceFileFunc.RECT_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.RECT_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.RECT_COMMEFFECT_BLINK_SPEED);
            }
            // Animation is created only when absent, which mirrors the null guard that
            // Trans_DrawRectangle uses before passing the animation on.
            if (DrawData.Animation is null)
            {
                // The new layer is attached to DrawData first, so AnimationSettingRef fills the
                // instance that the caller keeps.
                DrawData.Animation = new AnimaionLayer();
                // Init uses AnimationSettingRef, while Trans_DrawRectangle uses
                // AnimationSettingTrans, but both receive the identical move and rotate key lists
                // in the same order.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs,
                                     ReferenceFileFunc.RECT_ANIMATION_MOVE_GROUP,
                                     ReferenceFileFunc.RECT_ANIMATION_MOVE_USEED, ReferenceFileFunc.RECT_ANIMATION_MOVE_SPEED, ReferenceFileFunc.RECT_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.RECT_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.RECT_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.RECT_ANIMATION_MOVE_MAXCOUNT,
                                     ReferenceFileFunc.RECT_ANIMATION_ROTATE_GROUP,
                                     ReferenceFileFunc.RECT_ANIMATION_ROTATE_USEED, ReferenceFileFunc.RECT_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.RECT_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.RECT_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.RECT_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.RECT_ANIMATION_ROTATE_MAXCOUNT);
            }

        }

        /// <summary>
        /// Passes each existing rectangle part to its TransFunc_ or AnimationSettingTrans helper in
        /// the order line, fill, characters, effects, animation. It uses the same RECT key families
        /// as init_DrawRectangle. Unlike the multi-line version, it has no point, background or
        /// outline steps, and fill comes from FigureFill. GraphicLayer and its lists must be
        /// non-null; running init_DrawRectangle first guarantees this and makes every branch run.
        /// </summary>
        public static void Trans_DrawRectangle(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawRectangle DrawData)
        {
            // After init_DrawRectangle this list holds exactly one entry, so this branch runs.
            // Lists filled elsewhere may hold more entries, but only the first is passed on.
            if (DrawData.GraphicLayer.FigureLine.Count != 0)
            {
                // Passes the frame use-line key plus the colour, thickness, dash, style and blink
                // keys, in the same order as Init_LineSetting in init_DrawRectangle.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs,
                                                      ReferenceFileFunc.RECT_BASE_FREAME_USELINE,
                                                      ReferenceFileFunc.RECT_BASE_FREAME_COLOR, ReferenceFileFunc.RECT_BASE_FREAME_THICKNESS, ReferenceFileFunc.RECT_BASE_FREAME_DASH, ReferenceFileFunc.RECT_BASE_FREAME_LINESTYLE,
                                                      ReferenceFileFunc.RECT_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.RECT_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.RECT_BASE_FREAME_BLINK_SPEED);
            }
            // The rectangle fill lives in FigureFill, so an empty list skips the fill step without
            // touching other parts.
            if (DrawData.GraphicLayer.FigureFill.Count != 0)
            {
                // The argument list must stay in step with the init_DrawRectangle fill call. A key
                // shifted in one call but not the other would make init and trans read different
                // reference entries.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.FigureFill[0], DrawDataRefs,
                                                      ReferenceFileFunc.RECT_BASE_FILL_GROUPBOX,
                                                      ReferenceFileFunc.RECT_BASE_FILL_TYPE,
                                                      ReferenceFileFunc.RECT_BASE_FILL_SOLIDFILL, ReferenceFileFunc.RECT_BASE_FILL_GRADIENT, ReferenceFileFunc.RECT_BASE_FILL_PATTERN, ReferenceFileFunc.RECT_BASE_FILL_PATTERNFORECOLOR, ReferenceFileFunc.RECT_BASE_FILL_PATTERNBACKCOLOR,
                                                      ReferenceFileFunc.RECT_BASE_FILL_DEFAULTLIBRARY, ReferenceFileFunc.RECT_BASE_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.RECT_BASE_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.RECT_BASE_FILL_DEFAULTLIBESTRECH,
                                                      ReferenceFileFunc.RECT_BASE_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.RECT_BASE_FILL_IMAGE_FIND,
                                                      ReferenceFileFunc.RECT_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.RECT_BASE_FILL_VECTOR_FIND,
                                                      ReferenceFileFunc.RECT_BASE_FILL_GIF_PROJECTFIND, ReferenceFileFunc.RECT_BASE_FILL_GIF_FIND, ReferenceFileFunc.RECT_BASE_FILL_GIF_EDIT,
                                                      ReferenceFileFunc.RECT_BASE_FILL_DEFALUTLIB,
                                                      ReferenceFileFunc.RECT_BASE_FILL_PART_PROJECTFIND, ReferenceFileFunc.RECT_BASE_FILL_PART_FIND,
                                                      null, null, null,
                                                      ReferenceFileFunc.RECT_BASE_FILL_MASK_GROUPBOX, ReferenceFileFunc.RECT_BASE_FILL_MASK_TYPE, ReferenceFileFunc.RECT_BASE_FILL_MASK_PATTERN,
                                                      ReferenceFileFunc.RECT_BASE_FILL_BLINK_GROUPBOX, ReferenceFileFunc.RECT_BASE_FILL_BLINK_USEED, ReferenceFileFunc.RECT_BASE_FILL_BLINK_SPEED);
            }
            // Only the first CharSetting is passed on; an empty list skips the character step.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // The key order is the same as the init_DrawRectangle character call: use and font
                // type first, then the vector block, the bitmap block and the blink keys.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_USEED,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_FONTTYPE,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_DATATYPE,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTNAME,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTSIZE,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTHSTRECH,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_HORI,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_VERTI,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_BOLD,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_FONTITALIC,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_UNDERLINE,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_VETOR_MARGIN,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_DATATYPE,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTNAME,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTSIZEX,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTSIZEY,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_HORI,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_VERTI,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BITMAP_MARGIN,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BLINK_GROUPBOX,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BLINK_USEED,
                                                      ReferenceFileFunc.RECT_CHAR_BASE_BLINK_SPEED);
            }
            // The null check matches how init_DrawRectangle creates FigureEffects, so the shadow
            // and blink keys are only passed when an effect object exists.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Passes the same shadow-then-blink key order as the init call, so both methods
                // address the same effect entries.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                                       ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_USED,
                                                       ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.RECT_COMMEFFECT_SHADOW_DIRECT,
                                                       ReferenceFileFunc.RECT_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.RECT_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.RECT_COMMEFFECT_BLINK_SPEED);
            }
            // Animation is optional on the object; when it is null, the move and rotate keys are
            // never passed on.
            if (DrawData.Animation != null)
            {
                // The move group comes before the rotate group, matching the AnimationSettingRef
                // call in init_DrawRectangle parameter for parameter.
                AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs,
                                          ReferenceFileFunc.RECT_ANIMATION_MOVE_GROUP,
                                          ReferenceFileFunc.RECT_ANIMATION_MOVE_USEED, ReferenceFileFunc.RECT_ANIMATION_MOVE_SPEED, ReferenceFileFunc.RECT_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.RECT_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.RECT_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.RECT_ANIMATION_MOVE_MAXCOUNT,
                                          ReferenceFileFunc.RECT_ANIMATION_ROTATE_GROUP,
                                          ReferenceFileFunc.RECT_ANIMATION_ROTATE_USEED, ReferenceFileFunc.RECT_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.RECT_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.RECT_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.RECT_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.RECT_ANIMATION_ROTATE_MAXCOUNT);
            }

        }

    }
}
