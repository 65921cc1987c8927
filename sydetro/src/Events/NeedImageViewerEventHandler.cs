/*
 * Void handler signature taking the sender and a NeedImageViewerEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void NeedImageViewerEventHandler(object sender, NeedImageViewerEventArgs e);
}
