/*
 * Brings a GraphicASCIIInput drawing object into line with a table of reference entries keyed by
 * ReferenceFileFunc constants. First it trims the condition list to a configured maximum and
 * re-checks the input type, byte swap, text length and encryption flags. Then it visits each
 * sub-block in a fixed order: background fill, character layer, outline, common effect, common
 * settings and keypad. A block that already exists is re-validated by a PropertySetFunc TransFunc_
 * routine; a missing one is created and filled by the matching Init_ routine with the same keys.
 * The input type must be settled before the character block, because a missing character layer is
 * built from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sydetro;
using sydetro.Type;
namespace LibrarySolution
{
    static public partial class ObjectInitFunc
    {
        /// <summary>
        /// Works on DrawData in place, section by section, and returns nothing. Every
        /// PropertySetFunc call receives DrawDataRefs together with GRAPHICASCIIINPUT keys, so each
        /// setting is looked up by key in that sorted list. Pdata is passed only to the fill,
        /// character, line and effect routines, and to the default character factory. The Common
        /// and Keypad routines get the reference list and keys alone.
        /// </summary>
        static public void Trans_GraphicASCIIInput(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicASCIIInput DrawData)
        {
            // With no conditions there is nothing to trim, so the reference lookup is skipped
            // entirely.
            if (DrawData.Conditions.Count != 0)
            {
                // Fetches the reference entry that holds the maximum condition count; if no entry
                // matches the key, the null check below leaves the conditions untouched.
                ReferenceStruct InCounterCondition = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIINPUT_CONDITIONMAXCOUNTER);

                if (InCounterCondition != null)
                {
                    // The maximum is taken from the entry's Default text; an empty Default means
                    // no limit is applied.
                    if (!InCounterCondition.Default.IsNullOrEmpty())
                    {
                        // Only a numeric Default is converted; any other text also leaves the list
                        // as it is.
                        if (InCounterCondition.Default.isNumber())
                        {
                            int ConditionMaxCount = InCounterCondition.Default.ToInteger();


                            // Trimming happens only when the list is longer than the limit. For
                            // example, with 5 conditions and a limit of 3, RemoveCounter is 2 and
                            // the loop removes the entries at index 4 and then index 3, keeping
                            // the first three. A limit of 0 removes every condition.
                            if (ConditionMaxCount < DrawData.Conditions.Count)
                            {
                                // For a negative limit such as -1 with 5 conditions, this gives 6,
                                // which is more than there are entries to remove.
                                int RemoveCounter = DrawData.Conditions.Count - ConditionMaxCount;

                                for (int i = 0; i < RemoveCounter; i++)
                                {
                                    // Stops once the list is empty, so a removal count larger than
                                    // the list (the negative-limit case) cannot call RemoveAt on
                                    // an empty list.
                                    if (DrawData.Conditions.Count == 0) { break; }
                                    // Removes from the end, so the earliest conditions survive and
                                    // no index shifts during the loop.
                                    DrawData.Conditions.RemoveAt(DrawData.Conditions.Count - 1);
                                }
                            }
                        }
                    }
                }
            }




            // The enum is passed to TransFunc_EnumCheck as an integer together with the types key,
            // and the returned integer is cast back to TextInputType. This line must run before
            // the character block, because a missing character layer is created according to
            // inputType.
            DrawData.inputType = (TextInputType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICASCIIINPUT_TYPES, DrawDataRefs, DrawData.inputType.ToInteger());

            // Each check receives the current field value, which is how the existing setting
            // reaches the routine that decides the value to keep.
            DrawData.UseSwap = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICASCIIINPUT_BYTESWAP, DrawDataRefs, DrawData.UseSwap);
            // The checked length is narrowed to byte, so only a result between 0 and 255 keeps its
            // value after the cast.
            DrawData.TextLength = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICASCIIINPUT_BYTECOUNT, DrawDataRefs, DrawData.TextLength);
            
            DrawData.UseEncryption = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICNUMBERINPUT_USEENCRYPTION, DrawDataRefs, DrawData.UseEncryption);
            //Graphic

            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Only the first background fill is re-validated. Any further entries in
                // Background are left as they are. The key list covers fill type, solid, gradient
                // and pattern colours, image, vector, GIF, part and default-library sources, base
                // shape, mask and blink.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GROUPBOX,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_TYPE,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_SOLIDFILL,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GRADIENT,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERN,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNFORECOLOR,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNBACKCOLOR,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBRARY,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGEIMAGESTRECH,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTORIMAGESTRECH,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBESTRECH,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_FIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_FIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_FIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_EDIT,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFALUTLIB,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_FIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFRAMECOLOR,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFLATECOLOR,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPETYPE,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_GROUPBOX,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_TYPE,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_PATTERN,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_GROUPBOX,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_USEED,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty Background list is replaced by a new list holding one default
                // FillSetting. This guarantees that Background[0] exists for the Init call and for
                // later readers.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>()
                    {
                        new FillSetting()
                    };

                // Uses the same keys as the re-check branch, but through Init_FillSetting, which
                // fills the freshly created FillSetting.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GROUPBOX,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_TYPE,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_SOLIDFILL,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GRADIENT,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERN,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNFORECOLOR,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PATTERNBACKCOLOR,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBRARY,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGEIMAGESTRECH,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTORIMAGESTRECH,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFAULTLIBESTRECH,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_IMAGE_FIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_VECTOR_FIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_FIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_GIF_EDIT,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_DEFALUTLIB,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_PROJECTFIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_PART_FIND,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFRAMECOLOR,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPEFLATECOLOR,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BASESHAPETYPE,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_GROUPBOX,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_TYPE,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_MASK_PATTERN,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_GROUPBOX,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_USEED,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FILL_BLINK_SPEED);
            }

            //Char
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                // Re-validates the first character setting only. Three argument slots receive null
                // instead of a key, so no reference entry is consulted for them. The keys then run
                // through the base font type, the vector font options, the bitmap font options and
                // blink.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                null,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_FONTTYPE, null,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTNAME,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTSIZE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTHSTRECH,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTFORECOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_HORI,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_VERTI,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_BOLD,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTITALIC,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_UNDERLINE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_MARGIN, null,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTNAME,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEY,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_HORI,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_VERTI,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_MARGIN,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_GROUPBOX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_USEED,
                ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_SPEED);
                // UseChar is forced on after the check, whatever the character setting held
                // before.
                DrawData.GraphicLayer.Char[0].UseChar = true;

                // The data type is set to Number only on the Data member that matches the checked
                // font type: Vector or Bitmap. Any other font type leaves both data types
                // unchanged.
                if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Vector)
                    DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.Number;

                else if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Bitmap)
                    DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.Number;
            }
            else
            {
                // With no character setting present, a default one is built according to
                // inputType, which was already checked above.
                switch (DrawData.inputType)
                {
                    // An ascii input gets a default built with false and ModelFontKinds.ALL.
                    case TextInputType.ascii:
                        // Assigns a new one-element list, replacing the empty Char list.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>()
                        {
                            PropertySetFunc.CoreCharSettingFontType(Pdata, false,ModelFontKinds.ALL),
                         };
                        break;

                    // A unicode input gets a default built with true and restricted to
                    // ModelFontKinds.VectorFont.
                    case TextInputType.unicode:
                        // Same one-element replacement as the ascii case, differing only in the
                        // factory arguments.
                        DrawData.GraphicLayer.Char = new HwCommList<CharSetting>()
                        {
                            PropertySetFunc.CoreCharSettingFontType(Pdata, true,ModelFontKinds.VectorFont),
                         };
                        break;
                }
                // Fills the newly created Char[0] from the same key set used by the re-check
                // branch above, including the same null slots.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                    null,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_FONTTYPE, null,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTNAME,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTSIZE,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTHSTRECH,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTFORECOLOR,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_HORI,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_VERTI,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_BOLD,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_FONTITALIC,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_UNDERLINE,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_VETOR_MARGIN, null,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTNAME,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEX,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTSIZEY,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_HORI,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_VERTI,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BITMAP_MARGIN,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_USEED,
                     ReferenceFileFunc.GRAPHICASCIIINPUT_CHAR_BASE_BLINK_SPEED);
                // As in the re-check branch, the layer is marked as used once initialised.
                DrawData.GraphicLayer.Char[0].UseChar = true;

                // Repeats the Number data-type rule so that both branches end with the same
                // character state.
                if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Vector)
                    DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.Number;

                else if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Bitmap)
                    DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.Number;
            }
            



            //LineSetting
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                // Re-validates only the first outline entry. The keys cover line on/off, colour,
                // thickness, dash, style and blink.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_SPEED);
            }
            else
            {
                // An empty OutLine list is replaced by a one-element list, so that OutLine[0] is
                // valid for Init_LineSetting.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>()
                {
                    new LineSetting()
                };

                // Initialises the new LineSetting from the same frame keys used for re-validation.
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICASCIIINPUT_BACK_FREAME_BLINK_SPEED);
            }
            //CommEffect
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                // Unlike the list-based blocks, FigureEffects is a single object and is tested for
                // null, not for an empty count. Its keys cover the shadow settings and blink.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_USED,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_GROUPBOX,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_COLOR,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DISTANCE,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DIRECT,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                // A missing effect object is created here so that Init_CommonEffect has an
                // instance to fill.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();

                // Uses the same shadow and blink keys as the re-check branch.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_USED,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_GROUPBOX,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_COLOR,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DISTANCE,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_SHADOW_DIRECT,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_GROUPBOX,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_USEED,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_COMMEFFECT_BLINK_SPEED);
            }


            //Common
            if (DrawData.Common != null)
            {
                // The Common block runs nine routines on the same CommonSetting instance, each
                // with its own group of keys. This one handles the object authority settings:
                // rank, one-time check, save-hide and no-authority window options.
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_GROUPBOX,
                ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_RANK,
                ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_ONLYONECHECK,
                ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USESAVEHIDE,
                ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USENOAUTHWINDOW,
                ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                // Re-checks the click options, covering the minimum click time and the
                // confirmation window settings.
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs,
                                DrawData.Common,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTIONGROUPBOX,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_USEMINCLICKTIME,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_MINCLICKTIME,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOW,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                // Re-checks the display interlock: use-condition, transfer type, bit number and
                // area number.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs,
                                DrawData.Common,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_GROUPBOX,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_USECONDITION,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_TRANSTYPE,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_BITNUMBER,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_AREANUMBER);

                // Re-checks the control interlock with the same kinds of key as the display
                // interlock, but under the control group.
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs,
                                DrawData.Common,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_GROUPBOX,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_USECONDITION,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_TRANSTYPE,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_BITNUMBER,
                                ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_AREANUMBER);

                // The offset handling is split into three calls: general, read and write. Only the
                // write call takes the extra device-time key.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs,
                                 DrawData.Common,
                                 ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_GROUPBOX,
                                 ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_USEOFFSET);
                // Applies the read-offset group key and its use flag.
                PropertySetFunc.TransFunc_Offset_Read(DrawDataRefs,
                               DrawData.Common,
                               ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_GROUPBOX,
                               ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_USEOFFSET);
                // Applies the write-offset keys, including the device-time entry.
                PropertySetFunc.TransFunc_Offset_Writer(DrawDataRefs,
                 DrawData.Common,
                 ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_GROUPBOX,
                 ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_USEOFFSET,
                 ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_DEVICETIME);

                // Script settings come last, with one call for input and one for output, each
                // taking a group key and a use flag.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs,
                   DrawData.Common,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_GROUPBOX,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_USE);
                // Re-checks the script output group and its use flag.
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs,
                                    DrawData.Common,
                                    ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // When Common is missing, a new CommonSetting is created and passed through the
                // Init_ counterparts of the same routines, using the same keys in the same order.
                DrawData.Common = new CommonSetting();

                    // Initialises the authority settings of the new CommonSetting.
                    PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                    // Initialises the click options with the same keys as the re-check branch.
                    PropertySetFunc.Init_Security_ClickOption(DrawDataRefs,
                              DrawData.Common,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTIONGROUPBOX,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_USEMINCLICKTIME,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_MINCLICKTIME,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOW,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                    // Initialises the display interlock group.
                    PropertySetFunc.Init_InterLock_Display(DrawDataRefs,
                              DrawData.Common,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_GROUPBOX,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_USECONDITION,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_TRANSTYPE,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_BITNUMBER,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_DISPLAY_AREANUMBER);

                    // Initialises the control interlock group.
                    PropertySetFunc.Init_InterLock_Control(DrawDataRefs,
                              DrawData.Common,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_GROUPBOX,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_USECONDITION,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_TRANSTYPE,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_BITNUMBER,
                              ReferenceFileFunc.GRAPHICASCIIINPUT_INTERLOCK_CONTROL_AREANUMBER);

                    // Initialises the general offset group.
                    PropertySetFunc.Init_Offset_Setting(DrawDataRefs,
                             DrawData.Common,
                             ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_USEOFFSET);
                    // Initialises the read-offset group.
                    PropertySetFunc.Init_Offset_Read(DrawDataRefs,
                           DrawData.Common,
                           ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_GROUPBOX,
                                                        ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_READ_USEOFFSET);
                    // The Init routine here is named Init_Offset_Write, while the re-check branch
                    // calls TransFunc_Offset_Writer; both take the same three write-offset keys.
                    PropertySetFunc.Init_Offset_Write(DrawDataRefs,
                                        DrawData.Common,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_GROUPBOX,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_USEOFFSET,
                                        ReferenceFileFunc.GRAPHICASCIIINPUT_OFFSET_WRITE_DEVICETIME);

                    // Initialises the script input group.
                    PropertySetFunc.Init_Script_Input(DrawDataRefs,
                   DrawData.Common,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_GROUPBOX,
                   ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_INPUT_USE);
                // Initialises the script output group, the last step of the Common initialisation.
                PropertySetFunc.Init_Script_Output(DrawDataRefs,
                                    DrawData.Common,
                                    ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_GROUPBOX,
                                    ReferenceFileFunc.GRAPHICASCIIINPUT_SCRIPT_OUTPUT_USE);
            }


            // The keypad block follows the same pattern: re-check an existing KeypadSetting, or
            // create and initialise a new one.
            if (DrawData.Keypad != null)
            {
                // The existing keypad is passed to the check through this local variable, not
                // through DrawData.Keypad directly.
                KeypadSetting data = DrawData.Keypad;
                // The keys cover enabling the keypad, its screen id, a fixed window position with
                // X and Y, automatic cursor and input sequence, and the group number settings.
                PropertySetFunc.TransFunc_KeyPadding(DrawDataRefs
                    ,data
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPBOX
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEKEYPAD,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENID,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENIDBUTTON,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_XPOS,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_YPOS,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR,
                                              ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_INPUTSEQUENCE
                                              , ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEGROUP
                                              , ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPNO);
            }
            else
            {
                // Creates the missing keypad so that Init_KeyPadding fills DrawData.Keypad itself.
                DrawData.Keypad = new KeypadSetting();

                // Uses the same keypad keys as the re-check branch. After this, every block the
                // method visits exists on DrawData.
                PropertySetFunc.Init_KeyPadding(DrawDataRefs
                    , DrawData.Keypad
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPBOX
                    , ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEKEYPAD,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENID,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_SCREENIDBUTTON,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_FIXWINDOWLOCATION,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_XPOS,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_YPOS,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEAUTOCURSOR,
                                              ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_INPUTSEQUENCE
                                              , ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_USEGROUP
                                              , ReferenceFileFunc.GRAPHICASCIIINPUT_KEYPAD_GROUPNO);
            }
        }
    }
}
