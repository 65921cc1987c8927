/*
 * Void handler signature taking the sender and a DesignItemDoubleClickEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void DesignItemDoubleClickEventHandler(object sender, DesignItemDoubleClickEventArgs e);
}
