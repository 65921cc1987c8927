/*
 * Void handler signature taking the sender and a CalendarItemTitleEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void CalendarItemTitleEventHandler(object sender, CalendarItemTitleEventArgs e);
}
