/*
 * Turns one field of a HwCommStruct into the bytes sent to hardware, choosing the encoding from
 * the field descriptor's HwTransMode. ToByte first lets a ToByteEvent handler supply the whole
 * result. Otherwise it reads the field value by reflection, validates or clamps it against the
 * descriptor's limits, and writes it through a ByteControl buffer. WPF value types go to
 * ToByteWpf, which receives the same buffer and result object. A caller that passes its own
 * ByteControl gets every field appended to that one buffer, so a struct can be packed by calling
 * ToByte once per field in wire order. Behaviour also depends on COMMDEFINE-wide settings read
 * here: DoValidation, NumberAreaFailIsError, StringOverIsError, ArrayLenSize, HwBigEndian and
 * TextEncoding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using sydetro.Base.Extension;

namespace sydetro.Type
{
    /// <summary>
    /// 장비 제어 클래스 정의 
    /// </summary>
    public static partial class COMMDEFINE
    {
        /// <summary>
        /// struct 을 byte[] 변환 하기
        /// </summary>
        /// <param name="Target">대상 클래스</param>
        /// <param name="CommWorkDir">통신 작업 방향</param>
        /// <param name="PropertyData">속성 개체</param>
        /// <param name="ShowErrorMessage">오류 메시지 보이기</param>
        /// <param name="bb">누적 ByteBuffer 연산</param>
        public static ToByteResult ToByte(HwCommStruct Target, CommWorkMode CommWorkDir, TextBoxExSimple PropertyData, Boolean ShowErrorMessage = false, sydetro.Base.Extension.ByteControl bb = null)
        {
            // Encodes the single field described by PropertyData from Target and reports success,
            // error code and message in a ToByteResult. Passing bb turns on cumulative mode: the
            // encoded bytes are appended to that buffer and, for most modes, tResult.Result stays
            // null because the bytes live only in bb. Without bb each mode builds its own buffer
            // and copies ResultBytes into Result. ENUM_TO_BYTE, BYTE_TO_BYTE, BYTES_TO_BYTE,
            // BOOL_TO_BYTE, SHORT_TO_BYTE and STRING_TO_CHAR fill Result in both modes.
            // CumulativeControl records the caller's choice before later cases replace a null bb
            // with a local buffer.
            bool CumulativeControl = false;
            if (bb != null) CumulativeControl = true;
        
            #region 변환 이벤트

            // When a handler is attached it sees the product ID, target, descriptor and
            // ShowErrorMessage flag first. If the handler sets args.Result to anything non-null,
            // that result is returned as is and all built-in conversion and validation below are
            // skipped. A handler that leaves Result null lets the normal switch run.
            if (ToByteEvent != null)
            {
                ToByteEventArgs args = new ToByteEventArgs(Target.ProductID, Target, PropertyData, ShowErrorMessage);
                OnToByteEvent(args);
                if (args.Result != null) return args.Result;
            }

            #endregion 

            #region 변수 정의

            // Starts as a success. Only the validation branches below set isSuccess to false, so a
            // mode that finishes without any check reports success even when Result is null, as it
            // is in cumulative mode.
            ToByteResult tResult = new ToByteResult();
            tResult.isSuccess = true;            // 검증 값 초기화
            tResult.PropertyData = PropertyData; // 검증 속성 대입

            string sSC = PropertyData.SourceType.FullName.ToTrimLower();
            sSC = sSC.ReplaceEx("uint16", "ushort").ReplaceEx("int16", "short").ReplaceEx("uint32", "uint").ReplaceEx("int32", "int");

            // sHC is used only inside error messages. The replacement chain turns CLR type names
            // into C# keywords, so a name reading "system.uint16" becomes "system.ushort" and
            // "system.int32" becomes "system.int".
            string sHC = PropertyData.HwTypeName.ToTrimLower();
            sHC = sHC.ReplaceEx("uint16", "ushort").ReplaceEx("int16", "short").ReplaceEx("uint32", "uint").ReplaceEx("int32", "int");
          
            object oValue = null;
            // The value is read through the member info cached in fInfo when the descriptor has
            // one, otherwise by the member name in Field. The object read here is what every case
            // below converts; it may be null or a boxed value type.
            if (PropertyData.fInfo != null)
            {
                oValue = sydetro.ExtensionObject.GetPropertyValue(Target, PropertyData.fInfo);
            }
            else
            {
                oValue = sydetro.ExtensionObject.GetPropertyValue(Target, PropertyData.Field);
            }

            #endregion

            #region 변환 결과 반환
            // Every handled case sets this to true before returning from inside its block. After
            // the switch it is therefore still false only when the mode was UNKNOWN, CLASS,
            // CLASSARRAY or a value no case lists, and that is what triggers the NotDefined error
            // at the end.
            bool isSuccess = false;

            // Each case either returns a failed result early, before anything is appended to bb,
            // or writes its bytes and returns. Only the modes that break reach the code after the
            // switch.
            switch (PropertyData.HwTransMode)
            {
                // These three modes produce no bytes here; they break out and end as the
                // NotDefined error below.
                case HwTransID.UNKNOWN:
                    break;
                case HwTransID.CLASS:

                    break;
                case HwTransID.CLASSARRAY:
                    break;

                #region ENUM
                case HwTransID.ENUM_TO_BYTE:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.ENUM_TO_BYTE, PropertyData.HwLength);
                        // The enum value becomes an int and must fit one byte, 0 to 255. With
                        // NumberAreaFailIsError and DoValidation both set, a value outside that
                        // range fails with NumberMinFail or NumberMaxFail. If either flag is off,
                        // an out-of-range value is replaced by 0 on either side, so 300 and -1 are
                        // both sent as 0 while 7 is sent as 7.
                        int iv = oValue.ToInteger();

                        // 필드 번호 할당
                        double? l_val = double.NaN;
                        if (iv < 0)
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + " Enum 필드(" + PropertyData.DisplayText + ")의 값[" + iv.ToString() + "]이 최소값[0] 보다 작습니다.";
                                // With ShowErrorMessage the message box is shown before returning.
                                // Both paths return the same failed tResult, so the caller can
                                // always read ErrorCode and ErrorMessage whether or not a box
                                // appeared.
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                l_val = 0;
                        }
                        else if (iv > 255)
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + " Enum 필드(" + PropertyData.DisplayText + ")의 값[" + iv.ToString() + "]이 최대값[255] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                l_val = 0;
                        }

                        // l_val works as a sentinel, with NaN meaning no replacement was chosen.
                        // Nullable Equals forwards to double.Equals, which treats NaN as equal to
                        // NaN, so this test passes only when a branch above stored 0.
                        if (l_val.Equals(double.NaN) == false) iv = (int)l_val;

                        // Result always holds the single byte. The same byte is also appended when
                        // a shared buffer was passed, so this mode reports its output in both
                        // places.
                        tResult.Result = new byte[] { (byte)iv };
                        if (bb != null)
                        {
                            bb.Add((byte)iv);
                        }
                        return tResult;
                    }
                case HwTransID.ENUM_TO_USHORT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.ENUM_TO_USHORT, PropertyData.HwLength);
                        // The enum value is converted with ToUShort, so it is already bounded to
                        // the ushort range when it reaches the writer. The NaN sentinel then
                        // decides whether a replacement value of 0 is applied, exactly as in
                        // ENUM_TO_BYTE.
                        ushort iv = oValue.ToUShort();

                        // 필드 번호 할당
                        double? l_val = double.NaN;
                        if (iv < 0)
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + " Enum 필드(" + PropertyData.DisplayText + ")의 값[" + iv.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                l_val = 0;
                        }
                        else if (iv > 65535)
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + " Enum 필드(" + PropertyData.DisplayText + ")의 값[" + iv.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                l_val = 0;
                        }

                        if (l_val.Equals(double.NaN) == false) iv = (ushort)l_val;
                        // Without a caller buffer, a fresh ByteControl is built from HwBigEndian
                        // and the field is encoded on its own. With a caller buffer, the value
                        // lands after whatever earlier fields already wrote there.
                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(iv);
                        // In cumulative mode Result is left null and the bytes are available only
                        // through the caller's buffer. This rule recurs in every mode that builds
                        // on bb.
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.ENUM_TO_UINT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.ENUM_TO_UINT, PropertyData.HwLength);
                        // This follows the same pattern as ENUM_TO_USHORT but uses ToUInteger and
                        // a uint write. The descriptor's HwLength is not consulted for the size;
                        // the written width comes from the type passed to bb.Add.
                        uint iv = oValue.ToUInteger();

                        // 필드 번호 할당
                        double? l_val = double.NaN;
                        if (iv < 0)
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + " Enum 필드(" + PropertyData.DisplayText + ")의 값[" + iv.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                l_val = 0;
                        }
                        else if (iv > uint.MaxValue)
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + " Enum 필드(" + PropertyData.DisplayText + ")의 값[" + iv.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                l_val = 0;
                        }

                        if (l_val.Equals(double.NaN) == false) iv = (uint)l_val;
                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(iv);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.ENUMARRAY_TO_BYTEARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.ENUMARRAY_TO_BYTEARRAY, PropertyData.HwLength);
                        // Enum collections are written as a count followed by one byte per
                        // element. Any value that implements IEnumerable is accepted, so lists and
                        // arrays need no separate branches here.
                        System.Collections.IEnumerable enumerableV = oValue as System.Collections.IEnumerable;
                        if (enumerableV != null)
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            // ArrayLenSize selects the count prefix: 2 writes the count as a
                            // ushort, 4 writes it as an int, and any other setting writes no count
                            // at all. With ArrayLenSize 2 and three enum elements, the field is a
                            // ushort count of 3 followed by three bytes.
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)enumerableV.Count());
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(enumerableV.Count());
                            }
                            foreach (object strv in enumerableV)
                            {
                                // Each element passes through ToUShort and is then cast to byte.
                                // Unlike ENUM_TO_BYTE, this mode applies no range check per
                                // element.
                                bb.Add((byte)strv.ToUShort());
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            // A null or non-enumerable value still writes a zero count. The
                            // receiver therefore always finds the prefix, and the field keeps its
                            // place in a cumulative stream.
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }

                        return tResult;
                    }
                case HwTransID.ENUMARRAY_TO_USHORTARRAY:
                    {
                        isSuccess = true;
                        // This uses the same layout as the byte variant, but each element is
                        // written as a ushort. Three elements under ArrayLenSize 2 give a ushort
                        // count followed by three ushort values.
                        tResult.TransMethod = GetTransData(HwTransID.ENUMARRAY_TO_USHORTARRAY, PropertyData.HwLength);

                        System.Collections.IEnumerable enumerableV = oValue as System.Collections.IEnumerable;
                        if (enumerableV != null)
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)enumerableV.Count());
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(enumerableV.Count());
                            }
                            foreach (object strv in enumerableV)
                            {
                                bb.Add(strv.ToUShort());
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }
                case HwTransID.ENUMARRAY_TO_UINTARRAY:
                    {
                        isSuccess = true;
                        // This uses the same layout again, with each element converted by
                        // ToUInteger and written as a uint. The count prefix still follows
                        // ArrayLenSize, not the element width.
                        tResult.TransMethod = GetTransData(HwTransID.ENUMARRAY_TO_UINTARRAY, PropertyData.HwLength);
                        System.Collections.IEnumerable enumerableV = oValue as System.Collections.IEnumerable;
                        if (enumerableV != null)
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)enumerableV.Count());
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(enumerableV.Count());
                            }
                            foreach (object strv in enumerableV)
                            {
                                bb.Add(strv.ToUInteger());
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }
                #endregion

                #region BYTE
                case HwTransID.BYTE_TO_BYTE:
                    {
                        isSuccess = true;
                        // This writes one byte from ToInteger with no range check, unlike
                        // ENUM_TO_BYTE. Result is always filled, and the byte is added to a shared
                        // buffer as well when one was passed.
                        tResult.TransMethod = GetTransData(HwTransID.BYTE_TO_BYTE, PropertyData.HwLength);

                        tResult.Result = new byte[] { (byte)oValue.ToInteger() };

                        if (bb != null)
                        {
                            bb.Add((byte)oValue.ToInteger());
                        }

                        return tResult;
                    }
                case HwTransID.BYTES_TO_BYTES:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.BYTES_TO_BYTES, PropertyData.HwLength);

                        // This mode writes a length-prefixed byte block: a count per ArrayLenSize,
                        // then the raw bytes. SourceType decides how oValue is unwrapped.
                        // List<byte> and HwCommList<byte> are turned into arrays with ToArray, and
                        // anything else is cast to byte[], which throws InvalidCastException for
                        // any other type.
                        if (oValue != null)
                        {

                            byte[] ba = null;
                            if (PropertyData.SourceType.Type == typeof(List<byte>))
                            {
                                ba = ((List<byte>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<byte>))
                            {
                                ba = ((HwCommList<byte>)oValue).ToArray();
                            }
                            else
                            {
                                ba = (byte[])oValue;
                            }


                            // The size is the prefix plus the data. With ArrayLenSize 2 and a
                            // 10-byte array, rev_Bytes_size is 12, and that value is passed only
                            // when a new ByteControl has to be made.
                            int rev_Bytes_size = ArrayLenSize + (int)ba.Length;
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(rev_Bytes_size, HwBigEndian);


                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)ba.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(ba.Length);
                            }

                            bb.Add(ba);
                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            // A null value still yields the prefix with a zero count. A new buffer
                            // is created with ArrayLenSize as its size argument, because no data
                            // follows the prefix.
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(ArrayLenSize, HwBigEndian);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }
                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }
                case HwTransID.BYTES_TO_BYTE:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.BYTES_TO_BYTE, PropertyData.HwLength);

                        // Unlike BYTES_TO_BYTES, the bytes go out raw, with no count prefix and no
                        // fixed length. Result holds the array itself when the source is a byte[],
                        // and a ToArray copy for List<byte>.
                        if (PropertyData.SourceType.Type == typeof(List<byte>))
                        {
                            var li = (List<byte>)oValue;
                            tResult.Result = li.ToArray();
                        }
                        else if (PropertyData.SourceType.Type == typeof(HwCommList<byte>))
                        {
                            tResult.Result = ((HwCommList<byte>)oValue).ToArray();
                        }
                        else
                        {
                            var tby = (byte[])oValue;
                            tResult.Result = tby;
                        }

                        if (bb != null) bb.Add(tResult.Result);
                        return tResult;
                    }
                #endregion

                #region BOOL
                case HwTransID.BOOL_TO_BYTE:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.BOOL_TO_BYTE, PropertyData.HwLength);

                        // A bool is encoded as a single byte, 1 for true and 0 for false. The
                        // false case relies on new byte[1] being zero-filled.
                        bool bv = oValue.ToBool();

                        if (bv == true)
                        {
                            tResult.Result = new byte[] { 1 };
                        }
                        else
                        {
                            tResult.Result = new byte[1];
                        }

                        if (bb != null) bb.Add(tResult.Result);
                        return tResult;
                    }
                case HwTransID.BOOLARRAY_TO_BYTE:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.BOOLARRAY_TO_BYTE, PropertyData.HwLength);

                        // A bool collection is written as a count per ArrayLenSize followed by one
                        // entry per element. The buffer is created before the null test, so a null
                        // value still produces a zero count.
                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                        if (oValue == null)
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            bool[] bv = null;
                            if (PropertyData.SourceType.Type == typeof(List<bool>))
                            {
                                bv = ((List<bool>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<bool>))
                            {
                                bv = ((HwCommList<bool>)oValue).ToArray();
                            }
                            else
                            {
                                bv = (bool[])oValue;
                            }

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)bv.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(bv.Length);
                            }

                            // Each element goes through bb.Add(bool) one at a time, so the
                            // per-element encoding is whatever ByteControl uses for a single bool.
                            for (int i = 0; i < bv.Length; i++) bb.Add(bv[i]);

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }
                #endregion

                #region INT16
                case HwTransID.SHORT_TO_BYTE:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.SHORT_TO_BYTE, PropertyData.HwLength);

                        try
                        {
                            // A short value is sent as one byte. With DoValidation the cast is
                            // checked, so 300 or -1 throws OverflowException and lands in the
                            // catch below, while 200 fits and is sent. Without DoValidation the
                            // plain cast is used and no error is raised.
                            tResult.Result = new byte[] { DoValidation ? checked((byte)oValue.ToShort()) : (byte)oValue.ToShort() };
                        }
                        catch
                        {
                            // Any exception from the conversion becomes a ByteAreaError when
                            // DoValidation is set. The message names the source CLR type, the
                            // hardware name from sHC and HwLength. With validation off, the
                            // exception is swallowed and execution continues with whatever Result
                            // holds.
                            if (DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.ByteAreaError;
                                tResult.ErrorMessage = PropertyData.Field + "필드가 [SW]" + PropertyData.SourceType.Type.FullName + " to [HW]" + sHC + " - " + PropertyData.HwLength.ToString() + " bytes 변환할수 없는 범위의 값이 들어 있습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                        }

                        if (bb != null) bb.Add(tResult.Result);
                        return tResult;
                    }

                #endregion

                #region STRING / VERSION
                case HwTransID.STRING_TO_STRING:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.STRING_TO_STRING, PropertyData.HwLength);

                        // This mode writes variable-length text: an ArrayLenSize count holding the
                        // encoded byte length, then the bytes. A null value is treated as an empty
                        // string, so it passes unless MustInput is set with validation on. In that
                        // case the empty value is reported as a missing required field.
                        if (oValue == null) oValue = "";
                        string tsValue = oValue.ToString();

                        // 필드 체크
                        if (PropertyData.MustInput && tsValue == "" && DoValidation)
                        {
                            tResult.isSuccess = false;
                            tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                            tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값이 없습니다. 값을 필수로 입력해야 합니다";
                            if (ShowErrorMessage)
                            {
                                MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                            }
                            else
                                return tResult;
                        }

                        // The length written below counts encoded bytes from TextEncoding, not
                        // characters. Characters that encode to several bytes therefore make the
                        // prefix larger than tsValue.Length.
                        byte[] tby = iasm.Convert.EncodingTextByte(TextEncoding, tsValue);

                        // For a string that encodes to 5 bytes under ArrayLenSize 2,
                        // rev_Bytes_size is 7, which is the size argument used if a new buffer has
                        // to be made.
                        int rev_Bytes_size = ArrayLenSize + (int)tby.Length;
                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(rev_Bytes_size, HwBigEndian);
                        if (ArrayLenSize == 2)
                        {
                            bb.Add((ushort)tby.Length);
                        }
                        else if (ArrayLenSize == 4)
                        {
                            bb.Add(tby.Length);
                        }
                        // An empty string writes only its zero-length prefix. The data call is
                        // skipped when there is nothing to append.
                        if (tsValue != "")
                            bb.Add(tby);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.STRINGARRAY_TO_STRINGARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.STRINGARRAY_TO_STRINGARRAY, PropertyData.HwLength);

                        // A string collection is written as an element count, then each string
                        // with its own length prefix and encoded bytes. Both prefixes follow
                        // ArrayLenSize. With ArrayLenSize 2 and one byte per character, {"ab", ""}
                        // gives count 2, length 2, two bytes, then length 0.
                        string[] tss = null;
                        if (oValue != null)
                        {
                            if (PropertyData.SourceType.Type == typeof(List<string>))
                            {
                                tss = ((List<string>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<string>))
                            {
                                tss = ((HwCommList<string>)oValue).ToArray();
                            }
                            else
                            {
                                tss = (string[])oValue;
                            }
                        }

                        // 필드 체크
                        if (PropertyData.MustInput && tss == null && DoValidation)
                        {
                            tResult.isSuccess = false;
                            tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                            tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값이 없습니다. 값을 필수로 입력해야 합니다";
                            if (ShowErrorMessage)
                            {
                                MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                            }
                            else
                                return tResult;
                        }

                        // Past the MustInput check a null collection is allowed and, like the
                        // other array modes, writes only a zero count.
                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                        if (tss == null)
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }
                        }
                        else
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)tss.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(tss.Length);
                            }

                            for (int i = 0; i < tss.Length; i++)
                            {
                                // Each element is encoded separately, and its prefix is its own
                                // encoded byte count. An empty element still gets a zero-length
                                // prefix, so the receiver can keep the element count in step.
                                byte[] tby = iasm.Convert.EncodingTextByte(TextEncoding, tss[i]);
                                if (ArrayLenSize == 2)
                                {
                                    bb.Add((ushort)tby.Length);
                                }
                                else if (ArrayLenSize == 4)
                                {
                                    bb.Add(tby.Length);
                                }
                                 bb.Add(tby);
                            }
                        }
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.STRING_TO_CHAR:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.STRING_TO_CHAR, PropertyData.HwLength);

                        // This mode writes text with no length prefix. When StringOverIsError is
                        // set and HwLength is positive, the encoded bytes are fitted into exactly
                        // HwLength bytes. Otherwise they are written at their natural length, so
                        // the field's width then varies with the text.
                        if (oValue == null) oValue = "";
                        string tsValue = oValue.ToString();

                        // 필드 체크
                        if (PropertyData.MustInput && tsValue == "" && DoValidation)
                        {
                            tResult.isSuccess = false;
                            tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                            tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값이 없습니다. 값을 필수로 입력해야 합니다";
                            if (ShowErrorMessage)
                            {
                                MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                            }
                            else
                                return tResult;
                        }

                        byte[] tby = iasm.Convert.EncodingTextByte(TextEncoding, tsValue);

                        // 변환 byte 사이즈 체크 ( 고정자릿수 정렬 )
                        if (StringOverIsError && PropertyData.HwLength > 0)
                        {
                            // The new array starts zero-filled, so shorter text is padded with
                            // zero bytes: with HwLength 8 and text encoding to 3 bytes, the result
                            // is those 3 bytes followed by 5 zeros. Math.Min keeps BlockCopy
                            // inside both arrays, so longer text is cut to its first HwLength
                            // bytes.
                            byte[] newtby = new byte[PropertyData.HwLength];

                            System.Buffer.BlockCopy(tby, 0, newtby, 0, Math.Min(newtby.Length, tby.Length));

                            // Overlong text fails only when DoValidation is on. With validation
                            // off, the cut copy prepared above is used without any error.
                            if (tby.Length > PropertyData.HwLength && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + "  필드(" + PropertyData.DisplayText + ")의 문자열 값[" + tsValue + "]이 최대 길이가 넘어 짤렸습니다.";

                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            tby = newtby;
                        }

                        // Result carries the fitted bytes in both modes. The same bytes are also
                        // appended when a shared buffer was passed.
                        tResult.Result = tby;

                        if (bb != null) bb.Add(tResult.Result);
                        return tResult;
                    }
                case HwTransID.STRING_TO_VERSION:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.STRING_TO_VERSION, PropertyData.HwLength);

                        // Version text is normalised before parsing: commas become dots, so
                        // "1,2,300" and "1.2.300" encode the same way.
                        string tsValue = oValue.ToTrim("").Replace(",", ".");

                        // 필드 체크
                        if (PropertyData.MustInput && tsValue == "" && DoValidation)
                        {
                            tResult.isSuccess = false;
                            tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                            tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값이 없습니다. 값을 필수로 입력해야 합니다";
                            if (ShowErrorMessage)
                            {
                                MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                            }
                            else
                                return tResult;
                        }

                        // Up to three parts are read: the first two as one byte each and the third
                        // as a ushort. "1.2.300" becomes 1, 2 and 300, four bytes in all, which
                        // matches the size 4 given to a new buffer. Missing parts stay 0, so "5"
                        // encodes as 5, 0, 0, and parts after the third are ignored.
                        string[] tas = tsValue.Split(".");
                        byte b1 = 0;
                        byte b2 = 0;
                        ushort b3 = 0;
                        if (tas.Length > 0) b1 = (byte)tas[0].ToInteger();
                        if (tas.Length > 1) b2 = (byte)tas[1].ToInteger();
                        if (tas.Length > 2) b3 = tas[2].ToUShort();

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(4, HwBigEndian);
                        bb.Add(b1);
                        bb.Add(b2);
                        bb.Add(b3);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                #endregion

                #region INT 16
                case HwTransID.SHORT_TO_SHORT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.SHORT_TO_SHORT, PropertyData.HwLength);

                        short tsValue = oValue.ToShort();

                        // NumberArea holds the lower bound at index 0 and the upper bound at index
                        // 1, with NaN meaning no bound on that side. An out-of-range value fails
                        // the field when NumberAreaFailIsError and DoValidation are both set;
                        // otherwise it is clamped to the crossed bound. With NumberArea {0, 100},
                        // 150 is sent as 100 and -5 as 0. The lower test runs first, so only one
                        // side applies.
                        if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsValue < PropertyData.NumberArea[0])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[0].ToShort();
                        }
                        else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsValue > PropertyData.NumberArea[1])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[1].ToShort();
                        }

                        // All checks finish before anything is appended. A failed field therefore
                        // leaves a shared buffer exactly as the previous field left it.
                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(tsValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.USHORT_TO_USHORT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.USHORT_TO_USHORT, PropertyData.HwLength);

                        // This applies the same bounds rule as SHORT_TO_SHORT to the ushort from
                        // ToUShort. A clamped value is the bound converted with ToUShort, and the
                        // write is a ushort.
                        ushort tsValue = oValue.ToUShort();

                        if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsValue < PropertyData.NumberArea[0])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[0].ToUShort();
                        }
                        else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsValue > PropertyData.NumberArea[1])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[1].ToUShort();
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(tsValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                #endregion

                #region INT 32
                case HwTransID.INT_TO_INT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.INT_TO_INT, PropertyData.HwLength);

                        // This applies the same bounds rule for int. With NumberArea {NaN, 1000}
                        // only the upper side applies, so -50000 passes unchanged. A value of 2000
                        // becomes 1000 unless the flags turn it into an error.
                        int tsValue = oValue.ToInteger();

                        if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsValue < PropertyData.NumberArea[0])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue =  PropertyData.NumberArea[0].ToInteger();
                        }
                        else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsValue > PropertyData.NumberArea[1])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[1].ToInteger();
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(tsValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.UINT_TO_UINT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.UINT_TO_UINT, PropertyData.HwLength);

                        // This applies the same bounds rule for uint. Because ToUInteger already
                        // yields a non-negative value, a lower bound of 0 never triggers, but a
                        // positive lower bound still clamps upward.
                        uint tsValue = oValue.ToUInteger();

                        if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsValue < PropertyData.NumberArea[0])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[0].ToUInteger();
                        }
                        else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsValue > PropertyData.NumberArea[1])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[1].ToUInteger();
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(tsValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                #endregion

                #region INT 64
                case HwTransID.ULONG_TO_ULONG:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.ULONG_TO_ULONG, PropertyData.HwLength);

                        // This applies the same bounds rule for ulong. A clamped value is the
                        // bound converted through ToULong.
                        ulong tsValue = oValue.ToULong();

                        if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsValue < PropertyData.NumberArea[0])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[0].ToULong();
                        }
                        else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsValue > PropertyData.NumberArea[1])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[1].ToULong();
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(tsValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        
                        return tResult;
                    }
                #endregion

                #region FLOAT
                // Float to Float 
                case HwTransID.FLOAT_TO_FLOAT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.FLOAT_TO_FLOAT, PropertyData.HwLength);

                        // This applies the same bounds rule to the float from ToFloat. A clamped
                        // value is the bound passed through ToFloat before it is written.
                        float tsValue = oValue.ToFloat();

                        if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsValue < PropertyData.NumberArea[0])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[0].ToFloat();
                        }
                        else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsValue > PropertyData.NumberArea[1])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = PropertyData.NumberArea[1].ToFloat();
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(tsValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }

                // Double to Double
                case HwTransID.DOUBLE_TO_DOUBLE:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.DOUBLE_TO_DOUBLE, PropertyData.HwLength);

                        // This applies the same bounds rule for double. When clamping, the bound
                        // itself is written with no further conversion.
                        double tsValue = oValue.ToDouble();

                        if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsValue < PropertyData.NumberArea[0])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = (double)PropertyData.NumberArea[0];
                        }
                        else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsValue > PropertyData.NumberArea[1])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = (double)PropertyData.NumberArea[1];
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(tsValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
              
                case HwTransID.DOUBLE_TO_FLOAT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.DOUBLE_TO_FLOAT, PropertyData.HwLength);

                        // The value is read and range-checked as a double and narrowed to float
                        // only at the write. The check therefore sees full precision: with
                        // NumberArea {NaN, 1.5}, a value just above 1.5 is clamped to 1.5 before
                        // narrowing.
                        double tsValue = oValue.ToDouble();

                        if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsValue < PropertyData.NumberArea[0])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = (double)PropertyData.NumberArea[0];
                        }
                        else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsValue > PropertyData.NumberArea[1])
                        {
                            if (NumberAreaFailIsError && DoValidation)
                            {
                                tResult.isSuccess = false;
                                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsValue.ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                if (ShowErrorMessage)
                                {
                                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                }
                                else
                                    return tResult;
                            }
                            else
                                tsValue = (double)PropertyData.NumberArea[1];
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        // Under C# conversion rules, a double beyond the float range becomes
                        // infinity when narrowed here. Such a value is reported as an error only
                        // if NumberArea bounds it.
                        bb.Add((float)tsValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }

                #endregion

                #region Array Type


                case HwTransID.SHORTARRRAY_TO_SHORTARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.SHORTARRRAY_TO_SHORTARRAY, PropertyData.HwLength);

                        // Short collections are unwrapped by SourceType like the byte modes. Each
                        // element is range-checked, then the count and all elements are written.
                        // The first element outside NumberArea stops the field when the flags make
                        // it an error; otherwise elements are clamped one by one, so {5, 150, -3}
                        // with {0, 100} becomes {5, 100, 0}.
                        if (oValue != null)
                        {
                            short[] tsh = null;
                            if (PropertyData.SourceType.Type == typeof(List<short>))
                            {
                                tsh = ((List<short>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<short>))
                            {
                                tsh = ((HwCommList<short>)oValue).ToArray();
                            }
                            else
                            {
                                tsh = (short[])oValue;
                            }


                            // The loop runs before anything is written, so a failure at any index
                            // leaves the buffer without a partial array or a dangling count.
                            for (int i = 0; i < tsh.Length; i++)
                            {
                                if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsh[i] < PropertyData.NumberArea[0])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[0].ToShort();
                                }
                                else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsh[i] > PropertyData.NumberArea[1])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[1].ToShort();
                                }
                            }

                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)tsh.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(tsh.Length);
                            }

                            // The whole array is handed to bb in one call after its count; the
                            // element width comes from the short[] overload.
                            bb.Add(tsh);
                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            // A null collection writes a zero count and no elements.
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }
                case HwTransID.USHORTARRRAY_TO_USHORTARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.USHORTARRRAY_TO_USHORTARRAY, PropertyData.HwLength);

                        // This follows the same flow as the short array, with ushort elements
                        // clamped through ToUShort and passed to bb as one ushort[].
                        if (oValue != null)
                        {

                            ushort[] tsh = null;
                            if (PropertyData.SourceType.Type == typeof(List<ushort>))
                            {
                                tsh = ((List<ushort>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<ushort>))
                            {
                                tsh = ((HwCommList<ushort>)oValue).ToArray();
                            }
                            else
                            {
                                tsh = (ushort[])oValue;
                            }


                            for (int i = 0; i < tsh.Length; i++)
                            {
                                if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsh[i] < PropertyData.NumberArea[0])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[0].ToUShort();
                                }
                                else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsh[i] > PropertyData.NumberArea[1])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[1].ToUShort();
                                }
                            }

                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)tsh.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(tsh.Length);
                            }

                            bb.Add(tsh);
                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }
                case HwTransID.INTARRAY_TO_INTARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.INTARRAY_TO_INTARRAY, PropertyData.HwLength);

                        // This follows the same flow with int elements clamped through ToInteger
                        // and written as one int[] after the count.
                        if (oValue != null)
                        {

                            int[] tsh = null;
                            if (PropertyData.SourceType.Type == typeof(List<int>))
                            {
                                tsh = ((List<int>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<int>))
                            {
                                tsh = ((HwCommList<int>)oValue).ToArray();
                            }
                            else
                            {
                                tsh = (int[])oValue;
                            }


                            for (int i = 0; i < tsh.Length; i++)
                            {
                                if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsh[i] < PropertyData.NumberArea[0])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[0].ToInteger();
                                }
                                else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsh[i] > PropertyData.NumberArea[1])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[1].ToInteger();
                                }
                            }

                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)tsh.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(tsh.Length);
                            }

                            bb.Add(tsh);
                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }
                case HwTransID.UINTARRAY_TO_UINTARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.UINTARRAY_TO_UINTARRAY, PropertyData.HwLength);

                        // This follows the same flow with uint elements clamped through ToUInteger
                        // and written as one uint[] after the count.
                        if (oValue != null)
                        {

                            uint[] tsh = null;
                            if (PropertyData.SourceType.Type == typeof(List<uint>))
                            {
                                tsh = ((List<uint>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<uint>))
                            {
                                tsh = ((HwCommList<uint>)oValue).ToArray();
                            }
                            else
                            {
                                tsh = (uint[])oValue;
                            }


                            for (int i = 0; i < tsh.Length; i++)
                            {
                                if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsh[i] < PropertyData.NumberArea[0])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[0].ToUInteger();
                                }
                                else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsh[i] > PropertyData.NumberArea[1])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[1].ToUInteger();
                                }
                            }

                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)tsh.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(tsh.Length);
                            }

                            bb.Add(tsh);
                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }

                case HwTransID.FLOATARRAY_TO_FLOATARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.FLOATARRAY_TO_FLOATARRAY, PropertyData.HwLength);

                        // This follows the same flow with float elements clamped through ToFloat.
                        // The whole float[] goes to bb in one call.
                        if (oValue != null)
                        {
                            float[] tsf = null;
                            if (PropertyData.SourceType.Type == typeof(List<float>))
                            {
                                tsf = ((List<float>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<float>))
                            {
                                tsf = ((HwCommList<float>)oValue).ToArray();
                            }
                            else
                            {
                                tsf = (float[])oValue;
                            }



                            for (int i = 0; i < tsf.Length; i++)
                            {
                                if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsf[i] < PropertyData.NumberArea[0])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsf[i].ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsf[i] = PropertyData.NumberArea[0].ToFloat();
                                }
                                else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsf[i] > PropertyData.NumberArea[1])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsf[i].ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsf[i] = PropertyData.NumberArea[1].ToFloat();
                                }
                            }

                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)tsf.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(tsf.Length);
                            }

                            bb.Add(tsf);
                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }
                case HwTransID.DOUBLEARRAY_TO_DOUBLEARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.DOUBLEARRAY_TO_DOUBLEARRAY, PropertyData.HwLength);

                        // 입력 해주는 방법
                        if (oValue != null)
                        {
                            // This follows the same flow with double elements. Unlike the other
                            // array modes, the doubles are written one at a time in the loop
                            // further down rather than as one array.
                            double[] tsh = null;
                            if (PropertyData.SourceType.Type == typeof(List<double>))
                            {
                                tsh = ((List<double>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<double>))
                            {
                                tsh = ((HwCommList<double>)oValue).ToArray();
                            }
                            else
                            {
                                tsh = (double[])oValue;
                            }


                            for (int i = 0; i < tsh.Length; i++)
                            {
                                if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsh[i] < PropertyData.NumberArea[0])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[0].ToDouble();
                                }
                                else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsh[i] > PropertyData.NumberArea[1])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[1].ToDouble();
                                }
                            }

                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)tsh.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(tsh.Length);
                            }

                            for (int i = 0; i < tsh.Length; i++)
                            {
                                bb.Add(tsh[i]);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }
                case HwTransID.DOUBLEARRAY_TO_FLOATARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.DOUBLEARRAY_TO_FLOATARRAY, PropertyData.HwLength);

                        // 입력 해주는 방법
                        if (oValue != null)
                        {
                            // Elements are checked as doubles, with the same clamping as
                            // DOUBLEARRAY_TO_DOUBLEARRAY. Limits therefore apply at full precision
                            // before anything is narrowed.
                            double[] tsh = null;
                            if (PropertyData.SourceType.Type == typeof(List<double>))
                            {
                                tsh = ((List<double>)oValue).ToArray();
                            }
                            else if (PropertyData.SourceType.Type == typeof(HwCommList<double>))
                            {
                                tsh = ((HwCommList<double>)oValue).ToArray();
                            }
                            else
                            {
                                tsh = (double[])oValue;
                            }


                            for (int i = 0; i < tsh.Length; i++)
                            {
                                if (PropertyData.NumberArea != null && !PropertyData.NumberArea[0].Equals(double.NaN) && tsh[i] < PropertyData.NumberArea[0])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMinFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최소값[" + PropertyData.NumberArea[0].ToString() + "] 보다 작습니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[0].ToDouble();
                                }
                                else if (PropertyData.NumberArea != null && PropertyData.NumberArea.Length >= 2 && !PropertyData.NumberArea[1].Equals(double.NaN) && tsh[i] > PropertyData.NumberArea[1])
                                {
                                    if (NumberAreaFailIsError && DoValidation)
                                    {
                                        tResult.isSuccess = false;
                                        tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                                        tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 값[" + tsh[i].ToString() + "]이 최대값[" + PropertyData.NumberArea[1].ToString() + "] 보다 큽니다.";
                                        if (ShowErrorMessage)
                                        {
                                            MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                                        }
                                        else
                                            return tResult;
                                    }
                                    else
                                        tsh[i] = PropertyData.NumberArea[1].ToDouble();
                                }
                            }

                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)tsh.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(tsh.Length);
                            }
                            for (int i = 0; i < tsh.Length; i++)
                            {
                                // Each element is narrowed individually, so a count of 3 is
                                // followed by three floats, not three doubles.
                                bb.Add((float)tsh[i]);
                            }
                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        else
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                        }
                        return tResult;
                    }

                #endregion

                #region Interacript Type

                case HwTransID.DATETIME_TO_UINT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.DATETIME_TO_UINT, PropertyData.HwLength);

                        // The DateTime from ToDateTime is passed to ToUnixTime, and the resulting
                        // long is narrowed to uint, so the field is written as a single uint.
                        DateTime dt = oValue.ToDateTime();
                        uint ut = (uint)dt.ToUnixTime();

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(ut);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.DATETIME_TO_LONG:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.DATETIME_TO_LONG, PropertyData.HwLength);

                        // This uses the same source value as DATETIME_TO_UINT but writes the full
                        // long from ToUnixTime without narrowing.
                        DateTime dt = oValue.ToDateTime();
                        long ut = dt.ToUnixTime();

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(ut);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }

                case HwTransID.FLOAT_TO_SHORT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.FLOAT_TO_SHORT, PropertyData.HwLength);

                        // The value is scaled by 10 and the cast truncates toward zero, so one
                        // decimal place survives: 12.34 becomes 123.4 and is sent as 123, and
                        // -1.25 is sent as -12. A float product just below a whole number is cut
                        // to the next lower integer.
                        short st = (short)(oValue.ToFloat() * 10);

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(st);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }

                case HwTransID.FLOAT_TO_USHORT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.FLOAT_TO_USHORT, PropertyData.HwLength);

                        // This uses the same tenths scaling as FLOAT_TO_SHORT, written as a
                        // ushort, so 50.5 is sent as 505. Neither scaled mode checks NumberArea.
                        ushort st = (ushort)(oValue.ToFloat() * 10);

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(st);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.COLOR_TO_INT:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.COLOR_TO_INT, PropertyData.HwLength);

                        // Color.ToArgb packs alpha, red, green and blue into one int as
                        // 0xAARRGGBB, so opaque red becomes 0xFFFF0000, and the int is then
                        // written through bb. oValue must be a boxed Color, because unboxing null
                        // or another type throws.
                        int iValue = ((Color)(oValue)).ToArgb();

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(iValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.COLOR_TO_ABGR:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.COLOR_TO_ABGR, PropertyData.HwLength);

                        // This works like COLOR_TO_INT, but the int comes from the ToABGR
                        // extension, so the channel order is the one that extension defines.
                        int iValue = ((Color)(oValue)).ToABGR();

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        bb.Add(iValue);
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.COLORARRAY_TO_INTARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.COLORARRAY_TO_INTARRAY, PropertyData.HwLength);

                        Color[] cls = null;
                        // Colors are unwrapped by SourceType and then written as a count and one
                        // ToArgb int per color.
                        if (PropertyData.SourceType.Type == typeof(List<Color>))
                        {
                            cls = ((List<Color>)oValue).ToArray();
                        }
                        else if (PropertyData.SourceType.Type == typeof(HwCommList<Color>))
                        {
                            cls = ((HwCommList<Color>)oValue).ToArray();
                        }
                        else
                        {
                            cls = (Color[])oValue;
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                        // A null array and an empty collection are written the same way, as a zero
                        // count only.
                        if (cls == null || cls.Length == 0)
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }
                        }
                        else
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)cls.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(cls.Length);
                            }

                            for (int i = 0; i < cls.Length; i++)
                            {
                                Color cValue = cls[i];
                                int iValue = ((Color)(cValue)).ToArgb();

                                bb.Add(iValue);
                            }
                        }

                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }

                case HwTransID.COLORARRAY_TO_ABGRARRAY:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.COLORARRAY_TO_ABGRARRAY, PropertyData.HwLength);

                        // This uses the same layout as COLORARRAY_TO_INTARRAY, with each color
                        // packed by ToABGR instead of ToArgb.
                        Color[] cls = null;
                        if (PropertyData.SourceType.Type == typeof(List<Color>))
                        {
                            cls = ((List<Color>)oValue).ToArray();
                        }
                        else if (PropertyData.SourceType.Type == typeof(HwCommList<Color>))
                        {
                            cls = ((HwCommList<Color>)oValue).ToArray();
                        }
                        else
                        {
                            cls = (Color[])oValue;
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);
                        if (cls == null || cls.Length == 0)
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }
                        }
                        else
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)cls.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(cls.Length);
                            }

                            for (int i = 0; i < cls.Length; i++)
                            {
                                Color cValue = cls[i];
                                int iValue = ((Color)(cValue)).ToABGR();

                                bb.Add(iValue);
                            }
                        }

                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }

                // These four modes carry System.Windows types. The current bb, the cumulative flag
                // and the prepared tResult are handed over, so ToByteWpf follows the same buffer
                // and Result rules, and its result is returned directly.
                case HwTransID.TICKNESS_TO_DOUBLE4:
                case HwTransID.POINT3D_TO_DOUBLE3:
                case HwTransID.POINT3DARRAY_TO_DOUBLE3ARRAY:
                case HwTransID.VECTOR3D_TO_DOUBLE3:
                    // WPF 형식은 따로 두어, WPF가 없는 곳에서도 이 함수가 쓰이게 한다.
                    return ToByteWpf(PropertyData, oValue, bb, CumulativeControl, tResult);
                case HwTransID.NAMEVALUEARRAY_TO_BYTES:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.NAMEVALUEARRAY_TO_BYTES, PropertyData.HwLength);

                        // A null value writes a zero count and returns at once. Returning here
                        // keeps the SourceType casts below from calling ToArray on null.
                        if (oValue == null)
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }

                            if (!CumulativeControl)
                                tResult.Result = bb.ResultBytes;
                            return tResult;
                        }

                        // The layout is an element count, then for each pair the encoded name with
                        // its own length prefix and the encoded value with its own length prefix.
                        // With ArrayLenSize 2 and one pair whose name encodes to 1 byte and value
                        // to 2, the field is 2 + (2 + 1) + (2 + 2) = 9 bytes.
                        NameValue[] nvs = null;
                        if (PropertyData.SourceType.Type == typeof(List<NameValue>))
                        {
                            nvs = ((List<NameValue>)oValue).ToArray();
                        }
                        else if (PropertyData.SourceType.Type == typeof(HwCommList<NameValue>))
                        {
                            nvs = ((HwCommList<NameValue>)oValue).ToArray();
                        }
                        else
                        {
                            nvs = (NameValue[])oValue;
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                        // A collection that exists but is empty is written exactly like null: a
                        // zero count and nothing else.
                        if (nvs == null || nvs.Length == 0)
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }
                        }
                        else
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)nvs.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(nvs.Length);
                            }

                            for (int i = 0; i < nvs.Length; i++)
                            {
                                NameValue nv = nvs[i];

                                // Name and Value are encoded with the same TextEncoding as the
                                // string modes, and each prefix is that part's encoded byte count.
                                byte[] ba1 = iasm.Convert.EncodingTextByte(TextEncoding, nv.Name);
                                if (ArrayLenSize == 2)
                                {
                                    bb.Add((ushort)ba1.Length);
                                }
                                else if (ArrayLenSize == 4)
                                {
                                    bb.Add(ba1.Length);
                                }
                                bb.Add(ba1);

                                byte[] ba2 = iasm.Convert.EncodingTextByte(TextEncoding, nv.Value);
                                if (ArrayLenSize == 2)
                                {
                                    bb.Add((ushort)ba2.Length);
                                }
                                else if (ArrayLenSize == 4)
                                {
                                    bb.Add(ba2.Length);
                                }

                                bb.Add(ba2);
                            }
                        }

                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.NAMEBYTESARRAY_TO_BYTES:
                    {
                        isSuccess = true;
                        tResult.TransMethod = GetTransData(HwTransID.NAMEBYTESARRAY_TO_BYTES, PropertyData.HwLength);

                        // As with NAMEVALUEARRAY_TO_BYTES, a null value writes only a zero count.
                        // Here, however, Result is filled even in cumulative mode, so the caller
                        // sees these bytes in both places.
                        if (oValue == null)
                        {
                            if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }
                            tResult.Result = bb.ResultBytes;
                            return tResult;
                        }

                        // Each entry's Name is encoded text, while Value is already bytes. Both
                        // get their own ArrayLenSize prefix, so under ArrayLenSize 2 an entry with
                        // a 2-byte encoded name and 4 value bytes takes 2 + 2 + 2 + 4 = 10 bytes
                        // after the count.
                        NameBytes[] nvs = null;
                        if (PropertyData.SourceType.Type == typeof(List<NameBytes>))
                        {
                            nvs = ((List<NameBytes>)oValue).ToArray();
                        }
                        else if (PropertyData.SourceType.Type == typeof(HwCommList<NameBytes>))
                        {
                            nvs = ((HwCommList<NameBytes>)oValue).ToArray();
                        }
                        else
                        {
                            nvs = (NameBytes[])oValue;
                        }

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                        if (nvs == null || nvs.Length == 0)
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }
                        }
                        else
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)nvs.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(nvs.Length);
                            }

                            for (int i = 0; i < nvs.Length; i++)
                            {
                                NameBytes nv = nvs[i];

                                byte[] ba1 = iasm.Convert.EncodingTextByte(TextEncoding, nv.Name);
                                if (ArrayLenSize == 2)
                                {
                                    bb.Add((ushort)ba1.Length);
                                }
                                else if (ArrayLenSize == 4)
                                {
                                    bb.Add(ba1.Length);
                                }
                                bb.Add(ba1);

                                // The value's prefix is its raw byte length, since no encoding
                                // step applies to it.
                                if (ArrayLenSize == 2)
                                {
                                    bb.Add((ushort)nv.Value.Length);
                                }
                                else if (ArrayLenSize == 4)
                                {
                                    bb.Add(nv.Value.Length);
                                }
                                bb.Add(nv.Value);
                            }
                        }

                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                #endregion
            }

            // This is reached only when no case handled the mode. The NotDefined message lists the
            // struct variable and name, the field, the mode and both type names, so an unsupported
            // descriptor can be traced. With ShowErrorMessage the box is shown and the result
            // returned here; otherwise execution continues to the MustInput check.
            if (isSuccess == false)
            {
                tResult.isSuccess = false;
                tResult.ErrorCode = ByteCovertError.NotDefined;
                tResult.ErrorMessage = Target.StructVariable + "(" + Target.StructName + ") 클래스의 " + PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 정의되지 않는 변환 과정(" + PropertyData.HwTransMode.ToString() + ")입니다. [SW]" + PropertyData.SourceType.Type.FullName + " to [HW]" + sHC + " Length:" + PropertyData.HwLength.ToString();
                if (ShowErrorMessage)
                {
                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                }
            }

            // Result is always empty on this path. A required field (MustInput with DoValidation)
            // therefore has the NotDefined code and message replaced by a NumberMaxFail "no
            // result" error, while a non-required field keeps NotDefined.
            if ((tResult.Result == null || tResult.Result.Length == 0) && PropertyData.MustInput && DoValidation)
            {
                tResult.isSuccess = false;
                tResult.ErrorCode = ByteCovertError.NumberMaxFail;
                tResult.ErrorMessage = PropertyData.Field + "필드(" + PropertyData.DisplayText + ")의 결과가 없습니다. [SW]" + PropertyData.SourceType.Type.FullName + " to [HW]" + sHC + " Length:" + PropertyData.HwLength.ToString();
                if (ShowErrorMessage)
                {
                    MessageBoxEx.Show(tResult.ErrorMessage); return tResult;
                }
                else
                    return tResult;
            }

            // Returns the failed NotDefined result when the field is not required or validation is
            // off.
            return tResult;

            #endregion
        }

        /// <summary>
        /// WPF 형식(Thickness, Point3D, Vector3D)을 byte[]로 변환
        /// </summary>
        private static ToByteResult ToByteWpf(TextBoxExSimple PropertyData, object oValue, sydetro.Base.Extension.ByteControl bb, bool CumulativeControl, ToByteResult tResult)
        {
            // Encodes the WPF value types routed from ToByte, using the buffer and cumulative flag
            // passed in. It follows the same rule: a local buffer is made when bb is null, and
            // Result is filled only when the caller supplied no buffer. It never sets isSuccess,
            // so the true value already in tResult stands. The dispatch in ToByte sends only these
            // four modes here; any other mode returns tResult unchanged.
            switch (PropertyData.HwTransMode)
            {
                case HwTransID.TICKNESS_TO_DOUBLE4:
                    {
                        tResult.TransMethod = GetTransData(HwTransID.TICKNESS_TO_DOUBLE4, PropertyData.HwLength);

                        // oValue is unboxed to Thickness, so a null or other value type throws
                        // here. The four sides go out as doubles in Left, Top, Right, Bottom
                        // order, which the reader must follow.
                        System.Windows.Thickness mg = (System.Windows.Thickness)oValue;

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                        bb.Add((double)mg.Left);
                        bb.Add((double)mg.Top);
                        bb.Add((double)mg.Right);
                        bb.Add((double)mg.Bottom);

                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.POINT3D_TO_DOUBLE3:
                    {
                        tResult.TransMethod = GetTransData(HwTransID.POINT3D_TO_DOUBLE3, PropertyData.HwLength);

                        // Point3D is unboxed the same way and written as X, Y and Z doubles.
                        System.Windows.Media.Media3D.Point3D pt = (System.Windows.Media.Media3D.Point3D)oValue;

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                        bb.Add((double)pt.X);
                        bb.Add((double)pt.Y);
                        bb.Add((double)pt.Z);

                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }

                case HwTransID.POINT3DARRAY_TO_DOUBLE3ARRAY:
                    {
                        tResult.TransMethod = GetTransData(HwTransID.POINT3DARRAY_TO_DOUBLE3ARRAY, PropertyData.HwLength);

                        // The value is cast straight to Point3D[]. A null or empty array gives a
                        // zero count; otherwise the count is followed by X, Y and Z for each
                        // point. Two points under ArrayLenSize 2 are a ushort count of 2 and six
                        // doubles.
                        System.Windows.Media.Media3D.Point3D[] pts = (System.Windows.Media.Media3D.Point3D[])oValue;

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                        if (pts == null || pts.Length == 0)
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)0);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(0);
                            }
                        }
                        else
                        {
                            if (ArrayLenSize == 2)
                            {
                                bb.Add((ushort)pts.Length);
                            }
                            else if (ArrayLenSize == 4)
                            {
                                bb.Add(pts.Length);
                            }

                            for (int i = 0; i < pts.Length; i++)
                            {
                                bb.Add((double)pts[i].X);
                                bb.Add((double)pts[i].Y);
                                bb.Add((double)pts[i].Z);
                            }
                        }
                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
                case HwTransID.VECTOR3D_TO_DOUBLE3:
                    {
                        tResult.TransMethod = GetTransData(HwTransID.VECTOR3D_TO_DOUBLE3, PropertyData.HwLength);

                        // Vector3D is written like Point3D, as X, Y and Z doubles with no prefix.
                        System.Windows.Media.Media3D.Vector3D lnn = (System.Windows.Media.Media3D.Vector3D)oValue;

                        if (bb == null) bb = new sydetro.Base.Extension.ByteControl(HwBigEndian, true);

                        bb.Add((double)lnn.X);
                        bb.Add((double)lnn.Y);
                        bb.Add((double)lnn.Z);

                        if (!CumulativeControl)
                            tResult.Result = bb.ResultBytes;
                        return tResult;
                    }
            }
            return tResult;
        }
    }
}
