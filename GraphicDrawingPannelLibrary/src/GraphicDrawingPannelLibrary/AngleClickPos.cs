/*
 * Three-valued enum where None is 2, so default(AngleClickPos) is Start.
 */
namespace GraphicDrawingPannelLibrary
{
    public enum AngleClickPos
    {
        Start,
        End,
        None
    }
}
