namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// Says whether an entry is a single Item or a Group of items.
    /// </summary>
    public enum GroupTypes
    {
        Item,
        Group,
    }
}
