/*
 * Void handler signature taking the sender and an ItemDoubleClickEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);
}
