/*
 * Only two values: Half and Length equal Ruler (0); Full and Per100 equal Line (1).
 */
namespace sydetro.Type
{
    public enum LogSmallRulerTypes
    {
        Ruler = 0,
        Line = 1,
        Full = Line,
        Half = Ruler,
        Length = Ruler,
        Per100 = Line
    }
}
