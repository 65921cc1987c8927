/*
 * Validity of a value; an unset field holds Good (0).
 */
namespace sydetro.Type
{
    public enum QualityValidity
    {
        Good = 0,
        Invalid = 1,
        Reserved = 2,
        Questionable = 3
    }
}
