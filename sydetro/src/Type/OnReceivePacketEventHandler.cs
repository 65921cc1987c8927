/*
 * Handler signature for packet receipt, taking OnReceivePacketEventArgs.
 */
namespace sydetro.Type
{
    public delegate void OnReceivePacketEventHandler(object sender, OnReceivePacketEventArgs e);
}
