/*
 * Void handler signature taking the sender and a DesignItemChangedEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void DesignItemChangedEventHandler(object sender, DesignItemChangedEventArgs e);
}
