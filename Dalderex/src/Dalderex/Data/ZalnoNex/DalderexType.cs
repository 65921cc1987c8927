namespace Dalderex.Data.ZalnoNex
{
    /// <summary>
    /// Provider type of a parameter or column; DalderexTypeMap ties each to its DbType, C buffer
    /// type and .NET type.
    /// </summary>
    public enum DalderexType
    {
        Unknown,
        Char,
        VarChar,
        NChar,
        NVarChar,
        SmallInt,
        Integer,
        BigInt,
        Real,
        Double,
        Float,
        Number,
        Numeric,
        Decimal,
        Date,
        Blob,
        Clob,
        Byte,
        Nibble,
        Bit,
        VarBit,
        Geometry
    }
}
