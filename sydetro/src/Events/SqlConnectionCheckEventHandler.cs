/*
 * Void handler signature taking the sender and a SqlConnectionCheckEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void SqlConnectionCheckEventHandler(object sender, SqlConnectionCheckEventArgs e);
}
