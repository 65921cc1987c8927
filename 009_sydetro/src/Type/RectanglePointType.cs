namespace sydetro.Type
{
    public enum RectanglePointType
    {
        /// <summary>
        /// Center (0) is the default point.
        /// </summary>
        Center = 0,
        BottomRight = 1,
        BottomLeft = 2,
        TopRight = 3,
        TopLeft = 4,
        LeftBottom = 5,
        LeftTop = 6,
        RightBottom = 7,
        RightTop = 8
    }
}
