/*
 * Four modes numbered 1–4 with no zero member, so default(SocketEventFlag) matches none.
 */
namespace sydetro.Base.Socket
{
    public enum SocketEventFlag
    {
        Direct = 1,
        Invoke = 2,
        BeginInvoke = 3,
        Task = 4
    }
}
