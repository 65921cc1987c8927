namespace LibrarySolution
{
    /// <summary>
    /// Members after NONE number from 1 implicitly; inserting one shifts the rest.
    /// </summary>
    public enum UserConditionScriptTypes
    {
        NONE = 0,
        BITON,
        BITOFF,
        Area,
        MultiBit,
        Multi,
        SIMPLE,
        UserDevCondition,
        UserLocalTagOffType,
        UserLocalTagOnType,
        UserMultiBitCondition
    }
}
