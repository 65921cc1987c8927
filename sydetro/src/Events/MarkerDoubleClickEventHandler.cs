/*
 * Void handler signature taking the sender and a MarkerDoubleClickEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void MarkerDoubleClickEventHandler(object sender, MarkerDoubleClickEventArgs e);
}
