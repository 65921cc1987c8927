/*
 * Side values Top (0) to Bottom (3); an unset field holds Top.
 */
namespace sydetro.Type
{
    public enum MoreControlLocation
    {
        Top = 0,
        Left = 1,
        Right = 2,
        Bottom = 3
    }
}
