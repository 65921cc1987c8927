/*
 * Void handler signature taking the sender and a CalendarItemDayClickEventArgs payload.
 */
namespace sydetro.Events
{
    public delegate void CalendarItemDayClickEventHandler(object sender, CalendarItemDayClickEventArgs e);
}
