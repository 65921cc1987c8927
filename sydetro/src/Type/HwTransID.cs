/*
 * HwTransID names conversion pairs in source-to-target form, covering single values and arrays,
 * dates, colors, 3D points, name-value lists and sorted collections. Its values run 0 to 57 with
 * no gaps or repeats, so every member has its own number.
 */
using System;


using ProtoBuf;

namespace sydetro.Type
{
    public enum HwTransID
    {
        /// <summary>
        /// UNKNOWN is 0, so a default or unset HwTransID reads as UNKNOWN.
        /// </summary>
        UNKNOWN = 0,
        CLASS = 1,
        CLASSARRAY = 2,
        ENUM_TO_BYTE = 3,
        ENUM_TO_USHORT = 4,
        ENUM_TO_UINT = 5,
        ENUMARRAY_TO_BYTEARRAY = 6,
        ENUMARRAY_TO_USHORTARRAY = 7,
        ENUMARRAY_TO_UINTARRAY = 8,
        BYTE_TO_BYTE = 9,
        BYTES_TO_BYTES = 10,
        BYTES_TO_BYTE = 11,
        BOOL_TO_BYTE = 12,
        BOOLARRAY_TO_BYTE = 13,
        SHORT_TO_BYTE = 14,
        STRING_TO_STRING = 15,
        STRINGARRAY_TO_STRINGARRAY = 16,
        STRING_TO_CHAR = 17,
        STRING_TO_VERSION = 18,
        SHORT_TO_SHORT = 19,
        USHORT_TO_USHORT = 20,
        INT_TO_INT = 21,
        UINT_TO_UINT = 22,
        ULONG_TO_ULONG = 23,
        FLOAT_TO_FLOAT = 24,
        DOUBLE_TO_DOUBLE = 25,
        DOUBLE_TO_FLOAT = 26,
        SHORTARRRAY_TO_SHORTARRAY = 27,
        USHORTARRRAY_TO_USHORTARRAY = 28,
        INTARRAY_TO_INTARRAY = 29,
        UINTARRAY_TO_UINTARRAY = 30,
        FLOATARRAY_TO_FLOATARRAY = 31,
        DOUBLEARRAY_TO_DOUBLEARRAY = 32,
        DOUBLEARRAY_TO_FLOATARRAY = 33,
        /// <summary>
        /// Dates have two targets, a uint and a long. Colors go to int or ABGR, either singly or as
        /// arrays.
        /// </summary>
        DATETIME_TO_UINT = 34,
        DATETIME_TO_LONG = 35,
        FLOAT_TO_SHORT = 36,
        FLOAT_TO_USHORT = 37,
        COLOR_TO_INT = 38,
        COLOR_TO_ABGR = 39,
        COLORARRAY_TO_INTARRAY = 40,
        COLORARRAY_TO_ABGRARRAY = 41,
        TICKNESS_TO_DOUBLE4 = 42,
        POINT3D_TO_DOUBLE3 = 43,
        POINT3DARRAY_TO_DOUBLE3ARRAY = 44,
        VECTOR3D_TO_DOUBLE3 = 45,
        NAMEVALUEARRAY_TO_BYTES = 46,
        NAMEBYTESARRAY_TO_BYTES = 47,

        /// <summary>
        /// The sorted-collection group fills 48 to 57, so a new member can take 58 without
        /// renumbering any existing one.
        /// </summary>
        SORTEDSS_TO_BYTES = 48,
        SORTEDSI_TO_BYTES = 49,
        SORTEDSF_TO_BYTES = 50,
        SORTEDSD_TO_BYTES = 51,
        SORTEDSDA_TO_BYTES = 52,
        SORTEDIS_TO_BYTES = 53,
        SORTEDII_TO_BYTES = 54,
        SORTEDIF_TO_BYTES = 55,
        SORTEDID_TO_BYTES = 56,
        SORTEDIDA_TO_BYTES = 57
    }
}
