namespace sydetro.Type
{
    /// <summary>
    /// Ruler (0) is the default for a fresh value.
    /// </summary>
    public enum LogSmallRulerTypes
    {
        Ruler = 0,
        Line = 1,
        Full = 2,
        Half = 3,
        Length = 4,
        Per100 = 5
    }
}
