/*
 * Void handler signature taking the sender and a CalendarItemWorkEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void CalendarItemWorkEventHandler(object sender, CalendarItemWorkEventArgs e);
}
