/*
 * Handler signature taking the sender and a KeySyncCompleteEventArgs payload.
 */
namespace sydetro.Type
{
    public delegate void KeySyncCompleteEventHandler(object sender, KeySyncCompleteEventArgs e);
}
