/*
 * Void handler signature taking the sender and an AfterSelectRowEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void AfterSelectRowEventHandler(object sender, AfterSelectRowEventArgs e);
}
