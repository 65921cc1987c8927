/*
 * Void handler signature taking the sender and a ViewerEventEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void ViewerEventEventHandler(object sender, ViewerEventEventArgs e);
}
