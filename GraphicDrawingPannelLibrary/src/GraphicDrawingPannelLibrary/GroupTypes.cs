/*
 * Only two underlying values exist, Item (0) and Group (1); every other member is an alias of one
 * of them.
 */
namespace GraphicDrawingPannelLibrary
{
    public enum GroupTypes
    {
        Item,
        Group,
        /// <summary>
        /// Aliases share a value, so ToString may print any of its names, and switch cases on two
        /// aliases of one value do not compile.
        /// </summary>
        BaseObject = Item,
        /// <summary>
        /// The only Group aliases are Control, ControlGroup, GroupPanel and mgroup.
        /// </summary>
        Control = Group,
        ControlGroup = Group,
        GRAPHICGROUPINNER = Item,
        GXHW = Item,
        Graphics = Item,
        GroupModeNone = Item,
        GroupPanel = Group,
        LampNomal = Item,
        Master = Item,
        Move = Item,
        NONE_GROUP = Item,
        NonScalePoint = Item,
        NonSelect = Item,
        /// <summary>
        /// None equals Item, so an unset GroupTypes reads as both.
        /// </summary>
        None = Item,
        Normal = Item,
        OBJECT = Item,
        ObjectGroup = Item,
        SELECT = Item,
        SELECT_TRANSFORM = Item,
        SelectMove = Item,
        SimpleVolumeGroup = Item,
        TopLeft = Item,
        Transform = Item,
        Types1 = Item,
        UnGrouped = Item,
        child = Item,
        mgroup = Group,
        single = Item,
        CurrentSelectGroup = Item,
        GraphicSpecial = Item,
        PointZero = Item,
        TopLeftToBottomRight = Item
    }
}
