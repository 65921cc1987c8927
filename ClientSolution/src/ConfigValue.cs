namespace sydetro.Config
{
    /// <summary>
    /// Program-wide switches read by the property editors.
    /// </summary>
    public static class ConfigValue
    {
        /// <summary>
        /// When true, a reference setting that fails to apply to its editor is reported in a message
        /// box; by default the failure is passed over, as the other editors do.
        /// </summary>
        public static bool ShowReferenceDataConvertErrorMessage = false;
    }
}
