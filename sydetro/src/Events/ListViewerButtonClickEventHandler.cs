/*
 * Void handler signature taking the sender and a ListViewerButtonClickEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void ListViewerButtonClickEventHandler(object sender, ListViewerButtonClickEventArgs e);
}
