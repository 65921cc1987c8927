/*
 * Type codes for point values, serialized by number through protobuf-net. Scalar codes run from
 * dEnum (10) to dBDByte (90); each array code is its scalar plus 100 and each matrix code its
 * scalar plus 200, so dInt 30 pairs with dIntArray 130 and dIntMatrix 230. The d61850_ codes sit
 * between 2010 and 2510, and further codes start at 9000.
 */
using ProtoBuf;
using System;

namespace sydetro.Type
{
    /// <summary>
    /// Despite Flags, values are codes, not bit masks: dBool (14, 0b1110) contains the bits of
    /// dEnum (10, 0b1010), so HasFlag(dEnum) is true for dBool and only equality tells members
    /// apart.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags()]
    public enum PointDataType
    {
        [ProtoEnum()]
        dEnum = 0xA,
        [ProtoEnum()]
        dBit = 0xD,
        [ProtoEnum()]
        dBool = 14,
        [ProtoEnum()]
        dSmall = 0x10,
        [ProtoEnum()]
        dShort = 20,
        [ProtoEnum()]
        dInt = 30,
        [ProtoEnum()]
        dLong = 40,
        [ProtoEnum()]
        dFloat = 50,
        [ProtoEnum()]
        dDouble = 60,
        [ProtoEnum()]
        dDateTime = 70,
        [ProtoEnum()]
        dString = 80,
        [ProtoEnum()]
        dBDByte = 90,
        [ProtoEnum()]
        dEnumArray = 110,
        [ProtoEnum()]
        dBitArray = 113,
        [ProtoEnum()]
        dBoolArray = 114,
        [ProtoEnum()]
        dSmallArray = 116,
        [ProtoEnum()]
        dShortArray = 120,
        [ProtoEnum()]
        dIntArray = 130,
        [ProtoEnum()]
        dLongArray = 140,
        [ProtoEnum()]
        dFloatArray = 150,
        [ProtoEnum()]
        dDoubleArray = 160,
        [ProtoEnum()]
        dDateTimeArray = 170,
        [ProtoEnum()]
        dStringArray = 180,
        [ProtoEnum()]
        dBDByteArray = 190,
        [ProtoEnum()]
        dEnumMatrix = 210,
        [ProtoEnum()]
        dBitMatrix = 213,
        [ProtoEnum()]
        dBoolMatrix = 214,
        [ProtoEnum()]
        dSmallMatrix = 216,
        [ProtoEnum()]
        dShortMatrix = 220,
        [ProtoEnum()]
        dIntMatrix = 230,
        [ProtoEnum()]
        dLongMatrix = 240,
        [ProtoEnum()]
        dFloatMatrix = 250,
        [ProtoEnum()]
        dDoubleMatrix = 260,
        [ProtoEnum()]
        dDateTimeMatrix = 270,
        [ProtoEnum()]
        dStringMatrix = 280,
        [ProtoEnum()]
        dBDByteMatrix = 290,
        /// <summary>
        /// 0x7DA is 2010, the start of the d61850_ band, which climbs in steps up to 2510.
        /// </summary>
        [ProtoEnum()]
        d61850_Unknown = 0x7DA,
        [ProtoEnum()]
        d61850_BOOLEAN = 2020,
        [ProtoEnum()]
        d61850_INT8 = 2030,
        [ProtoEnum()]
        d61850_INT16 = 2040,
        [ProtoEnum()]
        d61850_INT32 = 2050,
        [ProtoEnum()]
        d61850_Enum = 2060,
        [ProtoEnum()]
        d61850_INT8U = 2100,
        [ProtoEnum()]
        d61850_INT16U = 2110,
        [ProtoEnum()]
        d61850_INT32U = 2120,
        [ProtoEnum()]
        d61850_FLOAT32 = 2200,
        [ProtoEnum()]
        d61850_FLOAT64 = 2210,
        [ProtoEnum()]
        d61850_VisString32 = 2300,
        [ProtoEnum()]
        d61850_VisString64 = 2310,
        [ProtoEnum()]
        d61850_VisString65 = 2320,
        [ProtoEnum()]
        d61850_VisString129 = 2330,
        [ProtoEnum()]
        d61850_VisString255 = 2340,
        [ProtoEnum()]
        d61850_Unicode255 = 2350,
        [ProtoEnum()]
        d61850_Quality = 2400,
        [ProtoEnum()]
        d61850_Timestamp = 2410,
        [ProtoEnum()]
        d61850_Struct = 2500,
        [ProtoEnum()]
        d61850_Array = 2510,
        [ProtoEnum()]
        dMarshal = 9000,
        [ProtoEnum()]
        dGroupData = 9100,
        [ProtoEnum()]
        dSchema = 9300,
        [ProtoEnum()]
        dBytes = 10020,
        /// <summary>
        /// From here the members carry no ProtoEnum attribute; Array, NullData, Number and Unknown
        /// take their own codes between 10021 and 10032.
        /// </summary>
        Array = 10021,
        /// <summary>
        /// Bool through Short alias the array codes, not the scalars: Bool equals dBoolArray (114),
        /// not dBool (14).
        /// </summary>
        Bool = dBoolArray,
        Byte = dSmallArray,
        DateTime = dDateTimeArray,
        Double = dDoubleArray,
        Float = dFloatArray,
        Int = dIntArray,
        Long = dLongArray,
        NullData = 10029,
        Number = 10030,
        Short = dShortArray,
        Unknown = 10032
    }
}
