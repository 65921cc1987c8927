/*
 * Void handler signature taking the sender and a MarkerClickedEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void MarkerClickedEventHandler(object sender, MarkerClickedEventArgs e);
}
