namespace sydetro.Type
{
    public enum RullerDisplayTypes
    {
        /// <summary>
        /// Number (0) is the default display type.
        /// </summary>
        Number = 0,
        DateTime = 1,
        Text = 2
    }
}
