/*
 * Menu event kinds; an unset field holds Click (0).
 */
namespace sydetro.Type
{
    public enum MenuEventTypes
    {
        Click = 0,
        Check = 1,
        ValueChange = 2,
        SelectionChanged = 3
    }
}
