namespace sydetro.Type
{
    /// <summary>
    /// Starts at 1, so a default 0 matches no member.
    /// </summary>
    public enum ProcessTypeFlag
    {
        StartFunction = 1,
        InProcess = 2,
        EndFunction = 3
    }
}
