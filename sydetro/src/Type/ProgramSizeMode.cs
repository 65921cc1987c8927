/*
 * Program window sizing policies; an unset field holds Free (0).
 */
namespace sydetro.Type
{
    public enum ProgramSizeMode
    {
        Free = 0,
        InitImageAndFix = 1,
        InitImageAndFree = 2,
        FixSize = 3,
        FixSizeInitAndFree = 4
    }
}
