namespace sydetro.Type
{
    public enum ResourceType
    {
        /// <summary>
        /// VelraniaResource (0) is the default for a fresh value.
        /// </summary>
        VelraniaResource = 0,
        GlobalResource = 1,
        AppResource = 2
    }
}
