/*
 * Kinds of list change, from Cleared (0) to RangeRemoved (5).
 */
namespace sydetro.Type
{
    public enum ListModification
    {
        Cleared = 0,
        ItemAdded = 1,
        ItemModified = 2,
        ItemRemoved = 3,
        RangeAdded = 4,
        RangeRemoved = 5
    }
}
