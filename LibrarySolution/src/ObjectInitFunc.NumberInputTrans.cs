/*
 * Brings a graphic number input object in line with the defaults and limits held in a reference
 * table, keyed by ReferenceFileFunc constants. The object arrives by ref and is changed in place,
 * part by part: number display format, state condition count, byte order, device and input scale
 * ranges, encryption, background fill, characters, outline, effects, common settings and keypad. A
 * part that already exists is passed with its current values to a PropertySetFunc.TransFunc_ call,
 * or is assigned from that call's return value. A missing part is created new and filled by the
 * matching Init_ call, or directly from GetRefDefalut strings. Pdata is used only by the fill,
 * character, line and effect helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;

using sydetro;
using sydetro.Type;




using System.Windows.Threading;



using ProtoBuf;

using ProtoBuf.Meta;
using System.Windows.Interop;

namespace LibrarySolution
{
    public static partial class ObjectInitFunc
    {
        #region GraphicNumberInput&Dispaly
        /// <summary>
        /// 그림 - NumberInput&amp;Dispaly 객체를 ReferenceFile로 부터 Default데이터를 읽어와 세팅하는 함수
        /// </summary>
        public static void Trans_GraphicNumberInput(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicNumberInput DrawData)
        {
            // An existing NumberDisplay is kept, not replaced. Each of its fields goes through a
            // TransFunc_ check together with its reference key and current value, and the returned
            // value is written back into the same field.
            if (DrawData.NumberDisplay != null)
            {
                // DisplayType goes to the enum check as an integer through ToInteger, and the
                // integer returned is cast back to NumberDisplayType before it is stored.
                DrawData.NumberDisplay.DisplayType = (NumberDisplayType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, DrawData.NumberDisplay.DisplayType.ToInteger());
                // The result of the number check is cast to uint to fit IntegerNumber, with the
                // field's current value passed in.
                DrawData.NumberDisplay.IntegerNumber = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDisplay.IntegerNumber);
                // ToZeroString goes through the bool check with its current value passed in.
                DrawData.NumberDisplay.ToZeroString = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDisplay.ToZeroString);
            }
            else
            {
                // When no display settings exist yet, a fresh NumberExpressionType is created.
                // Each of its three fields is overwritten only when the reference table yields a
                // usable default, so a missing default leaves the value the constructor gave.
                DrawData.NumberDisplay = new NumberExpressionType();

                // A null or empty default string for this key skips the assignment entirely and
                // leaves DisplayType as constructed.
                string temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_DISPLAYTYPE);
                if (string.IsNullOrEmpty(temp) == false)
                {
                    // Only numeric text is converted, so a non-numeric default is ignored. A
                    // numeric one such as "2" becomes (NumberDisplayType)2 through ToInteger and
                    // the cast.
                    if (ExtensionString.isNumber(temp))
                        DrawData.NumberDisplay.DisplayType = (NumberDisplayType)temp.ToInteger();
                }

                // IntegerNumber follows the same read, empty check and numeric check, but converts
                // with ToUInteger so the value lands directly in the unsigned field; for example
                // "5" gives 5u.
                temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_INTEGERNUMBER);
                if (string.IsNullOrEmpty(temp) == false)
                {
                    if (ExtensionString.isNumber(temp))
                        DrawData.NumberDisplay.IntegerNumber = temp.ToUInteger();
                }

                // Unlike the two fields above, ToZeroString has no isNumber guard: any non-empty
                // default text is handed to ToBool.
                temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_DISPLAYTYPE_TOZEROSTRING);
                if (string.IsNullOrEmpty(temp) == false)
                    DrawData.NumberDisplay.ToZeroString = temp.ToBool();
            }
            // Trimming of the state condition list runs only when the list has entries. An empty
            // list stays empty and no reference lookup is made for it.
            if (DrawData.StateConditions.Count != 0)
            {
                // GetRefInfo returns the whole reference entry rather than only its default text,
                // and the entry is checked for null before its Default is read.
                var tempRef = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_CONDITIONMAXCOUNTER);
                if (tempRef != null)
                {
                    if (!string.IsNullOrEmpty(tempRef.Default))
                    {
                        // The maximum applies only when Default is numeric. A null entry, an empty
                        // default or non-numeric text leaves every condition in place.
                        if (ExtensionString.isNumber(tempRef.Default))
                        {
                            var value = tempRef.Default.ToInteger();
                            // Extra conditions are removed from the end, so the earliest ones are
                            // kept. For example, with 5 conditions and a default of "3",
                            // remainCount is 2, the loop removes index 4 and then index 3, and
                            // conditions 0 to 2 remain. A list already at or under the maximum is
                            // not touched.
                            if (value < DrawData.StateConditions.Count)
                            {
                                var remainCount = DrawData.StateConditions.Count - value;
                                for (int j = 0; j < remainCount; j++)
                                {
                                    // The count check stops the loop once the list is empty, so
                                    // RemoveAt is not reached with index -1 even when remainCount
                                    // is larger than the list, as happens when the parsed value is
                                    // below zero.
                                    if (DrawData.StateConditions.Count == 0)
                                    {
                                        break;
                                    }
                                    DrawData.StateConditions.RemoveAt(DrawData.StateConditions.Count - 1);
                                }
                            }
                        }
                    }
                }
            }
            // The byte order flag and the swap type are checked on every call, with no create
            // branch. SwapType makes the same integer round trip as DisplayType: ToInteger going
            // in, a cast to ByteSwapType coming out.
            DrawData.isEndianChange = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICNUMBERINPUT_ISENDIANCHANGE, DrawDataRefs, DrawData.isEndianChange);
            DrawData.SwapType = (ByteSwapType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICNUMBERINPUT_SWAPTYPE, DrawDataRefs, DrawData.SwapType.ToInteger());

            // The two ranges below are processed whatever value UseMinMaxScale ends up with.
            DrawData.UseMinMaxScale = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_USEMINMAXSCALE, DrawDataRefs, DrawData.UseMinMaxScale);
            // An existing DeviceArea is only re-checked. A null StartValue or EndValue stays null
            // here and is not created, unlike in the branch that builds a new area.
            if (DrawData.DeviceArea != null)
            {
                if (DrawData.DeviceArea != null)
                {
                    if (DrawData.DeviceArea.StartValue != null)
                    {
                        // The end's stored bytes go to the check together with that end's own
                        // StaticValueType. An existing end therefore keeps its encoding type,
                        // instead of the Tint given to newly built areas.
                        DrawData.DeviceArea.StartValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMIN, DrawDataRefs, DrawData.DeviceArea.StartValue.StaticValue, DrawData.DeviceArea.StartValue.StaticValueType);
                    }
                    if (DrawData.DeviceArea.EndValue != null)
                    {
                        DrawData.DeviceArea.EndValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMAX, DrawDataRefs, DrawData.DeviceArea.EndValue.StaticValue, DrawData.DeviceArea.EndValue.StaticValueType);
                    }
                }
            }
            else
            {
                // A new device range gets two ends that both use NumberValueType.Fixed and
                // ByteDataType.Tint. StaticValue is filled only from a numeric default; otherwise
                // it stays as the NumberData constructor left it.
                DrawData.DeviceArea = new NumberAreaValue();
                DrawData.DeviceArea.StartValue = new NumberData();
                DrawData.DeviceArea.StartValue.ValueType = NumberValueType.Fixed;
                // StaticValueType has to be assigned before the default is converted, because the
                // conversion at the next step reads it to choose the byte encoding.
                DrawData.DeviceArea.StartValue.StaticValueType = ByteDataType.Tint;
                var temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMIN);
                if (string.IsNullOrEmpty(temp) == false)
                {
                    // StringNumberDataToBytes turns the default text into bytes in the Tint type
                    // set just above; for example a default of "0" is stored as the Tint byte form
                    // of 0.
                    if (ExtensionString.isNumber(temp))
                        DrawData.DeviceArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.DeviceArea.StartValue.StaticValueType, temp);
                }

                // EndValue is built the same way from the DEVICEMAX key, whether or not a minimum
                // default was present.
                DrawData.DeviceArea.EndValue = new NumberData();
                DrawData.DeviceArea.EndValue.ValueType = NumberValueType.Fixed;
                DrawData.DeviceArea.EndValue.StaticValueType = ByteDataType.Tint;
                temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_DEVICEMAX);
                if (string.IsNullOrEmpty(temp) == false)
                {
                    if (ExtensionString.isNumber(temp))
                        DrawData.DeviceArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.DeviceArea.EndValue.StaticValueType, temp);
                }
            }

            // InputArea repeats the DeviceArea handling with the INPUTMIN and INPUTMAX keys. As
            // there, existing ends are re-checked only when they are not null.
            if (DrawData.InputArea != null)
            {
                if (DrawData.InputArea != null)
                {
                    if (DrawData.InputArea.StartValue != null)
                    {
                        // As with the device range, the start's current bytes and its
                        // StaticValueType go to the check together.
                        DrawData.InputArea.StartValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMIN, DrawDataRefs, DrawData.InputArea.StartValue.StaticValue, DrawData.InputArea.StartValue.StaticValueType);
                    }
                    if (DrawData.InputArea.EndValue != null)
                    {
                        // The conversion type here is taken from InputArea.EndValue, so this end
                        // is encoded in its own type.
                        DrawData.InputArea.EndValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMAX, DrawDataRefs, DrawData.InputArea.EndValue.StaticValue, DrawData.InputArea.EndValue.StaticValueType);
                    }
                }
            }
            else
            {
                // A new input range is built with Fixed, Tint ends just like the device range, so
                // on a freshly created object both ranges are encoded in the same type.
                DrawData.InputArea = new NumberAreaValue();
                DrawData.InputArea.StartValue = new NumberData();
                DrawData.InputArea.StartValue.ValueType = NumberValueType.Fixed;
                DrawData.InputArea.StartValue.StaticValueType = ByteDataType.Tint;
                var temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMIN);
                if (string.IsNullOrEmpty(temp) == false)
                {
                    if (ExtensionString.isNumber(temp))
                        DrawData.InputArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.InputArea.StartValue.StaticValueType, temp);
                }

                DrawData.InputArea.EndValue = new NumberData();
                DrawData.InputArea.EndValue.ValueType = NumberValueType.Fixed;
                DrawData.InputArea.EndValue.StaticValueType = ByteDataType.Tint;
                // The maximum default is converted only when it is numeric; for example "9999"
                // becomes the Tint byte form of 9999. Empty or non-numeric text leaves
                // EndValue.StaticValue as constructed.
                temp = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERINPUT_SCALE_INPUTMAX);
                if (string.IsNullOrEmpty(temp) == false)
                {
                    if (ExtensionString.isNumber(temp))
                    {
                        DrawData.InputArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.InputArea.EndValue.StaticValueType, temp);
                    }
                }
            }

            // UseEncryption is checked on every call, like the byte order flag, with its current
            // value passed in.
            DrawData.UseEncryption = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICNUMBERINPUT_USEENCRYPTION, DrawDataRefs, DrawData.UseEncryption);

            // Only the first background fill is checked against the reference keys. Any further
            // entries in the Background list are left untouched.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // The keys are positional. The same list, in the same order, is given to
                // Init_FillSetting below, so a change to one call has to be made in the other as
                // well.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_SPEED);
            }
            else
            {
                // An empty background list is replaced by a new list holding a single new
                // FillSetting, which Init_FillSetting then fills. After this branch Background[0]
                // exists either way.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background[0], DrawDataRefs,
                           ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_SOLIDFILL,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GRADIENT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNFORECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PATTERNBACKCOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBRARY,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGEIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTORIMAGESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFAULTLIBESTRECH,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_IMAGE_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_VECTOR_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_GIF_EDIT,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_DEFALUTLIB,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_PROJECTFIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_PART_FIND,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFRAMECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPEFLATECOLOR,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BASESHAPETYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_TYPE,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_MASK_PATTERN,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_GROUPBOX,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_USEED,
                            ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FILL_BLINK_SPEED);
            }

            // Character settings follow the fill pattern: only Char[0] is checked when present.
            // Three key positions receive null instead of a ReferenceFileFunc constant, in both
            // this call and the Init_CharSetting call below.
            if (DrawData.GraphicLayer.Char.Count != 0)
            {
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                     null,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_FONTTYPE,
                     null,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTNAME,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTSIZE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTHSTRECH,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTFORECOLOR,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_HORI,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_VERTI,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_BOLD,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTITALIC,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_UNDERLINE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_MARGIN,
                     null,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTNAME,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEX,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEY,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_HORI,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_VERTI,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_MARGIN,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_USEED,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_SPEED);
            }
            else
            {
                // The new character entry is not a plain CharSetting. It is the object
                // CoreCharSettingFontType builds from Pdata, false and ModelFontKinds.ALL, and
                // Init_CharSetting then applies the reference defaults on top of it.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(null) { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char[0], DrawDataRefs,
                    null,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_FONTTYPE,
                    null,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTNAME,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTSIZE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTHSTRECH,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_HORI,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_VERTI,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_BOLD,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_FONTITALIC,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_STRIKETHOUGHT,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_UNDERLINE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_VETOR_MARGIN,
                    null,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTNAME,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTSIZEY,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTFORECOLOR,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_FONTBACKCOLOR,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_HORI,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_VERTI,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_SAMLLFONTSIZE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_LARGEFONTSIZE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BITMAP_MARGIN,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CHAR_BASE_BLINK_SPEED);
                // The character layer is switched on and its data type is set to Number for
                // whichever font type it ended up with. This has to come after Init_CharSetting,
                // because the FontType read here is the one left by that call. A font type other
                // than Vector or Bitmap gets no data type change.
                DrawData.GraphicLayer.Char[0].UseChar = true;
                if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Vector)
                    DrawData.GraphicLayer.Char[0].Data.Vector.DataType = CharDataType.Number;
                else if (DrawData.GraphicLayer.Char[0].Display.FontType == FontTypes.Bitmap)
                    DrawData.GraphicLayer.Char[0].Data.Bitmap.DataType = CharDataType.Number;
            }
            // The outline uses the same one-entry pattern with the frame keys. OutLine[0] is
            // checked when present; otherwise a list with one new LineSetting is created and
            // initialised with the identical eight keys.
            if (DrawData.GraphicLayer.OutLine.Count != 0)
            {
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_SPEED);
            }
            else
            {
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine[0], DrawDataRefs,
                       ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_USELINE,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_COLOR,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_THICKNESS,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_DASH,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_LINESTYLE,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_GROUPBOX,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_USEED,
                        ReferenceFileFunc.GRAPHICNUMBERINPUT_BACK_FREAME_BLINK_SPEED);
            }

            // Effects are a single object rather than a list, so the test is for null instead of a
            // count. Both branches pass the same eight shadow and blink keys.
            if (DrawData.GraphicLayer.FigureEffects != null)
            {
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_SPEED);
            }
            else
            {
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_USED,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_COLOR,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DISTANCE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_SHADOW_DIRECT,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_USEED,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_COMMEFFECT_BLINK_SPEED);
            }

            // Common receives seven checks: authorisation, click option, display and control
            // interlock, three offset groups, and script input and output. Each Trans call here
            // uses the same keys as its Init counterpart in the else branch.
            if (DrawData.Common != null)
            {
                PropertySetFunc.TransFunc_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // The click option check takes a group key plus keys for the minimum click time
                // flag and value and the confirm window options.
                PropertySetFunc.TransFunc_Security_ClickOption(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTIONGROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_USEMINCLICKTIME,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_MINCLICKTIME,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOW,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                // Display and control interlocks take parallel five-key sets that differ only in
                // DISPLAY versus CONTROL, and are checked one after the other.
                PropertySetFunc.TransFunc_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.TransFunc_InterLock_Control(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_USECONDITION,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_BITNUMBER,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_AREANUMBER);

                // Offsets are handled as three separate calls: general, read and write. Only the
                // write call carries an extra DEVICETIME key.
                PropertySetFunc.TransFunc_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_USEOFFSET);
                PropertySetFunc.TransFunc_Offset_Read(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_USEOFFSET);
                PropertySetFunc.TransFunc_Offset_Writer(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_USEOFFSET,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_DEVICETIME);

                // Script input and output each take just a group key and a use key.
                PropertySetFunc.TransFunc_Script_Input(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_USE);
                PropertySetFunc.TransFunc_Script_Output(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_USE);
            }
            else
            {
                // A new CommonSetting is filled by the Init_ calls in the same order and with the
                // same keys as the check branch above.
                DrawData.Common = new CommonSetting();
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_RANK,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_ONLYONECHECK,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USESAVEHIDE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_USENOAUTHWINDOW,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWID,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                PropertySetFunc.Init_Security_ClickOption(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTIONGROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_USEMINCLICKTIME,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_MINCLICKTIME,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOW,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_CLICKOPTION_CONFIRMWINDOWAUTOHIDE);
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_USECONDITION,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_BITNUMBER,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_DISPLAY_AREANUMBER);
                PropertySetFunc.Init_InterLock_Control(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_USECONDITION,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_TRANSTYPE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_BITNUMBER,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_INTERLOCK_CONTROL_AREANUMBER);

                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_USEOFFSET);
                PropertySetFunc.Init_Offset_Read(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_READ_USEOFFSET);
                // The write offset initialiser takes the same three keys as
                // TransFunc_Offset_Writer above.
                PropertySetFunc.Init_Offset_Write(DrawDataRefs, DrawData.Common,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_USEOFFSET,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_OFFSET_WRITE_DEVICETIME);

                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_INPUT_USE);
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_GROUPBOX,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_SCRIPT_OUTPUT_USE);
            }

            // An existing keypad is passed to TransFunc_KeyPadding through a local variable. A
            // missing one is created and filled by Init_KeyPadding with the same thirteen keys in
            // the same order.
            if (DrawData.Keypad != null)
            {
                KeypadSetting temp = DrawData.Keypad;
                PropertySetFunc.TransFunc_KeyPadding(DrawDataRefs, temp,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEKEYPAD,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENID,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENIDBUTTON,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_XPOS,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_YPOS,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR,                    
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_INPUTSEQUENCE,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEGROUP,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPNO);
            }
            else
            {
                // After this branch Keypad is not null. Together with the other create branches,
                // this means NumberDisplay, both ranges, the first fill, character and outline
                // entries, FigureEffects, Common and Keypad all exist when the method returns
                // normally.
                DrawData.Keypad = new KeypadSetting();
                PropertySetFunc.Init_KeyPadding(DrawDataRefs, DrawData.Keypad,
                   ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEKEYPAD,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENID,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_SCREENIDBUTTON,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_FIXWINDOWLOCATION,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_XPOS,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_YPOS,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR_GROUPBOX,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEAUTOCURSOR,
                    ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_INPUTSEQUENCE,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_USEGROUP,
                     ReferenceFileFunc.GRAPHICNUMBERINPUT_KEYPAD_GROUPNO);
            }
        }
        #endregion
    }
}
