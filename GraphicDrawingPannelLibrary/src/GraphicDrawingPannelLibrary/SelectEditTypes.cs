/*
 * None 0, Start, End and Move come first, then eight edge and corner positions, TopLeft 4 through
 * BottomRight 11, with no center value.
 */
namespace GraphicDrawingPannelLibrary
{
    public enum SelectEditTypes
    {
        None,
        Start,
        End,
        Move,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
    }
}
