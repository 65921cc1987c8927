/*
 * Mouse event kinds; None is 8, not 0, so an unset field reads as MouseMove.
 */
namespace sydetro.Type
{
    public enum MouseEventFlag
    {
        MouseMove = 0,
        MouseDown = 1,
        MouseUp = 2,
        MouseDoubleClick = 3,
        MouseClick = 4,
        MouseNormal = 5,
        MouseLeave = 6,
        MouseEnter = 7,
        None = 8
    }
}
