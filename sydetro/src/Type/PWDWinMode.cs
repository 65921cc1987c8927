/*
 * PWDChange and PWDChange3 alias PwdNew and PwdModify; zero matches none.
 */
namespace sydetro.Type
{
    public enum PWDWinMode
    {
        PwdConfirm = 1,
        PwdNew = 2,
        PwdModify = 3,
        Login = 4,
        PWDChange = PwdNew,
        PWDChange3 = PwdModify
    }
}
