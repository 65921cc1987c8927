/*
 * Numeric message codes grouped by range: 900–906 for maintenance and backup, 910–911 for server
 * state, 920–922 for client events, and 925 for time sync.
 */
namespace LibrarySolution
{
    public enum SystemMessageID
    {
        ServerUpgrade = 900,
        AutoDataClear = 901,
        AutoLogClear = 902,
        AutoBackupClear = 903,
        AutoBackup = 904,
        ManualBackup = 905,

        DataRestore = 906,

        ServerStarted = 910,
        ServerStopped = 911,

        ClientAdded = 920,
        ClientRemoved = 921,

        ClientAuthFail = 922,

        TimeSync = 925,

    }
}
