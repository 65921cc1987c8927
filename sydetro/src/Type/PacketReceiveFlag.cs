/*
 * Packet receive outcomes; Success is 1, so zero matches none.
 */
namespace sydetro.Type
{
    public enum PacketReceiveFlag
    {
        Success = 1,
        HWError = 2,
        TimeOutError = 3,
        PacketError = 4,
        PacketResultError = 5,
        CancleByUser = 6
    }
}
