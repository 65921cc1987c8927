/*
 * Photo confirmation policies; an unset field holds NeedASK (0).
 */
namespace sydetro.Type
{
    public enum PhotoConfirmWork
    {
        NeedASK = 0,
        AllSkip = 1,
        AutoYes = 2,
        CanAuto = 3
    }
}
