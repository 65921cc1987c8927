/*
 * Decodes typed values from a ByteControl cursor, registers the key settings that drive that
 * decoding, and offers a few small mapping helpers. ReadOneData is the single decoder. It reads
 * one value of a given PointDataType at the cursor and checks the length or count prefixes of
 * strings, arrays and matrices against the remaining bytes through CanReadCount and CanReadMatrix.
 * ReadGroupData and both ReadBDData overloads call it repeatedly, wrapping each value in a BD_DATA
 * together with the exact bytes it consumed, copied between the cursor index before and after the
 * read. The Add_Manual_GroupSetting overloads build KeyInfo and KeySetting entries, including
 * dGroupData settings whose LinkKeys list child keys in order, and add them to the shared
 * ALL_KEYINFO table that ReadBDData later searches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.Design.Serialization;
using sydetro.Base.Extension;
using sydetro.Base;
using sydetro.DB;
using System.Linq.Expressions;

namespace sydetro.Type
{
    /// <summary>
    /// 최종 디바이스 전송 데이터 Define
    /// </summary>
    public static partial class BD_DEFINE
    {
        /// <summary>
        /// 기본 바이트를 타입에 맞게 TYPE 리턴
        /// </summary>
        /// <param name="bb"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static ReadOneDataResult ReadOneData(ByteControl bb, PointDataType dataType)
        {
            // The result starts out successful with empty text. Only the failure branches below
            // clear isSuccess, and the array, matrix and schema branches leave ValueText empty.
            ReadOneDataResult result = new ReadOneDataResult();
            result.isSuccess = true;
            result.ValueText = "";

            // Every branch reads forward from the cursor's current position, and a failed branch
            // does not rewind it. Bytes already read, such as a length prefix, stay consumed, so
            // callers abandon the whole record on failure.
            switch (dataType)
            {
                case PointDataType.dEnum:
                case PointDataType.d61850_Enum:
                    // Enum values are stored as a 2-byte signed short, the same as dShort.
                    result.Value = bb.ReadShort();
                    result.ValueText = result.Value.ToString();
                    break;
                case PointDataType.dBit:
                    result.Value = null;
                    result.ValueText = "BitArray Class 개발 필요";
                    break;
                case PointDataType.dBool:
                case PointDataType.d61850_BOOLEAN:
                    // Booleans occupy one byte, converted through ExtensionObject.ToBool.
                    result.Value = ExtensionObject.ToBool(bb.ReadByte());
                    result.ValueText = result.Value.ToString();
                    break;
                case PointDataType.d61850_INT8:
                    result.Value = bb.ReadShort();       //1바이트를 2바이트로 변환해서 가져옴
                    result.ValueText = result.Value.ToString();
                    break;
                case PointDataType.dSmall:
                case PointDataType.d61850_INT8U:
                    // dSmall and unsigned 8-bit values take one byte, while the signed 8-bit case
                    // above takes two.
                    result.Value = bb.ReadByte();
                    result.ValueText = result.Value.ToString();
                    break;

                case PointDataType.d61850_INT16U:
                    result.Value = bb.ReadUShort();
                    result.ValueText = result.Value.ToString();
                    break;
                case PointDataType.dShort:
                case PointDataType.d61850_INT16:
                    result.Value = bb.ReadShort();
                    result.ValueText = result.Value.ToString();
                    break;
                case PointDataType.d61850_INT32U:
                    result.Value = bb.ReadUInt();
                    result.ValueText = result.Value.ToString();
                    break;
                case PointDataType.dInt:
                case PointDataType.d61850_INT32:
                    result.Value = bb.ReadInt();
                    result.ValueText = result.Value.ToString();
                    break;
                case PointDataType.dLong:
                    result.Value = bb.ReadLong();
                    result.ValueText = result.Value.ToString();
                    break;

                case PointDataType.dFloat:
                case PointDataType.d61850_FLOAT32:
                    result.Value = bb.ReadFloat();
                    result.ValueText = result.Value.ToString();
                    break;
                case PointDataType.dDouble:
                case PointDataType.d61850_FLOAT64:
                    result.Value = bb.ReadDouble();
                    result.ValueText = result.Value.ToString();
                    break;

                case PointDataType.dDateTime:
                    // Single dates use the ReadDate9 format, which differs from the ReadDateTime
                    // call used by the DateTime array and matrix branches.
                    result.Value = bb.ReadDate9();
                    result.ValueText = result.Value.ToString();
                    break;

                case PointDataType.dString:
                case PointDataType.d61850_VisString32:
                case PointDataType.d61850_VisString64:
                case PointDataType.d61850_VisString65:
                case PointDataType.d61850_VisString129:
                case PointDataType.d61850_VisString255:
                    // Strings carry a 4-byte int length prefix followed by that many bytes. The
                    // length is checked as a byte count (element size 1) before reading, so a
                    // negative length or one larger than the remaining data ends in a message
                    // instead of a read.
                    var mslen = bb.ReadInt();
                    if (!CanReadCount(bb, mslen, 1))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mslen.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    result.Value = bb.ReadString(mslen);
                    result.ValueText = result.Value.ToString();
                    break;

                case PointDataType.d61850_Unicode255:
                    // Same prefix layout as the plain string case but decoded with
                    // Encoding.Unicode. The check still treats the prefix as a byte count, so mlen
                    // bytes must remain.
                    var mlen = bb.ReadInt();
                    if (!CanReadCount(bb, mlen, 1))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mlen.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    result.Value = bb.ReadString(mlen, Encoding.Unicode);
                    result.ValueText = result.Value.ToString();
                    break;

                //61850 데이터타입
                case PointDataType.d61850_Quality:
                    // The quality field is a fixed 2 bytes. ValueText shows them in hex, while
                    // Value is a newly constructed Quality61850.
                    var mQuality = bb.ReadBytes(2);
                    Quality61850 qValue = new Quality61850();
                    result.Value = qValue;
                    result.ValueText = mQuality.ToHexDisplay();
                    break;
                case PointDataType.d61850_Timestamp:
                    // The timestamp field is a fixed 8 bytes shown in hex in ValueText, while
                    // Value is a newly constructed TimeStamp61580.
                    var mTimeStamp = bb.ReadBytes(8);
                    TimeStamp61580 tValue = new TimeStamp61580();
                    result.Value = tValue;
                    result.ValueText = mTimeStamp.ToHexDisplay();
                    break;
                case PointDataType.dEnumArray: //dEnumArray와 dShortArray는 데이터 처리가 동일 합니다.
                case PointDataType.dShortArray:
                    // Arrays carry a 4-byte element count, and count times element size (2 here)
                    // is checked before the array is allocated, so a bad count fails with a
                    // message instead of sizing an array. A count of 10 needs 20 readable bytes.
                    var mbb_olen = bb.ReadInt();
                    if (!CanReadCount(bb, mbb_olen, 2))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mbb_olen.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    var mVarShortArray = new short[mbb_olen];
                    for (int i = 0; i < mVarShortArray.Length; i++) mVarShortArray[i] = bb.ReadShort();
                    result.Value = mVarShortArray;
                    break;
                case PointDataType.dIntArray:
                    var mbb_olen2 = bb.ReadInt();
                    // Ints are 4 bytes each, so a count of 5 needs 20 readable bytes before any
                    // element is read.
                    if (!CanReadCount(bb, mbb_olen2, 4))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mbb_olen2.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    var mVarIntArray = new int[mbb_olen2];
                    for (int i = 0; i < mVarIntArray.Length; i++) mVarIntArray[i] = bb.ReadInt();
                    result.Value = mVarIntArray;
                    break;

                case PointDataType.dLongArray:
                    var mbb_olen3 = bb.ReadInt();
                    // Longs are 8 bytes each, so a count of 3 needs 24 readable bytes.
                    if (!CanReadCount(bb, mbb_olen3, 8))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mbb_olen3.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    var mVarLongArray = new long[mbb_olen3];
                    for (int i = 0; i < mVarLongArray.Length; i++) mVarLongArray[i] = bb.ReadLong();
                    result.Value = mVarLongArray;
                    break;

                case PointDataType.dFloatArray:
                    var mbb_olen4 = bb.ReadInt();
                    // Floats are 4 bytes each, so a count of 4 needs 16 readable bytes.
                    if (!CanReadCount(bb, mbb_olen4, 4))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mbb_olen4.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    var mVarFloatArray = new float[mbb_olen4];
                    for (int i = 0; i < mVarFloatArray.Length; i++) mVarFloatArray[i] = bb.ReadFloat();
                    result.Value = mVarFloatArray;
                    break;
                case PointDataType.dDoubleArray:
                    var mbb_olen5 = bb.ReadInt();
                    // Doubles are 8 bytes each, so a count of 2 needs 16 readable bytes.
                    if (!CanReadCount(bb, mbb_olen5, 8))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mbb_olen5.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    var mVarDoubleArray = new double[mbb_olen5];
                    for (int i = 0; i < mVarDoubleArray.Length; i++) mVarDoubleArray[i] = bb.ReadDouble();
                    result.Value = mVarDoubleArray;
                    break;
                case PointDataType.dDateTimeArray:
                    var mbb_olen6 = bb.ReadInt();
                    // DateTime elements are checked at one byte each, so this only requires count
                    // bytes to remain before ReadDateTime reads each element.
                    if (!CanReadCount(bb, mbb_olen6, 1))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mbb_olen6.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    var mVarDatetimeArray = new DateTime[mbb_olen6];
                    for (int i = 0; i < mVarDatetimeArray.Length; i++) mVarDatetimeArray[i] = bb.ReadDateTime();
                    result.Value = mVarDatetimeArray;
                    break;
                case PointDataType.dStringArray:
                    var mbb_olen7 = bb.ReadInt();
                    // Every string element has at least its own 4-byte length prefix, so the outer
                    // check requires count × 4 bytes. For example, 3 strings need at least 12
                    // bytes before any string body is considered.
                    if (!CanReadCount(bb, mbb_olen7, 4))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mbb_olen7.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    var mVarStringArray = new string[mbb_olen7];
                    for (int i = 0; i < mVarStringArray.Length; i++)
                    {
                        var mslen2 = bb.ReadInt();
                        if (!CanReadCount(bb, mslen2, 1))
                        {
                            result.isSuccess = false;
                            result.Message = "데이터 길이(" + mslen2.ToString() + ")가 올바르지 않습니다";
                            // Returns directly instead of breaking, because a break here would
                            // only leave the for loop, and the line after it would then store the
                            // partly filled array as Value.
                            return result;
                        }
                        mVarStringArray[i] = bb.ReadString(mslen2);
                    }
                    result.Value = mVarStringArray;
                    break;

                case PointDataType.dEnumMatrix: //dEnumMatrix와 dShortMatrix는 데이터 처리가 동일 합니다.
                case PointDataType.dShortMatrix:
                    List<short[]> mValue1 = new List<short[]>();

                    // Matrices put the column count before the row count, followed by the elements
                    // row by row.
                    int mbb_ocol1 = bb.ReadInt();


                    var row1 = bb.ReadInt();
                    // CanReadMatrix needs rows × max(cols, 1) × 2 bytes, so 3 rows of 4 columns
                    // need 24 bytes.
                    if (!CanReadMatrix(bb, row1, mbb_ocol1, 2))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 크기(" + row1.ToString() + "x" + mbb_ocol1.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    // Value becomes a List holding one short[] per row, each of length mbb_ocol1.
                    for (int i = 0; i < row1; i++)
                    {
                        short[] colItemArr1 = new short[mbb_ocol1];
                        for (int j = 0; j < mbb_ocol1; j++)
                        {
                            colItemArr1[j] = bb.ReadShort();
                        }
                        mValue1.Add(colItemArr1);
                    }

                    result.Value = mValue1;
                    break;
                case PointDataType.dIntMatrix:
                    List<int[]> mValue2 = new List<int[]>();

                    int mbb_ocol2 = bb.ReadInt();

                    var row2 = bb.ReadInt();
                    // Same column-then-row layout with 4-byte ints, so 2 rows × 3 columns need 24
                    // bytes.
                    if (!CanReadMatrix(bb, row2, mbb_ocol2, 4))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 크기(" + row2.ToString() + "x" + mbb_ocol2.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    for (int i = 0; i < row2; i++)
                    {
                        int[] colItemArr2 = new int[mbb_ocol2];
                        for (int j = 0; j < mbb_ocol2; j++)
                        {
                            colItemArr2[j] = bb.ReadInt();
                        }
                        mValue2.Add(colItemArr2);
                    }

                    result.Value = mValue2;
                    break;
                case PointDataType.dLongMatrix:
                    List<long[]> mValue3 = new List<long[]>();


                    int mbb_ocol3 = bb.ReadInt();

                    var row3 = bb.ReadInt();
                    // Same layout with 8-byte longs, so 2 rows × 2 columns need 32 bytes.
                    if (!CanReadMatrix(bb, row3, mbb_ocol3, 8))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 크기(" + row3.ToString() + "x" + mbb_ocol3.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    for (int i = 0; i < row3; i++)
                    {
                        long[] colItemArr3 = new long[mbb_ocol3];
                        for (int j = 0; j < mbb_ocol3; j++)
                        {
                            colItemArr3[j] = bb.ReadLong();
                        }
                        mValue3.Add(colItemArr3);
                    }

                    result.Value = mValue3;
                    break;
                case PointDataType.dFloatMatrix:
                    List<float[]> mValue4 = new List<float[]>();

                    int mbb_ocol4 = bb.ReadInt();

                    var row4 = bb.ReadInt();
                    // Same layout with 4-byte floats, so 3 rows × 2 columns need 24 bytes.
                    if (!CanReadMatrix(bb, row4, mbb_ocol4, 4))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 크기(" + row4.ToString() + "x" + mbb_ocol4.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    for (int i = 0; i < row4; i++)
                    {
                        float[] colItemArr4 = new float[mbb_ocol4];
                        for (int j = 0; j < mbb_ocol4; j++)
                        {
                            colItemArr4[j] = bb.ReadFloat();
                        }
                        mValue4.Add(colItemArr4);
                    }

                    result.Value = mValue4;
                    break;
                case PointDataType.dDoubleMatrix:
                    List<double[]> mValue5 = new List<double[]>();
                    int mbb_ocol5 = bb.ReadInt();
                    var row5 = bb.ReadInt();
                    // Same layout with 8-byte doubles, so 1 row × 5 columns needs 40 bytes.
                    if (!CanReadMatrix(bb, row5, mbb_ocol5, 8))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 크기(" + row5.ToString() + "x" + mbb_ocol5.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    for (int i = 0; i < row5; i++)
                    {
                        double[] colItemArr5 = new double[mbb_ocol5];
                        for (int j = 0; j < mbb_ocol5; j++)
                        {
                            colItemArr5[j] = bb.ReadDouble();
                        }
                        mValue5.Add(colItemArr5);
                    }
                    result.Value = mValue5;
                    break;
                case PointDataType.dDateTimeMatrix:
                    List<DateTime[]> mValue6 = new List<DateTime[]>();
                    int mbb_ocol6 = bb.ReadInt();
                    var row6 = bb.ReadInt();
                    // DateTime cells are checked at one byte each, as in the DateTime array case.
                    if (!CanReadMatrix(bb, row6, mbb_ocol6, 1))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 크기(" + row6.ToString() + "x" + mbb_ocol6.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    for (int i = 0; i < row6; i++)
                    {
                        DateTime[] colItemArr6 = new DateTime[mbb_ocol6];
                        for (int j = 0; j < mbb_ocol6; j++)
                        {
                            colItemArr6[j] = bb.ReadDateTime();
                        }
                        mValue6.Add(colItemArr6);
                    }
                    result.Value = mValue6;
                    break;
                case PointDataType.dStringMatrix:
                    List<string[]> mValue7 = new List<string[]>();
                    var mbb_ocol7 = bb.ReadInt();
                    var row7 = bb.ReadInt();
                    // Each string cell is counted at 4 bytes for its length prefix. Each cell then
                    // gets its own length check before its text is read.
                    if (!CanReadMatrix(bb, row7, mbb_ocol7, 4))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 크기(" + row7.ToString() + "x" + mbb_ocol7.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    for (int i = 0; i < row7; i++)
                    {
                        string[] colItemArr7 = new string[mbb_ocol7];
                        for (int j = 0; j < mbb_ocol7; j++)
                        {
                            var mslen3 = bb.ReadInt();
                            if (!CanReadCount(bb, mslen3, 1))
                            {
                                result.isSuccess = false;
                                result.Message = "데이터 길이(" + mslen3.ToString() + ")가 올바르지 않습니다";
                                // Returns directly for the same reason as the string array case: a
                                // break would only leave the inner loop.
                                return result;
                            }
                            colItemArr7[j] = bb.ReadString(mslen3);
                        }
                        mValue7.Add(colItemArr7);
                    }
                    result.Value = mValue7;
                    break;
                case PointDataType.dSchema:
                    var mbb_olen10 = bb.ReadInt();
                    if (!CanReadCount(bb, mbb_olen10, 1))
                    {
                        result.isSuccess = false;
                        result.Message = "데이터 길이(" + mbb_olen10.ToString() + ")가 올바르지 않습니다";
                        break;
                    }
                    // Schema data is returned as raw bytes after its 4-byte length prefix, with no
                    // further decoding.
                    result.Value = bb.ReadBytes(mbb_olen10);
                    break;

                default:
                    result.isSuccess = false;
                    // Unknown types fail without reading any bytes, and the message includes the
                    // type name.
                    result.Message = "아직 해석이 불가능한 알수 없는 형식(" + dataType.ToString() + ")입니다";
                    break;
            }

            return result;

        }

        /// <summary>
        /// Checks that count elements of elementSize bytes can still be read. The product is formed
        /// in long so a large count cannot wrap, and totals above int.MaxValue are rejected before
        /// the int cast. A zero total is accepted without asking the buffer, so empty values
        /// succeed even at the end of the data. For example, count 6 with size 8 asks
        /// bb.CanRead(48).
        /// </summary>
        private static bool CanReadCount(ByteControl bb, long count, int elementSize)
        {
            if (count < 0) return false;
            long total = count * elementSize;
            if (total > int.MaxValue) return false;
            return total == 0 || bb.CanRead((int)total);
        }

        /// <summary>
        /// Rejects negative dimensions, then checks rows × cols elements in long arithmetic,
        /// counting a zero column count as one element per row. For example, rows 4, cols 0 and
        /// size 8 still ask for 32 bytes.
        /// </summary>
        private static bool CanReadMatrix(ByteControl bb, int rows, int cols, int elementSize)
        {
            if (rows < 0 || cols < 0) return false;
            return CanReadCount(bb, (long)rows * Math.Max(cols, 1), elementSize);
        }

        /// <summary>
        /// 배열 타입 정보(PointDataType이 dGroupData 타입이고 DataType를 배열로 가지는 그룹정보 용도)로 데이터를 파싱합니다
        /// </summary>
        /// <param name="bb"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static ReadBDDataResult ReadGroupData(ByteControl bb, string GroupKey, PointDataType[] dataType)
        {
            // Reads the types in dataType in order, each through ReadOneData, and returns one
            // dGroupData BD_DATA whose Value is a List of BD_DATA items with empty Key and
            // ColumnName and no info or setting.
            ReadBDDataResult redata = new ReadBDDataResult();

            // The start index lets the bytes of the whole group be copied into Result.Bytes at the
            // end.
            int mbbStart = bb.index;

            redata.Result = new BD_DATA();
            redata.Result.Key = GroupKey;
            redata.Result.info = null;
            redata.Result.setting = null;
            redata.Result.DataType = PointDataType.dGroupData;

            List<BD_DATA> tempResults = new List<BD_DATA>();
            for (int i = 0; i < dataType.Length; i++)
            {
                var itemStart = bb.index;

                PointDataType pdata = dataType[i];

                var xres = ReadOneData(bb, pdata);
                // Stops at the first failing item and returns its message. Items decoded so far
                // are discarded, and the cursor stays past whatever was read.
                if (!xres.isSuccess)
                {
                    redata.isSuccess = false;
                    redata.Message = xres.Message;
                    return redata;
                }
                else
                {
                    BD_DATA itemData = new BD_DATA();
                    itemData.Key = "";
                    itemData.info = null;
                    itemData.setting = null;
                    itemData.DataType = pdata;
                    itemData.Value = xres.Value;
                    itemData.ValueText = xres.ValueText;
                    itemData.ColumnName = "";
                    var itemEnd = bb.index;
                    // Each item keeps a copy of exactly the bytes it consumed, from the index
                    // before its read to the index after it.
                    itemData.Bytes = bb.CopyBytes(itemStart, itemEnd - itemStart);

                    tempResults.Add(itemData);
                }
            }

            redata.Result.Value = tempResults;

            //공통 데이터
            var mbbEnd = bb.index;
            // Result.Bytes spans every item, so it equals the item byte ranges joined in order.
            redata.Result.Bytes = bb.CopyBytes(mbbStart, mbbEnd - mbbStart);
            redata.isSuccess = true;

            return redata;
        }

        /// <summary>
        /// 전문 설정 Key를 이용해서 데이터를 사용자에 맞게 사용할수 있습니다
        /// </summary>
        /// <param name="bb"></param>
        /// <param name="settingKey"></param>
        /// <returns></returns>
        public static ReadBDDataResult ReadBDData(ByteControl bb, string settingKey, HwCommStruct StructGroupBase = null)
        {
            // Resolves the key to a setting through GetKeySetting with version 0 and hands off to
            // the KeySetting overload. The Key set here only survives on the not-found path,
            // because the overload's result replaces redata.
            ReadBDDataResult redata = new ReadBDDataResult();
            redata.Key = settingKey;

            KeySetting setting = GetKeySetting(settingKey, 0);
            if (setting == null)
            {
                // When no setting exists, nothing is read from the buffer and the result carries
                // only the key and this message.
                redata.Message = "Setting 정보(" + settingKey + ")가 존재하지 않습니다.";
                return redata;
            }

            redata = ReadBDData(bb, setting, StructGroupBase);

            return redata;
        }


        /// <summary>
        /// 설정 클래스를 이용해서 데이터를 사용자에 맞게 사용할수 있습니다
        /// </summary>
        /// <param name="bb"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public static ReadBDDataResult ReadBDData(ByteControl bb, KeySetting setting, HwCommStruct StructGroupBase = null)
        {
            // Decodes one record described by setting. A dGroupData setting reads each link key in
            // turn. A setting with OneCommUniqueKey reads a leading identifier, then the setting's
            // own value, then a run of settings with following command numbers. Any other setting
            // reads a single value.
            ReadBDDataResult redata = new ReadBDDataResult();

            if (setting == null)
            {
                // Returns before touching the buffer. isSuccess is not assigned on this path or on
                // the other early returns that only set Message.
                redata.Message = "Setting 정보가 존재하지 않습니다.";
                return redata;
            }
            redata.Key = setting.UKey;

            // Link keys are looked up in the shared ALL_KEYINFO table, falling back to the table
            // held by the setting when the shared one is null.
            SortedList<string, KeyInfo> ALL_KEYINFOArr = ALL_KEYINFO;
            if (ALL_KEYINFOArr == null) ALL_KEYINFOArr = setting.ALL_KEYINFO;


            // Remembered so Result.Bytes can cover everything this call consumes.
            int mbbStart = bb.index;


            redata.Result = new BD_DATA();
            redata.Result.Key = setting.info.UKey;
            redata.Result.info = setting.info;
            redata.Result.setting = setting;
            redata.Result.DataType = setting.DataType;
            // comminfo is taken from the buffer, and each BD_DATA built below copies the same
            // reference.
            redata.Result.comminfo = bb.bdcommInfo;
            if (setting.DataType == PointDataType.dGroupData)
            {
                List<BD_DATA> RealResult = new List<BD_DATA>();

                //GroupKey로 여러개의 항목이 있이 경우

                for (int i = 0; i < setting.LinkKeys.Count; i++)
                {
                    // Links are read in list order, which must match the order of the fields in
                    // the bytes, since each read continues from where the previous one ended.
                    LinkOneKeyInfo linksub = setting.LinkKeys[i];

                    var itemStart = bb.index;
                    try
                    {
                        // A UKey starting with '#' describes a virtual field in the form
                        // #Column#Type instead of naming a registered key. An exception here or in
                        // the branches below is caught at the end of the loop body and ends the
                        // record with a message.
                        if (linksub.UKey.Substring(0, 1) == "#")
                        {
                            //링크를 구하는데 링크키가 존재하지 않으면 가상 키를 만들어서 넣어줍니다(키#1#13)
                            var xarr = ExtensionString.RemoveLeft(linksub.UKey, "#").Split("#");
                            // After the leading '#' is removed and the rest is split on '#', the
                            // first part is the column name and the second the type name. For
                            // example, "#Temp#X" gives column Temp and type name X.
                            string ColumnName = xarr[0];
                            string TypeName = xarr[1];
                            PointDataType tType = sydetro.Type.BD_DEFINE.FromStringDataType(TypeName);

                            // The synthesized setting is stored on the link. It is built only on
                            // the first read and reused by later calls until an exception clears
                            // it.
                            if (linksub.Setting == null)
                            {
                                // The virtual key's UKey is the parent UKey, a '.', and the column
                                // name. For example, parent R.G and column Temp give R.G.Temp.
                                KeyInfo info = new KeyInfo()
                                {
                                    RootKey = setting.info.RootKey,
                                    UKey = setting.info.UKey + "." + ColumnName,
                                    MakerKey = ColumnName,
                                    Version = setting.Version
                                };

                                KeySetting usetting = new KeySetting
                                {
                                    UKey = info.UKey,
                                    SimpleName = ExtensionString.RemoveLeft(ColumnName, "#"),
                                    FullName = ExtensionString.RemoveLeft(ColumnName, "#"),
                                    Version = setting.Version,
                                    DataType = tType,
                                    isVirtual = 1
                                };

                                // The new setting is registered only in this KeyInfo's own
                                // Settings, under the parent's version. It is not added to
                                // ALL_KEYINFO.
                                info.Settings.Add(usetting.Version, usetting);

                                linksub.Setting = usetting;
                            }


                            // Reads the field with the type held by the link's setting, which
                            // matches the parsed type name only when the setting was just built
                            // here.
                            ReadOneDataResult itemData = ReadOneData(bb, linksub.Setting.DataType);
                            if (!itemData.isSuccess)
                            {
                                redata.isSuccess = false;
                                redata.Message = itemData.Message;
                                return redata;
                            }

                            var itemInfo = new BD_DATA
                            {
                                Key = linksub.Setting.UKey,
                                info = linksub.Setting.info,
                                comminfo = bb.bdcommInfo,
                                setting = linksub.Setting,
                                DataType = linksub.Setting.DataType,
                                Value = itemData.Value,
                                ValueText = itemData.ValueText,
                                ColumnName = linksub.ColumnName,
                                isVirtual = 1
                            };


                            // The property name given to SetPropertyValue is the child UKey with
                            // the parent UKey and the following '.' removed from the front. For
                            // example, R.G.Temp under R.G becomes Temp.
                            if (StructGroupBase != null) ExtensionObject.SetPropertyValue(StructGroupBase, ExtensionString.RemoveLeft(ExtensionString.RemoveLeft(linksub.Setting.UKey, setting.info.UKey), "."), itemData.Value);


                            var itemEnd = bb.index;
                            // Item bytes are the range this single field consumed.
                            itemInfo.Bytes = bb.CopyBytes(itemStart, itemEnd - itemStart);

                            RealResult.Add(itemInfo);
                        }
                        else
                        {
                            //링크를 구하는데 링크키가 존재하지 않으면 오류 처리 합니다 
                            if (!ALL_KEYINFOArr.ContainsKey(linksub.UKey))
                            {
                                // A registered link key missing from the table ends the whole
                                // record with a message naming the key.
                                redata.Message = linksub.UKey + "키가 존재하지 않습니다.";
                                return redata;
                            }

                            KeyInfo info = ALL_KEYINFOArr[linksub.UKey];
                            // The link's version selects the setting. It is stored on the link
                            // before the null check, so a failed lookup leaves the link's Setting
                            // null.
                            KeySetting itemsetting = info.GetSetting(linksub.Version);
                            linksub.Setting = itemsetting;

                            if (itemsetting == null)
                            {
                                redata.Message = linksub.UKey + "키에 Version " + linksub.Version.ToString() + " 설정이 존재하지 않습니다.";
                                return redata;
                            }


                            ReadOneDataResult itemData = ReadOneData(bb, itemsetting.DataType);
                            if (!itemData.isSuccess)
                            {
                                redata.isSuccess = false;
                                redata.Message = itemData.Message;
                                return redata;
                            }

                            var itemInfo = new BD_DATA
                            {
                                Key = itemsetting.UKey,
                                info = info,
                                setting = itemsetting,
                                comminfo = bb.bdcommInfo,
                                DataType = itemsetting.DataType,
                                Value = itemData.Value,
                                ValueText = itemData.ValueText,
                                ColumnName = linksub.ColumnName,
                            };


                            // Same property-path rule as the virtual branch: the parent UKey and
                            // the following '.' are stripped from the child UKey.
                            if (StructGroupBase != null) ExtensionObject.SetPropertyValue(StructGroupBase, ExtensionString.RemoveLeft(ExtensionString.RemoveLeft(linksub.Setting.UKey, setting.info.UKey), "."), itemData.Value);

                            var itemEnd = bb.index;
                            itemInfo.Bytes = bb.CopyBytes(itemStart, itemEnd - itemStart);

                            RealResult.Add(itemInfo);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception for this link, such as a virtual key without a type part
                        // or a failing lookup, clears the cached Setting so the next call rebuilds
                        // or looks it up again. The record then ends with the key and the
                        // exception message.
                        linksub.Setting = null;
                        redata.isSuccess = false;
                        redata.Message = linksub.UKey + " : " + ex.Message;
                        return redata;
                    }
                }

                // Group results carry a List of BD_DATA and an empty ValueText.
                redata.Result.Value = RealResult;
                redata.Result.ValueText = "";
            }
            else
            {
                //설정에 설정된 각각 내부 틀린 키로 공통 데이터를 반환 받아야함에 문자 비교
                //필드명.데이타타입.키명 Version
                //   {$DeviceID$}.dLong.bg_pressure 1
                //한 데이타 안에 SensorID가 다른 데이타가 존재하여 OneCommUniqueKey 지정하여 처리 함
                if (setting.OneCommUniqueKey.ToTrim() != "")
                {
                    // In this layout an identifier value comes first, then this setting's own
                    // value, then the values of settings with the following command numbers, all
                    // collected into one List.
                    List<BD_DATA> RealResult = new List<BD_DATA>();
                    // The configured key uses ';' as its separator, and replacing it with '.'
                    // gives the lookup UKey. For example, "R;Dev" becomes "R.Dev", while the part
                    // after the first ';' (Dev) becomes the identifier's column name below.
                    string OneCommUniqueKey = setting.OneCommUniqueKey.ReplaceEx(";", ".", false);
                    var settingOneCommUniqueKey = GetKeySetting(OneCommUniqueKey, 0);
                    if (settingOneCommUniqueKey == null)
                    {
                        redata.Message = setting.UKey + "키에 설정된 OneCommUniqueKey 키(" + OneCommUniqueKey + ")가 존재하지 않습니다.";
                        return redata;
                    }
                    var itemStart = bb.index;
                    // The identifier is decoded with the type of its own setting, before the main
                    // value.
                    ReadOneDataResult itemData = ReadOneData(bb, settingOneCommUniqueKey.DataType);
                    if (!itemData.isSuccess)
                    {
                        redata.isSuccess = false;
                        redata.Message = itemData.Message;
                        return redata;
                    }

                    var OneCommUniqueKeyRealData = new BD_DATA
                    {
                        Key = settingOneCommUniqueKey.UKey,
                        info = settingOneCommUniqueKey.info,
                        setting = settingOneCommUniqueKey,
                        comminfo = bb.bdcommInfo,
                        DataType = settingOneCommUniqueKey.DataType,
                        Value = itemData.Value,
                        ValueText = itemData.ValueText,
                        ColumnName = setting.OneCommUniqueKey.Split(";")[1],
                        isVirtual = 1
                    };

                    var itemEnd = bb.index;
                    OneCommUniqueKeyRealData.Bytes = bb.CopyBytes(itemStart, itemEnd - itemStart);
                    RealResult.Add(OneCommUniqueKeyRealData);

                    itemStart = bb.index;
                    // The setting's own value follows the identifier in the stream.
                    itemData = ReadOneData(bb, setting.DataType);
                    if (!itemData.isSuccess)
                    {
                        redata.isSuccess = false;
                        redata.Message = itemData.Message;
                        return redata;
                    }
                    var itemInfo = new BD_DATA
                    {
                        Key = setting.UKey,
                        info = setting.info,
                        setting = setting,
                        comminfo = bb.bdcommInfo,
                        DataType = setting.DataType,
                        Value = itemData.Value,
                        ValueText = itemData.ValueText,
                    };

                    itemEnd = bb.index;
                    itemInfo.Bytes = bb.CopyBytes(itemStart, itemEnd - itemStart);
                    RealResult.Add(itemInfo);

                    // Trailing values belong to settings with consecutive command numbers after
                    // this setting's CMDNo, so CMDNo 10 tries 11, 12 and onward. The ushort
                    // arithmetic wraps past 65535 to 0.
                    ushort LoopingData = (ushort)(setting.CMDNo + 1);
                    // The run ends when no byte remains or no setting exists for the next number.
                    // A decode failure ends the whole record instead.
                    while (bb.CanRead(1))
                    {
                        // Uses the current number, then advances it for the next pass.
                        var loop_setting = GetKeySetting(LoopingData++);
                        if (loop_setting == null)
                        {
                            break;
                        }
                        itemStart = bb.index;
                        itemData = ReadOneData(bb, loop_setting.DataType);
                        if (!itemData.isSuccess)
                        {
                            redata.isSuccess = false;
                            redata.Message = itemData.Message;
                            return redata;
                        }
                        itemInfo = new BD_DATA
                        {
                            Key = loop_setting.UKey,
                            info = loop_setting.info,
                            setting = loop_setting,
                            comminfo = bb.bdcommInfo,
                            DataType = loop_setting.DataType,
                            Value = itemData.Value,
                            ValueText = itemData.ValueText,
                        };

                        itemEnd = bb.index;
                        itemInfo.Bytes = bb.CopyBytes(itemStart, itemEnd - itemStart);
                        RealResult.Add(itemInfo);
                    }
                    // ValueText is left unset on this path.
                    redata.Result.Value = RealResult;
                }
                else
                {
                    // A plain setting decodes one value straight into Result.Value and
                    // Result.ValueText.
                    var xres = ReadOneData(bb, setting.DataType);
                    if (!xres.isSuccess)
                    {
                        redata.Message = xres.Message;
                        return redata;
                    }
                    redata.Result.Value = xres.Value;
                    redata.Result.ValueText = xres.ValueText;
                }
            }

            //공통 데이터
            var mbbEnd = bb.index;
            // Result.Bytes spans everything consumed since mbbStart, whichever path ran.
            redata.Result.Bytes = bb.CopyBytes(mbbStart, mbbEnd - mbbStart);
            redata.isSuccess = true;

            return redata;
        }

        #region Excel Field Translater
        /// <summary>
        /// Converts a spreadsheet text value into the numeric code of the matching enum for the
        /// given field, comparing both in trimmed lower case. For example, field "SensorType" with
        /// value " ABS " returns the Absolute code as text. An unknown field or value returns the
        /// original value unchanged, untrimmed and in its original case.
        /// </summary>
        public static string ExcelTranser(string field, string value)
        {
            // Keeps the untouched input so it can be returned when nothing matches.
            string svalue = value;
            //엑셀 값 대문자 등에 의해 처리 문제 해결
            field = field.ToTrimLower();
            value = value.ToTrimLower();

            switch (field)
            {
                case "sensortype":
                    switch (value)
                    {
                        case "dis":
                            svalue = ((int)XGT7SensorType.Display).ToString();
                            break;
                        case "abs":
                            svalue = ((int)XGT7SensorType.Absolute).ToString();
                            break;
                        case "thrust":
                            svalue = ((int)XGT7SensorType.Thrust).ToString();
                            break;
                        case "vel":
                            svalue = ((int)XGT7SensorType.Velecity).ToString();
                            break;
                        case "acc":
                            svalue = ((int)XGT7SensorType.Acceleration).ToString();
                            break;
                        case "dc":
                            svalue = ((int)XGT7SensorType.DC).ToString();
                            break;
                        case "ecc":
                            svalue = ((int)XGT7SensorType.Eccentricity).ToString();
                            break;
                        case "diffexp":
                            svalue = ((int)XGT7SensorType.DiffElongation).ToString();
                            break;
                        case "difframp":
                            svalue = ((int)XGT7SensorType.DiffExpansion).ToString();
                            break;
                        case "caseexp":
                            svalue = ((int)XGT7SensorType.CaseExpansion).ToString();
                            break;
                    }
                    break;
                // Three field names share one unit table, so each accepts the same unit spellings.
                case "direct_graph_ampdispunit": //xgt7 dir bd용
                case "graph_ampdispunit":        //xgt7 grp bd용
                case "sensorunit":               //xgt2, xgt7 sd용
                    switch (value)
                    {
                        //0：EU、1：μm、2：mm、3:inch、4:mils、5：mm/sec、6: in/sec、7:m/sec2、8:G
                        case "eu":
                            svalue = ((int)XGT7AmplitudeDisplayUnit.EU).ToString();
                            break;
                        case "um":
                            svalue = ((int)XGT7AmplitudeDisplayUnit.um).ToString();
                            break;
                        case "mm":
                            svalue = ((int)XGT7AmplitudeDisplayUnit.mm).ToString();
                            break;
                        // The spreadsheet spelling "in" maps to the inch member.
                        case "in":
                            svalue = ((int)XGT7AmplitudeDisplayUnit.inch).ToString();
                            break;
                        case "mils":
                            svalue = ((int)XGT7AmplitudeDisplayUnit.mils).ToString();
                            break;

                        case "mm/sec":
                            svalue = ((int)XGT7AmplitudeDisplayUnit.mm_sec).ToString();
                            break;
                        case "in/sec":
                            svalue = ((int)XGT7AmplitudeDisplayUnit.inch_sec).ToString();
                            break;
                        case "m/sec2":
                            svalue = ((int)XGT7AmplitudeDisplayUnit.m_sec2).ToString();
                            break;
                        case "g":
                            svalue = ((int)XGT7AmplitudeDisplayUnit.G).ToString();
                            break;
                    }
                    break;
                case "rotatedir":
                    switch (value)
                    {
                        case "cw":
                            svalue = ((int)RotationDirection.CW).ToString();
                            break;
                        case "ccw":
                            svalue = ((int)RotationDirection.CCW).ToString();
                            break;
                    }
                    break;
                case "sensorlocation":
                    switch (value)
                    {
                        case "left":
                            svalue = ((int)XGT7SensorLocation.Left).ToString();
                            break;
                        case "right":
                            svalue = ((int)XGT7SensorLocation.Right).ToString();
                            break;
                    }
                    break;
                // Both display-unit field names share one table. "peak to peak" must match
                // including its inner spaces, since only the ends are trimmed.
                case "dispunit":       //xgt7 dir bd용
                case "direct_dispunit": //xgt7 grp bd용
                    switch (value)
                    {
                        //0：rms、1：peak、2：peak peak
                        case "rms":
                            svalue = ((int)XGT7DisplayUnit.rms).ToString();
                            break;
                        case "peak":
                            svalue = ((int)XGT7DisplayUnit.peak).ToString();
                            break;
                        case "peak to peak":
                            svalue = ((int)XGT7DisplayUnit.peak_to_peak).ToString();
                            break;
                    }
                    break;
            }
            return svalue;
        }
        #endregion

        /// <summary>
        /// 경보들의 제한설정 상태를 구합니다
        /// </summary>
        /// <param name="key">키</param>
        /// <param name="data">비교할 데이터</param>
        /// <returns>일반 정상 경계 경보</returns>
        public static int CheckAlarm(string key, object data)
        {
            // Looks up the setting with version 0, and returns 0 (the normal level) when the key
            // has no setting.
            var setting = GetKeySetting(key, 0);
            if (setting == null) return 0;

            return CheckAlarm(setting, data);
        }

        /// <summary>
        /// 경보들의 제한설정 상태를 구합니다
        /// </summary>
        /// <param name="setting">Setting KeyInfo</param>
        /// <param name="data">비교할 데이터</param>
        /// <returns>일반 정상 경계 경보</returns>
        public static int CheckAlarm(KeySetting setting, object data)
        {
            // Levels are 0 normal, 1 warning and 2 alarm, as marked below. Any case not matched
            // stays 0.
            int mLimit = 0;

            // Only data accepted by iasm.Identify.IsNumber is compared. Anything else returns 0
            // before the alarm settings are read.
            if (!iasm.Identify.IsNumber(data)) return mLimit;

            double mdata = data.ToDouble();


            if (setting.Alarm.UseAlarm == AlarmSettingType.AnalogAlarm)
            {
                double mHH = 0;
                double mHI = 0;
                //HH값과 HI값만 확인만 해야 함(Low, LL도 있음)
                if ((!setting.Alarm.AlarmArea_HH.isNaNOrInfinity()) && (!setting.Alarm.AlarmArea_HI.isNaNOrInfinity()))
                {
                    // Both limits are taken only when neither is NaN or infinite. Otherwise both
                    // stay 0 and the comparison below is skipped.
                    mHH = setting.Alarm.AlarmArea_HH;
                    mHI = setting.Alarm.AlarmArea_HI;
                }

                // A zero limit skips the check, so a limit set to exactly 0 never raises a level.
                // With HI 50 and HH 80, data 40 gives 0, data 50 and 79.9 give 1, and data 80 or
                // above gives 2.
                if (mHH != 0 && mHI != 0)
                {
                     if (mdata < mHI)
                    {
                        mLimit = 0;//Normal
                    }
                    else if (mdata >= mHI && mdata < mHH)
                    {
                        mLimit = 1;//WRN
                    }
                    else if (mdata >= mHH)
                    {
                        mLimit = 2;//ALR
                    }
                }
            }
            else if (setting.Alarm.UseAlarm == AlarmSettingType.DigitalAlarm)
            {
                // Digital alarms test exact equality, with the warning value checked first, so if
                // both settings hold the same value the result is 1. With warning 1 and alarm 2,
                // data 2 gives 2 and data 3 gives 0.
                if (setting.Alarm.AlarmDigital_Warning == mdata) //경계 설정된 값이랑 동일한지 확인
                {
                    mLimit = 1;//WRN
                }
                else if (setting.Alarm.AlarmDigital_Alarm == mdata) //경보 설정된 값이랑 동일한지 확인
                {
                    mLimit = 2;//ALR
                }
            }
            return mLimit;

             
        }

        /// <summary>
        /// 설정 Version을 보고 문자표기를 변경 처리
        /// </summary>
        /// <param name="KeyVersion">키가 가진 최신버젼</param>
        /// <param name="Version">입력된 전문버젼</param>
        /// <returns></returns>
        public static string CheckVersionText(int KeyVersion, int Version)
        {
            // Version 0 means the latest version and is labelled with KeyVersion. Any other value
            // is labelled as a past version with that number. For example, (7, 0) labels version 7
            // as latest and (7, 3) labels version 3 as past, while (7, 7) is still labelled past
            // because only 0 selects the latest label.
            string mCheckVersionText = "";

            int version = Version;

            //버젼이 0일경우 해당 키의 최신 버젼을 가져옴
            if (version == 0)
            {
                version = KeyVersion;
                mCheckVersionText = "최신 VER" + version.ToString();
            }
            else
            {
                mCheckVersionText = "과거 VER" + version.ToString();
            }
            return mCheckVersionText;
        }

        public static string ToFieldName(this DataDateType flag)
        {
            // Maps a date type to a field name string, and any value without a case returns an
            // empty string.
            string result = "";
            switch (flag)
            {
                case DataDateType.GeneratedTime:
                    result = "TimeCreate";
                    break;
                case DataDateType.ServerTime:
                    result = "TimeRemote";
                    break;
                case DataDateType.ReceivedTime:
                    result = "TimeServer";
                    break;
                case DataDateType.HadoopTime:
                    result = "TimeReceive";
                    break;
            }
            return result;
        }

        public static string ToSQL(this CalculateOperation flag)
        {
            // Maps a comparison to its SQL operator text, so LessThenEqual gives "<=". Any value
            // without a case gives an empty string.
            string result = "";
            switch (flag)
            {
                case CalculateOperation.Equal:
                    result = "=";
                    break;
                case CalculateOperation.LessThen:
                    result = "<";
                    break;
                case CalculateOperation.LessThenEqual:
                    result = "<=";
                    break;
                case CalculateOperation.GreaterThan:
                    result = ">";
                    break;
                case CalculateOperation.GreaterThanEqual:
                    result = ">=";
                    break;
            }
            return result;
        }

        public static void Add_Manual_GroupSetting(string mRootKey, string mKeyUsage, BD_SIMPLEDATA groupdata, BD_SIMPLEDATA[] eachdata, TableNameSetting groupTable = null, TableNameSetting oneTable = null, ushort GroupCommandNo = 0)
        {
            // Calls the looping overload with no looping data, so the group is registered once
            // without any {a} substitution.
            Add_Manual_GroupSetting(null, mRootKey, mKeyUsage, groupdata, eachdata, groupTable, oneTable, GroupCommandNo);
        }


        /// <param name="LoopingData">{a}치환 가능한 경우 루핑을 돌리는 데이타</param>
        public static void Add_Manual_GroupSetting(string[] LoopingData, string mRootKey, string mKeyUsage, BD_SIMPLEDATA groupdata, BD_SIMPLEDATA[] eachdata, TableNameSetting groupTable = null, TableNameSetting oneTable = null, ushort GroupCommandNo = 0
            )
        {
            // A null or empty list becomes one empty entry, giving exactly one pass in which the
            // maker key is used as given.
            if (LoopingData == null || LoopingData.Length == 0) LoopingData = new string[] { "" };


            for (int i = 0; i < LoopingData.Length; i++)
            {
                string LoopingText = LoopingData[i];
                string groupMakerKey = groupdata.MakerKey;

                // Each looping text replaces {a} in the group maker key. For example, MakerKey
                // ch{a} with looping data 1 and 2 registers groups ch1 and ch2, each with its own
                // set of child keys.
                if (LoopingText != "") groupMakerKey = groupMakerKey.ReplaceEx("{a}", LoopingText, false);

                // Child settings are kept in eachdata order, so the link loop below can pair
                // eachdata[j] with eachkeySettings[j].
                List<KeySetting> eachkeySettings = new List<KeySetting>();

                if (eachdata != null)
                {
                    for (int j = 0; j < eachdata.Length; j++)
                    {
                        BD_SIMPLEDATA each = eachdata[j];
                        string eachMakerKey = each.MakerKey;

                        // Child UKeys nest under the group as root.group.child, so R, ch1 and Temp
                        // give R.ch1.Temp.
                        KeyInfo eachinfo = new KeyInfo
                        {
                            RootKey = mRootKey,
                            MakerKey = eachMakerKey,
                            UKey = mRootKey + "." + groupMakerKey + "." + eachMakerKey,
                            KeyUsage = mKeyUsage,
                            Version = each.Version
                        };
                        KeySetting eachsubsetting = new KeySetting
                        {
                            UKey = eachinfo.UKey,
                            Version = each.Version,
                            DataType = each.DataType,
                            SimpleName = each.Name, //데이터 설정 테이블(TB_CF_ITEM) - 데이터명
                            FullName = each.Name, //데이터 설정 테이블(TB_CF_ITEM) - 데이터명
                            DescriptionAdmin = each.DescriptionAdmin, //데이터 설정 테이블(TB_CF_ITEM) - 설명
                            DescriptionDev = each.DescriptionDev, //데이터 설정 테이블(TB_CF_ITEM) - 개발설명
                        };
                        eachsubsetting.info = eachinfo;
                        eachsubsetting.TableNameConfig = oneTable;
                        // A nonzero group command number marks both the children and the group
                        // with isVirtual 2.
                        if (GroupCommandNo != 0) eachsubsetting.isVirtual = 2; //하나내에 집중된 구조체 데이타인지 표시

                        eachkeySettings.Add(eachsubsetting);


                        // Each child is registered in ALL_KEYINFO before the group, so the group's
                        // link keys name entries that already exist there when ReadBDData searches
                        // for them.
                        eachinfo.Settings.Add(eachinfo.Version, eachsubsetting);
                        ADDDATA(ALL_KEYINFO, eachinfo.UKey, eachinfo, false);
                    }
                }

                KeyInfo groupinfo = new KeyInfo
                {
                    RootKey = mRootKey,
                    MakerKey = groupMakerKey,
                    UKey = mRootKey + "." + groupMakerKey,
                    KeyUsage = mKeyUsage,
                    Version = groupdata.Version
                };

                // The group setting is always dGroupData, which makes ReadBDData read its LinkKeys
                // one after another.
                KeySetting groupsubsetting = new KeySetting
                {
                    UKey = groupinfo.UKey,
                    Version = groupdata.Version,
                    DataType = PointDataType.dGroupData,
                    SimpleName = groupdata.Name, //데이터 설정 테이블(TB_CF_ITEM) - 데이터명
                    FullName = groupdata.Name, //데이터 설정 테이블(TB_CF_ITEM) - 데이터명
                    DescriptionAdmin = groupdata.DescriptionAdmin, //데이터 설정 테이블(TB_CF_ITEM) - 설명
                    DescriptionDev = groupdata.DescriptionDev, //데이터 설정 테이블(TB_CF_ITEM) - 개발설명
                };
                groupsubsetting.info = groupinfo;
                groupsubsetting.TableNameConfig = groupTable;
                // CMDNo holds the group command number. When OneCommUniqueKey is set, ReadBDData
                // starts its trailing run at a setting's CMDNo + 1.
                groupsubsetting.CMDNo = GroupCommandNo;

                if (GroupCommandNo != 0) groupsubsetting.isVirtual = 2; //하나내에 집중된 구조체 데이타인지 표시



                if (eachdata != null)
                {
                    for (int j = 0; j < eachdata.Length; j++)
                    {
                        BD_SIMPLEDATA each = eachdata[j];
                        string eachMakerKey = each.MakerKey;
                        // Each link repeats the child's UKey and version, uses the child maker key
                        // as column name, and holds the child setting built above. ReadBDData
                        // still looks the key up in ALL_KEYINFO and replaces that setting on each
                        // read.
                        LinkOneKeyInfo link = new LinkOneKeyInfo
                        {
                            UKey = mRootKey + "." + groupMakerKey + "." + eachMakerKey,
                            Version = each.Version,
                            HiveDBType = false,
                            ColumnName = eachMakerKey,
                            Setting = eachkeySettings[j]

                        };

                        groupsubsetting.LinkKeys.Add(link);
                    }
                }

                // The group is registered after all of its children.
                groupinfo.Settings.Add(groupinfo.Version, groupsubsetting);
                ADDDATA(ALL_KEYINFO, groupinfo.UKey, groupinfo, false);
            }
            
        }


        /// <param name="mKeyUsage">조회할 타입 그룹</param>
        /// <param name="SkipProperty">Skip할 하위 페러티</param>
        public static void Add_Manual_GroupSetting(string mRootKey, string mKeyUsage, HwCommStruct groupdata, string GroupKey, TableNameSetting groupTable = null, TableNameSetting oneTable = null, string[] SkipProperty = null)
        {
            ushort CMDNo = 0;
            // The command number starts at 0 here and is not returned to the caller, and a null
            // looping list and an empty OneCommUniqueKey are forwarded.
            Add_Manual_GroupSetting(ref CMDNo, (List<string>)null, mRootKey, mKeyUsage, groupdata, GroupKey, groupTable, oneTable, SkipProperty, "");
        }
        public static void Add_Manual_GroupSetting(ref ushort CMDNo, string mRootKey, string mKeyUsage, HwCommStruct groupdata, string GroupKey, TableNameSetting groupTable = null, TableNameSetting oneTable = null, string[] SkipProperty = null, string OneCommUniqueKey ="")
        {
            // Passes the caller's command number by reference, so any change made by the called
            // overload reaches the caller. The looping list holds a single empty string.
            Add_Manual_GroupSetting(ref CMDNo, new List<string>() { "" }, mRootKey, mKeyUsage, groupdata, GroupKey, groupTable, oneTable, SkipProperty, OneCommUniqueKey);
        }

        public static void Add_Manual_GroupSetting(List<string> LoopingData, string mRootKey, string mKeyUsage, HwCommStruct groupdata, string GroupKey,TableNameSetting groupTable = null, TableNameSetting oneTable = null, string[] SkipProperty = null)
        {
            ushort CMDNo = 0;
            // Same as the first HwCommStruct overload, except that the caller's looping list is
            // forwarded.
            Add_Manual_GroupSetting(ref CMDNo, LoopingData, mRootKey, mKeyUsage, groupdata, GroupKey, groupTable, oneTable, SkipProperty, "");
        }



    }
}
