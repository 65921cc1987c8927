/*
 * Fills in and updates the settings of ellipse and rectangle ruler drawing objects from a table of
 * reference entries. Each setting group is handed to its own helper along with the project data,
 * the DrawDataRefs list and a fixed run of ReferenceFileFunc keys for that object kind. The groups
 * are the ruler scale, the first background fill, the first outline, the first text setting, the
 * figure effects and the animation. The rectangle init method creates any missing group with fresh
 * defaults and passes it to the Ref or Init helper. Each Trans method skips groups that are null
 * or empty and passes the ones that exist to the matching Trans helper. For rectangles, init and
 * Trans use identical key runs per group, and only element 0 of each list is ever passed on.
 */
using System;
using System.Collections.Generic;
using sydetro.Type;
using sydetro.Security;
using LibrarySolution;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Passes each setting group of an ellipse ruler that already exists to its Trans helper
        /// with the ELLIPSERULER keys and leaves absent groups alone; nothing is created here.
        /// GraphicLayer and its Background, OutLine and Char lists are read with no null check, so
        /// the caller must supply a DrawData where they are all non-null, otherwise a
        /// NullReferenceException is thrown.
        /// </summary>
        public static void Trans_DrawEllipseRuler(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawEllipseRuler DrawData)
        {
            // The argument order is Pdata, setting, refs, null, then the direction key in fifth
            // place, colour, thickness, null in eighth place, length, large count, small count and
            // the middle flag. The rectangle calls pass null fifth and the range key eighth.
            if(DrawData.RulerSetting != null)    RullerSettingTrans(Pdata, DrawData.RulerSetting, DrawDataRefs,null,ReferenceFileFunc.ELLIPSERULER_BASE_RULLERDIRECT,
                    ReferenceFileFunc.ELLIPSERULER_BASE_COLOR, ReferenceFileFunc.ELLIPSERULER_BASE_THICKNESS, null, ReferenceFileFunc.ELLIPSERULER_BASE_LENGTH,
                    ReferenceFileFunc.ELLIPSERULER_BASE_LARGECOUNT, ReferenceFileFunc.ELLIPSERULER_BASE_SMALLCOUNT, ReferenceFileFunc.ELLIPSERULER_BASE_USEMIDDLE );
            // Only Background[0] is transferred, and any later fills in the list are ignored. The
            // three null arguments between the part-find key and the mask group key are slots for
            // which no ellipse key is supplied.
            if(DrawData.GraphicLayer.Background.Count!=0) PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_TYPE, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_SOLIDFILL, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GRADIENT, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PATTERN, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GIF_FIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_GIF_EDIT, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_PART_FIND, null, null, null, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_MASK_TYPE, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FILL_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_BACK_FILL_BLINK_SPEED);
            // Only OutLine[0] is transferred, using the frame keys for line use, colour,
            // thickness, dash, line style, and the blink group, used flag and speed.
            if (DrawData.GraphicLayer.OutLine.Count != 0)  PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_USELINE,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_COLOR, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_THICKNESS, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_DASH, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_BACK_FREAME_BLINK_SPEED);
            // Char[0] receives the vector-font keys and the bitmap-font keys in one call, after
            // the used flag and the font-type key, followed by the blink keys. Both font families
            // are passed whichever type the element currently holds.
            if (DrawData.GraphicLayer.Char.Count != 0)  PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_USEED,
                    ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_FONTTYPE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_CHAR_BASE_BLINK_SPEED);
            // FigureEffects is a single object rather than a list, so the guard tests for null
            // instead of a count. The five shadow keys come first, then the three blink keys.
            if (DrawData.GraphicLayer.FigureEffects != null)   PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.ELLIPSERULER_COMMEFFECT_BLINK_SPEED);
            // The animation keys come as two parallel runs of seven, move first and then rotate.
            // Each run is group, used flag, speed, repeat, device types, direction type and max
            // count.
            if(DrawData.Animation!=null)    AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_GROUP, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_SPEED, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.ELLIPSERULER_ANIMATION_MOVE_MAXCOUNT, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_USEED, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.ELLIPSERULER_ANIMATION_ROTATE_MAXCOUNT);
        }

        /// <summary>
        /// Brings a rectangle ruler to a complete state by creating each group that is missing and
        /// seeding it through the Ref or Init helpers with the RECTRULER keys. A group that already
        /// exists is left as it is and its helper is not called. DrawData is taken by ref, so the
        /// assignments made here reach the caller even if DrawRectRuler is a value type.
        /// </summary>
        public static void init_DrawRectRuler(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawRectRuler DrawData)
        {
            // GraphicLayer has to exist before the checks below read its members. The Count tests
            // dereference Background, OutLine and Char directly, so a new GraphicsLayer must come
            // with non-null lists for them.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            // Angle is only created here; no reference keys are applied to it anywhere in this
            // file.
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();
            
            // An existing RulerSetting is kept whole, including its RulerKinds value. The kind is
            // set to Recttangle only on a freshly built one.
            if (DrawData.RulerSetting == null)
            {
                DrawData.RulerSetting = new RulerSetting();
                DrawData.RulerSetting.RulerKinds = RulerType.Recttangle;                                //눈금자 종류.
                // The fourth and fifth arguments are null for a rectangle, matching the Trans call
                // below. The rest supply colour, thickness, range, length, large count, small
                // count and the middle flag.
                RullerSettingRef(Pdata, DrawData.RulerSetting, DrawDataRefs, null, null,
                    ReferenceFileFunc.RECTRULER_BASE_COLOR, ReferenceFileFunc.RECTRULER_BASE_THICKNESS, ReferenceFileFunc.RECTRULER_BASE_RANGE, ReferenceFileFunc.RECTRULER_BASE_LENGTH,
                    ReferenceFileFunc.RECTRULER_BASE_LARGECOUNT, ReferenceFileFunc.RECTRULER_BASE_SMALLCOUNT, ReferenceFileFunc.RECTRULER_BASE_USEMIDDLE);
            }

            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // The empty list is replaced by a new one holding a single FillSetting rather than
                // appended to. Any other holder of the old list object keeps seeing it empty.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>() { new FillSetting() };
                // The new fill is seeded from the same key run that Trans_DrawRectRuler later
                // passes to TransFunc_FillSetting, including the three null slots before the mask
                // group key.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.RECTRULER_BACK_FILL_GROUPBOX,
                    ReferenceFileFunc.RECTRULER_BACK_FILL_TYPE, ReferenceFileFunc.RECTRULER_BACK_FILL_SOLIDFILL, ReferenceFileFunc.RECTRULER_BACK_FILL_GRADIENT, ReferenceFileFunc.RECTRULER_BACK_FILL_PATTERN, ReferenceFileFunc.RECTRULER_BACK_FILL_PATTERNFORECOLOR,
                    ReferenceFileFunc.RECTRULER_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.RECTRULER_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.RECTRULER_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.RECTRULER_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.RECTRULER_BACK_FILL_DEFAULTLIBESTRECH,
                    ReferenceFileFunc.RECTRULER_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.RECTRULER_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.RECTRULER_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.RECTRULER_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.RECTRULER_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.RECTRULER_BACK_FILL_GIF_FIND, ReferenceFileFunc.RECTRULER_BACK_FILL_GIF_EDIT, ReferenceFileFunc.RECTRULER_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.RECTRULER_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.RECTRULER_BACK_FILL_PART_FIND, null, null, null, ReferenceFileFunc.RECTRULER_BACK_FILL_MASK_GROUPBOX,
                    ReferenceFileFunc.RECTRULER_BACK_FILL_MASK_TYPE, ReferenceFileFunc.RECTRULER_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.RECTRULER_BACK_FILL_BLINK_GROUPBOX,
                    ReferenceFileFunc.RECTRULER_BACK_FILL_BLINK_USEED, ReferenceFileFunc.RECTRULER_BACK_FILL_BLINK_SPEED);
            }
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                // As with the background, an empty outline list is swapped for a new one-element
                // list instead of having an element added.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>() { new LineSetting() };

                // The new line is seeded with the frame keys for use, colour, thickness, dash and
                // style, then the three blink keys, the same run the Trans method uses.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.RECTRULER_BACK_FREAME_USELINE,
                    ReferenceFileFunc.RECTRULER_BACK_FREAME_COLOR, ReferenceFileFunc.RECTRULER_BACK_FREAME_THICKNESS, ReferenceFileFunc.RECTRULER_BACK_FREAME_DASH, ReferenceFileFunc.RECTRULER_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.RECTRULER_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.RECTRULER_BACK_FREAME_BLINK_SPEED);
            }
            

            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                // Unlike the fill and the outline, the text element is not a plain new object.
                // CoreCharSettingFontType builds it from the project data with false and
                // ModelFontKinds.ALL before the rectangle text keys are applied.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>() { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                // The key run is the used flag, the font type, the vector-font keys, the
                // bitmap-font keys and the blink keys. It matches the Trans call key for key, so a
                // maintainer adding a key must add it to both places.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, ReferenceFileFunc.RECTRULER_CHAR_BASE_USEED,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_FONTTYPE, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.RECTRULER_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.RECTRULER_CHAR_BASE_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.FigureEffects == null) //그림자 : 투명도설정
            {
                // A fresh CommonEffect is created only when none exists, so shadow and blink
                // values already on the object are never reseeded by this method.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // Seeded with the shadow used flag, group, colour, distance and direction keys,
                // then the blink group, used flag and speed.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_USED,
                   ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.RECTRULER_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.RECTRULER_COMMEFFECT_BLINK_SPEED);
            }

            if (DrawData.Animation == null) //애니메이션설정
            {
                // A new animation layer is made only when there is none, and then both its move
                // and rotate parts are seeded in one call.
                DrawData.Animation = new AnimaionLayer();
               
                // Takes the same two runs of seven move and rotate keys that AnimationSettingTrans
                // receives in Trans_DrawRectRuler.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_GROUP, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_SPEED, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_MAXCOUNT, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_USEED, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_MAXCOUNT);
            }
        }

        /// <summary>
        /// Rectangle counterpart of the ellipse Trans method: every group that is present goes to
        /// its Trans helper with the RECTRULER keys. GraphicLayer and its three lists must be
        /// non-null on entry. The groups that init_DrawRectRuler creates meet every guard below, so
        /// running init first on the same object means each group is transferred.
        /// </summary>
        public static void Trans_DrawRectRuler(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawRectRuler DrawData)
        {
            // Both the fourth and fifth arguments are null here, as in init_DrawRectRuler, while
            // the eighth slot carries the range key that the ellipse call leaves null.
            if (DrawData.RulerSetting != null) RullerSettingTrans(Pdata, DrawData.RulerSetting, DrawDataRefs, null, null ,
                    ReferenceFileFunc.RECTRULER_BASE_COLOR, ReferenceFileFunc.RECTRULER_BASE_THICKNESS, ReferenceFileFunc.RECTRULER_BASE_RANGE, ReferenceFileFunc.RECTRULER_BASE_LENGTH,
                    ReferenceFileFunc.RECTRULER_BASE_LARGECOUNT, ReferenceFileFunc.RECTRULER_BASE_SMALLCOUNT, ReferenceFileFunc.RECTRULER_BASE_USEMIDDLE);
            // Only Background[0] is passed on; the fill key run, including its three null slots,
            // is identical to the one used for seeding in init.
            if (DrawData.GraphicLayer.Background.Count != 0) PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, ReferenceFileFunc.RECTRULER_BACK_FILL_GROUPBOX,
                   ReferenceFileFunc.RECTRULER_BACK_FILL_TYPE, ReferenceFileFunc.RECTRULER_BACK_FILL_SOLIDFILL, ReferenceFileFunc.RECTRULER_BACK_FILL_GRADIENT, ReferenceFileFunc.RECTRULER_BACK_FILL_PATTERN, ReferenceFileFunc.RECTRULER_BACK_FILL_PATTERNFORECOLOR,
                   ReferenceFileFunc.RECTRULER_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.RECTRULER_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.RECTRULER_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.RECTRULER_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.RECTRULER_BACK_FILL_DEFAULTLIBESTRECH,
                   ReferenceFileFunc.RECTRULER_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.RECTRULER_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.RECTRULER_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.RECTRULER_BACK_FILL_VECTOR_FIND,
                   ReferenceFileFunc.RECTRULER_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.RECTRULER_BACK_FILL_GIF_FIND, ReferenceFileFunc.RECTRULER_BACK_FILL_GIF_EDIT, ReferenceFileFunc.RECTRULER_BACK_FILL_DEFALUTLIB,
                   ReferenceFileFunc.RECTRULER_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.RECTRULER_BACK_FILL_PART_FIND, null, null, null, ReferenceFileFunc.RECTRULER_BACK_FILL_MASK_GROUPBOX,
                   ReferenceFileFunc.RECTRULER_BACK_FILL_MASK_TYPE, ReferenceFileFunc.RECTRULER_BACK_FILL_MASK_PATTERN, ReferenceFileFunc.RECTRULER_BACK_FILL_BLINK_GROUPBOX,
                   ReferenceFileFunc.RECTRULER_BACK_FILL_BLINK_USEED, ReferenceFileFunc.RECTRULER_BACK_FILL_BLINK_SPEED);
            // Outline transfer reads OutLine[0] alone, with the same eight frame and blink keys
            // used when the line was seeded.
            if (DrawData.GraphicLayer.OutLine.Count != 0)  PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.RECTRULER_BACK_FREAME_USELINE,
                    ReferenceFileFunc.RECTRULER_BACK_FREAME_COLOR, ReferenceFileFunc.RECTRULER_BACK_FREAME_THICKNESS, ReferenceFileFunc.RECTRULER_BACK_FREAME_DASH, ReferenceFileFunc.RECTRULER_BACK_FREAME_LINESTYLE,
                    ReferenceFileFunc.RECTRULER_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.RECTRULER_BACK_FREAME_BLINK_SPEED);
            // Char[0] is passed with the full vector and bitmap key runs, in the same order as
            // Init_CharSetting receives them.
            if (DrawData.GraphicLayer.Char.Count != 0)  PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, ReferenceFileFunc.RECTRULER_CHAR_BASE_USEED,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_FONTTYPE, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.RECTRULER_CHAR_BASE_VETOR_MARGIN, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.RECTRULER_CHAR_BASE_BITMAP_MARGIN, ReferenceFileFunc.RECTRULER_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.RECTRULER_CHAR_BASE_BLINK_SPEED);
            // Guarded by null rather than by a count because FigureEffects is one object; the
            // shadow and blink keys match the init call.
            if (DrawData.GraphicLayer.FigureEffects != null)   PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.RECTRULER_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.RECTRULER_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.RECTRULER_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.RECTRULER_COMMEFFECT_BLINK_SPEED);
            // The move run and then the rotate run are passed exactly as in the init method, so a
            // key change in one group has to be mirrored in both calls.
            if (DrawData.Animation != null)   AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_GROUP, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_SPEED, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.RECTRULER_ANIMATION_MOVE_MAXCOUNT, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_USEED, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_SPEED,
                    ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.RECTRULER_ANIMATION_ROTATE_MAXCOUNT);
        }
    }
}
