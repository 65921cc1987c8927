namespace sydetro.Type
{
    public enum ReadOnlyMode
    {
        /// <summary>
        /// None (0) means the data can be edited.
        /// </summary>
        None = 0,
        ReadOnly = 1
    }
}
