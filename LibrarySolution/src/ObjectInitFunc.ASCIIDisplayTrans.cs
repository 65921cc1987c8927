/*
 * Brings an existing GraphicASCIIDisplay object into line with a table of reference entries
 * (DrawDataRefs), each looked up by a ReferenceFileFunc key constant. It first trims the condition
 * list to a maximum count taken from a reference default. It then re-checks the scalar input and
 * display properties through the PropertySetFunc TransFunc helpers. Each layer (background fill,
 * character, outline, figure effects, common settings) follows one pattern. If the layer already
 * exists, the TransFunc helper reconciles its first element in place. Otherwise a new object is
 * created and the matching Init helper fills it from the same keys, so every layer exists after
 * the call.
 */
using System;
using System.Collections.Generic;
using sydetro.Type;
using sydetro;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region csv 제어

        /// <summary>
        /// Works on DrawData through ref, so each assignment to DrawData's members is made on the
        /// caller's object. Pdata goes only to the fill, character, outline and effect helpers and
        /// to the character constructor. The common-setting helpers receive just the reference
        /// table and the target. The steps run top to bottom, and each region touches a different
        /// member of DrawData.
        /// </summary>
        public static void Trans_GraphicASCIIDisplay(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicASCIIDisplay DrawData)
        {
            #region 조건 처리
            // An empty condition list is left alone, and the reference lookup is skipped.
            if(DrawData.Conditions.Count != 0)
            {
                // Fetches the reference entry that holds the maximum number of conditions. Its
                // Default text is the limit used for trimming below.
                ReferenceStruct cntRefInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_CONDITIONMAXCOUNTER);
                // The trim runs only when the lookup returns an entry. Otherwise the conditions
                // are kept as they are.
                if (cntRefInfo != null)
                {
                    // An empty or null Default leaves the conditions unchanged, as do the checks
                    // nested below.
                    if (!cntRefInfo.Default.IsNullOrEmpty())
                    {
                        // Only a Default that passes isNumber is turned into a count. Any other
                        // text skips the trim without an error.
                        if (cntRefInfo.Default.isNumber())
                        {
                            // The numeric Default becomes the limit that the current condition
                            // count is compared with.
                            int refCnt = cntRefInfo.Default.ToInteger();
                            // Trims only when the list is longer than the limit. A list at or
                            // under the limit is never lengthened or padded.
                            if (refCnt < DrawData.Conditions.Count)
                            {
                                // Number of surplus conditions. For example, 5 conditions with a
                                // limit of 3 gives removeCnt 2, and the loop removes the last two,
                                // leaving the first three.
                                int removeCnt = DrawData.Conditions.Count - refCnt;
                                for (int i = 0; i < removeCnt; i++)
                                {
                                    // Guards the case where removeCnt exceeds the list length, as
                                    // with a negative limit. With a limit of -1 and 2 conditions,
                                    // removeCnt is 3. The list empties after two removals, and the
                                    // third pass breaks before RemoveAt is called on an empty
                                    // list.
                                    if (DrawData.Conditions.Count == 0)
                                        break;

                                    // Removes from the end, so the conditions that are kept stay
                                    // at their original indexes and in their original order.
                                    DrawData.Conditions.RemoveAt(DrawData.Conditions.Count - 1);
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region 텍스트 입력
            // The enum is passed to TransFunc_EnumCheck as an integer, together with its key and
            // the reference table. The integer result is cast back to TextInputType before it is
            // stored.
            DrawData.inputType = (TextInputType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICASCIIINPUT_TYPES, DrawDataRefs
                                , DrawData.inputType.ToInteger());
            // The current UseSwap value goes to TransFunc_BoolCheck with its key, and the returned
            // value replaces it.
            DrawData.UseSwap = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICASCIIINPUT_BYTESWAP, DrawDataRefs, DrawData.UseSwap);
            // TextLength is a byte, so the number returned for its key is narrowed with an
            // explicit byte cast before it is stored.
            DrawData.TextLength = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICASCIIINPUT_BYTECOUNT, DrawDataRefs, DrawData.TextLength);
            #endregion

            #region 텍스트 표시
            // Same integer round trip as inputType. The result of TransFunc_EnumCheck is cast back
            // to DisplayType.
            DrawData.DisplayType = (DisplayType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICASCIIDISPLAY_DISPLAYTYPE, DrawDataRefs
                                            , DrawData.DisplayType.ToInteger());
            #endregion

            #region 채움 색 설정
            // Only the first background element is reconciled. Any further elements in the list
            // are not touched here.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {

                // Passes the existing first background fill with the full set of fill keys. These
                // cover type, solid, gradient and pattern colours, image, vector, GIF and part
                // lookups, base shape, mask and blink. The Init call below receives the same keys
                // in the same order.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_TYPE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_SOLIDFILL
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GRADIENT
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERN
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNFORECOLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNBACKCOLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBRARY
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGEIMAGESTRECH
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTORIMAGESTRECH
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBESTRECH

                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_PROJECTFIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_FIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_PROJECTFIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_FIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_PROJECTFIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_FIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_EDIT
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFALUTLIB
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_PROJECTFIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_FIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFRAMECOLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFLATECOLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPETYPE

                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_TYPE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_PATTERN
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_USEED
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // With no background present, the list is replaced by a new HwCommList, built with
                // a null argument and holding one fresh FillSetting. This lets the Init call below
                // address index 0.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null)
                {
                   new FillSetting()
                };

                // Fills the newly created FillSetting from the reference table, using the same
                // keys as the TransFunc path. A new background and an existing one are therefore
                // driven by one key set.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_TYPE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_SOLIDFILL
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GRADIENT
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERN
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNFORECOLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNBACKCOLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBRARY
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGEIMAGESTRECH
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTORIMAGESTRECH
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBESTRECH

                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_PROJECTFIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_FIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_PROJECTFIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_FIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_PROJECTFIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_FIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_EDIT
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFALUTLIB
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_PROJECTFIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_FIND
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFRAMECOLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFLATECOLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPETYPE

                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_TYPE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_PATTERN
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_USEED
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_SPEED);

            }
            #endregion

            #region 글자색 설정
            // As with the background, only the first character setting is reconciled when one
            // exists.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // Null is passed in three slots where no reference key is supplied. The other
                // arguments are the font type key, the vector font keys, the bitmap font keys and
                // the blink keys, in the order the Init call below also uses.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs
                                            , null
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_FONTTYPE
                                            , null

                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTNAME
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTSIZE
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTHSTRECH
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTFORECOLOR
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTBACKCOLOR
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_HORI
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_VERTI
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_BOLD
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTITALIC
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_STRIKETHOUGHT
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_UNDERLINE
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_MARGIN
                                            , null

                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTNAME
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEX
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEY
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTFORECOLOR
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTBACKCOLOR
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_HORI
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_VERTI
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_LARGEFONTSIZE
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_MARGIN

                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_GROUPBOX
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_USEED
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_SPEED);
                // UseChar is set to true after reconciling, whatever the reference entries
                // contain, so the character layer stays switched on.
                DrawData.GraphicLayer.Char[0].UseChar = true;

                // Once the helper has settled the font type, the data type is set to Number for a
                // vector or bitmap font. Any other font type leaves both data types as they were.
                if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Vector)
                    DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.Number;
                else if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Bitmap)
                    DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.Number;

            }
            else
            {
                // A missing character layer is seeded from CoreCharSettingFontType (with Pdata,
                // false and ModelFontKinds.ALL) rather than from a bare CharSetting. The
                // background and outline branches use plain constructors instead.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(null)
                {
                    PropertySetFunc.CoreCharSettingFontType(Pdata, false, 
                                                ModelFontKinds.ALL)
                };
                // Applies the reference defaults to the new character setting, with the same null
                // slots and key order as the TransFunc call above.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs
                                            , null
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_FONTTYPE
                                            , null

                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTNAME
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTSIZE
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTHSTRECH
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTFORECOLOR
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTBACKCOLOR
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_HORI
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_VERTI
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_BOLD
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTITALIC
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_STRIKETHOUGHT
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_UNDERLINE
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_MARGIN
                                            , null

                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTNAME
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEX
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEY
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTFORECOLOR
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTBACKCOLOR
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_HORI
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_VERTI
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_LARGEFONTSIZE
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_MARGIN

                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_GROUPBOX
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_USEED
                                            , ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_SPEED);
                // Repeats the forced UseChar and the Number data type from the existing-layer
                // branch. Both paths therefore end with the same character layer state.
                DrawData.GraphicLayer.Char[0].UseChar = true;

                // Which data member is updated again depends on the font type that
                // Init_CharSetting leaves in Display.
                if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Vector)
                    DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.Number;
                else if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Bitmap)
                    DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.Number;
            }
            
            #endregion

            #region 외곽선 설정
            // The outline follows the same pattern. Only the first element is reconciled when
            // present, and a missing outline is created with one element.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // Passes the existing outline with its keys for line use, colour, thickness, dash,
                // line style and blink.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_USELINE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_COLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_THICKNESS
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_DASH
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_LINESTYLE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_USEED
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_SPEED);
            }
            else
            {
                // Replaces the empty outline list with a new HwCommList holding one LineSetting,
                // so index 0 exists for the Init call.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null)
                {
                   new LineSetting()
                };

                // Fills the new LineSetting from the same outline keys used in the TransFunc path.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_USELINE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_COLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_THICKNESS
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_DASH
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_LINESTYLE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_USEED
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_SPEED);
            }
            #endregion

            #region 도형효과 설정
            // Figure effects are a single object, not a list, so presence is tested against null
            // rather than by count.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Reconciles the existing effect object with the shadow keys (use, colour,
                // distance, direction) and the blink keys.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_USED
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_COLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DISTANCE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DIRECT

                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_USEED
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // A null effect is replaced by a new CommonEffect before Init runs. This way the
                // Init helper always receives an object.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // Applies the same shadow and blink keys to the new CommonEffect.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_USED
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_COLOR
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DISTANCE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DIRECT

                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_USEED
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_SPEED);
            }
            #endregion

            #region 공통 설정
            // Common settings are also a single object tested against null. Both branches run the
            // same five helpers in the same order, on the same keys.
            if (DrawData.Common != null)
            {
                // Reconciles the object's security authorization values (rank, single check, save
                // and hide, and the no-authorization window id and button) from their keys. Unlike
                // the layer helpers, this one takes no Pdata.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_RANK
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_ONLYONECHECK
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USESAVEHIDE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USENOAUTHWINDOW
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWID
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Reconciles the interlock display settings: condition use, transfer type, bit
                // number and area number.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_USECONDITION
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_BITNUMBER
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_AREANUMBER);

                // Reconciles whether the offset is used.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_USEOFFSET);

                // Reconciles whether script input is used.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_USE);

                // Reconciles whether script output is used, which is the last step for an existing
                // common setting.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // Creates the common setting when it is absent, so the five Init helpers below all
                // write into the same new object.
                DrawData.Common = new CommonSetting();
                // Fills authorization values in the new CommonSetting from the same keys as the
                // TransFunc path.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_RANK
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_ONLYONECHECK
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USESAVEHIDE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USENOAUTHWINDOW
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWID
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Fills interlock display values in the new object.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_USECONDITION
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_BITNUMBER
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_AREANUMBER);

                // Fills the offset use flag in the new object.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_USEOFFSET);

                // Fills the script input use flag in the new object.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_USE);

                // Fills the script output use flag. After this every layer and the common block
                // exist on DrawData.
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_GROUPBOX
                                          , ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_USE);
            }
            #endregion
        }
        #endregion
    }
}
