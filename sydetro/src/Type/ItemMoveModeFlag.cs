/*
 * Item move or resize modes; an unset field holds None (0).
 */
namespace sydetro.Type
{
    public enum ItemMoveModeFlag
    {
        None = 0,
        Move = 1,
        SizeWE = 2,
        SizeNS = 3,
        SizeNWSE = 4,
        ManualMove = 5
    }
}
