/*
 * Handler signature for packet sending, taking OnSendPacketEventArgs.
 */
namespace sydetro.Type
{
    public delegate void OnSendPacketEventHandler(object sender, OnSendPacketEventArgs e);
}
