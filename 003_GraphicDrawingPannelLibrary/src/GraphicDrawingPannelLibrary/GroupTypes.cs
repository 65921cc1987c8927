namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// Says whether an entry is a single Item or a Group of items.
    /// </summary>
    public enum GroupTypes
    {
        Item,
        Group,
        BaseObject,
        Control,
        ControlGroup,
        GRAPHICGROUPINNER,
        GXHW,
        Graphics,
        GroupModeNone,
        GroupPanel,
        LampNomal,
        Master,
        Move,
        NONE_GROUP,
        NonScalePoint,
        NonSelect,
        None,
        Normal,
        OBJECT,
        ObjectGroup,
        SELECT,
        SELECT_TRANSFORM,
        SelectMove,
        SimpleVolumeGroup,
        TopLeft,
        Transform,
        Types1,
        UnGrouped,
        child,
        mgroup,
        single,
        CurrentSelectGroup,
        GraphicSpecial,
        PointZero,
        TopLeftToBottomRight
    }
}
