/*
 * Void handler signature taking the sender and a SplitterEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void SplitterEventHandler(object sender, SplitterEventArgs e);
}
