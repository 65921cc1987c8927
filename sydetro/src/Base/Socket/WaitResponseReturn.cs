/*
 * Two modes numbered 1 and 2; default(WaitResponseReturn) matches neither member.
 */
namespace sydetro.Base.Socket
{
    public enum WaitResponseReturn
    {
        NotmalMode = 1,
        TaskMode = 2
    }
}
