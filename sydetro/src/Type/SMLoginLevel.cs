/*
 * Login levels User (1) to SuperUser (3); zero matches none.
 */
namespace sydetro.Type
{
    public enum SMLoginLevel
    {
        User = 1,
        Administrator = 2,
        SuperUser = 3
    }
}
