using sydetro;
using sydetro.Type;
using System.Collections.Generic;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// 그릴 데이터 기본 설정 - 현( Chord ): the parts a new chord lacks, from the CHORD_ references
        /// (the creating counterpart of Trans_DrawChord, laid out as init_DrawFan).
        /// </summary>
        static public void init_DrawChord(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref DrawChord DrawData)
        {
            // This must come first, because every check below reads members of GraphicLayer. Parts
            // that already exist are kept, so calling this on a partly built chord only fills the
            // gaps.
            if (DrawData.GraphicLayer == null)
                DrawData.GraphicLayer = new GraphicsLayer();
            // The angle is created when absent, but no CHORD_ references are applied to it.
            if (DrawData.GraphicLayer.Angle == null)
                DrawData.GraphicLayer.Angle = new AngleInfo();

            // Count is read without a null test, so the list must already exist on the layer. An
            // empty list is replaced by a one-entry list, which keeps index 0 valid for the calls
            // below and for Trans_DrawChord.
            if (DrawData.GraphicLayer.FigureLine.Count ==0)
            {
                DrawData.GraphicLayer.FigureLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                // Set before the defaults because the use key passed below is null.
                // Trans_DrawChord also passes null for this entry, so the references never switch
                // the base line on or off.
                DrawData.GraphicLayer.FigureLine[0].LineUse = true;

                // These are the same CHORD_BASE_FREAME keys, in the same order, that
                // Trans_DrawChord passes for this entry; change both together.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.FigureLine[0], DrawDataRefs, null,
                        ReferenceFileFunc.CHORD_BASE_FREAME_COLOR, ReferenceFileFunc.CHORD_BASE_FREAME_THICKNESS, ReferenceFileFunc.CHORD_BASE_FREAME_DASH, ReferenceFileFunc.CHORD_BASE_FREAME_LINESTYLE,
                        ReferenceFileFunc.CHORD_BASE_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_BASE_FREAME_BLINK_USEED, ReferenceFileFunc.CHORD_BASE_FREAME_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.FigureFill.Count ==0)
            {
                DrawData.GraphicLayer.FigureFill = new HwCommList<FillSetting>(null) { new FillSetting() };
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.FigureFill[0], DrawDataRefs, 
                     ReferenceFileFunc.CHORD_BASE_FILL_GROUPBOX, ReferenceFileFunc.CHORD_BASE_FILL_TYPE, ReferenceFileFunc.CHORD_BASE_FILL_SOLIDFILL, ReferenceFileFunc.CHORD_BASE_FILL_GRADIENT, ReferenceFileFunc.CHORD_BASE_FILL_PATTERN,
                     ReferenceFileFunc.CHORD_BASE_FILL_PATTERNFORECOLOR, ReferenceFileFunc.CHORD_BASE_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.CHORD_BASE_FILL_DEFAULTLIBRARY, ReferenceFileFunc.CHORD_BASE_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.CHORD_BASE_FILL_VECTORIMAGESTRECH,
                     ReferenceFileFunc.CHORD_BASE_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.CHORD_BASE_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.CHORD_BASE_FILL_IMAGE_FIND, ReferenceFileFunc.CHORD_BASE_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.CHORD_BASE_FILL_VECTOR_FIND,
                     ReferenceFileFunc.CHORD_BASE_FILL_GIF_PROJECTFIND, ReferenceFileFunc.CHORD_BASE_FILL_GIF_FIND, ReferenceFileFunc.CHORD_BASE_FILL_GIF_EDIT, ReferenceFileFunc.CHORD_BASE_FILL_DEFALUTLIB,
                     ReferenceFileFunc.CHORD_BASE_FILL_PART_PROJECTFIND, ReferenceFileFunc.CHORD_BASE_FILL_PART_FIND, null, null, null,
                     ReferenceFileFunc.CHORD_BASE_FILL_MASK_GROUPBOX, ReferenceFileFunc.CHORD_BASE_FILL_MASK_TYPE, ReferenceFileFunc.CHORD_BASE_FILL_MASK_PATTERN, 
                     ReferenceFileFunc.CHORD_BASE_FILL_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_BASE_FILL_BLINK_USEED, ReferenceFileFunc.CHORD_BASE_FILL_BLINK_SPEED);

            }

            if (DrawData.GraphicLayer.OutLine.Count ==0)
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                // The outline passes CHORD_BACK_FREAME_USELINE, so, unlike the base line, its
                // visibility comes from the references.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs, ReferenceFileFunc.CHORD_BACK_FREAME_USELINE,
                        ReferenceFileFunc.CHORD_BACK_FREAME_COLOR, ReferenceFileFunc.CHORD_BACK_FREAME_THICKNESS, ReferenceFileFunc.CHORD_BACK_FREAME_DASH, ReferenceFileFunc.CHORD_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.CHORD_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.CHORD_BACK_FREAME_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.Background.Count ==0)
            {
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };
                // These are BACK_FILL keys, not BASE_FILL; swapping them would give the background
                // the figure fill's stored values. The three nulls sit in the same slots as in the
                // other fill calls.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs, 
                    ReferenceFileFunc.CHORD_BACK_FILL_GROUPBOX, ReferenceFileFunc.CHORD_BACK_FILL_TYPE, ReferenceFileFunc.CHORD_BACK_FILL_SOLIDFILL, ReferenceFileFunc.CHORD_BACK_FILL_GRADIENT, ReferenceFileFunc.CHORD_BACK_FILL_PATTERN,
                    ReferenceFileFunc.CHORD_BACK_FILL_PATTERNFORECOLOR, ReferenceFileFunc.CHORD_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.CHORD_BACK_FILL_DEFAULTLIBRARY, ReferenceFileFunc.CHORD_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.CHORD_BACK_FILL_VECTORIMAGESTRECH,
                    ReferenceFileFunc.CHORD_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.CHORD_BACK_FILL_IMAGE_PROJECTFIND, ReferenceFileFunc.CHORD_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.CHORD_BACK_FILL_VECTOR_PROJECTFIND, ReferenceFileFunc.CHORD_BACK_FILL_VECTOR_FIND,
                    ReferenceFileFunc.CHORD_BACK_FILL_GIF_PROJECTFIND, ReferenceFileFunc.CHORD_BACK_FILL_GIF_FIND, ReferenceFileFunc.CHORD_BACK_FILL_GIF_EDIT, ReferenceFileFunc.CHORD_BACK_FILL_DEFALUTLIB,
                    ReferenceFileFunc.CHORD_BACK_FILL_PART_PROJECTFIND, ReferenceFileFunc.CHORD_BACK_FILL_PART_FIND,null, null, null,
                    ReferenceFileFunc.CHORD_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.CHORD_BACK_FILL_MASK_TYPE, ReferenceFileFunc.CHORD_BACK_FILL_MASK_PATTERN, 
                    ReferenceFileFunc.CHORD_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_BACK_FILL_BLINK_USEED, ReferenceFileFunc.CHORD_BACK_FILL_BLINK_SPEED);
            }

            if (DrawData.GraphicLayer.Char.Count ==0)
            {
                // The entry is seeded from CoreCharSettingFontType rather than a bare CharSetting,
                // and the CHORD_CHAR references are then laid over it.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(null) { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, ReferenceFileFunc.CHORD_CHAR_BASE_USEED, ReferenceFileFunc.CHORD_CHAR_BASE_FONTTYPE,
                                        ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_DATATYPE, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTSIZE, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTFORECOLOR, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                        ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_HORI, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_BOLD, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_STRIKETHOUGHT, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.CHORD_CHAR_BASE_VETOR_MARGIN,
                                        ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_DATATYPE, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTSIZEX, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTFORECOLOR, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                        ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_HORI, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_SAMLLFONTSIZE, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.CHORD_CHAR_BASE_BITMAP_MARGIN,
                                        ReferenceFileFunc.CHORD_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_CHAR_BASE_BLINK_USEED, ReferenceFileFunc.CHORD_CHAR_BASE_BLINK_SPEED);
            }


            // This is a single object, so null rather than an empty count marks it as missing.
            // Existing effects are not touched.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                    ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_GROUPBOX,
                                    ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_DISTANCE, ReferenceFileFunc.CHORD_COMMEFFECT_SHADOW_DIRECT,
                                    ReferenceFileFunc.CHORD_COMMEFFECT_BLINK_GROUPBOX, ReferenceFileFunc.CHORD_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.CHORD_COMMEFFECT_BLINK_SPEED);
            }

            // Animation belongs to DrawData, not to the layer. Once this method returns,
            // GraphicLayer, Angle, FigureEffects and Animation are non-null, and each of the five
            // lists holds at least one entry.
            if (DrawData.Animation == null)
            {
                DrawData.Animation = new AnimaionLayer();
                // This is the creation routine. Trans_DrawChord applies the same keys to an
                // existing layer through AnimationSettingTrans, so keep each call with its own
                // path.
                AnimationSettingRef(Pdata, DrawData.Animation, DrawDataRefs,
                                        ReferenceFileFunc.CHORD_ANIMATION_MOVE_GROUP, ReferenceFileFunc.CHORD_ANIMATION_MOVE_USEED, ReferenceFileFunc.CHORD_ANIMATION_MOVE_SPEED, ReferenceFileFunc.CHORD_ANIMATION_MOVE_REPEAT, ReferenceFileFunc.CHORD_ANIMATION_MOVE_DEVICETYPES, ReferenceFileFunc.CHORD_ANIMATION_MOVE_DIRECTTYPE, ReferenceFileFunc.CHORD_ANIMATION_MOVE_MAXCOUNT,
                                        ReferenceFileFunc.CHORD_ANIMATION_ROTATE_GROUP, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_USEED, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_SPEED, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_REPEAT, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_DEVICETYPES, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_DIRECTTYPE, ReferenceFileFunc.CHORD_ANIMATION_ROTATE_MAXCOUNT);
            }
        }
    }
}
