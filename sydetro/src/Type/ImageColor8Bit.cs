/*
 * Numbered from 1, so an uninitialized value of 0 matches neither member.
 */
namespace sydetro.Type
{
    public enum ImageColor8Bit
    {
        MONO = 1,
        Color256 = 2
    }
}
