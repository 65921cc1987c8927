/*
 * CRC accumulation method, Sum (1) or XOR (2); zero matches neither.
 */
namespace sydetro.Type
{
    public enum PacketCRCForEach
    {
        Sum = 1,
        XOR = 2
    }
}
