/*
 * Void handler signature taking the sender and a CellPaintEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void CellPaintEventHandler(object sender, CellPaintEventArgs e);
}
