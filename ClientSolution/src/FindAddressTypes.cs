namespace ClientSolution
{
    /// <summary>
    /// Where an address found in the project is used: on a screen object or in a common setting.
    /// </summary>
    public enum FindTypes
    {
        Object = 0,
        Commom = 1,
    }

    /// <summary>
    /// Common-setting groups searched for addresses; ALL searches every group.
    /// </summary>
    public enum CommomTypes
    {
        ALL = 0,
        ProjectSetting = 1,
        LinkDeivce = 2,
        FlowAlarm = 3,
        HistoryAlarm = 4,
        Scheduler = 5,
        Recipe = 6,
        Logging = 7,
        SystemLogging = 8,
    }

    /// <summary>
    /// How a searched address is matched: every address (ForceFind), by device code, or by device.
    /// </summary>
    public enum DeviceFindTypes
    {
        ForceFind = 0,
        DevCode = 1,
        Device = 2,
    }

    /// <summary>
    /// Runtime type held in AddressDatainfo.RealAddressData.
    /// </summary>
    public enum AddressTypes
    {
        AddressData = 0,
        AddressExtend = 1,
        NumberData = 2,
    }
}
