/*
 * Scale interpretation; an unset field holds Absolute (0).
 */
namespace sydetro.Type
{
    public enum ScaleMode
    {
        Absolute = 0,
        Relative = 1
    }
}
