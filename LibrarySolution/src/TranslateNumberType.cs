/*
 * Numeric encodings numbered 0 to 9 and ordered by the byte size given in each member's summary:
 * one 1-byte type, then three types each of 2, 4 and 8 bytes.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
    /// <summary>
    /// Within each size group the order is signed, unsigned, then floating point, so the size
    /// follows from the number: 0 is 1 byte, 1 to 3 are 2 bytes, 4 to 6 are 4 bytes, and 7 to 9 are
    /// 8 bytes.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum TranslateNumberType
    {
        /// <summary>1byte</summary>
        [ProtoEnum]
        type_byte = 0,
        /// <summary>2byte</summary>
        [ProtoEnum]
        type_short = 1,
        /// <summary>2byte</summary>
        [ProtoEnum]
        type_ushort = 2,
        /// <summary>2byte</summary>
        [ProtoEnum]
        type_halffloat = 3,

        /// <summary>4byte</summary>
        [ProtoEnum]
        type_int = 4,
        /// <summary>4byte</summary>
        [ProtoEnum]
        type_uint = 5,
        /// <summary>4byte</summary>
        [ProtoEnum]
        type_float = 6,

        /// <summary>8byte</summary>
        [ProtoEnum]
        type_long = 7,
        /// <summary>8byte</summary>
        [ProtoEnum]
        type_ulong = 8,
        /// <summary>8byte</summary>
        [ProtoEnum]
        type_double = 9
    }
}
