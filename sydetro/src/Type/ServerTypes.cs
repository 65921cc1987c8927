/*
 * Declares option enums for server behaviour: DBCC mode, generated server files, map location,
 * menu placement, password prompt timing, setup manager, SQL execution style, SQL Express use,
 * data storage kind and signing mode. Several members are aliases sharing one value. A switch can
 * therefore list only one name per value, because duplicate case constants do not compile.
 */
using System;

namespace sydetro.Type
{
    public enum ServerDBCCMode
    {
        NoDBCC = 0,
        ForcedDBCC = 1,
        UserSelect = 2
    }

    public enum ServerFileMakerType
    {
        /// <summary>
        /// This enum starts at 1, so default(ServerFileMakerType) is 0 and unnamed.
        /// </summary>
        TipOfDays = 1,
        VersionHistory = 2,
        ServerList = 3,
        ImageFile = 4,
        DocumentFile = 5,
        ZipDataFile = 6,
        RootZipDataFile = 7
    }

    public enum ServerMapLocation
    {
        NotUse = 0,
        OnlyMapConfig = 1,
        AddressMustInput = 2,
        AddressUserInput = 3,
        LocalUse = 4,
        /// <summary>
        /// None aliases NotUse (0). Value 5 is skipped, and ServerUse is 6.
        /// </summary>
        None = NotUse,
        ServerUse = 6
    }

    public enum ServerMenuTop
    {
        dfalse = 0,
        dtrue = 1,
        dselect = 2
    }

    public enum ServerRunPWDASK
    {
        None = 0,
        BeforeLoad = 1,
        AfterLoad = 2
    }

    public enum SetupManagerMode
    {
        None = 0,
        FixCreate = 1,
        UserInput = 2,
        Use = 3
    }

    public enum SqlExecuteType
    {
        ExecuteNoneQuery = 0,
        ExecuteSclar = 1,
        Fill = 2,
        FillRow = 3,
        FillPaging = 4,
        SqlCommander = 5,
        ExecuteReader = 6,
        EXECUT = 7
    }

    public enum SqlExpressType
    {
        /// <summary>
        /// There is no 0 member, so the default value is unnamed. The eleven names cover only three
        /// values; for example, ExpressOnly, Express, ExpressLocal, LocalExpress and 사용 all equal
        /// 2.
        /// </summary>
        NoneExpress = 1,
        ExpressOnly = 2,
        SelectExpress = 3,
        Express = ExpressOnly,
        ExpressLocal = ExpressOnly,
        LocalExpress = ExpressOnly,
        Server = NoneExpress,
        User = SelectExpress,
        미사용 = NoneExpress,
        사용 = ExpressOnly,
        선택사용 = SelectExpress
    }

    public enum StoreDataType
    {
        Real = 1,
        Recent = 2,
        /// <summary>
        /// History is 0 even though it is listed third, so it is the value of an unset
        /// StoreDataType.
        /// </summary>
        History = 0,
        RealTimeCheck = 3,
        RealTimeNoneCheckSave = 4,
        RealTimeSave = 5
    }

    public enum UseSignMode
    {
        NoSign = 0,
        SelectSign = 1,
        OnlySign = 2,
        /// <summary>
        /// NotUse is an alias of NoSign (0).
        /// </summary>
        NotUse = NoSign
    }
}
