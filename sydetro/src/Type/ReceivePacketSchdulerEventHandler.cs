/*
 * Handler signature taking the sender and a ReceivePacketSchdulerEventArgs payload.
 */
namespace sydetro.Type
{
    public delegate void ReceivePacketSchdulerEventHandler(object sender, ReceivePacketSchdulerEventArgs e);
}
