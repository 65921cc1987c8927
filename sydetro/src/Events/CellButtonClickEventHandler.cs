/*
 * Void handler signature taking the sender and a CellButtonClickEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void CellButtonClickEventHandler(object sender, CellButtonClickEventArgs e);
}
