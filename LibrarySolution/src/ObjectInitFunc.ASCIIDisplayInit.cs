/*
 * Fills in the missing parts of a GraphicASCIIDisplay drawing object, using default values taken
 * from a sorted list of reference entries keyed by string. The method first creates any null
 * address, graphics layer and angle objects. It then reads four scalar defaults (input type, byte
 * swap, byte count and display type) from their reference entries. Next it builds the background
 * fill, character, outline, effect and common settings, handing each to a PropertySetFunc
 * initializer with its own set of reference keys. The four scalar fields are rewritten on every
 * call whenever a usable default exists, but each nested section is built only when it is empty or
 * null, so sections that are already populated keep their values.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Type;
namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// Pdata is passed only to the fill, character, line and effect initializers and to the
        /// character font factory; the security, interlock, offset and script initializers receive
        /// only the reference list and the CommonSetting.
        /// </summary>
        public static void init_GraphicASCIIDisplay(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicASCIIDisplay DrawData)
        {
            // A freshly created address is marked as a device address; an address that already
            // exists keeps its current type.
            if (DrawData.Address == null) { DrawData.Address = new AddressData(); DrawData.Address.AddressType = AddressTargetType.DeviceAddress; }
            // The layer must exist before the next line reads its Angle, and before the
            // Background, Char, OutLine and FigureEffects checks further down.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            {
                // Each lookup sits in its own brace block so that refInfo can be declared again in
                // the next block; a null result skips the whole block and leaves the field
                // unchanged.
                ReferenceStruct refInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_TYPES);
                if (refInfo != null)
                {
                    // Only a numeric default is cast to the enum, so a value such as "2" becomes
                    // (TextInputType)2, while a non-numeric string is ignored rather than
                    // rejected.
                    if (!refInfo.Default.IsNullOrEmpty()) { if (refInfo.Default.isNumber()) DrawData.inputType = (TextInputType)refInfo.Default.ToInteger(); }
                }
            }

            {
                ReferenceStruct refInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_BYTESWAP);
                if (refInfo != null)
                {
                    // Unlike the other three scalar defaults, this one has no isNumber guard; any
                    // non-empty default goes straight to ToBool.
                    if (!refInfo.Default.IsNullOrEmpty()) DrawData.UseSwap = refInfo.Default.ToBool();
                }
            }

            {
                ReferenceStruct refInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_BYTECOUNT);
                if (refInfo != null)
                {
                    // The integer is narrowed to a byte. If ToInteger yields an int above 255, the
                    // unchecked cast keeps only the low 8 bits, so "300" would become 44.
                    if (!refInfo.Default.IsNullOrEmpty()) { if (refInfo.Default.isNumber()) DrawData.TextLength = (byte)refInfo.Default.ToInteger(); }
                }
            }

            {
                ReferenceStruct refInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICASCIIDISPLAY_DISPLAYTYPE);
                if (refInfo != null)
                {
                    // Numeric defaults are cast straight to DisplayType, with the same isNumber
                    // guard used for the input type.
                    if (!refInfo.Default.IsNullOrEmpty()) { if (refInfo.Default.isNumber()) DrawData.DisplayType = (DisplayType)refInfo.Default.ToInteger(); }
                }
            }

            // The background is built only when the list is empty. It is then replaced with a
            // one-element list, and element 0 is initialized from the back-fill reference keys.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting> { new FillSetting() };
                // The key arguments are positional, so their order must match the parameter order
                // of Init_FillSetting; swapping two keys would silently read the wrong reference
                // entry into a fill property.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_TYPE,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_SOLIDFILL,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GRADIENT,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERN,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNFORECOLOR,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PATTERNBACKCOLOR,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBRARY,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGEIMAGESTRECH,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTORIMAGESTRECH,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFAULTLIBESTRECH,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_IMAGE_FIND,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_VECTOR_FIND,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_FIND,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_GIF_EDIT,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_DEFALUTLIB,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_PROJECTFIND,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_PART_FIND,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFRAMECOLOR,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPEFLATECOLOR,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BASESHAPETYPE,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_TYPE,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_MASK_PATTERN,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_USEED,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FILL_BLINK_SPEED);
            }

            // The single character setting starts from the font-type factory's result, called with
            // false and ModelFontKinds.ALL, before the reference defaults are laid over it.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting> { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                // Three positions receive null instead of a key: right after DrawDataRefs, right
                // after the font-type key, and right after the vector margin key. The vector keys
                // come before the bitmap keys, followed by the blink keys.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, null,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_FONTTYPE,
                                                            null,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTNAME,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTSIZE,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTHSTRECH,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTFORECOLOR,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTBACKCOLOR,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_HORI,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_VERTI,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_BOLD,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_FONTITALIC,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_STRIKETHOUGHT,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_UNDERLINE,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_VETOR_MARGIN,
                                                            null,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTNAME,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEX,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTSIZEY,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTFORECOLOR,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_HORI,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_VERTI,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                                                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BITMAP_MARGIN,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICASCIIDISPLAY_CHAR_BASE_BLINK_SPEED);
                // UseChar is forced on after initialization, so it overrides whatever
                // Init_CharSetting left in that flag.
                DrawData.GraphicLayer.Char[0].UseChar = true;
                // This check runs after Init_CharSetting because the font type may come from a
                // reference default. Only the data block that matches the chosen font type is
                // switched to Number; a font type that is neither Vector nor Bitmap leaves both
                // blocks as they are.
                if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Vector) DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.Number;
                else if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Bitmap) DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.Number;
                
            }


            // The outline follows the same rule as the background: only an empty list is replaced
            // with one new LineSetting, which is then initialized from the frame keys.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> { new LineSetting() };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_USELINE,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_COLOR,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_THICKNESS,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_DASH,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_LINESTYLE,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_GROUPBOX,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_USEED,
                                                                ReferenceFileFunc.GRAPHICASCIIDISPLAY_BACK_FREAME_BLINK_SPEED
                                                                );
            }


            // Effects are tested against null rather than an empty count, because FigureEffects is
            // a single CommonEffect object rather than a list.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                // The shadow keys come first, then the blink keys, in the positional order
                // Init_CommonEffect expects.
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_COMMEFFECT_BLINK_SPEED);
            }
            // All five groups below fill the same new CommonSetting. Because they run only when
            // Common was null, an existing CommonSetting gets none of these defaults, even if some
            // of its groups were never set.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                // The authorization group reads its group-box, rank, single-check, save/hide and
                // no-permission-window keys into the CommonSetting.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // The interlock display group reads its use-condition, transition type, bit-number
                // and area-number keys into the same CommonSetting.
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_INTERLOCK_DISPLAY_AREANUMBER);
                // The offset and script groups each take only a group-box key and a use key, so
                // they set no more than whether each feature is on.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_OFFSET_USEOFFSET);
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICASCIIDISPLAY_SCRIPT_OUTPUT_USE);
            }

        }
    }
}
