/*
 * Raw number formats, unsigned, signed, float or double; an unset field means unsigned.
 */
namespace sydetro.Type
{
    public enum MDFDataByteType
    {
        Unsigned_Integer = 0,
        Signed_Integer = 1,
        Data_Float = 2,
        Data_Double = 3
    }
}
