/*
 * Void handler signature taking the sender and a SplitterRBEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void SplitterRBEventHandler(object sender, SplitterRBEventArgs e);
}
