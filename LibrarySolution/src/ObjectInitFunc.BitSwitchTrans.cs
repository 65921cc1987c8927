/*
 * Normalises one bit-switch drawing object against a set of reference entries, and fills in any
 * part of it that is missing. The method first checks the switch's function and lamp settings. It
 * then handles the background fill, text, outline, effects and common settings in a fixed order.
 * Each part goes down one of two paths: if it already has data, a PropertySetFunc.TransFunc_* call
 * checks that data against DrawDataRefs; if it is missing or empty, it is first replaced with new
 * objects and then a matching Init_* call fills them using the same reference keys. DrawData is
 * passed by ref, so the checked values and any replaced sub-objects reach the caller's variable.
 */
using sydetro;
using System.Collections.Generic;
using System;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        //Trans_GraphicBitSwitch
        public static void Trans_GraphicBitSwitch(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs,
                                                  ref GraphicBitSwitch DrawData)
        {
            //初始化
            if (DrawData.FunctionSetting.Bit.IsNotNull())
            {
                (DrawData.FunctionSetting.Bit.BitFunctions) =
                              (BitFunctionType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICBITSWITCH_BASE_CONTROLTYPE,
                                                DrawDataRefs, (DrawData.FunctionSetting.Bit.BitFunctions).ToInteger());
            }
            // This second null test on Bit guards the lamp block by itself. If Bit is null, the
            // function-type check above and the whole lamp block are both skipped, and Bit is not
            // created here.
            if ((DrawData.FunctionSetting.Bit).IsNotNull())
            {
                // The lamp fields are handled only when a LampCondition object already exists. If
                // it is null, UseLamp, the condition's TransType and UseLampOffset all stay as
                // they are, and no default condition is built. UseLamp is checked first and does
                // not depend on the allowed-type list built below.
                if ((DrawData.FunctionSetting.Bit.LampCondition).IsNotNull())
                {
                    (DrawData.FunctionSetting.Bit.UseLamp) =
                            PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_USED,
                                           DrawDataRefs, DrawData.FunctionSetting.Bit.UseLamp);
                    // Collects the lamp transfer types that the reference entry permits. The list
                    // starts empty, and it stays empty when the reference has no entry. An empty
                    // list means no restriction is applied to the current condition below.
                    var LampList = new sydetro.Type.HwCommList<TranslateType>() { };
                    // Looks up the reference entry that the later TransType enum check also uses.
                    // Its RangeOrList supplies the allowed values, so this list and that check
                    // read from the same source.
                    var LampRef = ReferenceFileFunc.GetRefInfo
                                      (DrawDataRefs,
                                      ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_TRANSTYPE);
                    // When the lookup finds no entry, the loop is skipped and LampList stays
                    // empty. The membership test further down is then bypassed.
                    if (!LampRef.IsNull())
                    {
                        // Walks every element of RangeOrList in order. The order of the elements
                        // decides the order of LampList, but only membership is used afterwards.
                        for (int i = 0; i < LampRef.RangeOrList.Count; i++)
                        {
                            // Each element is cast to TranslateType, so the reference list is read
                            // as a list of lamp transfer type values.
                            var CurItem = (TranslateType)((LampRef.RangeOrList)[i]);
                            // Duplicates are removed by comparing integer values. For example, a
                            // range list of 2, 5, 2 produces a LampList of 2 and 5.
                            if (!LampList.Exists(data => data.ToInteger() == CurItem.ToInteger()))
                                LampList.Add(CurItem);
                        }
                    }
                    // The current condition is tested against the allowed types only when at least
                    // one allowed type was found. With no reference entry, or an empty range, the
                    // existing LampCondition is kept whatever its type.
                    if (LampList.Count != 0)
                    {
                        // Takes a copy of the condition's current transfer type so that the lambda
                        // below compares against a fixed value.
                        var CurType = (DrawData.FunctionSetting.Bit.LampCondition.TransType);
                        // If the current type is not among the allowed ones, the whole
                        // LampCondition is replaced by a fresh BoolCondition, not just its
                        // TransType. Any other data it held is discarded. For example, with
                        // allowed types 0 and 1 and a current type of 3, the condition is rebuilt.
                        // This replacement must come before the TransType enum check that follows,
                        // so that the check runs on the new object's default value. UseLampOffset
                        // is checked afterwards whichever path was taken.
                        if (!LampList.Exists(data => data == CurType))
                        {
                            (DrawData.FunctionSetting.Bit.LampCondition) = new BoolCondition();
                        }
                    }
                    (DrawData.FunctionSetting.Bit.LampCondition.TransType) = (TranslateType)PropertySetFunc.TransFunc_EnumCheck
                                           (ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_TRANSTYPE,
                                           DrawDataRefs, (DrawData.FunctionSetting.Bit.LampCondition.TransType)
                                           .ToInteger());
                    (DrawData.FunctionSetting.Bit.UseLampOffset) =
                           PropertySetFunc.TransFunc_BoolCheck
                               (ReferenceFileFunc.GRAPHICBITSWITCH_BASE_LAMPCONDITION_USEDOFFSET,
                                    DrawDataRefs, (DrawData.FunctionSetting.Bit.UseLampOffset));
                }
            }
            //背景数据 -FillSetting
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // The non-empty branch reads indexes 0 and 1, so it relies on the background list
                // holding two entries. Entry 0 is checked with the ON-named keys and entry 1 with
                // the OFF-named keys, so the list order decides which key set applies to which
                // state. The keys are positional arguments grouped by fill kind (solid, gradient,
                // pattern, library picture, vector, GIF, part, shape, mask, blink), and a missing
                // or swapped argument would tie a key to the wrong parameter.
                PropertySetFunc.TransFunc_FillSetting
                (Pdata, (DrawData.GraphicLayer.Background)[0], DrawDataRefs,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_TYPE,
                //SolidFill
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_SOLIDFILL,
                //Gradient
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GRADIENT,
                //Pattern
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERN,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,
                //DefauleLibrary[PictureUnsted]
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_FIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_FIND,
                //GifUsed
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_EDIT,
                //DefauleLibrary[PictureSted] 
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFALUTLIB,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PART_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PART_FIND,
                //ShapeLibrary
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPETYPE,
                //Mask
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_TYPE,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_PATTERN,
                //Blink
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_USEED,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_SPEED);
                // Takes the same parameter sequence as the call above, with each ON key replaced
                // by its OFF counterpart. The "//SolidFill" marker sits earlier here than in the
                // ON call, but the argument order is identical. Any key added to one call must be
                // added at the same position in the other, and in both Init_FillSetting calls.
                PropertySetFunc.TransFunc_FillSetting
                (Pdata, (DrawData.GraphicLayer.Background)[1], DrawDataRefs,
                //SolidFill
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_TYPE,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_SOLIDFILL,
                //Gradient
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GRADIENT,
                //Pattern
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERN,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR,
                //DefauleLibrary[PictureUnsted]
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_FIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_FIND,
                //GifUsed
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_EDIT,
                //DefauleLibrary[PictureSted] 
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFALUTLIB,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PART_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PART_FIND,
                //ShapeLibrary
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                //Mask
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_TYPE,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_PATTERN,
                //Blink
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_USEED,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                (DrawData.GraphicLayer.Background) = new sydetro.Type.HwCommList<FillSetting>()
                                                     { new FillSetting(), new FillSetting() };

                // On this path the background was empty, so two new FillSetting objects were
                // created, one per state, and the whole list was replaced. Init_FillSetting then
                // fills entry 0 from the ON-named keys. Afterwards the list always has exactly two
                // entries, which matches the two-entry layout the TransFunc branch expects next
                // time.
                PropertySetFunc.Init_FillSetting(Pdata, (DrawData.GraphicLayer.Background)[0], DrawDataRefs,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GROUPBOX,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_TYPE,
                   //SolidFill
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_SOLIDFILL,
                   //Gradient
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GRADIENT,
                   //Pattern
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERN,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERNFORECOLOR,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PATTERNBACKCOLOR,
                   //DefauleLibrary[PictureUnsted]
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFAULTLIBRARY,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_IMAGEIMAGESTRECH,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTORIMAGESTRECH,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFAULTLIBESTRECH,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_FIND,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTOR_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_VECTOR_FIND,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_FIND,
                   //GifUsed
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_GIF_EDIT,
                   //DefauleLibrary[PictureSted] 
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_DEFALUTLIB,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PART_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_PART_FIND,
                   //ShapeLibrary
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPEFRAMECOLOR,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPEFLATECOLOR,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BASESHAPETYPE,
                   //Mask
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_GROUPBOX,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_TYPE,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_MASK_PATTERN,
                   //Blink
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_GROUPBOX,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_USEED,
                   ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FILL_BLINK_SPEED);
                // Fills the second new background entry from the OFF-named keys. It uses the same
                // argument order as the TransFunc call for index 1, so both paths tie each key to
                // the same field.
                PropertySetFunc.Init_FillSetting
                (Pdata, (DrawData.GraphicLayer.Background)[1], DrawDataRefs,
                //SolidFill
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_TYPE,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_SOLIDFILL,
                //Gradient
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GRADIENT,
                //Pattern
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERN,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERNFORECOLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PATTERNBACKCOLOR,
                //DefauleLibrary[PictureUnsted]
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFAULTLIBRARY,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_IMAGEIMAGESTRECH,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTORIMAGESTRECH,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFAULTLIBESTRECH,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_FIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTOR_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_VECTOR_FIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_FIND,
                //GifUsed
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_GIF_EDIT,
                //DefauleLibrary[PictureSted] 
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_DEFALUTLIB,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PART_PROJECTFIND,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_PART_FIND,
                //ShapeLibrary
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPEFRAMECOLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPEFLATECOLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BASESHAPETYPE,
                //Mask
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_TYPE,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_MASK_PATTERN,
                //Blink
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_USEED,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FILL_BLINK_SPEED);
            }
            //文字数据  - CharSetting
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // Text settings follow the same two-entry layout as the background: index 0 uses
                // the ON-named keys and index 1 the OFF-named keys. The arguments are ordered as
                // use flag and font type, then the vector-font group, then the bitmap-font group,
                // then blink. The existing CharSetting objects are checked in place, not replaced.
                PropertySetFunc.TransFunc_CharSetting
                          (Pdata, (DrawData.GraphicLayer.Char)[0], DrawDataRefs,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_USEED,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_FONTTYPE,
                          //Vector
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_DATATYPE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTNAME,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTSIZE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_HORI,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_VERTI,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_BOLD,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTITALIC,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_UNDERLINE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_MARGIN,
                          //BitMap
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_DATATYPE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTNAME,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_HORI,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_VERTI,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_MARGIN,
                          //Blink
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_USEED,
                          ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_SPEED);

                // Checks the second text entry with the OFF-named keys, in the same argument order
                // as the ON call above. Both calls expect the Char list to hold at least two
                // entries.
                PropertySetFunc.TransFunc_CharSetting
                          (Pdata, (DrawData.GraphicLayer.Char)[1], DrawDataRefs,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_USEED,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_FONTTYPE,
                          //Vector
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_DATATYPE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTNAME,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_HORI,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_VERTI,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_BOLD,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_MARGIN,
                          //BitMap
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_HORI,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_VERTI,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,
                          //Blink
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_USEED,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_SPEED);
            }
            else
            {
                (DrawData.GraphicLayer.Char) = new sydetro.Type.HwCommList<CharSetting>()
                                     {  PropertySetFunc.CoreCharSettingFontType(Pdata,false, ModelFontKinds.ALL),
                                        PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };

                // On this path the Char list was empty. It was rebuilt with two CharSettings, each
                // from its own CoreCharSettingFontType call with the arguments false and
                // ModelFontKinds.ALL. These objects come from a PropertySetFunc helper rather than
                // a plain constructor, and Init_CharSetting then fills entry 0 from the ON-named
                // keys.
                PropertySetFunc.Init_CharSetting(Pdata, (DrawData.GraphicLayer.Char)[0], DrawDataRefs,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_USEED,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_FONTTYPE,
                  //Vector
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_DATATYPE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTNAME,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTSIZE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTHSTRECH,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTFORECOLOR,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTBACKCOLOR,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_HORI,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_VERTI,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_BOLD,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_FONTITALIC,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_STRIKETHOUGHT,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_UNDERLINE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_VETOR_MARGIN,
                  //BitMap
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_DATATYPE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTNAME,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEX,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTSIZEY,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTFORECOLOR,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_HORI,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_VERTI,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BITMAP_MARGIN,
                  //Blink
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_GROUPBOX,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_USEED,
                  ReferenceFileFunc.GRAPHICBITSWITCH_ON_CHAR_BASE_BLINK_SPEED);

                // Fills the second newly created text entry from the OFF-named keys. The argument
                // order matches the TransFunc_CharSetting call for index 1.
                PropertySetFunc.Init_CharSetting(Pdata, (DrawData.GraphicLayer.Char)[1], DrawDataRefs,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_USEED,
                ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_FONTTYPE,
                  //Vector
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_DATATYPE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTNAME,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTSIZE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTHSTRECH,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTFORECOLOR,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTBACKCOLOR,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_HORI,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_VERTI,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_BOLD,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_FONTITALIC,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_STRIKETHOUGHT,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_UNDERLINE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_VETOR_MARGIN,
                  //BitMap
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_DATATYPE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTNAME,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEX,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTSIZEY,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTFORECOLOR,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_HORI,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_VERTI,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BITMAP_MARGIN,
                  //Blink
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_GROUPBOX,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_USEED,
                  ReferenceFileFunc.GRAPHICBITSWITCH_OFF_CHAR_BASE_BLINK_SPEED);
            }
            //周边线条样式,背景线样式--->这里是OutLine
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // The outline list uses the same index convention as the fill and text lists:
                // index 0 takes the ON-named frame keys and index 1 the OFF-named frame keys. Each
                // call passes the use flag, colour, thickness, dash, line style and three blink
                // keys, in that order.
                PropertySetFunc.TransFunc_LineSetting(Pdata, (DrawData.GraphicLayer.OutLine)[0], DrawDataRefs,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_SPEED);

                // Checks the second outline entry with the OFF-named frame keys. A non-empty
                // OutLine list must have both entries for this index to exist.
                PropertySetFunc.TransFunc_LineSetting(Pdata, (DrawData.GraphicLayer.OutLine)[1], DrawDataRefs,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_SPEED);
            }
            else
            {
                (DrawData.GraphicLayer.OutLine) = new sydetro.Type.HwCommList<LineSetting>()
                                        { new LineSetting(), new LineSetting() };

                // The outline was empty, so two new LineSetting objects were created and the list
                // was replaced. Init_LineSetting fills the first of them from the ON-named frame
                // keys.
                PropertySetFunc.Init_LineSetting(Pdata, (DrawData.GraphicLayer.OutLine)[0], DrawDataRefs,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_USELINE,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_COLOR,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_THICKNESS,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_DASH,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_LINESTYLE,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_USEED,
                ReferenceFileFunc.GRAPHICBITSWITCH_ON_BACK_FREAME_BLINK_SPEED);

                // Fills the second new outline entry from the OFF-named frame keys. The argument
                // order matches TransFunc_LineSetting, so each key reaches the same field on both
                // paths.
                PropertySetFunc.Init_LineSetting(Pdata, (DrawData.GraphicLayer.OutLine)[1], DrawDataRefs,
                     ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_USELINE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_COLOR,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_THICKNESS,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_DASH,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_LINESTYLE,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICBITSWITCH_OFF_BACK_FREAME_BLINK_SPEED);
            }
            //效果 - FigureEffects
            if (DrawData.GraphicLayer.FigureEffects.IsNotNull())
            {
                // Effects are a single object shared by both switch states, unlike the fill, text
                // and outline lists. This call therefore uses one set of COMMEFFECT keys with no
                // ON or OFF split. The shadow keys (used flag, group box, colour, distance,
                // direction) come before the blink keys.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_USED,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_COLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DISTANCE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DIRECT,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_USEED,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                (DrawData.GraphicLayer.FigureEffects) = new CommonEffect();
                // When no effect object existed, a new CommonEffect was assigned first.
                // Init_CommonEffect then fills it with the same shadow and blink keys that the
                // TransFunc path checks.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_USED,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_COLOR,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DISTANCE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_SHADOW_DIRECT,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_USEED,
                          ReferenceFileFunc.GRAPHICBITSWITCH_COMMEFFECT_BLINK_SPEED);
            }
            //保安设置和操作设置
            if ((DrawData.Common).IsNotNull())
            {
                // The common settings are handled in seven groups, each with its own call: object
                // authorisation, click options, display interlock, control interlock, offset,
                // script input and script output. This call takes the authorisation keys (group
                // box, rank, single-check flag, save-hide flag, no-authorisation window flag, its
                // window id and its button). Unlike the drawing parts, these calls do not take
                // Pdata.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_RANK,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_ONLYONECHECK,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USESAVEHIDE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USENOAUTHWINDOW,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWID,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Checks the click-option group on the existing Common object. The minimum click
                // time is passed together with the flag that turns it on, followed by the
                // confirm-window keys.
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTIONGROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_USEMINCLICKTIME,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_MINCLICKTIME,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOW,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                // Checks the display interlock group: use flag, transfer type, bit number and area
                // number. The control interlock below takes keys with the same shape.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_USECONDITION,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_BITNUMBER,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_AREANUMBER);

                // Checks the control interlock group. It has the same five-key layout as the
                // display interlock, but uses the CONTROL-named keys.
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_USECONDITION,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_TRANSTYPE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_BITNUMBER,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_AREANUMBER);

                // The offset group has only its group box key and its use flag key.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_USEOFFSET);

                // Script input takes its group box key and its use flag key. Script output follows
                // with keys of the same shape.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_USE);

                // This is the last check on an existing Common object. Each of the seven groups is
                // checked once, in the same order as the Init path below.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_USE);
            }
            else
            {
                (DrawData.Common) = new CommonSetting();
                // With no Common object present, a fresh CommonSetting was assigned. The seven
                // Init_* calls then fill it in the same order as the TransFunc_* calls and with
                // identical key arguments, so both paths produce settings covering the same
                // fields. This first call fills the authorisation group.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_RANK,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_ONLYONECHECK,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USESAVEHIDE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_USENOAUTHWINDOW,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWID,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Fills the click-option group of the new CommonSetting, using the same five keys
                // as TransFunc_Security_ClickOption.
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTIONGROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_USEMINCLICKTIME,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_MINCLICKTIME,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOW,
                          ReferenceFileFunc.GRAPHICBITSWITCH_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);


                // Fills the display interlock group of the new settings, using the DISPLAY-named
                // keys.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_USECONDITION,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_TRANSTYPE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_BITNUMBER,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_DISPLAY_AREANUMBER);

                // Fills the control interlock group, using the CONTROL-named keys in the same
                // order as the display interlock call.
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_USECONDITION,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_TRANSTYPE,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_BITNUMBER,
                          ReferenceFileFunc.GRAPHICBITSWITCH_INTERLOCK_CONTROL_AREANUMBER);

                // Fills the offset group from its group box key and its use flag key.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_OFFSET_USEOFFSET);

                // Fills the script input group of the new settings from its two keys.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_INPUT_USE);

                // This is the final step for a newly created Common object. After it, every part
                // of DrawData that this method handles is non-null or non-empty, apart from the
                // function-setting Bit, which is never created here.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                          ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_GROUPBOX,
                          ReferenceFileFunc.GRAPHICBITSWITCH_SCRIPT_OUTPUT_USE);
            }
        }
    }
}
