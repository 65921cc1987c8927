namespace LibrarySolution
{
    /// <summary>
    /// Members after NONE number 1 to 4 implicitly; inserting one shifts the rest.
    /// </summary>
    public enum UserConditionScriptTypes
    {
        NONE = 0,
        BITON,
        BITOFF,
        Area,
        MultiBit,
    }
}
