namespace ClientSolution
{
    /// <summary>
    /// Names of the application resource keys (AppResources "__SYS_nnnn") that the dialogs pass to
    /// Module.GetAppResource.
    /// </summary>
    public static class SysResources
    {
        /// <summary>
        /// Each value must match the AppResources key exactly. The constant name drops the leading
        /// double underscore, so renaming a constant does not change the key it reads.
        /// </summary>
        public const string SYS_0583 = "__SYS_0583";
        public const string SYS_0584 = "__SYS_0584";
        public const string SYS_0586 = "__SYS_0586";
        public const string SYS_0599 = "__SYS_0599";
        public const string SYS_0605 = "__SYS_0605";
        public const string SYS_0613 = "__SYS_0613";
        public const string SYS_0619 = "__SYS_0619";
        public const string SYS_0640 = "__SYS_0640";
        public const string SYS_0645 = "__SYS_0645";
        public const string SYS_0668 = "__SYS_0668";
        public const string SYS_0673 = "__SYS_0673";
        public const string SYS_0675 = "__SYS_0675";
        public const string SYS_0676 = "__SYS_0676";
        public const string SYS_0678 = "__SYS_0678";
        public const string SYS_0679 = "__SYS_0679";
        public const string SYS_0710 = "__SYS_0710";
        public const string SYS_0711 = "__SYS_0711";
        public const string SYS_0781 = "__SYS_0781";
        public const string SYS_0782 = "__SYS_0782";
        public const string SYS_1088 = "__SYS_1088";
        public const string SYS_1089 = "__SYS_1089";
    }

    /// <summary>
    /// Names of the application resource keys read by the bit window dialog.
    /// </summary>
    public static class msgSysStrings
    {
        /// <summary>
        /// Unlike SysResources, these constant names keep the double underscore and are identical
        /// to their values.
        /// </summary>
        public const string __SYS_0038 = "__SYS_0038";
        public const string __SYS_0097 = "__SYS_0097";
        public const string __SYS_0098 = "__SYS_0098";
        public const string __SYS_0183 = "__SYS_0183";
        public const string __SYS_0389 = "__SYS_0389";
        public const string __SYS_0414 = "__SYS_0414";
        public const string __SYS_0601 = "__SYS_0601";
        public const string __SYS_0602 = "__SYS_0602";
        public const string __SYS_0603 = "__SYS_0603";
        public const string __SYS_0614 = "__SYS_0614";
        public const string __SYS_1904 = "__SYS_1904";
        public const string __SYS_1970 = "__SYS_1970";
    }
}
