/*
 * Fills in the default settings of a GraphicNumberDisplay from a sorted list of reference entries
 * looked up by key constant. The top-level flags (endian change, swap type, text type, discard
 * count, min/max scale) are re-read from the references on every call whenever their default text
 * is present. Each nested part is created and seeded only when it is null or, for the layer lists,
 * empty, so parts already set on the object keep their values. Fill, character, outline, effect
 * and common settings are handed to PropertySetFunc helpers together with this object's key
 * constants. GraphicLayer must exist before any of its members are touched, which is why it is
 * created first.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;


namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        /// <summary>
        /// DrawData is updated in place. Pdata goes only to the fill, character, line and effect
        /// helpers and to the font factory; the security, interlock, offset and script helpers
        /// receive only the references. Each reference key is read through ReferenceFileFunc, and a
        /// missing or empty default leaves the matching field unchanged.
        /// </summary>
        public static void init_GraphicNumberDisplay(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicNumberDisplay DrawData)
        {

            // A missing Address is created with its target type set to device address. An existing
            // Address is kept exactly as it is, including its target type.
            if (DrawData.Address == null)
            {
                DrawData.Address = new AddressData();
                DrawData.Address.AddressType = AddressTargetType.DeviceAddress;
            }

            // The layer and its Angle are created before anything else in it is read. The
            // Background, Char, OutLine and FigureEffects checks further down all dereference
            // GraphicLayer.
            if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
            if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

            // GetRefInfo returns the whole entry, or null when the key is absent. Only a non-empty
            // Default replaces the flag, so an absent key or a Default of "" keeps the current
            // isEndianChange value.
            ReferenceStruct reference_isendianchange = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_ISENDIANCHANGE);
            if (reference_isendianchange != null)
            {
                if (!ExtensionString.IsNullOrEmpty(reference_isendianchange.Default))
                {
                    DrawData.isEndianChange = ExtensionString.ToBool(reference_isendianchange.Default);
                }
            }

            // GetRefDefalut is called up to three times for the same key. The value must be
            // non-empty and pass isNumber. The parsed integer is then cast straight to
            // ByteSwapType, so the stored text is taken as the enum's underlying value; for
            // example, "1" gives the member whose value is 1.
            if (!ExtensionString.IsNullOrEmpty(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SWAPTYPE)))
            {
                if (ExtensionString.isNumber(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SWAPTYPE))) DrawData.SwapType = (ByteSwapType)ExtensionString.ToInteger(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SWAPTYPE));
            }

            // Same null-entry and empty-default guard as the endian flag. The Default is parsed as
            // a boolean by ExtensionString.ToBool.
            ReferenceStruct reference_iUseTextType = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_USETEXTTYPE);
            if (reference_iUseTextType != null)
            {
                if (!ExtensionString.IsNullOrEmpty(reference_iUseTextType.Default))
                {
                    DrawData.UseTextType = ExtensionString.ToBool(reference_iUseTextType.Default);
                }
            }

            // TextType takes the Default text as it is. There is no numeric or boolean parsing,
            // only the non-empty check.
            ReferenceStruct reference_iTextType = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TEXTTYPE);
            if (reference_iTextType != null)
            {
                if (!ExtensionString.IsNullOrEmpty(reference_iTextType.Default))
                {
                    DrawData.TextType = reference_iTextType.Default;
                }
            }

            // DiscardCount needs a present entry with a non-empty, numeric Default. All three
            // checks must pass, or the field keeps its previous value.
            ReferenceStruct reference_discardcount = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISCARDCOUNT);
            if (reference_discardcount != null)
            {
                if (!ExtensionString.IsNullOrEmpty(reference_discardcount.Default))
                {
                    if (ExtensionString.isNumber(reference_discardcount.Default))
                    {
                        // The (byte) cast keeps only the low eight bits in an unchecked context.
                        // So "5" stores 5, while "300" would store 44 (300 − 256).
                        DrawData.DiscardCount = (byte)ExtensionString.ToInteger(reference_discardcount.Default);
                    }
                }
            }

            // The three number-format defaults apply only when NumberDisplay is first created.
            // Unlike the top-level flags, they are not re-applied to an object that already has
            // one.
            if (DrawData.NumberDisplay == null)
            {
                DrawData.NumberDisplay = new NumberExpressionType();

                if (!ExtensionString.IsNullOrEmpty(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE)))
                {
                    // The display type default must be numeric. It is cast to NumberDisplayType
                    // using its integer value.
                    if (ExtensionString.isNumber(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE))) DrawData.NumberDisplay.DisplayType = (NumberDisplayType)ExtensionString.ToInteger(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE));
                }

                if (!ExtensionString.IsNullOrEmpty(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER)))
                {
                    // IntegerNumber is parsed with ToUInteger rather than ToInteger. Whatever
                    // passes isNumber ends up stored as an unsigned value.
                    if (ExtensionString.isNumber(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER))) DrawData.NumberDisplay.IntegerNumber = ExtensionString.ToUInteger(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER));
                }

                // ToZeroString is guarded only by the empty check, with no isNumber test, because
                // its text is parsed as a boolean.
                if (!ExtensionString.IsNullOrEmpty(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING))) DrawData.NumberDisplay.ToZeroString = ExtensionString.ToBool(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING));
            }

            // UseMinMaxScale sits outside any creation check. Like the other top-level flags, it
            // is overwritten on every call whenever its default is non-empty.
            if (!ExtensionString.IsNullOrEmpty(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_USEMINMAXSCALE)))
                DrawData.UseMinMaxScale = ExtensionString.ToBool(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_USEMINMAXSCALE));

            // A new DeviceArea gets start and end values that are both Fixed with static type
            // Tint. StaticValueType is assigned before StringNumberDataToBytes is called because
            // the conversion takes that type as its first argument. Reordering these lines would
            // convert with whatever type a new NumberData holds. If the min default is empty or
            // not numeric, StaticValue is left as the new NumberData has it.
            if (DrawData.DeviceArea == null)
            {
                DrawData.DeviceArea = new NumberAreaValue();
                DrawData.DeviceArea.StartValue = new NumberData();
                DrawData.DeviceArea.StartValue.ValueType = NumberValueType.Fixed;
                DrawData.DeviceArea.StartValue.StaticValueType = ByteDataType.Tint;
                if (!ExtensionString.IsNullOrEmpty(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN)))
                {
                    if (ExtensionString.isNumber(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN))) DrawData.DeviceArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.DeviceArea.StartValue.StaticValueType, ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN));
                }

                // The end value is built like the start value but is read from the device max key.
                // Start and end are checked separately, so one can be set while the other stays
                // unset.
                DrawData.DeviceArea.EndValue = new NumberData();
                DrawData.DeviceArea.EndValue.ValueType = NumberValueType.Fixed;
                DrawData.DeviceArea.EndValue.StaticValueType = ByteDataType.Tint;
                if (!ExtensionString.IsNullOrEmpty(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX)))
                {
                    if (ExtensionString.isNumber(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX))) DrawData.DeviceArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.DeviceArea.EndValue.StaticValueType, ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX));
                }
            }

            // The output area's start and end values come from the scale input min and input max
            // keys. They use the same Fixed/Tint setup and conversion order as the device area.
            if (DrawData.OutputArea == null)
            {
                DrawData.OutputArea = new NumberAreaValue();
                DrawData.OutputArea.StartValue = new NumberData();
                DrawData.OutputArea.StartValue.ValueType = NumberValueType.Fixed;
                DrawData.OutputArea.StartValue.StaticValueType = ByteDataType.Tint;
                if (!ExtensionString.IsNullOrEmpty(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN)))
                {
                    if (ExtensionString.isNumber(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN))) DrawData.OutputArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.OutputArea.StartValue.StaticValueType, ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN));
                }

                // Same pattern for the end value: the type is set first, then a numeric input max
                // default is converted to bytes.
                DrawData.OutputArea.EndValue = new NumberData();
                DrawData.OutputArea.EndValue.ValueType = NumberValueType.Fixed;
                DrawData.OutputArea.EndValue.StaticValueType = ByteDataType.Tint;
                if (!ExtensionString.IsNullOrEmpty(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX)))
                {
                    if (ExtensionString.isNumber(ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX)))
                    {
                        DrawData.OutputArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.OutputArea.EndValue.StaticValueType, ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX));

                    }
                }
            }

            // An empty Background list is replaced by a list holding one blank FillSetting.
            // Init_FillSetting then populates that first element from the background fill, mask
            // and blink keys. A non-empty list is left untouched, so user-defined fills survive a
            // second call.
            if (DrawData.GraphicLayer.Background.Count == 0)
            {
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>()
                                        {
                                            new FillSetting() {}
                                        };
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GROUPBOX
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_TYPE
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_SOLIDFILL
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GRADIENT
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PATTERN
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PATTERNFORECOLOR
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PATTERNBACKCOLOR
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_DEFAULTLIBRARY
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_IMAGEIMAGESTRECH
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_VECTORIMAGESTRECH
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_DEFAULTLIBESTRECH
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_IMAGE_PROJECTFIND
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_IMAGE_FIND
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_VECTOR_PROJECTFIND
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_VECTOR_FIND
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GIF_PROJECTFIND
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GIF_FIND
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_GIF_EDIT
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_DEFALUTLIB
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PART_PROJECTFIND
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_PART_FIND
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BASESHAPEFRAMECOLOR
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BASESHAPEFLATECOLOR
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BASESHAPETYPE
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_MASK_GROUPBOX
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_MASK_TYPE
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_MASK_PATTERN
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_GROUPBOX
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_USEED
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_SPEED
                                    );
            }

            // The single CharSetting comes from CoreCharSettingFontType with false and
            // ModelFontKinds.ALL. Init_CharSetting then applies the vector, bitmap and blink keys;
            // the null arguments fill key slots that this object does not supply.
            if (DrawData.GraphicLayer.Char.Count == 0)
            {
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>
                            {
                                PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL)
                            };
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs
                                    , null
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_FONTTYPE
                                    , null
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTNAME
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTSIZE
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTHSTRECH
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTFORECOLOR
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTBACKCOLOR
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_HORI
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_VERTI
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_BOLD
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_FONTITALIC
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_STRIKETHOUGHT
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_UNDERLINE
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_MARGIN
                                    , null

                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTNAME
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTSIZEX
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTSIZEY
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTFORECOLOR
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_FONTBACKCOLOR
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_HORI
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_VERTI
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_SAMLLFONTSIZE
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_LARGEFONTSIZE
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BITMAP_MARGIN
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_GROUPBOX
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_USEED
                                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_SPEED
                                    );
                // UseChar is forced on after the helper runs, whatever the references said. The
                // data type is then set to Number only for the branch matching the chosen font
                // type. A font type that is neither Vector nor Bitmap leaves both data blocks
                // unchanged.
                DrawData.GraphicLayer.Char[0].UseChar = true;
                if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Vector)
                    DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.Number;
                else if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Bitmap)
                    DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.Number;
            }

            // An empty OutLine list gets one new LineSetting. It is filled from the background
            // frame keys for line use, color, thickness, dash, style and blink.
            if (DrawData.GraphicLayer.OutLine.Count == 0)
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>
                                          {
                                              new LineSetting()
                                          };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_USELINE
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_COLOR
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_THICKNESS
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_DASH
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_LINESTYLE
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_GROUPBOX
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_USEED
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_SPEED
                                      );
            }

            // FigureEffects is created only when null. The shadow and blink defaults are then
            // applied to it by Init_CommonEffect.
            if (DrawData.GraphicLayer.FigureEffects == null)
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs
                                        , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_USED
                                        , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_GROUPBOX
                                        , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_COLOR
                                        , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_DISTANCE
                                        , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_DIRECT
                                        , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_GROUPBOX
                                        , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_USEED
                                        , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_SPEED
                                        );
            }

            // A new CommonSetting passes through five helpers in turn: security authorization,
            // interlock display, offset, script input and script output. Each writes into the same
            // object from its own group of keys. None of them runs when Common already exists.
            if (DrawData.Common == null)
            {
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_GROUPBOX
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_RANK
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_ONLYONECHECK
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_USESAVEHIDE
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_USENOAUTHWINDOW
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_NOAUTHWINDOWID
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_NOAUTHWINDOWIDBUTTON
                                       );
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_GROUPBOX
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_USECONDITION
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_BITNUMBER
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_AREANUMBER
                                       );
                // The offset helper gets only the group box and use-offset keys. No other offset
                // values are read here.
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OFFSET_GROUPBOX
                                       , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OFFSET_USEOFFSET
                                       );
                // Script input and output are set up separately, each from its own group box key
                // and use flag.
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_INPUT_GROUPBOX
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_INPUT_USE
                                      );
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_OUTPUT_GROUPBOX
                                      , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_OUTPUT_USE
                                      );
            }
        }
    }
}
