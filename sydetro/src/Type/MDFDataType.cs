/*
 * Element data types, each distinct, from CHAR (0) to LINK (7).
 */
namespace sydetro.Type
{
    public enum MDFDataType
    {
        CHAR = 0,
        UINT8 = 1,
        UINT16 = 2,
        UINT32 = 3,
        UINT64 = 4,
        BOOL = 5,
        REAL = 6,
        LINK = 7
    }
}
