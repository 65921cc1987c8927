/*
 * TCP command codes 0x01 to 0x03: one restart code and two file packet codes.
 */
namespace sydetro.Base.Socket
{
    public enum TcpCommCode
    {
        ServerApplicationRestart = 0x01,
        S_PACKET_FILE_REQUESTER = 0x02,
        S_PACKET_FILE_RECEIVER = 0x03,
    }

}
