/*
 * Reconciles one numeric graphic display object with a reference table of string-keyed entries.
 * Where a sub-object already exists, each value is passed with its key and current value to a
 * PropertySetFunc check helper, and the returned value replaces it. Where a sub-object is missing,
 * a new one is built and seeded from the reference default text or through the matching Init_
 * helper. The work runs in a fixed order: number format, a trim of the condition list, byte order
 * and text settings, device and input scale ranges, a second condition trim, the background,
 * character, outline and effect layers, and finally the common settings. All changes are made to
 * the DrawData argument, which is passed by ref, and nothing is returned.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using sydetro;
using sydetro.Type;

namespace LibrarySolution
{
    /// <summary>
    /// 초기화 함수들 & 문자열로 표시하는 공용 함수
    /// </summary>
    public static partial class ObjectInitFunc
    {
        //////////////// 디스플레이
        // 수치 그래픽 표시
        public static void Trans_GraphicNumberDisplay(ProjectData Pdata, SortedList<string, ReferenceStruct> DrawDataRefs, ref GraphicNumberDisplay DrawData)
        {
            // Scratch holder for the GetRefInfo lookups further down (condition limit, text type,
            // second condition limit); each use assigns it before reading it, so its starting
            // value is never read.
            var RefInfo = default(ReferenceStruct);

            #region 기본
            // Existing number format: each of the three fields goes through a check helper with
            // its key and current value. The enum is passed as an integer and cast back, and the
            // digit count is cast to uint, so the helper's result must fit those types.
            if (DrawData.NumberDisplay != null) {
                // 표시방식
                DrawData.NumberDisplay.DisplayType = (NumberDisplayType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE, DrawDataRefs, DrawData.NumberDisplay.DisplayType.ToInteger());
                // 정수자릿수
                DrawData.NumberDisplay.IntegerNumber = (uint)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER, DrawDataRefs, DrawData.NumberDisplay.IntegerNumber);
                // 0표시 문자열
                DrawData.NumberDisplay.ToZeroString = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING, DrawDataRefs, DrawData.NumberDisplay.ToZeroString);
            }
            else {
                // No number format yet: a fresh NumberExpressionType is created, and each field is
                // overwritten only when the reference default text is usable. Otherwise it keeps
                // whatever the constructor gave it.
                DrawData.NumberDisplay = new NumberExpressionType();
                // 표시방식
                string RefDefault = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_DISPLAYTYPE);
                // The display type is taken from the default only when the text is non-empty and
                // numeric. For example "2" becomes (NumberDisplayType)2, while "" or "abc" leaves
                // the constructor value.
                if (!RefDefault.IsNullOrEmpty()) {
                    // isNumber gates the ToInteger conversion, so non-numeric default text is
                    // skipped instead of being converted.
                    if (RefDefault.isNumber())
                        DrawData.NumberDisplay.DisplayType = (NumberDisplayType)RefDefault.ToInteger();
                }
                // 정수자릿수
                RefDefault = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_INTEGERNUMBER);
                // Same pattern for the integer digit count, converted with ToUInteger. For example
                // "5" sets IntegerNumber to 5u.
                if (!RefDefault.IsNullOrEmpty()) {
                    // Only numeric text reaches ToUInteger; anything else keeps the constructor's
                    // digit count.
                    if (RefDefault.isNumber())
                        DrawData.NumberDisplay.IntegerNumber = RefDefault.ToUInteger();
                }
                // 0 표시문자열
                RefDefault = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISPLAYTYPE_TOZEROSTRING);
                // The zero-string flag has no isNumber guard: any non-empty default text is handed
                // to ToBool, and only empty or null text leaves the flag unchanged.
                if (!RefDefault.IsNullOrEmpty()) DrawData.NumberDisplay.ToZeroString = RefDefault.ToBool();
            }

            // 조건설정
            if (DrawData.Conditions.Count != 0) {
                // Caps the condition list at the number in the reference default. The step is
                // skipped when the list is empty, when the entry is missing, or when its default
                // is empty or non-numeric.
                RefInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CONDITIONMAXCOUNTER);
                if (RefInfo != null) {
                    // Both the presence of the entry and non-empty numeric default text are
                    // required before ToInteger is called on it.
                    if (!RefInfo.Default.IsNullOrEmpty()) {
                        if (RefInfo.Default.isNumber()) {
                            int RefCount = RefInfo.Default.ToInteger();
                            // Trimming happens only when the limit is below the current count. For
                            // example, 5 conditions with a default of "3" gives CntDist 2, which
                            // removes index 4 and then index 3 and keeps the first three. A
                            // default of "5" or "8" removes nothing.
                            if (RefCount < DrawData.Conditions.Count) {
                                var CntDist = DrawData.Conditions.Count - RefCount;
                                // The loop counter is only a repeat count; each pass removes
                                // whatever is currently last, so the earliest conditions are the
                                // ones kept.
                                for (int iAxis = 0; iAxis < CntDist; iAxis++) {
                                    // This guard keeps RemoveAt from being called with -1 when
                                    // CntDist exceeds the count. For example, 2 conditions and a
                                    // default of "-1" gives CntDist 3, and the loop breaks after
                                    // two removals.
                                    if (DrawData.Conditions.Count == 0) { break; }
                                    // Removing from the end each time avoids shifting the
                                    // remaining elements and keeps indices valid during the loop.
                                    DrawData.Conditions.RemoveAt(DrawData.Conditions.Count - 1);
                                }
                            }
                        }
                    }
                }
            }

            // The byte order flag, swap type, text mode flag and discard count go through check
            // helpers with their current values. The swap type travels as an integer and is cast
            // back to ByteSwapType.
            DrawData.isEndianChange = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_ISENDIANCHANGE, DrawDataRefs, DrawData.isEndianChange);
            // The enum round-trips through ToInteger, so the helper's result is cast straight back
            // without range checking here.
            DrawData.SwapType = (ByteSwapType)PropertySetFunc.TransFunc_EnumCheck(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SWAPTYPE, DrawDataRefs, DrawData.SwapType.ToInteger());
            // The text mode flag is checked the same way as the other boolean settings, with its
            // current value as the fallback.
            DrawData.UseTextType = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_USETEXTTYPE, DrawDataRefs, DrawData.UseTextType);
            // TextType is handled differently from its neighbours. No check helper is used: the
            // raw reference default is copied in only when the entry exists and is not enabled.
            RefInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_TEXTTYPE);
            // When the entry is absent, or present with IsEnable true, TextType keeps its current
            // value untouched.
            if (RefInfo != null) { if (!RefInfo.IsEnable) { DrawData.TextType = RefInfo.Default; } }
            // The discard count is cast to byte, so the helper's numeric result is narrowed to 0
            // to 255 by the cast.
            DrawData.DiscardCount = (byte)PropertySetFunc.TransFunc_NumberCheck(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_DISCARDCOUNT, DrawDataRefs, DrawData.DiscardCount);

            // 스케일 설정
            DrawData.UseMinMaxScale = PropertySetFunc.TransFunc_BoolCheck(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_USEMINMAXSCALE, DrawDataRefs, DrawData.UseMinMaxScale);
            {
                // 장치 입력영역
                if (DrawData.DeviceArea != null) {
                    // Existing device area: the start and end byte values are each checked with
                    // their own StaticValueType, so the helper is told how to interpret those
                    // bytes. A null start or end is left null here, not created.
                    if (DrawData.DeviceArea != null) {
                        if (DrawData.DeviceArea.StartValue != null) {
                            // The start value uses the device minimum key, and the returned bytes
                            // replace StaticValue.
                            DrawData.DeviceArea.StartValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN, DrawDataRefs, DrawData.DeviceArea.StartValue.StaticValue, DrawData.DeviceArea.StartValue.StaticValueType);
                        }
                        // The end value is checked independently, with the device maximum key, so
                        // a missing start does not stop the end from being checked.
                        if (DrawData.DeviceArea.EndValue != null) {
                            // The end keeps its own StaticValueType, which may differ from the
                            // start's when the area was loaded rather than built here.
                            DrawData.DeviceArea.EndValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX, DrawDataRefs, DrawData.DeviceArea.EndValue.StaticValue, DrawData.DeviceArea.EndValue.StaticValueType);
                        }
                    }
                }
                else {
                    // No device area: both ends are built as Fixed values of type Tint before any
                    // default is read.
                    DrawData.DeviceArea = new NumberAreaValue();
                    DrawData.DeviceArea.StartValue = new NumberData();
                    DrawData.DeviceArea.StartValue.ValueType = NumberValueType.Fixed;
                    // StaticValueType is set before the conversion below because
                    // StringNumberDataToBytes receives it as the type that decides how the default
                    // text is encoded.
                    DrawData.DeviceArea.StartValue.StaticValueType = ByteDataType.Tint;
                    // The minimum default is converted to bytes only when numeric. For example "0"
                    // is encoded as a Tint, while empty or non-numeric text leaves StaticValue as
                    // the new NumberData holds it.
                    string RefDefault = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMIN);
                    if (!RefDefault.IsNullOrEmpty()) {
                        // The conversion reads StartValue.StaticValueType, which is Tint at this
                        // point, so the resulting bytes always follow that type here.
                        if (RefDefault.isNumber())
                            DrawData.DeviceArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.DeviceArea.StartValue.StaticValueType, RefDefault);
                    }
                    // The end value is built the same way and is independent of whether the start
                    // default was usable.
                    DrawData.DeviceArea.EndValue = new NumberData();
                    DrawData.DeviceArea.EndValue.ValueType = NumberValueType.Fixed;
                    // The end also gets Tint before its conversion, for the same reason as the
                    // start.
                    DrawData.DeviceArea.EndValue.StaticValueType = ByteDataType.Tint;
                    // The maximum default follows the same numeric-only rule. For example "100" is
                    // stored as Tint bytes, and "abc" leaves the end value empty.
                    RefDefault = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_DEVICEMAX);
                    if (!RefDefault.IsNullOrEmpty()) {
                        if (RefDefault.isNumber())
                            DrawData.DeviceArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.DeviceArea.EndValue.StaticValueType, RefDefault);
                    }
                }
                // 입력 입력영역
                if (DrawData.OutputArea != null) {
                    // Existing input area: the same per-end check as the device area, using the
                    // INPUTMIN and INPUTMAX keys and each end's own StaticValueType.
                    if (DrawData.OutputArea != null) {
                        // A null start is skipped rather than created, so only the sub-values that
                        // exist are checked.
                        if (DrawData.OutputArea.StartValue != null) {
                            // The returned bytes replace the input area's start StaticValue.
                            DrawData.OutputArea.StartValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN, DrawDataRefs, DrawData.OutputArea.StartValue.StaticValue, DrawData.OutputArea.StartValue.StaticValueType);
                        }
                        // The end value is checked separately, so a null start does not stop the
                        // end from being checked.
                        if (DrawData.OutputArea.EndValue != null) {
                            // The end uses the INPUTMAX key with its own current bytes and type.
                            DrawData.OutputArea.EndValue.StaticValue = PropertySetFunc.TransFunc_NumberCheckBytes(ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX, DrawDataRefs, DrawData.OutputArea.EndValue.StaticValue, DrawData.OutputArea.EndValue.StaticValueType);
                        }
                    }
                }
                else {
                    // No input area: both ends are created as Fixed Tint values, as for the device
                    // area, and then seeded from the INPUTMIN and INPUTMAX defaults.
                    DrawData.OutputArea = new NumberAreaValue();
                    DrawData.OutputArea.StartValue = new NumberData();
                    DrawData.OutputArea.StartValue.ValueType = NumberValueType.Fixed;
                    // The type must be assigned before StringNumberDataToBytes, because it is
                    // passed in as the encoding type.
                    DrawData.OutputArea.StartValue.StaticValueType = ByteDataType.Tint;
                    // The minimum is converted only from non-empty numeric text; otherwise the
                    // start keeps the new NumberData's value.
                    string RefDefault = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMIN);
                    if (!RefDefault.IsNullOrEmpty()) {
                        if (RefDefault.isNumber())
                            DrawData.OutputArea.StartValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.OutputArea.StartValue.StaticValueType, RefDefault);
                    }
                    // The end value is created whether or not the start default was usable.
                    DrawData.OutputArea.EndValue = new NumberData();
                    DrawData.OutputArea.EndValue.ValueType = NumberValueType.Fixed;
                    DrawData.OutputArea.EndValue.StaticValueType = ByteDataType.Tint;
                    // The maximum default is read fresh into the same local variable, so the
                    // start's text does not leak into the end.
                    RefDefault = ReferenceFileFunc.GetRefDefalut(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCALE_INPUTMAX);
                    if (!RefDefault.IsNullOrEmpty()) {
                        // The isNumber check prevents the conversion from ever seeing non-numeric
                        // text.
                        if (RefDefault.isNumber()) {
                            // The encoding again uses Tint because that type was assigned just
                            // above.
                            DrawData.OutputArea.EndValue.StaticValue = DisplayFunc.StringNumberDataToBytes(DrawData.OutputArea.EndValue.StaticValueType, RefDefault);
                        }
                    }
                }
            }

            // 조건목록
            if (DrawData.Conditions.Count != 0) {
                // Repeats the condition cap with the same key and the same removal loop. When the
                // reference entry yields the same number as in the first pass, the list is already
                // at or below it and this pass removes nothing.
                RefInfo = ReferenceFileFunc.GetRefInfo(DrawDataRefs, ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CONDITIONMAXCOUNTER);
                if (RefInfo != null) {
                    if (!RefInfo.Default.IsNullOrEmpty()) {
                        if (RefInfo.Default.isNumber()) {
                            // The limit is re-read from the reference entry rather than reused, so
                            // this pass acts on whatever the entry holds now.
                            int RefCount = RefInfo.Default.ToInteger();
                            // As before, only a limit below the current count causes removals. For
                            // example, 4 conditions with a default of "4" leaves the list as it
                            // is.
                            if (RefCount < DrawData.Conditions.Count) {
                                var CntDist = DrawData.Conditions.Count - RefCount;
                                for (int iAxis = 0; iAxis < CntDist; iAxis++) {
                                    // This guard stops the loop before RemoveAt(-1) when the limit
                                    // is negative and CntDist exceeds the count.
                                    if (DrawData.Conditions.Count == 0) { break; }
                                    // Conditions are removed from the end, keeping the
                                    // lowest-indexed conditions.
                                    DrawData.Conditions.RemoveAt(DrawData.Conditions.Count - 1);
                                }
                            }
                        }
                    }
                }
            }

            #endregion 기본

            #region 그래픽

            // 배경설정 
            // FillSetting
            if (DrawData.GraphicLayer.Background.Count != 0) {
                // Background present: only the first FillSetting is checked against the long key
                // set covering fill type, images, patterns, mask and blink. Any further entries in
                // the list are not touched.
                PropertySetFunc.TransFunc_FillSetting(Pdata, DrawData.GraphicLayer.Background.First(), DrawDataRefs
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
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_SPEED);
            }
            else {
                // Empty background: the list is replaced by a new one holding a single default
                // FillSetting, which Init_FillSetting then seeds from the same keys used in the
                // check branch.
                DrawData.GraphicLayer.Background = new HwCommList<FillSetting>(null) { new FillSetting() };
                // Init is called on the element just created, so First() is guaranteed to find it.
                PropertySetFunc.Init_FillSetting(Pdata, DrawData.GraphicLayer.Background.First(), DrawDataRefs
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
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FILL_BLINK_SPEED);
            }

            // 문자
            if (DrawData.GraphicLayer.Char.Count != 0) {
                // Character layer present: the first CharSetting is checked with the vector and
                // bitmap font keys. null is passed in the positions where no key is supplied.
                PropertySetFunc.TransFunc_CharSetting(Pdata, DrawData.GraphicLayer.Char.First(), DrawDataRefs, null
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_FONTTYPE, null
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
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_MARGIN, null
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
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_SPEED);
                // After the check, the character layer is always switched on, whatever the
                // reference entries held.
                DrawData.GraphicLayer.Char.First().UseChar = true;
                // The active font type decides which data block gets CharDataType.Number. If the
                // font type is neither Vector nor Bitmap, neither block is changed.
                if (DrawData.GraphicLayer.Char.First().Display.FontType == FontTypes.Vector) { DrawData.GraphicLayer.Char.First().Data.Vector.DataType = CharDataType.Number; }
                else if (DrawData.GraphicLayer.Char.First().Display.FontType == FontTypes.Bitmap) { DrawData.GraphicLayer.Char.First().Data.Bitmap.DataType = CharDataType.Number; }
            }
            else {
                // Empty character layer: the single entry comes from CoreCharSettingFontType
                // rather than a plain constructor. It is then seeded by Init_CharSetting with the
                // same keys as the check branch.
                DrawData.GraphicLayer.Char = new HwCommList<CharSetting>(null) { PropertySetFunc.CoreCharSettingFontType(Pdata, false, ModelFontKinds.ALL) };
                // Init runs on the element that CoreCharSettingFontType produced, so any font
                // setup from that call is what the defaults build on.
                PropertySetFunc.Init_CharSetting(Pdata, DrawData.GraphicLayer.Char.First(), DrawDataRefs, null
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_FONTTYPE, null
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
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_VETOR_MARGIN, null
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
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_CHAR_BASE_BLINK_SPEED);
                // Like the check branch, the new character layer is forced on after
                // initialisation.
                DrawData.GraphicLayer.Char.First().UseChar = true;
                // The Number data type is set on the vector or bitmap block according to the font
                // type that Init_CharSetting left in place.
                if (DrawData.GraphicLayer.Char.First().Display.FontType == FontTypes.Vector) { DrawData.GraphicLayer.Char.First().Data.Vector.DataType = CharDataType.Number; }
                else if (DrawData.GraphicLayer.Char.First().Display.FontType == FontTypes.Bitmap) { DrawData.GraphicLayer.Char.First().Data.Bitmap.DataType = CharDataType.Number; }
            }

            // LineSetting
            if (DrawData.GraphicLayer.OutLine.Count != 0) {
                // Outline present: only the first LineSetting is checked with the frame keys for
                // use flag, color, thickness, dash, style and blink.
                PropertySetFunc.TransFunc_LineSetting(Pdata, DrawData.GraphicLayer.OutLine.First(), DrawDataRefs
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_USELINE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_COLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_THICKNESS
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_DASH
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_LINESTYLE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_SPEED);
            }
            else {
                // Empty outline: a single new LineSetting is placed in a fresh list and seeded by
                // Init_LineSetting with the same frame keys.
                DrawData.GraphicLayer.OutLine = new HwCommList<LineSetting>(null) { new LineSetting() };
                PropertySetFunc.Init_LineSetting(Pdata, DrawData.GraphicLayer.OutLine.First(), DrawDataRefs
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_USELINE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_COLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_THICKNESS
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_DASH
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_LINESTYLE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_BACK_FREAME_BLINK_SPEED);
            }

            // Figure effects are a single object rather than a list, so the choice between check
            // and init rests on null instead of Count.
            if (DrawData.GraphicLayer.FigureEffects != null) {
                // Existing effects are checked with the shadow and blink keys.
                PropertySetFunc.TransFunc_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_USED
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_COLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_DISTANCE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_DIRECT
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_SPEED);
            }
            else {
                // Missing effects are created and then initialised with the same shadow and blink
                // keys as the check branch.
                DrawData.GraphicLayer.FigureEffects = new CommonEffect();
                PropertySetFunc.Init_CommonEffect(Pdata, DrawData.GraphicLayer.FigureEffects, DrawDataRefs,
                                ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_USED
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_COLOR
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_DISTANCE
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_SHADOW_DIRECT
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_GROUPBOX
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_USEED
                            , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_COMMEFFECT_BLINK_SPEED);
            }
            #endregion 그래픽

            #region 공통
            // 객체 제어 권한
            if (DrawData.Common != null) {
                // Unlike the graphic sections, both branches here call the same five Init_
                // helpers: security, interlock, offset, script input and script output. The only
                // difference is that the else branch creates the CommonSetting first.
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_RANK
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_ONLYONECHECK
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_USENOAUTHWINDOW
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_NOAUTHWINDOWID
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // 인터락 제어 권한
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_USECONDITION
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_BITNUMBER
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_AREANUMBER);
                //// 터치 시 OFFSET 영역 변경
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OFFSET_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OFFSET_USEOFFSET);
                //// 스크립트 INPUT
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_INPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_INPUT_USE);
                //// 스크립트 OUTPUT
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_OUTPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_OUTPUT_USE);
            }
            else {
                // A new CommonSetting is created before the helpers run, because each of them
                // receives DrawData.Common as its target.
                DrawData.Common = new CommonSetting();
                // 객체 제어 권한
                PropertySetFunc.Init_Security_Auth(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_RANK
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_ONLYONECHECK
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_USESAVEHIDE
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_USENOAUTHWINDOW
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_NOAUTHWINDOWID
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OBJECTAUTH_NOAUTHWINDOWIDBUTTON);
                // 인터락 제어 권한
                PropertySetFunc.Init_InterLock_Display(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_USECONDITION
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_TRANSTYPE
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_BITNUMBER
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_INTERLOCK_DISPLAY_AREANUMBER);
                //// 터치 시 OFFSET 영역 변경
                PropertySetFunc.Init_Offset_Setting(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OFFSET_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_OFFSET_USEOFFSET);
                //// 스크립트 INPUT
                PropertySetFunc.Init_Script_Input(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_INPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_INPUT_USE);
                //// 스크립트 OUTPUT
                PropertySetFunc.Init_Script_Output(DrawDataRefs, DrawData.Common
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_OUTPUT_GROUPBOX
                    , ReferenceFileFunc.GRAPHICNUMBERDISPLAY_SCRIPT_OUTPUT_USE);
            }
            #endregion 공통
        }
    }
}
