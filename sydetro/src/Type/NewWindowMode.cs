/*
 * Ways new windows are handled; an unset field holds None (0).
 */
namespace sydetro.Type
{
    public enum NewWindowMode
    {
        None = 0,
        Blocking = 1,
        DefaultWin = 2,
        OSDefaultBrowser = 3,
        Inner = 4,
        RaiseEvent = 5
    }
}
