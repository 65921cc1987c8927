/*
 * Void handler signature taking the sender and a SqlExecutedEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void SqlExecutedEventHandler(object sender, SqlExecutedEventArgs e);
}
