/*
 * Values run without gaps from None 0 to Point 15; each name after Point adds no value and aliases
 * an earlier member.
 */
namespace GraphicDrawingPannelLibrary
{
    public enum InsertTypes
    {
        None,
        Line,
        MultiLine,
        Rectangle,
        Circle,
        Polygon,
        Arc,
        Chord,
        Fan,
        RoundRect,
        AnimationMove,
        Curve,
        CurveClose,
        DrawImage,
        SIDE,
        Point,
        /// <summary>
        /// Default equals None, which is also default(InsertTypes).
        /// </summary>
        Default = None,
        Drawing = Rectangle,
        Fixed = Line,
        Ellipse = Circle,
        RoundRectangle = RoundRect,
        면 = AnimationMove
    }
}
