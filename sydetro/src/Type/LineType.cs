/*
 * Line drawing methods; Aa equals AntiAlising (1) and Normal is 5.
 */
namespace sydetro.Type
{
    public enum LineType
    {
        deault = 0,
        AntiAlising = 1,
        Bresenham = 2,
        DDA = 3,
        Aa = AntiAlising,
        Normal = 5
    }
}
