/*
 * Decodes one field of a hardware message from raw bytes into the .NET value its property expects,
 * choosing the decoding by PropertyData.HwTransMode. FromByte first offers the bytes to any
 * FromByteEvent handler, then runs a large switch in which each mode reads scalars, text, colors,
 * dates or length-prefixed arrays through a ByteControl reader, clamps or rejects numbers outside
 * PropertyData.NumberArea, and wraps arrays as List, HwCommList or plain arrays to match the
 * property type. The Thickness, Point3D and Vector3D modes are handed to FromByteWpf, and every
 * length prefix passes through ArrayCountOutOfRange before it sizes an array or a read. The shared
 * settings HwBigEndian, ArrayLenSize, TextEncoding, NumberAreaFailIsError and DoValidation steer
 * the decoding, and failures come back inside the FromByteResult, shown in a message box only when
 * ShowErrorMessage is set.
 */
using sydetro.Base;
using sydetro.Base.Extension;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace sydetro.Type
{
    public static partial class COMMDEFINE
    {
        /// <summary>
        /// Returns a FromByteResult whose Result holds the decoded value and whose isSuccess,
        /// ErrorCode and ErrorMessage describe any failure. Target supplies the ProductID for the
        /// event, names the structure in the undefined-mode message and becomes Parent of any
        /// HwCommList built here. bb lets a caller reuse one reader across many fields: when one is
        /// passed, InitByteControl rebinds it to SourceBytes, otherwise each call builds its own.
        /// Modes that index SourceBytes[0] or decode the whole buffer treat SourceBytes as this
        /// field's bytes alone, so the caller must slice the message before calling.
        /// </summary>
        public static FromByteResult FromByte(HwCommStruct Target, CommWorkMode CommWorkDir,TextBoxExSimple PropertyData, Byte[] SourceBytes, bool ShowErrorMessage = false, ByteControl bb = null)
        {
            // A registered FromByteEvent handler gets the first chance to decode the field, before
            // any of the built-in modes run.
            if (FromByteEvent != null)
            {
                // The event arguments carry the product ID, the target structure, the field
                // description and the raw bytes, so a handler can decide per product or per field
                // whether to take over.
                FromByteEventArgs fe = new FromByteEventArgs(Target.ProductID,Target, PropertyData, SourceBytes, ShowErrorMessage);
                OnFromByteEvent(fe);
                // A handler that sets fe.Result replaces the built-in decoding completely, so none
                // of the range checks, message boxes or list wrapping below apply to that field;
                // leaving it null falls through to the switch.
                if (fe.Result != null)
                    return fe.Result;
            }

            // Result starts out as a success; each failure path below flips isSuccess and fills
            // ErrorCode and ErrorMessage before it returns or jumps to ERROR.
            FromByteResult Result = new FromByteResult();
            Result.isSuccess = true;
            // PropertyData and SourceBytes ride along in the result so whoever receives it can
            // report on the field and its input without keeping them separately.
            Result.PropertyData = PropertyData;
            Result.SourceBytes = SourceBytes;
            
            // t is read only by the error texts for SHORT_TO_BYTE and for undefined modes. After
            // ToTrimLower, 'uint16' becomes 'ushort', 'int16' becomes 'short', 'uint32' becomes
            // 'uint' and 'int32' becomes 'int', so a type name reading 'uint32' is shown as
            // 'uint'. The order of the replacements does not change the outcome, since 'uint16'
            // with only 'int16' replaced also reads 'ushort'.
            string t = PropertyData.HwTypeName.ToTrimLower().ReplaceEx("uint16", "ushort").ReplaceEx("int16", "short").ReplaceEx("uint32", "uint").ReplaceEx("int32", "int");
            // Every case that decodes sets IsAsign and then returns from inside the case, so the
            // check after the switch is reached only by UNKNOWN, CLASS, CLASSARRAY and by modes
            // that have no case here.
            bool IsAsign = false;
            switch (PropertyData.HwTransMode)
            {
                // UNKNOWN, CLASS and CLASSARRAY are not decoded by this method; they break out
                // with IsAsign still false and therefore end in the NotDefined error after the
                // switch.
                case HwTransID.UNKNOWN:
                    break;
                case HwTransID.CLASS:
                    break;
                case HwTransID.CLASSARRAY:
                    break;
                case HwTransID.ENUM_TO_BYTE:
                    IsAsign = true;
                    // Each case first stores the GetTransData description of its mode and HwLength
                    // in TransMethod, so the result records how the bytes were interpreted.
                    Result.TransMethod = GetTransData(HwTransID.ENUM_TO_BYTE, PropertyData.HwLength);
                    // The first byte is returned as an int, not as a value of the enum type, and
                    // the reader is not used; an empty SourceBytes makes this index throw. No
                    // NumberArea check applies in this mode.
                    Result.Result = SourceBytes[0].ToInteger();
                    return Result;
                case HwTransID.ENUM_TO_USHORT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.ENUM_TO_USHORT, PropertyData.HwLength);
                    // Reader setup, repeated in every multi-byte case: a caller-supplied bb is
                    // rebound to SourceBytes so one reader can serve many fields, otherwise a
                    // fresh ByteControl is built with the shared HwBigEndian order. A reader
                    // created here lives only in this call; the caller's variable is not updated.
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    // Two bytes are read in the configured order and boxed as ushort rather than
                    // as the enum; in big-endian order 0x01 0x02 gives 258.
                    Result.Result = bb.ReadUShort();
                    return Result;
                case HwTransID.ENUM_TO_UINT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.ENUM_TO_UINT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    // Four bytes become a uint, again left as a number for the caller to turn into
                    // the enum value.
                    Result.Result = bb.ReadUInt();
                    return Result;
                // Enum arrays with one byte per element: a length prefix, then each byte is
                // checked against NumberArea and converted to the property's enum type with
                // Enum.ToObject.
                case HwTransID.ENUMARRAY_TO_BYTEARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.ENUMARRAY_TO_BYTEARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    // The prefix width follows ArrayLenSize: 2 reads a ushort count, 4 reads an
                    // int count, and any other value reads no prefix and leaves the count at 0, so
                    // the result is an empty collection. With ArrayLenSize 2 and big-endian order,
                    // the bytes 00 03 announce three elements.
                    int arrayCountB = 0;
                    if (ArrayLenSize == 2)
                        arrayCountB = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayCountB = bb.ReadInt();
                    // A count below 0 or above the buffer length stores a ByteAreaError in Result;
                    // either way Result is returned with isSuccess false, and the message box
                    // appears only when ShowErrorMessage is set.
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayCountB, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    // Array properties get a typed Array of the element type; any other property
                    // type is treated as a generic list and filled through IList, taking its first
                    // generic argument as the enum type.
                    if (PropertyData.SourceType.Type.IsArray)
                    {
                        // The array is sized from the prefix before any element is read, so a
                        // count that passed the range check fixes the number of reads below.
                        Array list = Array.CreateInstance(PropertyData.SourceType.Type.GetElementType(), arrayCountB);
                        for (int i = 0; i < arrayCountB; i++)
                        {
                            // Each element consumes the next byte from the reader. NumberArea[0]
                            // is the minimum and NumberArea[1], when the array has at least two
                            // entries, the maximum; because of the else-if, a value under the
                            // minimum is never also tested against the maximum.
                            Byte r = bb.ReadByte();
                            if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (r < PropertyData.NumberArea[0]))
                            {
                                // With both NumberAreaFailIsError and DoValidation set, one
                                // out-of-range element aborts the whole field and the elements
                                // already read are dropped; otherwise the value is clamped.
                                // Example: with NumberArea {1, 10}, a byte 0 becomes 1.
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMinFail;
                                    // The message names the field, its DisplayText, the value read
                                    // and the minimum it fell below.
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = (Byte)PropertyData.NumberArea[0].ToUShort();
                            }
                            else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (r > PropertyData.NumberArea[1]))
                            {
                                // Same rule against the maximum: with NumberArea {1, 10}, a byte
                                // 200 either fails the field with NumberMaxFail or becomes 10 when
                                // errors are not enforced.
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = (Byte)PropertyData.NumberArea[1].ToUShort();
                            }
                            // Enum.ToObject maps the number to a value of the element enum type
                            // even when no member has that number, so an unlisted code survives as
                            // a numeric enum value rather than failing.
                            list.SetValue(Enum.ToObject(PropertyData.SourceType.Type.GetElementType(), r), i);
                        }
                        // The typed array itself becomes the result; unlike the numeric array
                        // modes there is no HwCommList form and no Parent link here.
                        Result.Result = list;
                    }
                    else
                    {
                        // iasm.Convert.GetNewObject must return an object that implements
                        // IList, or this cast throws.
                        IList list = (IList)iasm.Convert.GetNewObject(PropertyData.SourceType.Type);
                        // The list branch repeats the same per-byte reads and checks; only the
                        // container differs, and elements are appended in wire order.
                        for (int i = 0; i < arrayCountB; i++)
                        {
                            Byte r = bb.ReadByte();
                            if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (r < PropertyData.NumberArea[0]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMinFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = (Byte)PropertyData.NumberArea[0].ToUShort();
                            }
                            else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (r > PropertyData.NumberArea[1]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = (Byte)PropertyData.NumberArea[1].ToUShort();
                            }
                            // GenericTypeArguments[0] is the element type of the list property,
                            // for example the enum type E of List<E>; a property type without
                            // generic arguments makes this index throw.
                            list.Add(Enum.ToObject(PropertyData.SourceType.Type.GenericTypeArguments[0], r));
                        }
                        Result.Result = list;
                    }
                    return Result;
                // Same layout as the byte form, but each element takes two bytes; with a two-byte
                // prefix, a count of 3 consumes 2 + 3 × 2 = 8 bytes.
                case HwTransID.ENUMARRAY_TO_USHORTARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.ENUMARRAY_TO_USHORTARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayCountU = 0;
                    if (ArrayLenSize == 2)
                        arrayCountU = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayCountU = bb.ReadInt();
                    // The count is bounded only by the buffer length in bytes; for example a
                    // 9-byte buffer allows any count from 0 to 9.
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayCountU, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    if (PropertyData.SourceType.Type.IsArray)
                    {
                        // Elements are written by index with SetValue, so their order in the array
                        // matches their order on the wire.
                        Array list = Array.CreateInstance(PropertyData.SourceType.Type.GetElementType(), arrayCountU);
                        for (int i = 0; i < arrayCountU; i++)
                        {
                            // The ushort is compared with the double bounds after implicit
                            // widening; with NumberArea {0, 1000}, a raw 1200 fails or is clamped
                            // to 1000 through ToUShort.
                            UInt16 r = bb.ReadUShort();
                            if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (r < PropertyData.NumberArea[0]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMinFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = PropertyData.NumberArea[0].ToUShort();
                            }
                            else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (r > PropertyData.NumberArea[1]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = PropertyData.NumberArea[1].ToUShort();
                            }
                            // The possibly clamped ushort is turned into the element enum type;
                            // enums whose underlying type differs still accept it, since
                            // Enum.ToObject takes the number as given.
                            list.SetValue(Enum.ToObject(PropertyData.SourceType.Type.GetElementType(), r), i);
                        }
                        Result.Result = list;
                    }
                    else
                    {
                        // The new object is expected to be a generic list whose first type
                        // argument is the enum type, because the loop below converts each value
                        // with that argument.
                        IList list = (IList)iasm.Convert.GetNewObject(PropertyData.SourceType.Type);
                        for (int i = 0; i < arrayCountU; i++)
                        {
                            // Each iteration consumes two more bytes; reading past the end of the
                            // buffer is left to ByteControl.
                            UInt16 r = bb.ReadUShort();
                            if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (r < PropertyData.NumberArea[0]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMinFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = PropertyData.NumberArea[0].ToUShort();
                            }
                            else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (r > PropertyData.NumberArea[1]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = PropertyData.NumberArea[1].ToUShort();
                            }
                            list.Add(Enum.ToObject(PropertyData.SourceType.Type.GenericTypeArguments[0], r));
                        }
                        // The filled list object is the result, so the property receives the same
                        // collection type it declared.
                        Result.Result = list;
                    }
                    return Result;
                // Four-byte enum arrays: elements are read as uint and clamped through ToUInteger
                // before Enum.ToObject.
                case HwTransID.ENUMARRAY_TO_UINTARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.ENUMARRAY_TO_UINTARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayCountI = 0;
                    if (ArrayLenSize == 2)
                        arrayCountI = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayCountI = bb.ReadInt();
                    // For a four-byte element the prefix check still compares against the byte
                    // length: a 12-byte buffer accepts counts up to 12.
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayCountI, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    if (PropertyData.SourceType.Type.IsArray)
                    {
                        Array list = Array.CreateInstance(PropertyData.SourceType.Type.GetElementType(), arrayCountI);
                        for (int i = 0; i < arrayCountI; i++)
                        {
                            // With NumberArea {0, 65535}, a raw 70000 either fails with
                            // NumberMaxFail or becomes 65535.
                            UInt32 r = bb.ReadUInt();
                            if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (r < PropertyData.NumberArea[0]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMinFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = PropertyData.NumberArea[0].ToUInteger();
                            }
                            else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (r > PropertyData.NumberArea[1]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = PropertyData.NumberArea[1].ToUInteger();
                            }
                            list.SetValue(Enum.ToObject(PropertyData.SourceType.Type.GetElementType(), r), i);
                        }
                        Result.Result = list;
                    }
                    else
                    {
                        IList list = (IList)iasm.Convert.GetNewObject(PropertyData.SourceType.Type);
                        for (int i = 0; i < arrayCountI; i++)
                        {
                            // The list branch reads the same uint sequence; only the container
                            // differs from the array branch.
                            UInt32 r = bb.ReadUInt();
                            if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (r < PropertyData.NumberArea[0]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMinFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = PropertyData.NumberArea[0].ToUInteger();
                            }
                            else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (r > PropertyData.NumberArea[1]))
                            {
                                if (NumberAreaFailIsError && DoValidation)
                                {
                                    Result.isSuccess = false;
                                    Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                    Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + r.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                    if (ShowErrorMessage)
                                        goto ERROR;
                                    else
                                        return Result;
                                }
                                else
                                    r = PropertyData.NumberArea[1].ToUInteger();
                            }
                            list.Add(Enum.ToObject(PropertyData.SourceType.Type.GenericTypeArguments[0], r));
                        }
                        Result.Result = list;
                    }
                    return Result;
                // One raw byte returned as a Byte, with no reader, no prefix and no range check;
                // an empty buffer makes the index throw.
                case HwTransID.BYTE_TO_BYTE:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.BYTE_TO_BYTE, PropertyData.HwLength);
                    Result.Result = SourceBytes[0];
                    return Result;
                // Length-prefixed byte block: with ArrayLenSize 2 and the bytes 00 03 0A 0B 0C,
                // the result holds 0A 0B 0C, and any bytes after them are ignored.
                case HwTransID.BYTES_TO_BYTES:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.BYTES_TO_BYTES, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int bytesCount = 0;
                    if (ArrayLenSize == 2)
                        bytesCount = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        bytesCount = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, bytesCount, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    // Exactly bytesCount bytes are taken after the prefix.
                    Byte[] bytes = bb.ReadBytes(bytesCount);
                    // The container follows the declared property type: List<Byte> gets a list
                    // built with ToList, HwCommList<Byte> is created through its implicit
                    // conversion from the array and linked to Target, and any other type receives
                    // the array just read.
                    if (PropertyData.SourceType.Type == typeof(List<Byte>))
                        Result.Result = ((IEnumerable<Byte>)bytes).ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<Byte>))
                    {
                        HwCommList<Byte> o = bytes;
                        // Parent ties the list back to the structure it belongs to; every
                        // HwCommList built in this method gets the same link.
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = bytes;
                    return Result;
                // Unprefixed form: the whole SourceBytes is the value, however long. In the last
                // branch the caller's own array becomes the result, so later changes to
                // SourceBytes show in the decoded value.
                case HwTransID.BYTES_TO_BYTE:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.BYTES_TO_BYTE, PropertyData.HwLength);
                    if (PropertyData.SourceType.Type == typeof(List<Byte>))
                        Result.Result = ((IEnumerable<Byte>)SourceBytes).ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<Byte>))
                    {
                        HwCommList<Byte> o = SourceBytes;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = SourceBytes;
                    return Result;
                // Single-byte boolean: 0 decodes as false and 1 as true.
                case HwTransID.BOOL_TO_BYTE:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.BOOL_TO_BYTE, PropertyData.HwLength);
                    // An empty buffer makes this index throw before any check runs.
                    if (SourceBytes[0] == 0)
                        Result.Result = false;
                    else if (SourceBytes[0] == 1)
                        Result.Result = true;
                    else
                    {
                        // Any other byte is an error, reported with the NumberMaxFail code, when
                        // NumberAreaFailIsError and DoValidation are both set; otherwise it
                        // decodes as false, so a byte 2 reads as false rather than true.
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMaxFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 변환용 데이터가 1이상 값이 들어가 있습니다";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            Result.Result = false;
                    }
                    return Result;
                // Boolean array: a length prefix, then one byte per flag.
                case HwTransID.BOOLARRAY_TO_BYTE:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.BOOLARRAY_TO_BYTE, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int bools = 0;
                    if (ArrayLenSize == 2)
                        bools = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        bools = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, bools, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    // The array starts with every element false, which is what an element keeps
                    // when its byte is rejected without failing the field.
                    bool[] boolds = new bool[bools];
                    for (int i = 0; i < boolds.Length; i++)
                    {
                        Byte r = bb.ReadByte();
                        // Bytes 00 01 00 decode to {false, true, false}.
                        if (r == 0)
                            boolds[i] = false;
                        else if (r == 1)
                            boolds[i] = true;
                        else
                        {
                            // A byte other than 0 or 1 fails the field only when both flags are
                            // set; with validation off that element stays false, and the false
                            // written to Result.Result here is replaced by the container
                            // assignment after the loop.
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 변환용 데이터가 1이상 값이 들어가 있습니다";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                Result.Result = false;
                        }
                    }
                    // The container rule is the same as for byte blocks: List<bool>,
                    // HwCommList<bool> parented to Target, or the plain bool[].
                    if (PropertyData.SourceType.Type == typeof(List<bool>))
                        Result.Result = boolds.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<bool>))
                    {
                        HwCommList<bool> o = boolds;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = boolds;
                    return Result;
                // The first byte is widened to short, so the value lies between 0 and 255 and is
                // never negative.
                case HwTransID.SHORT_TO_BYTE:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.SHORT_TO_BYTE, PropertyData.HwLength);
                    try
                    {
                        Result.Result = (short)SourceBytes[0];
                    }
                    catch
                    {
                        // If the conversion throws and DoValidation is set, a ByteAreaError naming
                        // the hardware type t, HwLength and the property's full type name is
                        // reported; without DoValidation the catch leaves Result marked successful
                        // with no value set.
                        if (DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.ByteAreaError;
                            Result.ErrorMessage = PropertyData.Field + "필드가 [HW]" + t + " - " + PropertyData.HwLength.ToString() + " bytes to [SW]" + PropertyData.SourceType.Type.FullName + " 변환할수 없는 범위의 값이 들어 있습니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                    }
                    return Result;
                // Length-prefixed text: the prefix counts bytes, not characters.
                case HwTransID.STRING_TO_STRING:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.STRING_TO_STRING, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int contextLen = 0;
                    if (ArrayLenSize == 2)
                        contextLen = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        contextLen = bb.ReadInt();
                    // The text length is validated the same way as an array count before any bytes
                    // are taken.
                    if (ArrayCountOutOfRange(Result, PropertyData, contextLen, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    Byte[] context = bb.ReadBytes(contextLen);
                    // The bytes are decoded with the shared TextEncoding through
                    // iasm.Convert.DeEncodingTextByte.
                    string resultLetter = iasm.Convert.DeEncodingTextByte(TextEncoding, context);
                    // Every NUL character is removed, not only trailing ones, so padding anywhere
                    // in the block disappears; in a single-byte encoding, a 5-byte block holding
                    // 'AB' and three zero bytes yields "AB".
                    resultLetter = resultLetter.ReplaceEx("\0", "");
                    Result.Result = resultLetter;
                    return Result;
                    
                // String array: an element count, then for each string its own length prefix and
                // bytes, using the same prefix width as the count.
                case HwTransID.STRINGARRAY_TO_STRINGARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.STRINGARRAY_TO_STRINGARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayCountS = 0;
                    if (ArrayLenSize == 2)
                        arrayCountS = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayCountS = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayCountS, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    // Sized from the element count; each slot is filled in wire order.
                    string[] stringArray = new string[arrayCountS];
                    for (int i = 0; i < stringArray.Length; i++)
                    {
                        int l = 0;
                        if (ArrayLenSize == 2)
                            l = bb.ReadUShort();
                        else if (ArrayLenSize == 4)
                            l = bb.ReadInt();
                        // Each inner length is checked against the whole buffer length, and a
                        // failure part-way abandons the strings already decoded.
                        if (ArrayCountOutOfRange(Result, PropertyData, l, SourceBytes))
                        {
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        Byte[] sb = bb.ReadBytes(l);
                        // Each element is decoded and stripped of NULs exactly like a single
                        // string.
                        string ss = iasm.Convert.DeEncodingTextByte(TextEncoding, sb);
                        ss = ss.ReplaceEx("\0", "");
                        stringArray[i] = ss;
                    }
                    // The container is chosen by the declared type: List<string>,
                    // HwCommList<string> parented to Target, or the string[].
                    if (PropertyData.SourceType.Type == typeof(List<string>))
                        Result.Result = stringArray.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<string>))
                    {
                        HwCommList<string> o = stringArray;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = stringArray;
                    return Result;

                // Fixed-width text without a prefix: the whole buffer is decoded and NULs are
                // removed, so in a single-byte encoding a 16-byte field holding a 5-character name
                // returns those 5 characters.
                case HwTransID.STRING_TO_CHAR:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.STRING_TO_CHAR, PropertyData.HwLength);
                    string resultLetter2 = iasm.Convert.DeEncodingTextByte(TextEncoding, SourceBytes);
                    resultLetter2 = resultLetter2.ReplaceEx("\0", "");
                    Result.Result = resultLetter2;
                    return Result;
                // Version text built from a byte, a byte and a ushort, consuming four bytes: 01 02
                // 00 0A read big-endian gives "1.2.10".
                case HwTransID.STRING_TO_VERSION:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.STRING_TO_VERSION, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    Byte a = bb.ReadByte();
                    Byte b = bb.ReadByte(); 
                    UInt16 c = bb.ReadUShort();
                    // The parts are joined with dots and no padding, so 1, 2 and 300 give
                    // "1.2.300".
                    Result.Result = a.ToShort().ToString() + "." + b.ToString() + "." + c.ToString();
                    return Result;
                // Signed 16-bit value with the same min/max handling as the arrays.
                case HwTransID.SHORT_TO_SHORT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.SHORT_TO_SHORT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    short shortNum = bb.ReadShort();
                    // With NumberArea {-100, 100}, a raw -300 fails with NumberMinFail when both
                    // flags are set and otherwise becomes -100.
                    if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (shortNum < PropertyData.NumberArea[0]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMinFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortNum.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            shortNum = PropertyData.NumberArea[0].ToShort();
                    }
                    else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (shortNum > PropertyData.NumberArea[1]))
                    {
                        // The maximum is tested only when NumberArea has at least two entries, so
                        // a one-entry NumberArea sets a lower bound alone.
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMaxFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortNum.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            shortNum = PropertyData.NumberArea[1].ToShort();
                    }
                    // The result is boxed as short, matching the property type.
                    Result.Result = shortNum;
                    return Result;

                // Unsigned 16-bit value; with NumberArea {10, 500}, a raw 600 becomes 500 when
                // clamping is allowed.
                case HwTransID.USHORT_TO_USHORT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.USHORT_TO_USHORT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    ushort ushortNum = bb.ReadUShort();
                    if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (ushortNum < PropertyData.NumberArea[0]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMinFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + ushortNum.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            ushortNum = PropertyData.NumberArea[0].ToUShort();
                    }
                    else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (ushortNum > PropertyData.NumberArea[1]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMaxFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + ushortNum.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            ushortNum = PropertyData.NumberArea[1].ToUShort();
                    }
                    // Boxed as ushort; a value inside the bounds passes through unchanged.
                    Result.Result = ushortNum;
                    return Result;

                // Signed 32-bit value, despite the local's name; clamping goes through ToInteger.
                case HwTransID.INT_TO_INT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.INT_TO_INT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int shortNum1 = bb.ReadInt();
                    // With NumberArea {0, 1000}, a raw -5 fails with NumberMinFail or becomes 0.
                    if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (shortNum1 < PropertyData.NumberArea[0]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMinFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortNum1.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            shortNum1 = PropertyData.NumberArea[0].ToInteger();
                    }
                    else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (shortNum1 > PropertyData.NumberArea[1]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMaxFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortNum1.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            shortNum1 = PropertyData.NumberArea[1].ToInteger();
                    }
                    // Boxed as int.
                    Result.Result = shortNum1;
                    return Result;
                // Unsigned 32-bit value, clamped through ToUInteger.
                case HwTransID.UINT_TO_UINT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.UINT_TO_UINT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    uint uintNum = bb.ReadUInt();
                    // The uint is widened to double for the comparison; with NumberArea {100,
                    // 200}, a raw 50 becomes 100 when clamping is allowed.
                    if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (uintNum < PropertyData.NumberArea[0]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMinFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + uintNum.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            uintNum = PropertyData.NumberArea[0].ToUInteger();
                    }
                    else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (uintNum > PropertyData.NumberArea[1]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMaxFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + uintNum.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            uintNum = PropertyData.NumberArea[1].ToUInteger();
                    }
                    // Boxed as uint.
                    Result.Result = uintNum;
                    return Result;
                // Unsigned 64-bit value read from eight bytes, clamped through ToULong.
                case HwTransID.ULONG_TO_ULONG:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.ULONG_TO_ULONG, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    ulong ulongNum = bb.ReadULong();
                    // The ulong is converted to double for the comparison with the bounds.
                    if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (ulongNum < PropertyData.NumberArea[0]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMinFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + ulongNum.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            ulongNum = PropertyData.NumberArea[0].ToULong();
                    }
                    else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (ulongNum > PropertyData.NumberArea[1]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMaxFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + ulongNum.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            ulongNum = PropertyData.NumberArea[1].ToULong();
                    }
                    // Boxed as ulong.
                    Result.Result = ulongNum;
                    return Result;

                // Four-byte float. A NaN read from the bytes makes both comparisons false, so it
                // is returned unchanged.
                case HwTransID.FLOAT_TO_FLOAT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.FLOAT_TO_FLOAT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    float floatNum = bb.ReadFloat();
                    // With NumberArea {0, 1}, a raw -0.5 fails with NumberMinFail or becomes 0.
                    if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (floatNum < PropertyData.NumberArea[0]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMinFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + floatNum.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            floatNum = PropertyData.NumberArea[0].ToFloat();
                    }
                    else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (floatNum > PropertyData.NumberArea[1]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMaxFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + floatNum.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            floatNum = PropertyData.NumberArea[1].ToFloat();
                    }
                    // Boxed as float.
                    Result.Result = floatNum;
                    return Result;
                // Eight-byte double; clamping assigns the bound itself, since NumberArea already
                // holds doubles.
                case HwTransID.DOUBLE_TO_DOUBLE:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.DOUBLE_TO_DOUBLE, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    double doubleNum = bb.ReadDouble();
                    // With NumberArea {-1, 1}, a raw 2.5 is tested against the minimum, passes it,
                    // and then becomes 1 or fails at the maximum.
                    if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (doubleNum < PropertyData.NumberArea[0]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMinFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + doubleNum.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            doubleNum = PropertyData.NumberArea[0];
                    }
                    else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (doubleNum > PropertyData.NumberArea[1]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMaxFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + doubleNum.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            doubleNum = PropertyData.NumberArea[1];
                    }
                    Result.Result = doubleNum;
                    return Result;
                // Reads a four-byte float, checks it against NumberArea and returns it widened to
                // double, so the wire carries a float while the property receives a double.
                case HwTransID.DOUBLE_TO_FLOAT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.DOUBLE_TO_FLOAT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    float floatNum1 = (float)bb.ReadFloat();
                    if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (floatNum1 < PropertyData.NumberArea[0]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMinFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + floatNum1.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            floatNum1 = PropertyData.NumberArea[0].ToFloat();
                    }
                    else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (floatNum1 > PropertyData.NumberArea[1]))
                    {
                        if (NumberAreaFailIsError && DoValidation)
                        {
                            Result.isSuccess = false;
                            Result.ErrorCode = ByteCovertError.NumberMaxFail;
                            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + floatNum1.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        else
                            floatNum1 = PropertyData.NumberArea[1].ToFloat();
                    }
                    // Widening a float to double keeps its value exactly, so a float 0.1 becomes
                    // the double nearest that float, not the double 0.1.
                    Result.Result = (double)floatNum1;
                    return Result;
                // Signed 16-bit array; each element is read, checked and clamped on its own, and
                // one failing element aborts the field.
                case HwTransID.SHORTARRRAY_TO_SHORTARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.SHORTARRRAY_TO_SHORTARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayShortC = 0;
                    if (ArrayLenSize == 2)
                        arrayShortC = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayShortC = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayShortC, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    // With a two-byte prefix, a count of 4 consumes 2 + 4 × 2 = 10 bytes.
                    short[] arrayShort = new short[arrayShortC];
                    for (int i = 0; i < arrayShort.Length; i++)
                    {
                        // Example with NumberArea {0, 100}: elements 5, -3, 120 become 5, 0, 100
                        // when clamping is allowed.
                        short shortN = bb.ReadShort();
                        if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (shortN < PropertyData.NumberArea[0]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMinFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[0].ToShort();
                        }
                        else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (shortN > PropertyData.NumberArea[1]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[1].ToShort();
                        }
                        arrayShort[i] = shortN;
                    }
                    // The container mirrors the byte form: List<short>, HwCommList<short> parented
                    // to Target, or the plain short[].
                    if (PropertyData.SourceType.Type == typeof(List<short>))
                        Result.Result = arrayShort.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<short>))
                    {
                        HwCommList<short> o = arrayShort;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = arrayShort;
                    return Result;
                // Unsigned 16-bit array: a prefix of 2 followed by 00 05 00 07 gives {5, 7} in
                // big-endian order.
                case HwTransID.USHORTARRRAY_TO_USHORTARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.USHORTARRRAY_TO_USHORTARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayUshortC = 0;
                    if (ArrayLenSize == 2)
                        arrayUshortC = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayUshortC = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayUshortC, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    ushort[] arrayUshort = new ushort[arrayUshortC];
                    for (int i = 0; i < arrayUshort.Length; i++)
                    {
                        // Each element consumes two bytes and is clamped through ToUShort.
                        ushort shortN = bb.ReadUShort();
                        if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (shortN < PropertyData.NumberArea[0]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMinFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[0].ToUShort();
                        }
                        else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (shortN > PropertyData.NumberArea[1]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[1].ToUShort();
                        }
                        arrayUshort[i] = shortN;
                    }
                    // The declared type chooses List<ushort>, HwCommList<ushort> or the ushort[].
                    if (PropertyData.SourceType.Type == typeof(List<ushort>))
                        Result.Result = arrayUshort.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<ushort>))
                    {
                        HwCommList<ushort> o = arrayUshort;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = arrayUshort;
                    return Result;
                // Signed 32-bit array; each element takes four bytes.
                case HwTransID.INTARRAY_TO_INTARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.INTARRAY_TO_INTARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayIntC = 0;
                    if (ArrayLenSize == 2)
                        arrayIntC = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayIntC = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayIntC, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    int[] arrayInt = new int[arrayIntC];
                    for (int i = 0; i < arrayInt.Length; i++)
                    {
                        // Elements are clamped through ToInteger; with NumberArea {0, 10}, a raw
                        // -1 becomes 0.
                        int shortN = bb.ReadInt();
                        if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (shortN < PropertyData.NumberArea[0]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMinFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[0].ToInteger();
                        }
                        else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (shortN > PropertyData.NumberArea[1]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[1].ToInteger();
                        }
                        arrayInt[i] = shortN;
                    }
                    // The declared type chooses List<int>, HwCommList<int> parented to Target, or
                    // the int[].
                    if (PropertyData.SourceType.Type == typeof(List<int>))
                        Result.Result = arrayInt.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<int>))
                    {
                        HwCommList<int> o = arrayInt;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = arrayInt;
                    return Result;
                // Unsigned 32-bit array; each element takes four bytes and is clamped through
                // ToUInteger.
                case HwTransID.UINTARRAY_TO_UINTARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.UINTARRAY_TO_UINTARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayUIntC = 0;
                    if (ArrayLenSize == 2)
                        arrayUIntC = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayUIntC = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayUIntC, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    uint[] arrayUInt = new uint[arrayUIntC];
                    for (int i = 0; i < arrayUInt.Length; i++)
                    {
                        // With NumberArea {1, 9}, a raw 0 becomes 1 and a raw 12 becomes 9 when
                        // clamping is allowed.
                        uint shortN = bb.ReadUInt();
                        if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (shortN < PropertyData.NumberArea[0]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMinFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[0].ToUInteger();
                        }
                        else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (shortN > PropertyData.NumberArea[1]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[1].ToUInteger();
                        }
                        arrayUInt[i] = shortN;
                    }
                    // The declared type chooses List<uint>, HwCommList<uint> or the uint[].
                    if (PropertyData.SourceType.Type == typeof(List<uint>))
                        Result.Result = arrayUInt.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<uint>))
                    {
                        HwCommList<uint> o = arrayUInt;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = arrayUInt;
                    return Result;
                // Four-byte float array; a NaN element passes both checks unchanged.
                case HwTransID.FLOATARRAY_TO_FLOATARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.FLOATARRAY_TO_FLOATARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayFloatC = 0;
                    if (ArrayLenSize == 2)
                        arrayFloatC = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayFloatC = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayFloatC, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    float[] arrayFloat = new float[arrayFloatC];
                    for (int i = 0; i < arrayFloat.Length; i++)
                    {
                        // With NumberArea {0, 1}, elements 0.5 and 1.5 become 0.5 and 1 when
                        // clamping is allowed.
                        float shortN = bb.ReadFloat();
                        if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (shortN < PropertyData.NumberArea[0]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMinFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[0].ToFloat();
                        }
                        else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (shortN > PropertyData.NumberArea[1]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[1].ToFloat();
                        }
                        arrayFloat[i] = shortN;
                    }
                    // The declared type chooses List<float>, HwCommList<float> or the float[].
                    if (PropertyData.SourceType.Type == typeof(List<float>))
                        Result.Result = arrayFloat.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<float>))
                    {
                        HwCommList<float> o = arrayFloat;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = arrayFloat;
                    return Result;
                // Eight-byte double array; a two-byte prefix of 3 consumes 2 + 3 × 8 = 26 bytes.
                case HwTransID.DOUBLEARRAY_TO_DOUBLEARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.DOUBLEARRAY_TO_DOUBLEARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayDoubleC = 0;
                    if (ArrayLenSize == 2)
                        arrayDoubleC = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayDoubleC = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayDoubleC, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    double[] arrayDouble = new double[arrayDoubleC];
                    for (int i = 0; i < arrayDouble.Length; i++)
                    {
                        // Each element is checked against the double bounds and clamped to them
                        // directly.
                        double shortN = bb.ReadDouble();
                        if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (shortN < PropertyData.NumberArea[0]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMinFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[0].ToDouble();
                        }
                        else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (shortN > PropertyData.NumberArea[1]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[1].ToDouble();
                        }
                        arrayDouble[i] = shortN;
                    }
                    // The declared type chooses List<double>, HwCommList<double> or the double[].
                    if (PropertyData.SourceType.Type == typeof(List<double>))
                        Result.Result = arrayDouble.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<double>))
                    {
                        HwCommList<double> o = arrayDouble;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = arrayDouble;
                    return Result;

                // The wire elements are four-byte floats but the property gets doubles: each float
                // is widened before clamping and stored in a double[], List<double> or
                // HwCommList<double>.
                case HwTransID.DOUBLEARRAY_TO_FLOATARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.DOUBLEARRAY_TO_FLOATARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayDoubleC1 = 0;
                    if (ArrayLenSize == 2)
                        arrayDoubleC1 = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayDoubleC1 = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayDoubleC1, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    double[] arrayDouble1 = new double[arrayDoubleC1];
                    for (int i = 0; i < arrayDouble1.Length; i++)
                    {
                        // A two-byte prefix of 3 therefore consumes 2 + 3 × 4 = 14 bytes, not 26.
                        double shortN = bb.ReadFloat();
                        if ((PropertyData.NumberArea != null && PropertyData.NumberArea[0] != double.NaN) && (shortN < PropertyData.NumberArea[0]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMinFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[0].ToDouble();
                        }
                        else if ((PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && PropertyData.NumberArea[1] != double.NaN) && (shortN > PropertyData.NumberArea[1]))
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                Result.isSuccess = false;
                                Result.ErrorCode = ByteCovertError.NumberMaxFail;
                                Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + shortN.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                    goto ERROR;
                                else
                                    return Result;
                            }
                            else
                                shortN = PropertyData.NumberArea[1].ToDouble();
                        }
                        arrayDouble1[i] = shortN;
                    }
                    if (PropertyData.SourceType.Type == typeof(List<double>))
                        Result.Result = arrayDouble1.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<double>))
                    {
                        HwCommList<double> o = arrayDouble1;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = arrayDouble1;
                    return Result;

                // A four-byte unsigned value is turned into a DateTime by the FromUnixTime
                // extension; no range check applies.
                case HwTransID.DATETIME_TO_UINT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.DATETIME_TO_UINT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    // Read as unsigned, so the four bytes never give a negative number before
                    // conversion.
                    uint intUnixTime = bb.ReadUInt();
                    DateTime timeResult = intUnixTime.FromUnixTime();
                    Result.Result = timeResult;
                    return Result;
                // Same conversion from an eight-byte signed value, which can be negative.
                case HwTransID.DATETIME_TO_LONG:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.DATETIME_TO_LONG, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    long longUnixTime = bb.ReadLong();
                    DateTime timeResult2 = longUnixTime.FromUnixTime();
                    Result.Result = timeResult2;
                    return Result;
                // Fixed-point value: a signed 16-bit raw number with one implied decimal, so 253
                // gives 25.3 and -15 gives -1.5.
                case HwTransID.FLOAT_TO_SHORT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.FLOAT_TO_SHORT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    // The division by 10f happens in float arithmetic, so the result is a float,
                    // not a whole number.
                    float num32 = (float)(bb.ReadShort() / 10f);
                    Result.Result = num32;
                    return Result;
                // Unsigned form of the same scaling; the largest raw value 65535 gives 6553.5 and
                // the smallest gives 0.
                case HwTransID.FLOAT_TO_USHORT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.FLOAT_TO_USHORT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    float num33 = (float)(bb.ReadUShort() / 10f);
                    Result.Result = num33;
                    return Result;
                // Color.FromArgb(int) reads the int as 0xAARRGGBB, so a raw 0xFF0000FF is an
                // opaque blue.
                case HwTransID.COLOR_TO_INT:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.COLOR_TO_INT, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    Result.Result = Color.FromArgb(bb.ReadInt());
                    return Result;
                // The four-byte int is turned into a Color with the FromABGR extension rather than
                // Color.FromArgb.
                case HwTransID.COLOR_TO_ABGR:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.COLOR_TO_ABGR, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    Result.Result = bb.ReadInt().FromABGR();
                    return Result;
                // Color array with FromArgb per element; colors get no range check.
                case HwTransID.COLORARRAY_TO_INTARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.COLORARRAY_TO_INTARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayColC = 0;
                    if (ArrayLenSize == 2)
                        arrayColC = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayColC = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayColC, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    // Each color consumes four bytes; a two-byte prefix of 2 needs 2 + 8 bytes.
                    Color[] colorArray = new Color[arrayColC];
                    for (int i = 0; i < colorArray.Length; i++)
                        colorArray[i] = Color.FromArgb(bb.ReadInt());
                    // The declared type chooses List<Color>, HwCommList<Color> parented to Target,
                    // or the Color[].
                    if (PropertyData.SourceType.Type == typeof(List<Color>))
                        Result.Result = colorArray.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<Color>))
                    {
                        HwCommList<Color> o = colorArray;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = colorArray;
                    return Result;
                // Same layout as the ARGB array, but each int goes through FromABGR.
                case HwTransID.COLORARRAY_TO_ABGRARRAY:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.COLORARRAY_TO_ABGRARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayColC1 = 0;
                    if (ArrayLenSize == 2)
                        arrayColC1 = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayColC1 = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayColC1, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    Color[] colorArray1 = new Color[arrayColC1];
                    for (int i = 0; i < colorArray1.Length; i++)
                        colorArray1[i] = bb.ReadInt().FromABGR();
                    // Container choice is the same as for the ARGB color array.
                    if (PropertyData.SourceType.Type == typeof(List<Color>))
                        Result.Result = colorArray1.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<Color>))
                    {
                        HwCommList<Color> o = colorArray1;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = colorArray1;
                    return Result;
                case HwTransID.TICKNESS_TO_DOUBLE4:
                case HwTransID.POINT3D_TO_DOUBLE3:
                case HwTransID.POINT3DARRAY_TO_DOUBLE3ARRAY:
                case HwTransID.VECTOR3D_TO_DOUBLE3:
                    // WPF 형식은 따로 두어, WPF가 없는 곳에서도 이 함수가 쓰이게 한다.
                    IsAsign = true;
                    // FromByteWpf fills and returns the same Result object; since it shows no
                    // messages, a failure it reports is sent to the message box here when
                    // ShowErrorMessage is set.
                    Result = FromByteWpf(PropertyData, SourceBytes, bb, Result);
                    if (!Result.isSuccess && ShowErrorMessage)
                        goto ERROR;
                    return Result;
                // Name/value pairs: a pair count, then for each pair a length-prefixed name and a
                // length-prefixed value, both decoded as text.
                case HwTransID.NAMEVALUEARRAY_TO_BYTES:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.NAMEVALUEARRAY_TO_BYTES, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayValueC = 0;
                    if (ArrayLenSize == 2)
                        arrayValueC = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayValueC = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayValueC, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    NameValue[] values = new NameValue[arrayValueC];
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Each NameValue is created before its strings are read, so an error
                        // part-way leaves the later slots null.
                        values[i] = new NameValue();
                        int l1 = 0;
                        if (ArrayLenSize == 2)
                            l1 = bb.ReadUShort();
                        else if (ArrayLenSize == 4)
                            l1 = bb.ReadInt();
                        // The name length is checked against the whole buffer before its bytes are
                        // taken.
                        if (ArrayCountOutOfRange(Result, PropertyData, l1, SourceBytes))
                        {
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        Byte[] sb1 = bb.ReadBytes(l1);
                        string ss1 = iasm.Convert.DeEncodingTextByte(TextEncoding, sb1);
                        // Name text is decoded and stripped of NULs like any single string.
                        ss1 = ss1.ReplaceEx("\0", "");
                        values[i].Name = ss1;
                        int l = 0;
                        if (ArrayLenSize == 2)
                            l = bb.ReadUShort();
                        else if (ArrayLenSize == 4)
                            l = bb.ReadInt();
                        // The value length gets its own check, so a pair can fail on its value
                        // after its name was read.
                        if (ArrayCountOutOfRange(Result, PropertyData, l, SourceBytes))
                        {
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        Byte[] sb = bb.ReadBytes(l);
                        string ss = iasm.Convert.DeEncodingTextByte(TextEncoding, sb);
                        ss = ss.ReplaceEx("\0", "");
                        // With a two-byte prefix and a single-byte encoding, the pair "k" = "vv"
                        // occupies 00 01 'k' 00 02 'v' 'v'.
                        values[i].Value = ss;
                    }
                    // The declared type chooses List<NameValue>, HwCommList<NameValue> parented to
                    // Target, or the NameValue[].
                    if (PropertyData.SourceType.Type == typeof(List<NameValue>))
                        Result.Result = values.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<NameValue>))
                    {
                        HwCommList<NameValue> o = values;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = values;
                    return Result;
                // Like the name/value pairs, but only the name is decoded; the value block stays
                // as raw bytes.
                case HwTransID.NAMEBYTESARRAY_TO_BYTES:
                    IsAsign = true;
                    Result.TransMethod = GetTransData(HwTransID.NAMEVALUEARRAY_TO_BYTES, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    int arrayValueC4 = 0;
                    if (ArrayLenSize == 2)
                        arrayValueC4 = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayValueC4 = bb.ReadInt();
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayValueC4, SourceBytes))
                    {
                        if (ShowErrorMessage)
                            goto ERROR;
                        else
                            return Result;
                    }
                    NameBytes[] values4 = new NameBytes[arrayValueC4];
                    for (int i = 0; i < values4.Length; i++)
                    {
                        values4[i] = new NameBytes();
                        int l1 = 0;
                        if (ArrayLenSize == 2)
                            l1 = bb.ReadUShort();
                        else if (ArrayLenSize == 4)
                            l1 = bb.ReadInt();
                        if (ArrayCountOutOfRange(Result, PropertyData, l1, SourceBytes))
                        {
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        // The name goes through the same decode and NUL removal as in the text
                        // pairs.
                        Byte[] sb1 = bb.ReadBytes(l1);
                        string ss1 = iasm.Convert.DeEncodingTextByte(TextEncoding, sb1);
                        ss1 = ss1.ReplaceEx("\0", "");
                        values4[i].Name = ss1;
                        int l = 0;
                        if (ArrayLenSize == 2)
                            l = bb.ReadUShort();
                        else if (ArrayLenSize == 4)
                            l = bb.ReadInt();
                        if (ArrayCountOutOfRange(Result, PropertyData, l, SourceBytes))
                        {
                            if (ShowErrorMessage)
                                goto ERROR;
                            else
                                return Result;
                        }
                        // The value bytes are stored as read, without decoding or NUL removal.
                        Byte[] sb = bb.ReadBytes(l);
                        values4[i].Value = sb;
                    }
                    // The declared type chooses List<NameBytes>, HwCommList<NameBytes> parented to
                    // Target, or the NameBytes[].
                    if (PropertyData.SourceType.Type == typeof(List<NameBytes>))
                        Result.Result = values4.ToList();
                    else if (PropertyData.SourceType.Type == typeof(HwCommList<NameBytes>))
                    {
                        HwCommList<NameBytes> o = values4;
                        o.Parent = Target;
                        Result.Result = o;
                    }
                    else
                        Result.Result = values4;
                    return Result;
            }
            // Reached only for modes the switch does not decode; the NotDefined message names the
            // structure variable and name, the field, the mode, the hardware type t with HwLength,
            // and the property's full type name.
            if (!IsAsign)
            {
                Result.isSuccess = false;
                Result.ErrorCode = ByteCovertError.NotDefined;
                Result.ErrorMessage = Target.StructVariable +"(" + Target.StructName + ") 클래스의 " + PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 정의되지 않는 변환 과정(" + PropertyData.HwTransMode.ToString() + ")입니다. [HW]" + t + " Length:" + PropertyData.HwLength.ToString() + " to [SW]" + PropertyData.SourceType.Type.FullName;
                if(ShowErrorMessage)
                    goto ERROR;
            }
            // Without ShowErrorMessage an undefined mode returns quietly with isSuccess false.
            return Result;
            // ERROR is the shared exit for reported failures: each jump here follows code that has
            // already filled ErrorMessage, which is shown with a hand icon and an OK button before
            // Result is returned.
            ERROR:
            MessageBoxEx.Show(Result.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return Result;
        }

        /// <summary>
        /// byte[]를 WPF 형식(Thickness, Point3D, Vector3D)으로 변환
        /// </summary>
        private static FromByteResult FromByteWpf(TextBoxExSimple PropertyData, Byte[] SourceBytes, ByteControl bb, FromByteResult Result)
        {
            // Handles only the four WPF modes; any other mode returns Result unchanged, still
            // marked successful and without a value. A reader created here when bb is null does
            // not update the caller's variable.
            switch (PropertyData.HwTransMode)
            {
                case HwTransID.TICKNESS_TO_DOUBLE4:
                    Result.TransMethod = GetTransData(HwTransID.TICKNESS_TO_DOUBLE4, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    // Thickness takes 32 bytes: four doubles in left, top, right, bottom order,
                    // with no range check.
                    double left = (double)bb.ReadDouble();
                    double top = (double)bb.ReadDouble();
                    double right = (double)bb.ReadDouble();
                    double bottom = (double)bb.ReadDouble();
                    // Built directly from the four doubles, so a negative margin read from the
                    // bytes is kept as is.
                    var tick = new System.Windows.Thickness(left, top, right, bottom);
                    Result.Result = tick;
                    return Result;
                case HwTransID.POINT3D_TO_DOUBLE3:
                    Result.TransMethod = GetTransData(HwTransID.POINT3D_TO_DOUBLE3, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    // Point3D takes 24 bytes in x, y, z order.
                    double x = (double)bb.ReadDouble();
                    double y = (double)bb.ReadDouble();
                    double z = (double)bb.ReadDouble();
                    var point3d = new System.Windows.Media.Media3D.Point3D(x, y, z);
                    Result.Result = point3d;
                    return Result;
                case HwTransID.POINT3DARRAY_TO_DOUBLE3ARRAY:
                    Result.TransMethod = GetTransData(HwTransID.POINT3DARRAY_TO_DOUBLE3ARRAY, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    // The point count uses the same ArrayLenSize prefix rules as every other array
                    // mode.
                    int arrayP3C = 0;
                    if (ArrayLenSize == 2)
                        arrayP3C = bb.ReadUShort();
                    else if (ArrayLenSize == 4)
                        arrayP3C = bb.ReadInt();
                    // An out-of-range count returns with the error already stored in Result;
                    // FromByte decides whether to show it.
                    if (ArrayCountOutOfRange(Result, PropertyData, arrayP3C, SourceBytes))
                        return Result;
                    // Each point consumes 24 bytes; a two-byte prefix of 2 needs 2 + 48 bytes. The
                    // result is a plain Point3D array, with no List or HwCommList form.
                    var arrayPoint3 = new System.Windows.Media.Media3D.Point3D[arrayP3C];
                    for (int i = 0; i < arrayPoint3.Length; i++)
                    {
                        double x1 = (double)bb.ReadDouble();
                        double y1 = (double)bb.ReadDouble();
                        double z1 = (double)bb.ReadDouble();
                        arrayPoint3[i] = new System.Windows.Media.Media3D.Point3D(x1, y1, z1);
                    }
                    Result.Result = arrayPoint3;
                    return Result;
                case HwTransID.VECTOR3D_TO_DOUBLE3:
                    Result.TransMethod = GetTransData(HwTransID.VECTOR3D_TO_DOUBLE3, PropertyData.HwLength);
                    if (bb == null)
                        bb = new ByteControl(SourceBytes, HwBigEndian, false);
                    else
                        bb.InitByteControl(SourceBytes, HwBigEndian, false);
                    // Vector3D uses the same 24-byte x, y, z layout as Point3D.
                    double x2 = (double)bb.ReadDouble();
                    double y2 = (double)bb.ReadDouble();
                    double z2 = (double)bb.ReadDouble();
                    var vector3d = new System.Windows.Media.Media3D.Vector3D(x2, y2, z2);
                    Result.Result = vector3d;
                    return Result;
            }
            return Result;
        }

        /// <summary>
        /// Checks a decoded count or length before it sizes an array or a read. The bound is
        /// 0..SourceBytes.Length whatever the element size or prefix width: with a 10-byte buffer,
        /// 10 passes and 11 or -1 fails. On failure it writes ByteAreaError and a message into
        /// Result and returns true, leaving the message box to the caller.
        /// </summary>
        private static bool ArrayCountOutOfRange(FromByteResult Result, TextBoxExSimple PropertyData, int count, Byte[] SourceBytes)
        {
            // A null buffer counts as length 0, so only a count of 0 passes for it.
            int sourceLength = SourceBytes == null ? 0 : SourceBytes.Length;
            if (count >= 0 && count <= sourceLength)
                return false;
            Result.isSuccess = false;
            Result.ErrorCode = ByteCovertError.ByteAreaError;
            // The message gives the field, its DisplayText, the rejected count and the buffer
            // length.
            Result.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 개수[" + count.ToString() + "]가 데이터 길이[" + sourceLength.ToString() + "]의 범위를 벗어납니다.";
            return true;
        }
    }
}
