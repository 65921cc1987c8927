/*
 * Mobile data display styles; an unset field holds None (0).
 */
namespace sydetro.Type
{
    public enum MobileDataView
    {
        None = 0,
        ListViewType = 1
    }
}
