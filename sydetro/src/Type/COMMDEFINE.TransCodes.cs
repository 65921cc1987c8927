/*
 * Builds a fresh HwTypeTransCode for an HwTransID, pairing a software-side CLR type with a
 * hardware-side type name, a byte length and a display name. Each descriptor also carries a
 * description, an example, a range note, an input mode and default-value text. GetTransData is the
 * public entry: its switch replaces an HwLength of 0 with a per-kind default where the case has
 * one, then calls the constructor. The four WPF-typed kinds are passed to the private
 * GetTransDataWpf, which works the same way. Neither method keeps state between calls, and an id
 * that no case lists yields null.
 */
using System;
using System.Collections.Generic;

namespace sydetro.Type
{
    public static partial class COMMDEFINE
    {
        /// <summary>
        /// TransID 별로 Code를 획득 합니다.
        /// </summary>
        public static HwTypeTransCode GetTransData(HwTransID id, int HwLength = 0)
        {
            // Stays null when id matches no case, so callers get null for an unlisted id and must
            // check for it before using the result.
            HwTypeTransCode tdata = null;
            // Each case either keeps a nonzero HwLength from the caller or replaces 0 with the
            // natural width of the hardware type. Cases with no such guard pass HwLength through
            // unchanged, so 0 reaches the constructor for those variable-length kinds.
            switch (id)
            {
                case HwTransID.BYTE_TO_BYTE:
                    // The check only fills in 0, so a caller can widen the field:
                    // GetTransData(BYTE_TO_BYTE, 3) keeps 3, while GetTransData(BYTE_TO_BYTE) gets
                    // 1.
                    if (HwLength == 0) HwLength = 1;
                    // Argument order used throughout: id, software CLR type, hardware type name,
                    // length, display name, description, example, range note, input mode, then
                    // default-value text. Later cases add one or two bool flags, whose meaning is
                    // defined by HwTypeTransCode.
                    tdata = new HwTypeTransCode(id, typeof(byte), "byte", HwLength, "BYTE_TO_BYTE", "SW의 byte을 HW의 1자리 byte로 변환 합니다. 변환이라기 보다는 그대로 사용이 되는것으로 보면 됩니다.", "국제 규격에 의한 1:1 변환 입니다.", "", InputMode.CheckBox, "0");
                    break;
                case HwTransID.BYTES_TO_BYTES:
                    // No default length here. The example text shows a count header before the
                    // payload, so the size depends on the data, and HwLength stays whatever the
                    // caller passed, including 0. ArrayLenSize is read and concatenated into the
                    // description on every call.
                    tdata = new HwTypeTransCode(id, typeof(byte[]), "byte[]", HwLength, "BYTES_TO_BYTES", "SW의 Byte[]를  HW의 Byte[]로 변환 합니다. 배열 형식이므로 Header Length (" + ArrayLenSize.ToString() + ") 후 각 Byte가 반복 됩니다", "데이터가 01 02 03 이면 전체 byte는 00 03 01 02 03 이 됩니다.", "", InputMode.HexInput, "null", false, false);
                    break;
                case HwTransID.BYTES_TO_BYTE:
                    // Unlike BYTES_TO_BYTES, the example shows no count header: 01 02 03 stays 01
                    // 02 03. The field width comes only from the caller's HwLength, which is 0
                    // with the default argument.
                    tdata = new HwTypeTransCode(id, typeof(byte[]), "byte", HwLength, "BYTES_TO_BYTE", "SW의 Byte[]를  HW의 고정된 Byte로 변환 합니다. ", "데이터가 01 02 03 이면 전체 byte는 그대로 01 02 03 이 됩니다.", "", InputMode.HexInput, "null", false, false);
                    break;
                case HwTransID.BOOL_TO_BYTE:
                    // A bool occupies one byte by default. The range note states that bytes other
                    // than 00 and 01 are treated as range errors.
                    if (HwLength == 0) HwLength = 1;
                    tdata = new HwTypeTransCode(id, typeof(bool), "byte", HwLength, "BOOL_TO_BYTE", "SW의 Bool을 HW의 1자리 Byte로 변환 합니다.", "00=false 01=true", "0,1 이외의 값은 자동으로 범위 오류 처리 됩니다.", InputMode.CheckBox, "false");
                    break;
                case HwTransID.BOOLARRAY_TO_BYTE:
                    if (HwLength == 0) HwLength = 1;
                    // The display name spells the kind "BOOL[]_TO_BYTE" while the enum member is
                    // BOOLARRAY_TO_BYTE, so search by id rather than by display text.
                    tdata = new HwTypeTransCode(id, typeof(bool[]), "byte", HwLength, "BOOL[]_TO_BYTE", "SW의 Bool[]을 HW의 1자리 Byte 배열로 변환 합니다.", "배열 개수 | 반복 (00=false 01=true), ", "0,1 이외의 값은 자동으로 범위 오류 처리 됩니다.", InputMode.IntArray, "null", false, true);
                    break;
                case HwTransID.SHORT_TO_BYTE:
                    if (HwLength == 0) HwLength = 1;
                    // Passes the trailing true flag, as SHORT_TO_SHORT, INT_TO_INT and the other
                    // numeric-input kinds do.
                    tdata = new HwTypeTransCode(id, typeof(short), "byte", HwLength, "SHORT_TO_BYTE", "SW의 Short을 HW의 1자리 Byte로 변환 합니다.", "00=false 01=true", "0,1 이외의 값은 자동으로 범위 오류 처리 됩니다.", InputMode.CheckBox, "0", true);
                    break;
                case HwTransID.ENUM_TO_BYTE:
                    if (HwLength == 0) HwLength = 1;
                    // The software type is uint while the hardware width defaults to 1 byte. The
                    // range note says values of 255 and above are flagged. A larger HwLength from
                    // the caller is kept.
                    tdata = new HwTypeTransCode(id, typeof(uint), "byte", HwLength, "ENUM_TO_BYTE", "SW의 EnumData를 HW의 1자리 Byte로 변환 합니다.", "Sw Enum은 2가지 String/값을 가지며, 그중 숫자값을 Byte로 변환 합니다", "255 이상의 값은 자동으로 범위 오류 처리 됩니다.", InputMode.ComboSelect, "0");
                    break;
                case HwTransID.ENUM_TO_USHORT:
                    // The two-byte default follows the ushort hardware type. The range note passed
                    // for this kind is just ".".
                    if (HwLength == 0) HwLength = 2;
                    tdata = new HwTypeTransCode(id,
                        typeof(ushort), "ushort", HwLength, "ENUM_TO_USHORT", "SW의 EnumData를 HW의 2자리 ushort로 변환 합니다.",
                        "Sw Enum은 2가지 String/값을 가지며, 그중 숫자값을 ushort으로 변환 합니다",
                        ".",
                        InputMode.ComboSelect, "0");
                    break;
                case HwTransID.ENUM_TO_UINT:
                    // The default is 4 bytes, matching the 4-byte uint in the description.
                    if (HwLength == 0) HwLength = 4;
                    // Same shape as ENUM_TO_USHORT, with uint as both the software type and the
                    // hardware type name.
                    tdata = new HwTypeTransCode(
                        id,
                        typeof(uint), "uint", HwLength, "ENUM_TO_UINT", "SW의 EnumData를 HW의 4자리 uint로 변환 합니다.",
                        "Sw Enum은 2가지 String/값을 가지며, 그중 숫자값을 uint로 변환 합니다",
                        ".",
                        InputMode.ComboSelect, "0");
                    break;
                case HwTransID.ENUMARRAY_TO_BYTEARRAY:
                    if (HwLength == 0) HwLength = 1;
                    // Here HwLength is the width of one element, not of the whole field. The
                    // example shows count 00 03 followed by three one-byte elements, five bytes in
                    // all with the default width of 1.
                    tdata = new HwTypeTransCode(id, typeof(UInt32), "byte[]", HwLength, "ENUM[]_TO_BYTE[]", "SW의 EnumData 배열을 HW의 1자리 Byte 배열로 변환 합니다. 배열 형식이므로 Header Length (" + ArrayLenSize.ToString() + ") 후 각 Byte가 반복 됩니다", "배열 개수 | 반복, 즉 enum 이 각각 01 02 03이면, 전체값은 00 03 01 02 03 이 됩니다", "255 이상의 값은 자동으로 범위 오류 처리 됩니다.", InputMode.IntArray, "null", false, true);
                    break;
                case HwTransID.ENUMARRAY_TO_USHORTARRAY:
                    if (HwLength == 0) HwLength = 2;
                    // Element width 2. The example 00 02 | 00 01 | 00 02 is a count followed by
                    // two ushort elements, six bytes in total.
                    tdata = new HwTypeTransCode(id, typeof(UInt32), "ushort[]", HwLength, "ENUM[]_TO_USHORT[]", "SW의 EnumData 배열을 HW의 2자리 ushort 배열로 변환 합니다. 배열 형식이므로 Header Length (" + ArrayLenSize.ToString() + ") 후 각 ushort이 반복 됩니다", "배열 개수 | 반복, 즉 enum 이 각각 00 01 00 02이면, 전체값은 00 02 00 01 00 02 이 됩니다", ".", InputMode.IntArray, "null", false, true);
                    break;
                case HwTransID.ENUMARRAY_TO_UINTARRAY:
                    // The default of 4 matches ENUM_TO_UINT and the 4-byte elements in the
                    // description.
                    if (HwLength == 0) HwLength = 4;
                    // Example trace: count 00 02, then 00 00 00 01 and 00 00 00 02, giving ten
                    // bytes for two elements of width 4.
                    tdata = new HwTypeTransCode(id, typeof(UInt32), "uint[]", HwLength, "ENUM[]_TO_UINT[]", "SW의 EnumData 배열을 HW의 4자리 uint 배열로 변환 합니다. 배열 형식이므로 Header Length (" + ArrayLenSize.ToString() + ") 후 각 uint가 반복 됩니다", "배열 개수 | 반복, 즉 enum 이 각각 00 00 00 01 00 00 00 02이면, 전체값은 00 02 00 00 00 01 00 00 00 02 이 됩니다", ".", InputMode.IntArray, "null", false, true);
                    break;
                case HwTransID.STRING_TO_STRING:
                    // No default length: a string is written as its length and then its bytes, so
                    // the size follows the text. For example, 'abcd' becomes 00 04 61 62 63 64,
                    // six bytes.
                    tdata = new HwTypeTransCode(id, typeof(string), "string", HwLength, "STRING_TO_STRING",
                        "SW의 String을 HW의 String으로 변환 합니다. 단 크기가 제한되지 않은 형식이며 배열식으로 표현합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 반복적으로 표현됩니다.",
                        "'abcd'를 변환하면, 길이 = 00 04 | 데이터 = 61 62 63 64 하여 '00 04 61 62 63 64'이 됩니다.",
                        "255 이상의 값은 자동으로 범위 오류 처리 됩니다.", InputMode.Normal, "null", false, true);
                    break;
                case HwTransID.STRINGARRAY_TO_STRINGARRAY:
                    // Nested layout: an outer count, then each element in the STRING_TO_STRING
                    // form. Two copies of 'abcd' give 2 + (2+4) + (2+4) = 14 bytes, as in the
                    // example.
                    tdata = new HwTypeTransCode(id, typeof(string[]), "string[]", HwLength,
                        "STRING[]_TO_STRING[]",
                        "SW의 String[]을 HW의 String[]으로 변환 합니다. 단 크기가 제한되지 않은 형식이며 배열식으로 표현합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 반복적으로 표현됩니다.",
                        "'abcd', 'abcd'를 변환하면, 배열길이 = 00 02 | 문자열0번 길이 = 00 04 | 문자열 0번 데이터 = 61 62 63 64 | 문자열1번 길이 = 00 04 | 문자열 1번 데이터 = 61 62 63 64 하여 '00 02 00 04 61 62 63 64 00 04 61 62 63 64'이 됩니다.",
                        "", InputMode.Normal, "null", false, true);
                    break;
                case HwTransID.STRING_TO_CHAR:
                    // A fixed-size string with no default length, so the width comes only from the
                    // caller. The example assumes 6 and pads 'abcd' with two 00 bytes. The default
                    // text here is a quoted empty literal rather than "null".
                    tdata = new HwTypeTransCode(id, typeof(string), "char", HwLength, "STRING_TO_CHAR", "SW의 String을 HW의 고정된크기의 Char로 변환 합니다.", "총 6자리며 'abcd'를 변환하면, '61 62 63 64 00 00'이 됩니다.", "지정된 byte 수 이상 입력되면 오류로 표시합니다.", InputMode.Normal, "\"\"");
                    break;
                case HwTransID.STRING_TO_VERSION:
                    // The four-byte default is the description's two one-byte parts plus one
                    // two-byte part.
                    if (HwLength == 0) HwLength = 4;
                    tdata = new HwTypeTransCode(id, typeof(string), "version", HwLength, "STRING_TO_VERSION", "SW의 String을 HW의 Version으로 변환 합니다. 총 4Byte (byte,byte,short) 이며, 1byte.1byte.2byte의 3자리 버전 형식 입니다.", "'1.2.5'를 변환하면, '01 02 00 50'이 됩니다.", "", InputMode.VersionInput, "\"\"");
                    break;
                case HwTransID.SHORT_TO_SHORT:
                    if (HwLength == 0) HwLength = 2;
                    // The range note is built at run time from short.MinValue and short.MaxValue,
                    // giving -32768 and 32767. The numeric cases below repeat this pattern with
                    // their own type's limits.
                    tdata = new HwTypeTransCode(id, typeof(short), "short", HwLength, "SHORT_TO_SHORT",
                        "SW의 short형 을 HW의 short로 변환 합니다.", "국제 규격에 의한 1:1 변환 입니다.",
                        short.MinValue.ToString() + " 보다 작거나 " + short.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.NumberInputMode, "0", true);
                    break;
                case HwTransID.USHORT_TO_USHORT:
                    if (HwLength == 0) HwLength = 2;
                    tdata = new HwTypeTransCode(id, typeof(ushort), "ushort", HwLength, "USHORT_TO_USHORT",
                        "SW의 ushort형 을 HW의 ushort로 변환 합니다.",
                        "국제 규격에 의한 1:1 변환 입니다.",
                        ushort.MinValue.ToString() + " 보다 작거나 " + ushort.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.NumberInputMode, "0", true);
                    break;
                case HwTransID.INT_TO_INT:
                    if (HwLength == 0) HwLength = 4;
                    // Four-byte default; the note is built from int.MinValue and int.MaxValue,
                    // -2147483648 and 2147483647.
                    tdata = new HwTypeTransCode(id, typeof(int), "int", HwLength, "INT_TO_INT",
                        "SW의 int형 을 HW의 int로 변환 합니다.", "국제 규격에 의한 1:1 변환 입니다.",
                        int.MinValue.ToString() + " 보다 작거나 " + int.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.NumberInputMode, "0", true);
                    break;
                case HwTransID.UINT_TO_UINT:
                    if (HwLength == 0) HwLength = 4;
                    tdata = new HwTypeTransCode(id, typeof(uint), "uint", HwLength, "UINT_TO_UINT",
                        "SW의 uint형 을 HW의 uint로 변환 합니다.",
                        "국제 규격에 의한 1:1 변환 입니다.",
                        uint.MinValue.ToString() + " 보다 작거나 " + uint.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.NumberInputMode, "0", true);
                    break;
                case HwTransID.ULONG_TO_ULONG:
                    // Eight-byte default for ulong. ulong.MinValue renders as 0 in the range note.
                    if (HwLength == 0) HwLength = 8;
                    tdata = new HwTypeTransCode(id, typeof(ulong), "ulong", HwLength, "ULONG_TO_ULONG",
                        "SW의 ulong형을 HW의 ulong으로 변환 합니다.",
                        "국제 규격에 의한 1:1 변환 입니다.",
                        ulong.MinValue.ToString() + " 보다 작거나 " + ulong.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.NumberInputMode, "0", true);
                    break;
                case HwTransID.FLOAT_TO_FLOAT:
                    if (HwLength == 0) HwLength = 4;
                    // float.MinValue.ToString() is formatted with the current culture, so the
                    // range-note text can vary between machines. The default "0.0F" is passed as
                    // text, not as a number.
                    tdata = new HwTypeTransCode(id, typeof(float), "float", HwLength, "FLOAT_TO_FLOAT", "SW의 float를 HW의 float로 변환 합니다.",
                        "국제 규격에 의한 1:1 변환 입니다.",
                        float.MinValue.ToString() + " 보다 작거나 " + float.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.NumberInputMode, "0.0F", true);
                    break;
                case HwTransID.DOUBLE_TO_DOUBLE:
                    if (HwLength == 0) HwLength = 8;
                    tdata = new HwTypeTransCode(id, typeof(double), "double", HwLength, "DOUBLE_TO_DOUBLE",
                        "SW의 double형 을 HW의 double로 변환 합니다.",
                        "국제 규격에 의한 1:1 변환 입니다.",
                        double.MinValue.ToString() + " 보다 작거나 " + double.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.NumberInputMode, "0.0", true);
                    break;
                case HwTransID.DOUBLE_TO_FLOAT:
                    if (HwLength == 0) HwLength = 4;
                    // The software type is double but the hardware type is float. The width
                    // default is 4, the size of a float, and the range note uses float limits
                    // because those bound what fits on the hardware side.
                    tdata = new HwTypeTransCode(id, typeof(double), "float", HwLength, "DOUBLE_TO_FLOAT", "SW의 double형 을 HW의 float로 변환 합니다.",
                        "SW Double 품질을 HW Float 품질로 변환 합니다.",
                        float.MinValue.ToString() + " 보다 작거나 " + float.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.NumberInputMode, "0.0", true);
                    break;
                case HwTransID.SHORTARRRAY_TO_SHORTARRAY:
                    if (HwLength == 0) HwLength = 2;
                    // For array kinds HwLength is the width of each element, here 2 per short. The
                    // description puts the ArrayLenSize header before the repeated elements.
                    tdata = new HwTypeTransCode(id, typeof(short[]), "short[]", HwLength, "SHORT[]_TO_SHORT[]", "SW의 short[]형 을 HW의 short[]로 변환 합니다.",
                        "배열 크기(" + ArrayLenSize.ToString() + ")후 각 데이터(short) 반복",
                        "각 값이 " + short.MinValue.ToString() + " 보다 작거나 " + short.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.IntArray, "null", true, true);
                    break;
                case HwTransID.USHORTARRRAY_TO_USHORTARRAY:
                    if (HwLength == 0) HwLength = 2;
                    // Element width 2 for ushort, with a range note from 0 to 65535.
                    tdata = new HwTypeTransCode(id, typeof(ushort[]), "ushort[]", HwLength, "USHORT[]_TO_USHORT[]", "SW의 ushort[]형 을 HW의 ushort[]로 변환 합니다.", "배열 크기(" + ArrayLenSize.ToString() + ")후 각 데이터(ushort) 반복",
                        "각 값이 " + ushort.MinValue.ToString() + " 보다 작거나 " + ushort.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.IntArray, "null", true, true);
                    break;
                case HwTransID.INTARRAY_TO_INTARRAY:
                    if (HwLength == 0) HwLength = 4;
                    // Element width 4 for int.
                    tdata = new HwTypeTransCode(id, typeof(int[]), "int[]", HwLength, "INT[]_TO_INT[]", "SW의 int[]형 을 HW의 int[]로 변환 합니다.",
                        "배열 크기(" + ArrayLenSize.ToString() + ")후 각 데이터(int) 반복",
                        "각 값이 " + int.MinValue.ToString() + " 보다 작거나 " + int.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.IntArray, "null", true, true);
                    break;
                case HwTransID.UINTARRAY_TO_UINTARRAY:
                    if (HwLength == 0) HwLength = 4;
                    tdata = new HwTypeTransCode(id, typeof(uint[]), "uint[]", HwLength, "UINT[]_TO_UINT[]", "SW의 uint[]형 을 HW의 uint[]로 변환 합니다.", "배열 크기(" + ArrayLenSize.ToString() + ")후 각 데이터(uint) 반복",
                        "각 값이 " + uint.MinValue.ToString() + " 보다 작거나 " + uint.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.IntArray, "null", true, true);
                    break;
                case HwTransID.FLOATARRAY_TO_FLOATARRAY:
                    if (HwLength == 0) HwLength = 4;
                    // The float and double array kinds use InputMode.DoubleArray, where the
                    // integer arrays above use IntArray.
                    tdata = new HwTypeTransCode(id, typeof(float[]), "float[]", HwLength, "FLOAT[]_TO_FLOAT[]", "SW의 float[]형 을 HW의 float[]로 변환 합니다.",
                        "배열 크기(" + ArrayLenSize.ToString() + ")후 각 데이터(float) 반복",
                        "각 값이 " + float.MinValue.ToString() + " 보다 작거나 " + float.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.DoubleArray, "null", true, true);
                    break;
                case HwTransID.DOUBLEARRAY_TO_DOUBLEARRAY:
                    if (HwLength == 0) HwLength = 8;
                    // Eight bytes per double element.
                    tdata = new HwTypeTransCode(id, typeof(double[]), "double[]", HwLength, "DOUBLE[]_TO_DOUBLE[]", "SW의 double[]형 을 HW의 double[]로 변환 합니다.",
                        "배열 크기(" + ArrayLenSize.ToString() + ")후 각 데이터(DOUBLE) 반복",
                        "각 값이 " + double.MinValue.ToString() + " 보다 작거나 " + double.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.DoubleArray, "null", true, true);
                    break;
                case HwTransID.DOUBLEARRAY_TO_FLOATARRAY:
                    if (HwLength == 0) HwLength = 4;
                    // The software side holds double[], but each hardware element is a 4-byte
                    // float, so the default element width is 4 and the range note uses float
                    // limits.
                    tdata = new HwTypeTransCode(id, typeof(double[]), "float[]", HwLength, "DOUBLE[]_TO_FLOAT[]", "SW의 double[]형 을 HW의 float[]로 변환 합니다.",
                        "배열 크기(" + ArrayLenSize.ToString() + ")후 각 데이터(FLOAT) 반복",
                        "각 값이 " + float.MinValue.ToString() + " 보다 작거나 " + float.MaxValue.ToString() + "이상 입력되면 오류로 표시합니다.", InputMode.DoubleArray, "null", true, true);
                    break;
                case HwTransID.DATETIME_TO_UINT:
                    if (HwLength == 0) HwLength = 4;
                    // The hardware value is a 4-byte Unix time, per the description. The default
                    // text "DateTime.Now" is passed as a string and is not evaluated here.
                    tdata = new HwTypeTransCode(id, typeof(DateTime), "uint", HwLength, "DATETIME_TO_UINT", "SW의 DateTime형 을 HW의 unit로 변환 합니다. UnixTime으로의 변환 입니다.", "표준 Unix Time 참조", "", InputMode.DateTime_FULL, "DateTime.Now", false, false);
                    break;
                case HwTransID.DATETIME_TO_LONG:
                    if (HwLength == 0) HwLength = 8;
                    // Same as DATETIME_TO_UINT, but the hardware value is an 8-byte long.
                    tdata = new HwTypeTransCode(id, typeof(DateTime), "long", HwLength, "DATETIME_TO_LONG", "SW의 DateTime형 을 HW의 long로 변환 합니다. UnixTime으로의 변환 입니다.", "표준 Unix Time 참조", "", InputMode.DateTime_FULL, "DateTime.Now", false, false);
                    break;
                case HwTransID.FLOAT_TO_SHORT:
                    if (HwLength == 0) HwLength = 2;
                    // Fixed point with one decimal: the description scales by 10 into a short, so
                    // 10.0 becomes 100. By that scaling, the short range covers -3276.8 to 3276.7.
                    tdata = new HwTypeTransCode(id, typeof(float), "short", HwLength, "FLOAT_TO_SHORT", "SW의 float형을 HW의 short로 변환 합니다. 고정 소수점 1자리를 사용하는 형식입니다. *10 /10을 하여 사용합니다. ",
                        "float 10.0 => 100(short)",
                        "", InputMode.NumberInputMode, "0.0F", true);
                    break;
                case HwTransID.FLOAT_TO_USHORT:
                    if (HwLength == 0) HwLength = 2;
                    // The unsigned counterpart of FLOAT_TO_SHORT: 10.0 becomes 100. By the same
                    // *10 scaling, the top value is 6553.5.
                    tdata = new HwTypeTransCode(id, typeof(float), "ushort", HwLength, "FLOAT_TO_USHORT", "SW의 float형을 HW의 ushort로 변환 합니다. 0이 넘으며, 고정 소수점 1자리를 사용하는 형식입니다. *10 /10을 하여 사용합니다. ", "float 10.0 => 100(ushort)", "", InputMode.NumberInputMode, "0.0F", true);
                    break;
                case HwTransID.COLOR_TO_INT:
                    if (HwLength == 0) HwLength = 4;
                    // Uses ARGB order as Color.ToArgb gives it, with alpha in the top byte. For
                    // example, opaque red (A=255, R=255, G=0, B=0) is 0xFFFF0000.
                    tdata = new HwTypeTransCode(id, typeof(System.Drawing.Color), "int", HwLength, "COLOR_TO_INT", "SW의 COLOR형을 HW의 int(32Bit ARGB)로 변환 합니다. ", "Color.FromArgb(A, R, G, B).ToArgb() => AARRGGBB", "", InputMode.ColorSelector, "Color.Black");
                    break;
                case HwTransID.COLOR_TO_ABGR:
                    if (HwLength == 0) HwLength = 4;
                    // Same width as COLOR_TO_INT, but the channels are ordered AABBGGRR. Under
                    // that order, opaque red is 0xFF0000FF.
                    tdata = new HwTypeTransCode(id, typeof(System.Drawing.Color), "int", HwLength, "COLOR_TO_ABGR", "SW의 COLOR형을 HW의 int(32Bit ABGR)로 변환 합니다. ", "Color.FromArgb(A, R, G, B) => AABBGGRR", "", InputMode.ColorSelector, "Color.Black");
                    break;
                case HwTransID.COLORARRAY_TO_INTARRAY:
                    if (HwLength == 0) HwLength = 4;
                    // Element width 4 per color, using InputMode.Normal rather than the
                    // ColorSelector used by the single-color kinds.
                    tdata = new HwTypeTransCode(id, typeof(System.Drawing.Color[]), "int[]", HwLength, "COLOR[]_TO_INT[]", "SW의 COLOR[]형을 HW의 int(32Bit ARGB)배열로 변환 합니다. ", "배열길이후에 각 intARGB가 반복", "", InputMode.Normal, "null", false, true);
                    break;
                case HwTransID.COLORARRAY_TO_ABGRARRAY:
                    if (HwLength == 0) HwLength = 4;
                    // The ABGR counterpart of COLOR[]_TO_INT[]: a length header, then 4-byte ABGR
                    // elements.
                    tdata = new HwTypeTransCode(id, typeof(System.Drawing.Color[]), "int[]", HwLength, "COLOR[]_TO_ABGR[]", "SW의 COLOR[]형을 HW의 int(32Bit ABGR)배열로 변환 합니다. ", "배열길이후에 각 intABGR가 반복", "", InputMode.Normal, "null", false, true);
                    break;
                // These four stacked labels share one body, so they all take the same route into
                // GetTransDataWpf with the caller's HwLength unchanged.
                case HwTransID.TICKNESS_TO_DOUBLE4:
                case HwTransID.POINT3D_TO_DOUBLE3:
                case HwTransID.POINT3DARRAY_TO_DOUBLE3ARRAY:
                case HwTransID.VECTOR3D_TO_DOUBLE3:
                    // WPF 형식은 따로 두어, WPF가 없는 곳에서도 이 함수가 쓰이게 한다.
                    tdata = GetTransDataWpf(id, HwLength);
                    break;
                case HwTransID.NAMEVALUEARRAY_TO_BYTES:
                    // Each entry is two length-prefixed strings. The example 'ab'='abcd' gives 00
                    // 01 | 00 02 61 62 | 00 04 61 62 63 64, twelve bytes for one entry.
                    tdata = new HwTypeTransCode(id, typeof(NameValue[]), "bytes", HwLength, "NAMEVALUE[]_TO_BYTES", "SW의 Name,Value를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 반복적으로 2개의 String_To_String이 표현됩니다. 첫번째 String_to_String은 Name(키)이며, 두번째 String_To_String은 Value(값) 입니다.", "NameValue:0'ab'='abcd'를 변환하면, 개수 = 00 01 , name :  길이 = 00 02 | 데이터 = 61 62 , value : 길이 = 00 04 | 데이터 = 61 62 63 64 가 한개의 NameValue를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.NAMEBYTESARRAY_TO_BYTES:
                    // Like NAMEVALUE[], except the value half uses the BYTES_TO_BYTES form. It has
                    // the same count, then a 2-byte length and the raw bytes.
                    tdata = new HwTypeTransCode(id, typeof(NameBytes[]), "bytes", HwLength, "NAMEBYTES[]_TO_BYTES", "SW의 Name,Bytes를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 반복적으로 1개의 String_To_String과 1개의 bytes_to_bytes가 표현됩니다. 첫번째 String_to_String은 Name(키)이며, 두번째 bytes_to_bytes는 Value(값) 입니다.", "NameBytes:0'ab'='0x01 0x02 0x03 0x04'를 변환하면, 개수 = 00 01 , name :  길이 = 00 02 | 데이터 = 61 62 , value : 길이 = 00 04 | 데이터 = 01 02 03 04 가 한개의 NameBytes를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDSS_TO_BYTES:
                    // Same layout as NAMEVALUE[]_TO_BYTES, with both the key and the value written
                    // as length-prefixed strings.
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<string, string>), "bytes", HwLength, "SORTEDLIST<string,string>_TO_BYTES", "SW의 List<Name,Value>를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 반복적으로 2개의 String_To_String이 표현됩니다. 첫번째 String_to_String은 Key(키)이며, 두번째 String_To_String은 Value(값) 입니다.", "SortedList:'ab'='abcd'를 변환하면, 개수 = 00 01 , key :  길이 = 00 02 | 데이터 = 61 62 , value : 길이 = 00 04 | 데이터 = 61 62 63 64 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDSI_TO_BYTES:
                    // The value is a fixed 4-byte int with no length prefix. The example 'ab'=1
                    // gives 00 01 | 00 02 61 62 | 00 00 00 01.
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<string, int>), "bytes", HwLength, "SORTEDLIST<string,int>_TO_BYTES", "SW의 List<Name,Value>를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 첫번째 String_to_String은 Key(키)이며, 두번째 int_To_int은 Value(값) 입니다.", "SortedList:'ab'=1를 변환하면, 개수 = 00 01 , key :  길이 = 00 02 | 데이터 = 61 62 , value : 데이터 = 00 00 00 01 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDSF_TO_BYTES:
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<string, float>), "bytes", HwLength, "SORTEDLIST<string,float>_TO_BYTES", "SW의 List<Name,Value>를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 첫번째 String_to_String은 Key(키)이며, 두번째 Float_To_Float은 Value(값) 입니다.", "SortedList:'ab'=1.0F를 변환하면, 개수 = 00 01 , key :  길이 = 00 02 | 데이터 = 61 62 , value : 데이터 = {} 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDSD_TO_BYTES:
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<string, double>), "bytes", HwLength, "SORTEDLIST<string,double>_TO_BYTES", "SW의 List<Name,Value>를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 첫번째 String_to_String은 Key(키)이며, 두번째 Double_To_Double은 Value(값) 입니다.", "SortedList:'ab'=1.0를 변환하면, 개수 = 00 01 , key :  길이 = 00 02 | 데이터 = 61 62 , value : 데이터 = {} 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDIS_TO_BYTES:
                    // The key is a fixed 4-byte int and the value is length-prefixed. The example
                    // 1='abcd' gives 00 01 | 00 00 00 01 | 00 04 61 62 63 64.
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<int, string>), "bytes", HwLength, "SORTEDLIST<int,string>_TO_BYTES", "SW의 List<Name,Value>를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 첫번째 Int_to_Int은 Key(키)이며, 두번째 String_To_String은 Value(값) 입니다.", "SortedList:1='abcd'를 변환하면, 개수 = 00 01 , key : 데이터 = 00 00 00 01 , value : 길이 = 00 04 | 데이터 = 61 62 63 64 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDII_TO_BYTES:
                    // Both halves are fixed 4-byte ints, so each entry adds exactly 8 bytes after
                    // the count.
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<int, int>), "bytes", HwLength, "SORTEDLIST<int,int>_TO_BYTES", "SW의 List<Name,Value>를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 첫번째 Int_to_Int은 Key(키)이며, 두번째 int_To_int은 Value(값) 입니다.", "SortedList:1=1를 변환하면, 개수 = 00 01 , key : 데이터 = 00 00 00 01 , value : 데이터 = 00 00 00 01 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDIF_TO_BYTES:
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<int, float>), "bytes", HwLength, "SORTEDLIST<int,float>_TO_BYTES", "SW의 List<Name,Value>를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 첫번째 Int_to_Int은 Key(키)이며, 두번째 Float_To_Float은 Value(값) 입니다.", "SortedList:1=1.0F를 변환하면, 개수 = 00 01 , key : 데이터 = 00 00 00 01 , value : 데이터 = {} 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDID_TO_BYTES:
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<int, double>), "bytes", HwLength, "SORTEDLIST<int,double>_TO_BYTES", "SW의 List<Name,Value>를 HW의 Bytes로 변환 합니다. 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 첫번째 Int_to_Int은 Key(키)이며, 두번째 Double_To_Double은 Value(값) 입니다.", "SortedList:1=1.0를 변환하면, 개수 = 00 01 , key : 데이터 = 00 00 00 01, value : 데이터 = {} 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDIDA_TO_BYTES:
                    // Uses two levels of counts: the outer entry count, then a double count for
                    // each entry before its doubles. The example 1=1.0,2.0 lists 00 01 and 00 02.
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<int, double[]>), "bytes", HwLength, "SORTEDLIST<int,double[]>_TO_BYTES", "SW의 List<Name,double[] Value>를 HW의 Bytes로 변환 합니다. 전체 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 double[]의 개수(" + ArrayLenSize.ToString() + "byte)후에 첫번째 Int_to_Int은 Key(키)이며, 두번째 Double_To_Double 반복은 Value(값) 입니다.", "SortedList:1=1.0,2.0를 변환하면, 배열개수 = 00 01, Value Double 개수 = 00 02 , key : 데이터 = 00 00 00 01, value : 데이터 = double1,double2 {} 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
                case HwTransID.SORTEDSDA_TO_BYTES:
                    // The display name says string keys, and the type given is SortedList<string,
                    // double[]>.
                    tdata = new HwTypeTransCode(id, typeof(System.Collections.Generic.SortedList<string, double[]>), "bytes", HwLength, "SORTEDLIST<string,double[]>_TO_BYTES", "SW의 List<Name,double[] Value>를 HW의 Bytes로 변환 합니다. 전체 배열의 개수(" + ArrayLenSize.ToString() + "byte)후에 double[]의 개수(" + ArrayLenSize.ToString() + "byte)후에 첫번째 string_to_string은 Key(키)이며, 두번째 Double_To_Double 반복은 Value(값) 입니다.", "SortedList:'A'=1.0,2.0를 변환하면, 배열개수 = 00 01, Value Double 개수 = 00 02 , key-Len : 00 01 Key-Data = 65, value : 데이터 = double1,double2 {} 가 한개의 SortedList를 Byte화 한 내용입니다. ", "", InputMode.NameValueArray, "null", false, true);
                    break;
            }

            // Either a newly built descriptor or null, as set up at the start of the method.
            return tdata;
        }

        /// <summary>
        /// WPF 형식(Thickness, Point3D, Vector3D)의 변환 Code
        /// </summary>
        private static HwTypeTransCode GetTransDataWpf(HwTransID id, int HwLength)
        {
            // Stays null if an id other than the four WPF kinds reaches this method.
            HwTypeTransCode tdata = null;
            switch (id)
            {
                case HwTransID.TICKNESS_TO_DOUBLE4:
                    // The default of 32 bytes is four 8-byte doubles in Left, Top, Right, Bottom
                    // order. The default text "new System.Windows.Thickness()" is a string, not an
                    // object.
                    if (HwLength == 0) HwLength = 32;
                    tdata = new HwTypeTransCode(id, typeof(System.Windows.Thickness), "byte", HwLength, "TICKNESS_TO_DOUBLE4", "SW의 Tickness형을 HW의 32byte(순차Double4개) 값으로 변환 합니다. left double,top double,right double,bottom double로 해석하시면 됩니다.", "System.Windows.Thickness(Left,Top,right,bottom) => leftdouble(8byte),topdouble(8byte),rightdouble(8byte),bottomdouble(8byte)", "", InputMode.DoubleArray, "new System.Windows.Thickness()", true);
                    break;
                case HwTransID.POINT3D_TO_DOUBLE3:
                    if (HwLength == 0) HwLength = 24;
                    // The default of 24 bytes is three 8-byte doubles for X, Y and Z. The default
                    // text is built by joining "0.0" parts with Var.spField, so it follows
                    // whatever separator that field holds.
                    tdata = new HwTypeTransCode(id, typeof(System.Windows.Media.Media3D.Point3D), "byte", HwLength, "POINT3D_TO_DOUBLE3",
                        "SW의 Point3D형을 HW의 24Byte(순차Double3개)로 변환 합니다.x double,y double,z double로 해석하시면 됩니다. ",
                        "System.Windows.Media.Media3D.Point3D(x,y,z) => xdouble(8byte),ydouble(8byte),zdouble(8byte)",
                        "", InputMode.DoubleArray, "0.0" + Var.spField + "0.0" + Var.spField + "0.0" + Var.spField + "0.0", true);
                    break;
                case HwTransID.POINT3DARRAY_TO_DOUBLE3ARRAY:
                    if (HwLength == 0) HwLength = 24;
                    // Here 24 is the width of each point, not of the field. This case passes empty
                    // example text and a "null" default.
                    tdata = new HwTypeTransCode(id, typeof(System.Windows.Media.Media3D.Point3D[]), "byte", HwLength, "POINT3D[]_TO_DOUBLE3[]",
                        "SW의 Point3D[]형을 HW의 24Byte(순차Double3개) 배열로 변환 합니다. 배열길이 + 각 x double,y double,z double로 해석하시면 됩니다. ",
                        "", "", InputMode.DoubleArray, "null", true, true);
                    break;
                case HwTransID.VECTOR3D_TO_DOUBLE3:
                    if (HwLength == 0) HwLength = 24;
                    // Same layout and defaults as POINT3D_TO_DOUBLE3, with a Vector3D as the
                    // software type.
                    tdata = new HwTypeTransCode(id, typeof(System.Windows.Media.Media3D.Vector3D), "byte", HwLength, "VECTOR3D_TO_DOUBLE3",
                       "SW의 Vector3D형을 HW의 24Byte(순차Double3개)로 변환 합니다.x double,y double,z double로 해석하시면 됩니다. ",
                       "System.Windows.Media.Media3D.Vector3D(x,y,z) => xdouble(8byte),ydouble(8byte),zdouble(8byte)",
                       "", InputMode.DoubleArray, "0.0" + Var.spField + "0.0" + Var.spField + "0.0" + Var.spField + "0.0", true);
                    break;
            }
            // Returned straight to GetTransData, which hands it back to its caller unchanged.
            return tdata;
        }
    }
}
