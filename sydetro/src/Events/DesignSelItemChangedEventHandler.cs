/*
 * Void handler signature taking the sender and a DesignSelItemChangedEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void DesignSelItemChangedEventHandler(object sender, DesignSelItemChangedEventArgs e);
}
