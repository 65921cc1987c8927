/*
 * Rectangle anchor points; the side-first names alias the others, so LeftTop equals TopLeft (4).
 */
namespace sydetro.Type
{
    public enum RectanglePointType
    {
        Center = 0,
        BottomRight = 1,
        BottomLeft = 2,
        TopRight = 3,
        TopLeft = 4,
        LeftBottom = BottomLeft,
        LeftTop = TopLeft,
        RightBottom = BottomRight,
        RightTop = TopRight
    }
}
