/*
 * Void handler signature taking the sender and a DesignLinkLineDoubleClickEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void DesignLinkLineDoubleClickEventHandler(object sender, DesignLinkLineDoubleClickEventArgs e);
}
