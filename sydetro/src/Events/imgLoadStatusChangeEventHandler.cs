/*
 * Void handler signature taking the sender and an imgLoadStatusChangeEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void imgLoadStatusChangeEventHandler(object sender, imgLoadStatusChangeEventArgs e);
}
