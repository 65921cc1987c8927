/*
 * Holds a single member, Default, which is also the unset value.
 */
namespace sydetro.Type
{
    public enum KeySelectMode
    {
        Default = 0
    }
}
