using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// Device areas of the ME01 device.
    /// </summary>
    public static class ME01Resource
    {
        /// <summary>
        /// Each constant is an alias for the DeviceCodeArea member of the same name, so the two
        /// compare equal.
        /// </summary>
        public static class PLCData
        {
            public const DeviceCodeArea VS = DeviceCodeArea.VS;
            public const DeviceCodeArea DS = DeviceCodeArea.DS;
            public const DeviceCodeArea ES = DeviceCodeArea.ES;
            public const DeviceCodeArea MS = DeviceCodeArea.MS;
        }
    }
}
