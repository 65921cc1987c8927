/*
 * Key change kinds numbered 1 to 3, so zero matches none of them.
 */
namespace sydetro.Type
{
    public enum KeyChangedFlag
    {
        Add = 1,
        Modify = 2,
        Delete = 3
    }
}
