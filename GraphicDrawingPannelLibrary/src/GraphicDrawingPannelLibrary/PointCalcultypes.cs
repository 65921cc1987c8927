/*
 * RawPoint, not None, is 0 and the default; MouseMove shares Minus's value 3.
 */
namespace GraphicDrawingPannelLibrary
{
    public enum PointCalcultypes
    {
        RawPoint,
        None,
        Plus,
        Minus,
        Snap,
        MouseMove = Minus,
    }
}
