namespace sydetro.Type
{
    public enum OrderDirection
    {
        /// <summary>
        /// Starts at 1, so a default 0 matches neither order.
        /// </summary>
        Asc = 1,
        Desc = 2
    }
}
