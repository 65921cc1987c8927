/*
 * Edit states; True and False are members 7 and 5, not bools.
 */
namespace sydetro.Type
{
    public enum ReadOnlyMode
    {
        None = 0,
        ReadOnly = 1,
        Disable = 2,
        Editable = 3,
        Editing = 4,
        False = 5,
        ReadWrite = 6,
        True = 7
    }
}
