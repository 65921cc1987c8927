/*
 * Void handler signature taking the sender and a CellValueEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void CellValueEventHandler(object sender, CellValueEventArgs e);
}
