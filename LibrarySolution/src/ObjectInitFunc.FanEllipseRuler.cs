/*
 * Two routines prepare the drawing data of a fan figure and of an ellipse ruler by binding each
 * visual part to a fixed group of ReferenceFileFunc keys, passed along with the project data and
 * the keyed reference list. The fan routine only touches parts that already exist. It hands the
 * first entry of each non-empty list, and the effects and animation objects when they are
 * non-null, to the matching PropertySetFunc Trans function or to AnimationSettingTrans. The
 * ellipse ruler routine works the other way round: it creates any part that is null or empty,
 * gives it one default element, and passes that element with ELLIPSERULER keys to the matching
 * Init function, RullerSettingRef or AnimationSettingRef. Parts that already hold data are left
 * alone, so calling the ruler routine again only fills in what is still missing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using sydetro.Type;


namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawFan 구조체의 Setting 값을 Reference 값으로 Trans 해주는 함수
        /// </summary>
        public static void Trans_DrawFan(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawFan DrawData)
        {
            // GraphicLayer and its lists are read directly here, so the caller must pass a DrawFan
            // whose GraphicLayer and lists are already set. An empty FigureLine list simply skips
            // this step.
            if(DrawData.GraphicLayer.FigureLine.Count != 0)
            {
                // Only the first FigureLine entry is mapped; any further entries get no reference
                // keys. The slot that carries FAN_BACK_FREAME_USELINE in the outline call below is
                // null here, so the figure line's on/off state is not bound to a key.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs, null,
                ReferenceFileFunc.FAN_BASE_FREAME_LINE_COLOR, ReferenceFileFunc.FAN_BASE_FREAME_THICKNESS, ReferenceFileFunc.FAN_BASE_FREAME_DASH, ReferenceFileFunc.FAN_BASE_FREAME_LINESTYLE,
                                              ReferenceFileFunc.FAN_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.FAN_BASE_FREAME_BLINK_SPEED);
            }
            // The base fill is mapped only when the list has an entry, and again only entry 0 is
            // used.
            if (DrawData.GraphicLayer.FigureFill.Count != 0)
            {
                // The FAN_BASE_FILL keys follow TransFunc_FillSetting's fixed positional layout:
                // type keys, source keys, three null slots, then mask and blink keys. The
                // background call below and the ellipse ruler Init_FillSetting call use the same
                // layout, so a change to that signature must be mirrored in all three calls.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.FigureFill[0], DrawDataRefs, ReferenceFileFunc.FAN_BASE_FILL_GROUPBOX, ReferenceFileFunc.FAN_BASE_FILL_TYPE,
                    ReferenceFileFunc.FAN_BASE_FILL_SOLIDFILL, ReferenceFileFunc.FAN_BASE_FILL_GRADIENT, ReferenceFileFunc.FAN_BASE_FILL_PATTERN, ReferenceFileFunc.FAN_BASE_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.FAN_BASE_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.FAN_BASE_FILL_DEFAULTLIBRARY, ReferenceFileFunc.FAN_BASE_FILL_IMAGEIMAGESTRECH,
                    ReferenceFileFunc.FAN_BASE_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.FAN_BASE_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.FAN_BASE_FILL_IMAGE_PROJECTFIND,
                    ReferenceFileFunc.FAN_BASE_FILL_IMAGE_FIND, ReferenceFileFunc.FAN_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.FAN_BASE_FILL_VECTOR_FIND, ReferenceFileFunc.FAN_BASE_FILL_GIF_PROJECTFIND,
                    ReferenceFileFunc.FAN_BASE_FILL_GIF_FIND, ReferenceFileFunc.FAN_BASE_FILL_GIF_EDIT, ReferenceFileFunc.FAN_BASE_FILL_DEFALUTLIB, ReferenceFileFunc.FAN_BASE_FILL_PART_PROJECTFIND,
                    ReferenceFileFunc.FAN_BASE_FILL_PART_FIND, null, null, null,
                    ReferenceFileFunc.FAN_BASE_FILL_MASK_GROUPBOX, ReferenceFileFunc.FAN_BASE_FILL_MASK_TYPE, ReferenceFileFunc.FAN_BASE_FILL_MASK_PATTERN, ReferenceFileFunc.FAN_BASE_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.FAN_BASE_FILL_BLINK_USEED, ReferenceFileFunc.FAN_BASE_FILL_BLINK_SPEED); 
            }
            // OutLine is checked by Count like the other list-based parts, so an empty list means
            // no outline keys are bound.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // Unlike the figure line, this call supplies a use-line key in the fourth slot, so
                // the outline's visibility follows a reference value; the remaining keys are
                // colour, thickness, dash, line style and the three blink keys.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.FAN_BACK_FREAME_USELINE, ReferenceFileFunc.FAN_BACK_FREAME_COLOR, ReferenceFileFunc.FAN_BACK_FREAME_THICKNESS, ReferenceFileFunc.FAN_BACK_FREAME_DASH, ReferenceFileFunc.FAN_BACK_FREAME_LINESTYLE, ReferenceFileFunc.FAN_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.FAN_BACK_FREAME_BLINK_SPEED);
            }
            // The background fill is handled separately from the base fill and uses its own
            // FAN_BACK_FILL key set.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // The argument order matches the base fill call exactly, including the three nulls
                // between the part keys and the mask keys; only the key prefix differs.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.FAN_BACK_FILL_GROUPBOX, ReferenceFileFunc.FAN_BACK_FILL_TYPE,
                    ReferenceFileFunc.FAN_BACK_FILL_SOLIDFILL, ReferenceFileFunc.FAN_BACK_FILL_GRADIENT, ReferenceFileFunc.FAN_BACK_FILL_PATTERN, ReferenceFileFunc.FAN_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.FAN_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.FAN_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.FAN_BACK_FILL_IMAGEIMAGESTRECH,  
                    ReferenceFileFunc.FAN_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.FAN_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.FAN_BACK_FILL_IMAGE_PROJECTFIND,  
                    ReferenceFileFunc.FAN_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.FAN_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.FAN_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.FAN_BACK_FILL_GIF_PROJECTFIND,  
                    ReferenceFileFunc.FAN_BACK_FILL_GIF_FIND, ReferenceFileFunc.FAN_BACK_FILL_GIF_EDIT, ReferenceFileFunc.FAN_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.FAN_BACK_FILL_PART_PROJECTFIND,  
                    ReferenceFileFunc.FAN_BACK_FILL_PART_FIND, null, null, null,
                    ReferenceFileFunc.FAN_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.FAN_BACK_FILL_MASK_TYPE, ReferenceFileFunc.FAN_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.FAN_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.FAN_BACK_FILL_BLINK_USEED, ReferenceFileFunc.FAN_BACK_FILL_BLINK_SPEED);
            }
            // Character settings are mapped only when at least one Char entry exists, and only the
            // first entry is used.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // The keys come in three runs: vector-font properties (data type, name, size,
                // stretch, colours, alignment, style flags, margin), bitmap-font properties (name,
                // X/Y size, colours, alignment, small and large size, margin), then the blink
                // keys.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, ReferenceFileFunc.FAN_CHAR_BASE_USEED, ReferenceFileFunc.FAN_CHAR_BASE_FONTTYPE,
                                                       ReferenceFileFunc.FAN_CHAR_BASE_VETOR_DATATYPE,  ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTNAME,  ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTSIZE,  ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTHSTRECH,  ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                       ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTBACKCOLOR,  ReferenceFileFunc.FAN_CHAR_BASE_VETOR_HORI,  ReferenceFileFunc.FAN_CHAR_BASE_VETOR_VERTI,  ReferenceFileFunc.FAN_CHAR_BASE_VETOR_BOLD,  ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTITALIC,
                                                       ReferenceFileFunc.FAN_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTNAME,
                                                       ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_HORI,
                                                       ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_LARGEFONTSIZE,ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_MARGIN,
                                                       ReferenceFileFunc.FAN_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.FAN_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.FAN_CHAR_BASE_BLINK_SPEED);
            }
            // FigureEffects is a single object rather than a list, so its presence is tested with
            // null instead of Count.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Shadow keys (used, group box, colour, distance, direction) come first, followed
                // by the blink group box, used and speed keys.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_GROUPBOX,
                                                       ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.FAN_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.FAN_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.FAN_COMMEFFECT_BLINK_SPEED);
            }
            // Animation is also a single object; when it is null the fan gets no animation keys.
            if(DrawData.Animation != null)
            {
                // The move and rotate groups each pass seven keys in the same order (group, used,
                // speed, repeat, device types, direct type, max count), so the two halves of this
                // argument list must stay aligned.
                AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs, ReferenceFileFunc.FAN_ANIMATION_MOVE_GROUP, ReferenceFileFunc.FAN_ANIMATION_MOVE_USEED, ReferenceFileFunc.FAN_ANIMATION_MOVE_SPEED,
                                      ReferenceFileFunc.FAN_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.FAN_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.FAN_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.FAN_ANIMATION_MOVE_MAXCOUNT,
                                      ReferenceFileFunc.FAN_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.FAN_ANIMATION_ROTATE_USEED, ReferenceFileFunc.FAN_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.FAN_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.FAN_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.FAN_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.FAN_ANIMATION_ROTATE_MAXCOUNT);
            }
         }

        /// <summary>
        /// DrawEllipseRuler 구조체 생성 후 Default값 Setting 해주는 함수
        /// </summary>
        public static void init_DrawEllipseRuler(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawEllipseRuler DrawData)
        {
            // GraphicLayer has to exist before any other step, because every later check reads
            // through it; the Angle check would throw NullReferenceException otherwise.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // Angle gets a plain AngleInfo with no reference keys applied to it.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            // A RulerSetting that is already present is kept as it is, including its RulerKinds
            // value, even if that is not Ellipse.
            if (DrawData.RulerSetting == null)
            {
                DrawData.RulerSetting = new RulerSetting();
                // The kind is fixed to Ellipse before RullerSettingRef runs, so the reference step
                // sees an ellipse-type setting.
                DrawData.RulerSetting.RulerKinds = RulerType.Ellipse;
                // The first and fifth key slots are null, so those two properties stay unbound.
                // The others bind direction, colour, thickness, length, large count, small count
                // and the use-middle flag to ELLIPSERULER_BASE keys.
                RullerSettingRef(Pdata, DrawData.RulerSetting, DrawDataRefs, null, ReferenceFileFunc.ELLIPSERULER_BASE_RULLERDIRECT, ReferenceFileFunc.ELLIPSERULER_BASE_COLOR, ReferenceFileFunc.ELLIPSERULER_BASE_THICKNESS, 
                    null, ReferenceFileFunc.ELLIPSERULER_BASE_LENGTH, ReferenceFileFunc.ELLIPSERULER_BASE_LARGECOUNT, ReferenceFileFunc.ELLIPSERULER_BASE_SMALLCOUNT, ReferenceFileFunc.ELLIPSERULER_BASE_USEMIDDLE);
            }

            // Count is read directly, so Background must already be a list object; an empty list
            // is treated the same as a missing one.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The empty list is replaced with a new one-element list rather than appended to,
                // so any other holder of the old list instance does not see the new FillSetting.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // The same positional layout as the fan's fill calls is used here, with
                // ELLIPSERULER_BACK_FILL keys, and Init_FillSetting is called instead of a Trans
                // function.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0] , DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_TYPE,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_SOLIDFILL, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GRADIENT, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PATTERN, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_IMAGEIMAGESTRECH,  
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_IMAGE_PROJECTFIND,  
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GIF_PROJECTFIND,  
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GIF_FIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GIF_EDIT, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PART_PROJECTFIND,  
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PART_FIND, null, null, null,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_MASK_TYPE, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_BLINK_SPEED);
            }

            // As with the background, an empty outline list is rebuilt from scratch, and a
            // non-empty one is left untouched.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // The new list holds exactly one LineSetting, which is why the next call can
                // safely index entry 0.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };
                // The use-line key is supplied here, so the ruler's outline visibility starts from
                // a reference value, just like the fan outline.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_USELINE, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_COLOR, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_THICKNESS, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_DASH,
                                                 ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_LINESTYLE, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_BLINK_SPEED);
            }
            // When Char is empty, a new single-entry list replaces it; existing character settings
            // are never overwritten.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // The first entry comes from CoreCharSettingFontType with the project data, false
                // and ModelFontKinds.ALL, rather than from a plain constructor, and only then gets
                // its reference keys.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                // The key order matches the fan's TransFunc_CharSetting call (vector run, bitmap
                // run, blink run) with ELLIPSERULER_CHAR_BASE keys.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_USEED, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_FONTTYPE,
                                                       ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                       ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTITALIC,
                                                       ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTNAME,
                                                       ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_HORI,
                                                       ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_MARGIN,
                                                       ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BLINK_SPEED);
            }
            // Effects are created only when null, so a ruler that already has shadow or blink
            // settings keeps them.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // The new CommonEffect is assigned to the layer before Init_CommonEffect runs, so
                // the initialised object is the one the ruler holds.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect() ;
                PropertySetFunc.Init_CommonEffect(Pdata ,  DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_GROUPBOX,
                                                       ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_BLINK_GROUPBOX,
                                                       ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_BLINK_SPEED);
            }
            // A missing animation layer is created and bound here; an existing one is not
            // revisited.
            if (DrawData.Animation == null)
            {
                DrawData.Animation = new AnimaionLayer();
                // AnimationSettingRef takes the same fourteen-key layout as the fan's
                // AnimationSettingTrans: seven move keys, then seven rotate keys, each run in the
                // order group, used, speed, repeat, device types, direct type, max count.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_GROUP, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_USEED, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_SPEED,
                                           ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_MAXCOUNT,
                                           ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_USEED, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_SPEED, 
                                           ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_MAXCOUNT);
            }
        }
    }
}
