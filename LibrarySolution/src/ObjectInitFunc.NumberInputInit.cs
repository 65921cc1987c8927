/*
 * Fills in defaults for a numeric-input graphic object from reference entries looked up by the key
 * constants on ReferenceFileFunc. Nested parts (address, layer, number display, device and input
 * ranges, fill, characters, outline, effects, common settings, keypad) are built and filled only
 * when they are null or their list is empty, so values already on the object are kept. The endian
 * flag, swap type, min/max-scale flag and encryption flag are different: each is overwritten on
 * every call whenever its reference supplies a usable default. Most nested parts are filled in
 * place by PropertySetFunc helpers that receive the target object, DrawDataRefs and the keys to
 * read. GraphicLayer is made sure to exist first, because every later layer block reads through
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
         /// <summary>
         /// DrawData is passed by ref, so every write lands on the caller's variable even if
         /// GraphicNumberInput is a value type. Pdata is passed on only to the fill, character,
         /// line and effect helpers; the common-setting and keypad helpers need only DrawDataRefs.
         /// </summary>
         public static void init_GraphicNumberInput(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicNumberInput DrawData)
         {
             // A missing address is created pointing at a device address. An existing address is
             // left untouched, including its AddressType.
             if (DrawData.Address == null)
             {
                 DrawData.Address = new AddressData();
                 DrawData.Address.AddressType = AddressTargetType.DeviceAddress;
             }
             // GraphicLayer and its Angle must exist before the Background, Char, OutLine and
             // FigureEffects blocks below, which read GraphicLayer without a null check.
             if (DrawData.GraphicLayer == null) DrawData.GraphicLayer = new GraphicsLayer();
             if (DrawData.GraphicLayer.Angle == null) DrawData.GraphicLayer.Angle = new AngleInfo();

             // This key is read through GetRefInfo, which returns the whole entry and is
             // null-checked, rather than through GetRefDefalut like the other scalar keys.
             ReferenceStruct refstr;
             refstr = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_ISENDIANCHANGE);
             // The endian flag changes only if the entry exists and has a non-empty Default;
             // otherwise the object's current value stays.
             if (refstr != null)
             {
                 if (!refstr.Default.IsNullOrEmpty())
                 {
                     DrawData.isEndianChange = refstr.Default.ToBool();
                 }
             }

             string op;
             // The swap type is applied on every call, even when DrawData already had one.
             op = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SWAPTYPE);
             if (!op.IsNullOrEmpty())
             {
                 // Only numeric text is used: it is parsed with ToInteger and cast to
                 // ByteSwapType, and other text is ignored silently. A C# enum cast does not check
                 // that the number names a defined member.
                 if (op.isNumber()) DrawData.SwapType = (ByteSwapType)op.ToInteger();
             }

             // The display-format defaults are read only when NumberDisplay is missing. An
             // existing NumberDisplay keeps its DisplayType, IntegerNumber and ToZeroString even
             // if the references now hold other defaults.
             if (DrawData.NumberDisplay == null)
             {
                 DrawData.NumberDisplay = new NumberExpressionType();

                 string op1;
                 op1 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_DISPLAYTYPE);
                 if (!op1.IsNullOrEmpty())
                 {
                     // As with the swap type, a numeric default such as "2" becomes
                     // (NumberDisplayType)2; non-numeric text leaves the value the constructor
                     // gave.
                     if (op1.isNumber()) DrawData.NumberDisplay.DisplayType = (NumberDisplayType)op1.ToInteger();
                 }

                 string op2;
                 op2 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_INTEGERNUMBER);
                 if (!op2.IsNullOrEmpty())
                 {
                     // IntegerNumber is parsed as unsigned with ToUInteger, after the same
                     // isNumber gate as the signed enum fields.
                     if (op2.isNumber()) DrawData.NumberDisplay.IntegerNumber = op2.ToUInteger();
                 }

                 string op3;
                 op3 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_TOZEROSTRING);
                 // ToZeroString has no isNumber gate: any non-empty default goes straight to
                 // ToBool.
                 if (!op3.IsNullOrEmpty()) DrawData.NumberDisplay.ToZeroString = op3.ToBool();
             }

             string op4;
             op4 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_USEMINMAXSCALE);
             // Like the swap type, UseMinMaxScale is overwritten from the reference on every call,
             // independent of whether the range objects below already exist.
             if (!op4.IsNullOrEmpty()) DrawData.UseMinMaxScale = op4.ToBool();

             // The device range is built only when absent. Its start and end are both NumberData
             // marked Fixed with static type Tint, and each gets a value only from its own
             // reference key.
             if (DrawData.DeviceArea == null)
             {
                 DrawData.DeviceArea = new NumberAreaValue();

                 DrawData.DeviceArea.StartValue = new NumberData();
                 DrawData.DeviceArea.StartValue.ValueType = NumberValueType.Fixed;
                 // StaticValueType must be set before the conversion below, because
                 // StringNumberDataToBytes takes that type to turn the text into bytes. Changing
                 // the type later would leave bytes encoded for Tint.
                 DrawData.DeviceArea.StartValue.StaticValueType = ByteDataType.Tint;
                 string op5;
                 op5 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMIN);
                 if (!op5.IsNullOrEmpty())
                 {
                     // A missing or non-numeric DEVICEMIN default leaves StaticValue as the new
                     // NumberData has it; EndValue is still created below either way.
                     if (op5.isNumber())
                         DrawData.DeviceArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.DeviceArea.StartValue.StaticValueType, op5);
                 }
                 // The end value gets the same Fixed/Tint setup as the start value, with its own
                 // key for the default.
                 DrawData.DeviceArea.EndValue = new NumberData();
                 DrawData.DeviceArea.EndValue.ValueType = NumberValueType.Fixed;
                 DrawData.DeviceArea.EndValue.StaticValueType = ByteDataType.Tint;

                 string op6;
                 op6 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMAX);
                 if (!op6.IsNullOrEmpty())
                 {
                     if (op6.isNumber())
                         DrawData.DeviceArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.DeviceArea.EndValue.StaticValueType, op6);
                 }
             }

             // The input range repeats the device-range construction with the INPUTMIN and
             // INPUTMAX keys. It is likewise built only when absent, so an existing InputArea is
             // never refilled.
             if (DrawData.InputArea == null)
             {
                 DrawData.InputArea = new NumberAreaValue();

                 DrawData.InputArea.StartValue = new NumberData();
                 DrawData.InputArea.StartValue.ValueType = NumberValueType.Fixed;
                 DrawData.InputArea.StartValue.StaticValueType = ByteDataType.Tint;
                 string op7;
                 op7 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMIN);
                 if (!op7.IsNullOrEmpty())
                 {
                     // The value type was set to Tint on the line above, so the INPUTMIN text is
                     // converted as Tint, as for the device range.
                     if (op7.isNumber())
                         DrawData.InputArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.InputArea.StartValue.StaticValueType, op7);
                 }

                 DrawData.InputArea.EndValue = new NumberData();
                 DrawData.InputArea.EndValue.ValueType = NumberValueType.Fixed;
                 DrawData.InputArea.EndValue.StaticValueType = ByteDataType.Tint;

                 string op8;
                 op8 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMAX);
                 if (!op8.IsNullOrEmpty())
                 {
                     if (op8.isNumber())
                         DrawData.InputArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.InputArea.EndValue.StaticValueType, op8);
                 }
             }

             string op9;
             op9 = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_USEENCRYPTION);
             // UseEncryption is reset from its reference on every call whenever a non-empty
             // default exists.
             if (!op9.IsNullOrEmpty()) DrawData.UseEncryption = op9.ToBool();

             // An empty background list is replaced with one fresh FillSetting. Init_FillSetting
             // then fills that element in place from the fill, mask and blink keys instead of
             // returning a new object.
             if (DrawData.GraphicLayer.Background.Count == 0)
             {
                 DrawData.GraphicLayer.Background = new HwCommList<FillSetting> { new FillSetting() };
                 PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_TYPE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_SOLIDFILL, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GRADIENT,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERN, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNFORECOLOR,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNBACKCOLOR, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBRARY,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGEIMAGESTRECH, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTORIMAGESTRECH,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBESTRECH, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_FIND, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_FIND, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_FIND, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_EDIT,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFALUTLIB, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_PROJECTFIND,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_FIND, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFRAMECOLOR,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFLATECOLOR, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPETYPE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_TYPE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_PATTERN,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_USEED,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_SPEED);
             }

             if (DrawData.GraphicLayer.Char.Count == 0)
             {
                 // The single character setting starts from CoreCharSettingFontType(Pdata, false,
                 // ModelFontKinds.ALL) and is then filled in place by Init_CharSetting. The null
                 // arguments are passed in the key slots this object does not supply.
                 DrawData.GraphicLayer.Char = new HwCommList<CharSetting> { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                 PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs, null,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_FONTTYPE,
                      null,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTNAME, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTSIZE,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTHSTRECH, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTFORECOLOR,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_HORI,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_VERTI, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_BOLD,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTITALIC, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_UNDERLINE, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_MARGIN,
                      null,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTNAME, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEX,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEY, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_HORI,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_VERTI, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_MARGIN,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_USEED,
                      ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_SPEED);
                 // UseChar is forced on after Init_CharSetting, so it ends true whatever the
                 // helper set.
                 DrawData.GraphicLayer.Char[0].UseChar = true;

                 // The font type is read after Init_CharSetting has applied the font-type key, so
                 // the type the setting ends with decides which data block is marked as a number.
                 // Font types other than Vector and Bitmap mark neither block.
                 if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Vector)
                     DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.Number;
                 else if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Bitmap)
                     DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.Number;
             }

             // An empty outline list gets one LineSetting, filled in place from the frame keys:
             // use flag, color, thickness, dash, style and blink.
             if (DrawData.GraphicLayer.OutLine.Count == 0)
             {
                 DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting> { new LineSetting() };
                 PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_USELINE, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_COLOR, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_THICKNESS,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_DASH, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_LINESTYLE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_USEED, ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_SPEED);
             }

             // Shadow and blink effects are read only when FigureEffects is missing; an existing
             // effect object is kept as is.
             if (DrawData.GraphicLayer.FigureEffects == null)
             {
                 DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                 PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_USED, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_COLOR, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DISTANCE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DIRECT, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_USEED, ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_SPEED);
             }

             // Every helper in this block writes into the same new CommonSetting, so none can wipe
             // another's fields unless they share one. The block runs only when Common is null, so
             // an existing object keeps all its authority, click, interlock, offset and script
             // settings.
             if (DrawData.Common == null)
             {
                 DrawData.Common = new CommonSetting();
                 PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_ONLYONECHECK,ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USENOAUTHWINDOW,ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);

                 PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTIONGROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_USEMINCLICKTIME,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_MINCLICKTIME, ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOW,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);

                 // Display and control interlocks are filled by separate helpers with parallel key
                 // sets: use condition, trans type, bit number and area number.
                 PropertySetFunc.Init_InterLock_Display(DrawDataRefs,DrawData.Common, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_USECONDITION, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_TRANSTYPE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_BITNUMBER, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_AREANUMBER);
                 PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_USECONDITION, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_TRANSTYPE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_BITNUMBER, ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_AREANUMBER);

                 // The general offset setting comes first, then the read and write offsets, each
                 // from its own group-box and use keys. The write offset also reads a device-time
                 // key.
                 PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_USEOFFSET);
                 PropertySetFunc.Init_Offset_Read(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_USEOFFSET);
                 PropertySetFunc.Init_Offset_Write(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_USEOFFSET, ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_DEVICETIME);
                 // The script input and output use flags are read from their own group-box keys,
                 // after the offsets.
                 PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_USE);
                 PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_USE);
             }

             // The keypad is built only when absent. Init_KeyPadding fills it in place from the
             // keypad, window-position, auto-cursor and group keys.
             if (DrawData.Keypad == null)
             {
                 DrawData.Keypad = new KeypadSetting();
                 PropertySetFunc.Init_KeyPadding(DrawDataRefs, DrawData.Keypad,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEKEYPAD,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENID, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENIDBUTTON,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_XPOS, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_YPOS,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_INPUTSEQUENCE, ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEGROUP,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPNO);
             }
         }
    }
}
