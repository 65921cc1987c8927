/*
 * Applies settings from the DrawDataRefs reference table to the drawing layers of two shape kinds.
 * Trans_DrawChord works on a DrawChord that is already built. For each layer that exists, it
 * passes the layer's first element, the table and a fixed group of CHORD_* keys to the matching
 * PropertySetFunc.TransFunc_* call, or to AnimationSettingTrans. init_DrawFan first makes sure
 * each fan layer exists, creating a one-element list or a new object wherever one is empty or
 * null. It then fills only that new element from the table through PropertySetFunc.Init_* or
 * AnimationSettingRef, using FAN_* keys. Both methods touch only index 0 of each layer list, and
 * in this file Pdata is only passed on to the callees.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Net.NetworkInformation;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
       
        /// <summary>
        /// 그릴 데이터 기본 설정 - 선 그리기( Chord )
        /// </summary>
        static public void Trans_DrawChord(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawChord DrawData)
        {
            // Each layer is handled only when its list has at least one entry, and only entry 0 is
            // passed on; any further entries are not visited. GraphicLayer and its lists are read
            // without null checks, so they must already exist when this method is called. The
            // FigureLine call passes null in the slot where the OutLine call below passes a
            // use-line key.
            if (DrawData.GraphicLayer.FigureLine.Count != 0)
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs, null, ReferenceFileFunc.CHORD_BASE_FREAME_COLOR, ReferenceFileFunc.CHORD_BASE_FREAME_THICKNESS, ReferenceFileFunc.CHORD_BASE_FREAME_DASH, ReferenceFileFunc.CHORD_BASE_FREAME_LINESTYLE, ReferenceFileFunc.CHORD_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.CHORD_BASE_FREAME_BLINK_SPEED);

            // The figure fill takes the CHORD_BASE_FILL_* keys, and the three null arguments fill
            // slots that are given no key. A chord whose FigureFill list is empty skips this step
            // entirely and keeps whatever fill it already has.
            if (DrawData.GraphicLayer.FigureFill.Count != 0)
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.FigureFill[0], DrawDataRefs,
                    ReferenceFileFunc.CHORD_BASE_FILL_GROUPBOX, ReferenceFileFunc.CHORD_BASE_FILL_TYPE, ReferenceFileFunc.CHORD_BASE_FILL_SOLIDFILL, ReferenceFileFunc.CHORD_BASE_FILL_GRADIENT, ReferenceFileFunc.CHORD_BASE_FILL_PATTERN,
                    ReferenceFileFunc.CHORD_BASE_FILL_PATTERNFORECOLOR, ReferenceFileFunc.CHORD_BASE_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.CHORD_BASE_FILL_DEFAULTLIBRARY, ReferenceFileFunc.CHORD_BASE_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.CHORD_BASE_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.CHORD_BASE_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.CHORD_BASE_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.CHORD_BASE_FILL_IMAGE_FIND, ReferenceFileFunc.CHORD_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.CHORD_BASE_FILL_VECTOR_FIND,
                    ReferenceFileFunc.CHORD_BASE_FILL_GIF_PROJECTFIND, ReferenceFileFunc.CHORD_BASE_FILL_GIF_FIND, ReferenceFileFunc.CHORD_BASE_FILL_GIF_EDIT, ReferenceFileFunc.CHORD_BASE_FILL_DEFALUTLIB,
                    ReferenceFileFunc.CHORD_BASE_FILL_PART_PROJECTFIND, ReferenceFileFunc.CHORD_BASE_FILL_PART_FIND, null, null, null,
                    ReferenceFileFunc.CHORD_BASE_FILL_MASK_GROUPBOX, ReferenceFileFunc.CHORD_BASE_FILL_MASK_TYPE, ReferenceFileFunc.CHORD_BASE_FILL_MASK_PATTERN,
                    ReferenceFileFunc.CHORD_BASE_FILL_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_BASE_FILL_BLINK_USEED, ReferenceFileFunc.CHORD_BASE_FILL_BLINK_SPEED);


            // Background uses the same TransFunc_FillSetting routine as the figure fill but with
            // the CHORD_BACK_FILL_* key group. The two fills are therefore read from separate
            // entries of DrawDataRefs. The arguments are positional, so the key order must match
            // the call above slot for slot, or a key lands in the wrong setting.
            if (DrawData.GraphicLayer.Background.Count != 0)
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                    ReferenceFileFunc.CHORD_BACK_FILL_GROUPBOX, ReferenceFileFunc.CHORD_BACK_FILL_TYPE, ReferenceFileFunc.CHORD_BACK_FILL_SOLIDFILL, ReferenceFileFunc.CHORD_BACK_FILL_GRADIENT, ReferenceFileFunc.CHORD_BACK_FILL_PATTERN,
                    ReferenceFileFunc.CHORD_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.CHORD_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.CHORD_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.CHORD_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.CHORD_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.CHORD_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.CHORD_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.CHORD_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.CHORD_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.CHORD_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.CHORD_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.CHORD_BACK_FILL_GIF_FIND, ReferenceFileFunc.CHORD_BACK_FILL_GIF_EDIT, ReferenceFileFunc.CHORD_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.CHORD_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.CHORD_BACK_FILL_PART_FIND, null, null, null,
                    ReferenceFileFunc.CHORD_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.CHORD_BACK_FILL_MASK_TYPE, ReferenceFileFunc.CHORD_BACK_FILL_MASK_PATTERN,
                    ReferenceFileFunc.CHORD_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_BACK_FILL_BLINK_USEED, ReferenceFileFunc.CHORD_BACK_FILL_BLINK_SPEED);


            // The outline is the line layer that receives a use-line key
            // (CHORD_BACK_FREAME_USELINE) where the figure line received null. Its other keys come
            // from the CHORD_BACK_FREAME_* group, kept separate from the CHORD_BASE_FREAME_* group
            // of the figure line.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.CHORD_BACK_FREAME_USELINE, ReferenceFileFunc.CHORD_BACK_FREAME_COLOR, ReferenceFileFunc.CHORD_BACK_FREAME_THICKNESS, ReferenceFileFunc.CHORD_BACK_FREAME_DASH, ReferenceFileFunc.CHORD_BACK_FREAME_LINESTYLE, ReferenceFileFunc.CHORD_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.CHORD_BACK_FREAME_BLINK_SPEED);


            // Entry 0 of Char receives a use key and a font-type key. It then gets one key group
            // for vector fonts, one for bitmap fonts (with separate X and Y sizes and small and
            // large sizes) and three blink keys, all in fixed positions.
            if (DrawData.GraphicLayer.Char.Count != 0)
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, ReferenceFileFunc.CHORD_CHAR_BASE_USEED, ReferenceFileFunc.CHORD_CHAR_BASE_FONTTYPE,
                                        ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                        ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_MARGIN,
                                        ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                        ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_MARGIN, 
                                        ReferenceFileFunc.CHORD_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_CHAR_BASE_BLINK_USEED,ReferenceFileFunc.CHORD_CHAR_BASE_BLINK_SPEED);


            // FigureEffects is a single object rather than a list, so the test is for null instead
            // of for an empty list. When it is null, no shadow or blink keys are applied for the
            // chord.
            if (DrawData.GraphicLayer.FigureEffects != null)
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs, 
                                                ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_GROUPBOX, 
                                                ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_DIRECT,
                                                ReferenceFileFunc.CHORD_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.CHORD_COMMEFFECT_BLINK_SPEED);

            // Animation is likewise a single object and is skipped when null.
            if (DrawData.Animation != null)
            {
                // Move and rotate are passed as two parallel groups of seven keys each: group,
                // use, speed, repeat, device types, direction type and maximum count. Both groups
                // use the same order, so they line up slot by slot.
                AnimationSettingTrans(Pdata, DrawData.Animation, DrawDataRefs, 
                                        ReferenceFileFunc.CHORD_ANIMATION_MOVE_GROUP, ReferenceFileFunc.CHORD_ANIMATION_MOVE_USEED, ReferenceFileFunc.CHORD_ANIMATION_MOVE_SPEED, ReferenceFileFunc.CHORD_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.CHORD_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.CHORD_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.CHORD_ANIMATION_MOVE_MAXCOUNT, 
                                        ReferenceFileFunc.CHORD_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_USEED, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_MAXCOUNT);
            }

        }




        /// <summary>
        /// 그릴 데이터 기본 설정 - Fan 타입
        /// </summary>
        static public void init_DrawFan(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawFan DrawData)
        {
            // Each part of a fan is created and initialized only when it is missing, so running
            // this again, or on a fan that already has some layers, leaves existing settings
            // untouched. DrawData is passed by ref, so the objects assigned to its members reach
            // the caller's variable even if DrawFan is a struct. For example, a fan whose
            // FigureLine holds two entries and whose FigureFill is empty keeps both lines as they
            // are. Its FigureFill becomes a one-element list set up from the FAN_BASE_FILL_* keys.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();
            // Angle gets a default AngleInfo here, but unlike the other parts, no values are read
            // for it from DrawDataRefs.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            // Count is read right after the GraphicLayer check, so the lists must be non-null even
            // on a newly created GraphicsLayer. An empty list, not a null one, is what marks a
            // layer as missing.
            if (DrawData.GraphicLayer.FigureLine.Count ==0)
            {
                // The empty list is replaced by a new HwCommList holding a single fresh
                // LineSetting, so index 0 exists for the steps below.
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                // LineUse is set directly here, while the Init_LineSetting call below receives
                // null in place of the use-line key that the outline call passes.
                DrawData.GraphicLayer.FigureLine[0].LineUse = true;      //원본 라인

                // Init_LineSetting takes the same argument layout as the TransFunc_LineSetting
                // calls in Trans_DrawChord. That layout is a use-line key slot followed by seven
                // keys, here from the FAN_BASE_FREAME_* group.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs, null,
                        ReferenceFileFunc.FAN_BASE_FREAME_LINE_COLOR, ReferenceFileFunc.FAN_BASE_FREAME_THICKNESS, ReferenceFileFunc.FAN_BASE_FREAME_DASH, ReferenceFileFunc.FAN_BASE_FREAME_LINESTYLE,
                        ReferenceFileFunc.FAN_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.FAN_BASE_FREAME_BLINK_SPEED);
            }

            // As with the line, an empty fill list is rebuilt rather than appended to, so the new
            // FillSetting is always at index 0.
            if (DrawData.GraphicLayer.FigureFill.Count ==0)
            {
                DrawData.GraphicLayer.FigureFill = new HwCommList<FillSetting>(null) { new FillSetting() };         //원본 페인트
                // The key layout matches the chord fill calls, including the three null slots in
                // the same positions, with FAN_BASE_FILL_* keys in place of CHORD_BASE_FILL_*
                // ones.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.FigureFill[0], DrawDataRefs, 
                     ReferenceFileFunc.FAN_BASE_FILL_GROUPBOX, ReferenceFileFunc.FAN_BASE_FILL_TYPE, ReferenceFileFunc.FAN_BASE_FILL_SOLIDFILL, ReferenceFileFunc.FAN_BASE_FILL_GRADIENT, ReferenceFileFunc.FAN_BASE_FILL_PATTERN,
                     ReferenceFileFunc.FAN_BASE_FILL_PATTERNFORECOLOR, ReferenceFileFunc.FAN_BASE_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.FAN_BASE_FILL_DEFAULTLIBRARY, ReferenceFileFunc.FAN_BASE_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.FAN_BASE_FILL_VECTORIMAGESTRECH,
                     ReferenceFileFunc.FAN_BASE_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.FAN_BASE_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.FAN_BASE_FILL_IMAGE_FIND, ReferenceFileFunc.FAN_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.FAN_BASE_FILL_VECTOR_FIND,
                     ReferenceFileFunc.FAN_BASE_FILL_GIF_PROJECTFIND, ReferenceFileFunc.FAN_BASE_FILL_GIF_FIND, ReferenceFileFunc.FAN_BASE_FILL_GIF_EDIT, ReferenceFileFunc.FAN_BASE_FILL_DEFALUTLIB,
                     ReferenceFileFunc.FAN_BASE_FILL_PART_PROJECTFIND, ReferenceFileFunc.FAN_BASE_FILL_PART_FIND, null, null, null,
                     ReferenceFileFunc.FAN_BASE_FILL_MASK_GROUPBOX, ReferenceFileFunc.FAN_BASE_FILL_MASK_TYPE, ReferenceFileFunc.FAN_BASE_FILL_MASK_PATTERN, 
                     ReferenceFileFunc.FAN_BASE_FILL_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BASE_FILL_BLINK_USEED, ReferenceFileFunc.FAN_BASE_FILL_BLINK_SPEED);

            }

            if (DrawData.GraphicLayer.OutLine.Count ==0)        //외곽선
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                // The outline passes FAN_BACK_FREAME_USELINE in the slot where the figure line
                // passes null. Its LineUse is not set directly here.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.FAN_BACK_FREAME_USELINE,
                        ReferenceFileFunc.FAN_BACK_FREAME_COLOR, ReferenceFileFunc.FAN_BACK_FREAME_THICKNESS, ReferenceFileFunc.FAN_BACK_FREAME_DASH, ReferenceFileFunc.FAN_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.FAN_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.FAN_BACK_FREAME_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.Background.Count ==0)      //페인트
            {
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };
                // Background is built the same way as FigureFill but from the FAN_BACK_FILL_*
                // keys, so the fan gets a second fill whose values come from separate table
                // entries. Here Background is initialized after the outline, whereas
                // Trans_DrawChord handles Background before OutLine.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, 
                    ReferenceFileFunc.FAN_BACK_FILL_GROUPBOX, ReferenceFileFunc.FAN_BACK_FILL_TYPE, ReferenceFileFunc.FAN_BACK_FILL_SOLIDFILL, ReferenceFileFunc.FAN_BACK_FILL_GRADIENT, ReferenceFileFunc.FAN_BACK_FILL_PATTERN,
                    ReferenceFileFunc.FAN_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.FAN_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.FAN_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.FAN_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.FAN_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.FAN_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.FAN_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.FAN_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.FAN_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.FAN_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.FAN_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.FAN_BACK_FILL_GIF_FIND, ReferenceFileFunc.FAN_BACK_FILL_GIF_EDIT, ReferenceFileFunc.FAN_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.FAN_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.FAN_BACK_FILL_PART_FIND,null, null, null,
                    ReferenceFileFunc.FAN_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.FAN_BACK_FILL_MASK_TYPE, ReferenceFileFunc.FAN_BACK_FILL_MASK_PATTERN, 
                    ReferenceFileFunc.FAN_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.FAN_BACK_FILL_BLINK_USEED, ReferenceFileFunc.FAN_BACK_FILL_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.Char.Count ==0)        //문자수정 및 문자표시
            {
                // The char entry is not a bare new CharSetting, unlike the other layers. It is the
                // result of PropertySetFunc.CoreCharSettingFontType called with false and
                // ModelFontKinds.ALL, and Init_CharSetting then applies the FAN_CHAR_BASE_* keys
                // to whatever that call returns.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(null) { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, ReferenceFileFunc.FAN_CHAR_BASE_USEED, ReferenceFileFunc.FAN_CHAR_BASE_FONTTYPE,
                                        ReferenceFileFunc.FAN_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                        ReferenceFileFunc.FAN_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.FAN_CHAR_BASE_VETOR_MARGIN,
                                        ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                        ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.FAN_CHAR_BASE_BITMAP_MARGIN,
                                        ReferenceFileFunc.FAN_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.FAN_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.FAN_CHAR_BASE_BLINK_SPEED);
            }


            if (DrawData.GraphicLayer.FigureEffects == null)        //일반특수효과
            {
                // FigureEffects is a single object, so it is created when null rather than when a
                // list is empty. Once created, it is set up from the shadow and blink keys of the
                // FAN_COMMEFFECT_* group.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                    ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_GROUPBOX,
                                    ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.FAN_COMMEFFECT_SHADOW_DIRECT,
                                    ReferenceFileFunc.FAN_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.FAN_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.FAN_COMMEFFECT_BLINK_SPEED);
            }

            if (DrawData.Animation == null)        //애니메이션
            {
                DrawData.Animation = new AnimaionLayer();
                // New fan animations are filled by AnimationSettingRef, whereas chords go through
                // AnimationSettingTrans. Both take the same seven move keys followed by seven
                // rotate keys, in the same order.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs,
                                        ReferenceFileFunc.FAN_ANIMATION_MOVE_GROUP, ReferenceFileFunc.FAN_ANIMATION_MOVE_USEED, ReferenceFileFunc.FAN_ANIMATION_MOVE_SPEED, ReferenceFileFunc.FAN_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.FAN_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.FAN_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.FAN_ANIMATION_MOVE_MAXCOUNT,
                                        ReferenceFileFunc.FAN_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.FAN_ANIMATION_ROTATE_USEED, ReferenceFileFunc.FAN_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.FAN_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.FAN_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.FAN_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.FAN_ANIMATION_ROTATE_MAXCOUNT);
            }
        }





    }
}
