/*
 * Fills the display settings of text and polygon drawing objects from a sorted list of reference
 * entries keyed by string, using key constants from ReferenceFileFunc and the setting helpers in
 * PropertySetFunc. For a text object, Trans_DrawText only touches parts that already exist: it
 * passes the first element of its Char, Background and OutLine lists, and its effect and animation
 * objects when they are not null, to the TransFunc_* helpers and AnimationSettingTrans. Empty
 * lists and null parts are skipped, and elements after index 0 are never passed on. For a polygon,
 * init_DrawPolygon works the other way round, creating each missing part with a single default
 * element and seeding it through the Init_* helpers and AnimationSettingRef. Parts the polygon
 * already has are left as they are, so a second call on the same object applies no new reference
 * values to them.
 */
using sydetro.Base;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace LibrarySolution
{
    /// <summary>
    /// 物件初值設定Function
    /// </summary>
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 轉換顯示功能
        /// </summary>
        public static void Trans_DrawText(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawText DrawData)
        {
            //轉換文字物件
            if (DrawData.GraphicLayer.Char.Count != 0)
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                    //GraphicLayer
                    ReferenceFileFunc.TEXT_BASE_USEED, ReferenceFileFunc.TEXT_BASE_FONTTYPE,
                    //向量字型
                    ReferenceFileFunc.TEXT_BASE_VETOR_DATATYPE, ReferenceFileFunc.TEXT_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.TEXT_BASE_VETOR_FONTSIZE, ReferenceFileFunc.TEXT_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.TEXT_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.TEXT_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.TEXT_BASE_VETOR_HORI, ReferenceFileFunc.TEXT_BASE_VETOR_VERTI,
                    ReferenceFileFunc.TEXT_BASE_VETOR_BOLD, ReferenceFileFunc.TEXT_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.TEXT_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.TEXT_BASE_VETOR_UNDERLINE, ReferenceFileFunc.TEXT_BASE_VETOR_MARGIN,
                    //點陣字型
                    ReferenceFileFunc.TEXT_BASE_BITMAP_DATATYPE, ReferenceFileFunc.TEXT_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.TEXT_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.TEXT_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_HORI, ReferenceFileFunc.TEXT_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.TEXT_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.TEXT_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.TEXT_BASE_BITMAP_MARGIN,
                    //閃爍
                    ReferenceFileFunc.TEXT_BASE_BLINK_GROUPBOX, ReferenceFileFunc.TEXT_BASE_BLINK_USEED, ReferenceFileFunc.TEXT_BASE_BLINK_SPEED);

            //轉換背景物件
            if (DrawData.GraphicLayer.Background.Count != 0)
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.TEXT_BACK_FILL_GROUPBOX, ReferenceFileFunc.TEXT_BACK_FILL_TYPE,
                    ReferenceFileFunc.TEXT_BACK_FILL_SOLIDFILL, ReferenceFileFunc.TEXT_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.TEXT_BACK_FILL_PATTERN, ReferenceFileFunc.TEXT_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.TEXT_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.TEXT_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.TEXT_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.TEXT_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.TEXT_BACK_FILL_DEFAULTLIBESTRECH,
                    //自訂義影像
                    ReferenceFileFunc.TEXT_BACK_FILL_TEXT_PROJECTFIND, ReferenceFileFunc.TEXT_BACK_FILL_TEXT_FIND,
                    //向量/TTF背景
                    ReferenceFileFunc.TEXT_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.TEXT_BACK_FILL_VECTOR_FIND,
                    //點陣圖
                    ReferenceFileFunc.TEXT_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.TEXT_BACK_FILL_GIF_FIND, ReferenceFileFunc.TEXT_BACK_FILL_GIF_EDIT, ReferenceFileFunc.TEXT_BACK_FILL_DEFALUTLIB,
                    //部件
                    ReferenceFileFunc.TEXT_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.TEXT_BACK_FILL_PART_FIND, null, null, null,
                    //遮罩
                    ReferenceFileFunc.TEXT_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.TEXT_BACK_FILL_MASK_TYPE, ReferenceFileFunc.TEXT_BACK_FILL_MASK_PATTERN,
                    //閃爍
                    ReferenceFileFunc.TEXT_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.TEXT_BACK_FILL_BLINK_USEED, ReferenceFileFunc.TEXT_BACK_FILL_BLINK_SPEED);

            //轉換邊框物件
            if (DrawData.GraphicLayer.OutLine.Count != 0)
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                    //邊框設定
                    ReferenceFileFunc.TEXT_BACK_FREAME_USELINE, ReferenceFileFunc.TEXT_BACK_FREAME_COLOR, ReferenceFileFunc.TEXT_BACK_FREAME_THICKNESS, ReferenceFileFunc.TEXT_BACK_FREAME_DASH, ReferenceFileFunc.TEXT_BACK_FREAME_LINESTYLE,
                    //閃爍
                    ReferenceFileFunc.TEXT_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.TEXT_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.TEXT_BACK_FREAME_BLINK_SPEED);

            //轉換共通效果物件
            if (DrawData.GraphicLayer.FigureEffects != null)
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.TEXT_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.TEXT_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.TEXT_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.TEXT_COMMEFFECT_BLINK_SPEED);

            //轉換動畫物件
            if (DrawData.Animation != null)
                AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs,
                    //移動動畫效果
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_GROUP, ReferenceFileFunc.TEXT_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_SPEED, ReferenceFileFunc.TEXT_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.TEXT_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.TEXT_ANIMATION_MOVE_MAXCOUNT,
                    //旋轉動畫效果
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.TEXT_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.TEXT_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.TEXT_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.TEXT_ANIMATION_ROTATE_MAXCOUNT);
        }

        /// <summary>
        /// 多邊形初值轉換
        /// </summary>
        public static void init_DrawPolygon(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawPolygon DrawData)
        {
            // Created first because every later step reads a member of GraphicLayer. The lists
            // below have their Count read at once with no null test, so this method relies on
            // GraphicsLayer holding non-null lists. A polygon that arrives without a layer then
            // goes through the same emptiness checks as any other, and gets seeded for whatever
            // parts those checks find missing.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();

            // Only an empty AngleInfo is created here. Unlike the parts below, no reference key is
            // applied to it, so its values stay at whatever the AngleInfo constructor gives.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            //外框物件
            if (DrawData.GraphicLayer.FigureLine.Count == 0)
            {
                //轉換線條物件
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                // The figure line's use flag is fixed to true here. The Init_LineSetting call
                // below passes null in the slot where the inner-frame OutLine call further down
                // passes POLYGON_BACK_FREAME_USELINE, so this outline's on/off state is not taken
                // from a reference entry.
                DrawData.GraphicLayer.FigureLine[0].LineUse = true;

                //轉換線條物件
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs, null,
                        //邊框設定
                        ReferenceFileFunc.POLYGON_BASE_FREAME_COLOR, ReferenceFileFunc.POLYGON_BASE_FREAME_THICKNESS, ReferenceFileFunc.POLYGON_BASE_FREAME_DASH, ReferenceFileFunc.POLYGON_BASE_FREAME_LINESTYLE,
                        //閃爍
                        ReferenceFileFunc.POLYGON_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.POLYGON_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.POLYGON_BASE_FREAME_BLINK_SPEED);
            }

            //多邊形物件
            if (DrawData.GraphicLayer.FigureFill.Count == 0)
            {
                // A fresh one-element list replaces the empty one rather than the default being
                // added to it, so any other holder of the old list object keeps seeing it empty.
                // The single FillSetting starts as constructed, and Init_FillSetting then writes
                // its fields from the POLYGON_BASE_FILL_* entries. The three nulls in the part
                // group take slots for which no key is passed, exactly as in the text background
                // conversion in Trans_DrawText.
                DrawData.GraphicLayer.FigureFill = new HwCommList<FillSetting>(null) { new FillSetting() };
                //轉換多邊形物件
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.FigureFill[0], DrawDataRefs,
                        ReferenceFileFunc.POLYGON_BASE_FILL_GROUPBOX, ReferenceFileFunc.POLYGON_BASE_FILL_TYPE,
                        ReferenceFileFunc.POLYGON_BASE_FILL_SOLIDFILL, ReferenceFileFunc.POLYGON_BASE_FILL_GRADIENT,
                        ReferenceFileFunc.POLYGON_BASE_FILL_PATTERN, ReferenceFileFunc.POLYGON_BASE_FILL_PATTERNFORECOLOR, ReferenceFileFunc.POLYGON_BASE_FILL_PATTERNBACKCOLOR,
                        ReferenceFileFunc.POLYGON_BASE_FILL_DEFAULTLIBRARY, ReferenceFileFunc.POLYGON_BASE_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.POLYGON_BASE_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.POLYGON_BASE_FILL_DEFAULTLIBESTRECH,
                        //自訂義影像
                        ReferenceFileFunc.POLYGON_BASE_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.POLYGON_BASE_FILL_IMAGE_FIND,
                        //向量/TTF背景
                        ReferenceFileFunc.POLYGON_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.POLYGON_BASE_FILL_VECTOR_FIND,
                        //點陣圖
                        ReferenceFileFunc.POLYGON_BASE_FILL_GIF_PROJECTFIND, ReferenceFileFunc.POLYGON_BASE_FILL_GIF_FIND, ReferenceFileFunc.POLYGON_BASE_FILL_GIF_EDIT, ReferenceFileFunc.POLYGON_BASE_FILL_DEFALUTLIB,
                        //部件
                        ReferenceFileFunc.POLYGON_BASE_FILL_PART_PROJECTFIND, ReferenceFileFunc.POLYGON_BASE_FILL_PART_FIND, null, null, null,
                        //遮罩
                        ReferenceFileFunc.POLYGON_BASE_FILL_MASK_GROUPBOX, ReferenceFileFunc.POLYGON_BASE_FILL_MASK_TYPE, ReferenceFileFunc.POLYGON_BASE_FILL_MASK_PATTERN,
                        //閃爍
                        ReferenceFileFunc.POLYGON_BASE_FILL_BLINK_GROUPBOX, ReferenceFileFunc.POLYGON_BASE_FILL_BLINK_USEED, ReferenceFileFunc.POLYGON_BASE_FILL_BLINK_SPEED);
            }

            //多邊形背景物件
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                // Background is a separate FillSetting from FigureFill and is keyed by the
                // POLYGON_BACK_FILL_* group, so the two fills are seeded and later edited
                // independently. For example, a polygon whose FigureFill already holds one entry
                // but whose Background is empty runs only this block, and its existing fill is
                // left untouched.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };
                //轉換多邊形物件
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.POLYGON_BACK_FILL_GROUPBOX, ReferenceFileFunc.POLYGON_BACK_FILL_TYPE,
                    ReferenceFileFunc.POLYGON_BACK_FILL_SOLIDFILL, ReferenceFileFunc.POLYGON_BACK_FILL_GRADIENT,
                    ReferenceFileFunc.POLYGON_BACK_FILL_PATTERN, ReferenceFileFunc.POLYGON_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.POLYGON_BACK_FILL_PATTERNBACKCOLOR,
                    ReferenceFileFunc.POLYGON_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.POLYGON_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.POLYGON_BACK_FILL_VECTORIMAGESTRECH, ReferenceFileFunc.POLYGON_BACK_FILL_DEFAULTLIBESTRECH,
                    //自訂義影像
                    ReferenceFileFunc.POLYGON_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.POLYGON_BACK_FILL_IMAGE_FIND,
                    //向量/TTF背景
                    ReferenceFileFunc.POLYGON_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.POLYGON_BACK_FILL_VECTOR_FIND,
                    //點陣圖
                    ReferenceFileFunc.POLYGON_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.POLYGON_BACK_FILL_GIF_FIND, ReferenceFileFunc.POLYGON_BACK_FILL_GIF_EDIT, ReferenceFileFunc.POLYGON_BACK_FILL_DEFALUTLIB,
                    //部件
                    ReferenceFileFunc.POLYGON_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.POLYGON_BACK_FILL_PART_FIND, null, null, null,
                    //遮罩
                    ReferenceFileFunc.POLYGON_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.POLYGON_BACK_FILL_MASK_TYPE, ReferenceFileFunc.POLYGON_BACK_FILL_MASK_PATTERN,
                    //閃爍
                    ReferenceFileFunc.POLYGON_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.POLYGON_BACK_FILL_BLINK_USEED, ReferenceFileFunc.POLYGON_BACK_FILL_BLINK_SPEED);
            }

            //內框物件
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                //轉換線條物件
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null) { new LineSetting() };

                //轉換線條物件
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                        //邊框設定
                        ReferenceFileFunc.POLYGON_BACK_FREAME_USELINE, ReferenceFileFunc.POLYGON_BACK_FREAME_COLOR, ReferenceFileFunc.POLYGON_BACK_FREAME_THICKNESS, ReferenceFileFunc.POLYGON_BACK_FREAME_DASH, ReferenceFileFunc.POLYGON_BACK_FREAME_LINESTYLE,
                        //閃爍
                        ReferenceFileFunc.POLYGON_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.POLYGON_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.POLYGON_BACK_FREAME_BLINK_SPEED);
            }

            //文字物件
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                //轉換文字物件
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(null) { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                // Unlike the other parts, the seed element is not a bare constructor call.
                // CoreCharSettingFontType builds it from the project data with false and
                // ModelFontKinds.ALL, and Init_CharSetting then applies the POLYGON_CHAR_BASE_*
                // entries on top. The argument list mirrors the text object's character conversion
                // in Trans_DrawText key for key: base group, vector font, bitmap font and blink,
                // in that order, with POLYGON_CHAR_ in place of TEXT_.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                        //GraphicLayer
                        ReferenceFileFunc.POLYGON_CHAR_BASE_USEED, ReferenceFileFunc.POLYGON_CHAR_BASE_FONTTYPE,
                        //向量字型
                        ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTNAME,
                        ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTHSTRECH,
                        ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                        ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_VERTI,
                        ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_FONTITALIC,
                        ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.POLYGON_CHAR_BASE_VETOR_MARGIN,
                        //點陣字型
                        ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTNAME,
                        ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTSIZEY,
                        ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                        ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_VERTI,
                        ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.POLYGON_CHAR_BASE_BITMAP_MARGIN,
                        //閃爍
                        ReferenceFileFunc.POLYGON_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.POLYGON_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.POLYGON_CHAR_BASE_BLINK_SPEED);
            }

            //共通效果物件
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                // FigureEffects is a single object, so the test is for null rather than for an
                // empty list. An existing effects object, even one never seeded, is not
                // reinitialized. The assignment has to come before the call below, which is handed
                // the new object to fill in.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Init_CommonEffect receives the shadow keys first (used, group box, color,
                // distance, direction) and the blink keys after (group box, used, speed). This is
                // the same order Trans_DrawText uses with TransFunc_CommonEffect, so the two calls
                // can be checked against each other position by position.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_GROUPBOX, ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.POLYGON_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.POLYGON_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.POLYGON_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.POLYGON_COMMEFFECT_BLINK_SPEED);
            }

            //動畫物件
            if (DrawData.Animation == null)
            {
                // As with effects, only a null Animation triggers this block, and an existing
                // layer is kept whatever it holds. The empty AnimaionLayer is assigned before the
                // call below so that the call fills the object now stored on the polygon.
                DrawData.Animation = new AnimaionLayer();
                // The polygon seeds its animation through AnimationSettingRef, whereas the text
                // object converts an existing one through AnimationSettingTrans. Both take seven
                // move keys followed by seven rotate keys, each group in the order group, used
                // flag, speed, repeat, device types, direction type and maximum count. A key
                // placed in the wrong slot shifts every key after it into the wrong setting, so
                // the two groups must keep the same shape.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs,
                    //移動動畫效果
                    ReferenceFileFunc.POLYGON_ANIMATION_MOVE_GROUP, ReferenceFileFunc.POLYGON_ANIMATION_MOVE_USEED,
                    ReferenceFileFunc.POLYGON_ANIMATION_MOVE_SPEED, ReferenceFileFunc.POLYGON_ANIMATION_MOVE_REPEAT,
                    ReferenceFileFunc.POLYGON_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.POLYGON_ANIMATION_MOVE_DIRECTTYPE,
                    ReferenceFileFunc.POLYGON_ANIMATION_MOVE_MAXCOUNT,
                    //旋轉動畫效果
                    ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_USEED,
                    ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_REPEAT,
                    ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_DIRECTTYPE,
                    ReferenceFileFunc.POLYGON_ANIMATION_ROTATE_MAXCOUNT);
            }
        }
    }
}
