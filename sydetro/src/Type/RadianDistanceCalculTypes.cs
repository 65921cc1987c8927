/*
 * Distance calculation direction choices; an unset field holds Plus (0).
 */
namespace sydetro.Type
{
    public enum RadianDistanceCalculTypes
    {
        Plus = 0,
        Minus = 1,
        Default = 2,
        Opposite = 3
    }
}
