/*
 * Password operations: create, compare or modify; unset means PassWordCreate.
 */
namespace sydetro.Type
{
    public enum PasswordMode
    {
        PassWordCreate = 0,
        PassWordCompare = 1,
        PassWordModify = 2
    }
}
