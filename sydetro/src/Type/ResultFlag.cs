/*
 * Result kinds; HaveCore, HaveLine and HaveSimple alias the three error members, and Success is 0.
 */
namespace sydetro.Type
{
    public enum ResultFlag
    {
        Success = 0,
        Error_HaveLineNo = 1,
        Error_NotLineNo = 2,
        Error_FullError = 3,
        HaveCore = Error_NotLineNo,
        HaveLine = Error_HaveLineNo,
        HaveSimple = Error_FullError
    }
}
