/*
 * Type codes: numbers 1 to 5, String 30, Guid 40, DateTime 50, bytes 60 and 61.
 */
namespace sydetro.Type
{
    public enum MappedType
    {
        Int16 = 1,
        Int32 = 2,
        Int64 = 3,
        Double = 4,
        Decimal = 5,
        String = 30,
        Guid = 40,
        DateTime = 50,
        Byte = 60,
        Bytes = 61
    }
}
