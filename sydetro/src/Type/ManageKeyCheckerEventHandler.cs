/*
 * Handler signature taking the sender and a ManageKeyCheckerEventArgs payload.
 */
namespace sydetro.Type
{
    public delegate void ManageKeyCheckerEventHandler(object sender, ManageKeyCheckerEventArgs e);
}
