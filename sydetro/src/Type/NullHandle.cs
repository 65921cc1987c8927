/*
 * Null handling choices; an unset field holds AutoCreateInstance (0).
 */
namespace sydetro.Type
{
    public enum NullHandle
    {
        AutoCreateInstance = 0,
        MakeLengthZero = 1,
        UseNullValue = 2
    }
}
