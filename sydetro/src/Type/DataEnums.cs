/*
 * Enums configure data fields, list viewers, printing, date grouping and data transfer for the
 * data screens. Many of them add alias names that reuse an existing number, so the compiler treats
 * each alias as the same value as its target. A switch can list only one name per number, and
 * Enum.ToString may return either name for a shared value.
 */
using System;

namespace sydetro.Type {
    /// <summary>
    /// No member has 5, 6 or 14 to 19, and OnlySelect jumps to 20.
    /// </summary>
    public enum DataFieldInfoType {
        NormalField = 0,
        RowNo = 1,
        Rank = 2,
        RecordNo = 3,
        Classify = 4,
        TitleField = 7,
        ContentsField = 8,
        AttachCount = 9,
        MemoCount = 10,
        RegUserName = 11,
        RegDate = 12,
        ReadInfo = 13,
        OnlySelect = 20,
    }
    public enum DataFieldSourceType {
        Normal = 0,
        SubDataManage = 1,
        Virtual = 2
    }
    /// <summary>
    /// Aliases share the grid and list numbers, e.g. User2, calander and DLV_LIST_NEW_NORMAL all
    /// equal Grid_OneDataMode (10). Members with their own numbers go up to WBS (46).
    /// </summary>
    [Serializable]
    public enum DataListViewerMode {
        Normal = 1,
        CalendarMode = 2,
        CalendarListMode = 3,

        Grid_OneDataMode = 10,
        Grid_NewColDataMode = 11,
        Grid_NewRowMode_Group = 12,
        Grid_NewRowMode_Code = 13,

        List_OneDataMode = 14,
        List_NewColDataMode = 15,
        List_NewRowMode = 16,
        CALENDARLIST = CalendarListMode,
        Calendar = CalendarMode,
        CalendarMonthMode = 19,
        CalendarRangeMode = 20,
        CalendarUpDown = 21,
        DLV_CALENDAR = CalendarMode,
        DLV_CAL_ITEM = 23,
        DLV_LIST_NEW_CPlus = Grid_NewRowMode_Group,
        DLV_LIST_NEW_CPlus_JUSO_ADDR = Grid_NewRowMode_Code,
        DLV_LIST_NEW_MERGE = Grid_NewColDataMode,
        DLV_LIST_NEW_NORMAL = Grid_OneDataMode,
        DLV_LIST_NEW_RIGHT_CPLUS = List_NewRowMode,
        DLV_LIST_NEW_RIGHT_MERGE = List_NewColDataMode,
        DLV_LIST_NEW_RIGHT_NORMAL = List_OneDataMode,
        DLV_LIST_NORMAL = Normal,
        DataListColumn = 32,
        List = 33,
        List2 = 34,
        List3 = 35,
        List_multiline = List_NewColDataMode,
        List_newline = List_NewRowMode,
        OnlyView = 38,
        User2 = Grid_OneDataMode,
        User3 = Grid_NewColDataMode,
        User4 = Grid_NewRowMode_Group,
        User5 = Grid_NewRowMode_Code,
        User6 = List_OneDataMode,
        User7 = List_NewColDataMode,
        User8 = List_NewRowMode,
        WBS = 46,
        calander = Grid_OneDataMode,
        calander_cd = Grid_NewRowMode_Code,
        calander_grp = Grid_NewRowMode_Group,
        calander_multiline = Grid_NewColDataMode
    }
    /// <summary>
    /// GRIDVIEW equals DataGridViewPrint (2), and 3 has no member.
    /// </summary>
    public enum DataListViewerPrintMode {
        ScreenPrint = 1,
        DataGridViewPrint = 2,
        GRIDVIEW = DataGridViewPrint,
        IMAGEFILE = 4,
        None = 5,
        Only_Page = 6
    }

    /// <summary>
    /// Each DVS_ name aliases one of Board 1, Calendar 2 and DataManage 3.
    /// </summary>
    [Serializable]
    public enum DataListViewerSimple {
        Board = 1,
        Calendar = 2,
        DataManage = 3,
        DVS_BASIC = Board,
        DVS_CAL = Calendar,
        DVS_DBLIST = DataManage
    }

    /// <summary>
    /// The Korean names hold 0 to 7 and the English names alias them, e.g. CellBase and
    /// GlobalSingle are 0, and NONE and WithData are 1.
    /// </summary>
    public enum DataManage_DateMode {
        단일항목 = 0,
        일자무관 = 1,
        일별 = 2,
        주별 = 3,
        월별 = 4,
        분기별 = 5,
        반기별 = 6,
        년별 = 7,
        CellBase = 단일항목,
        Day = 일별,
        GlobalSingle = 단일항목,
        HalfYear = 반기별,
        Month = 월별,
        NONE = 일자무관,
        Quarter = 분기별,
        Week = 주별,
        WithData = 일자무관,
        Year = 년별
    }
    /// <summary>
    /// MergeAvailable has the value 0, the same as 세트불가.
    /// </summary>
    public enum DataManage_SetMode {
        세트불가 = 0,
        세트가능 = 1,
        MergeAvailable = 세트불가
    }
    public enum DataPMode_ELCMS {
        전체 = 0,
        업소별 = 1,
        어르신별 = 2,
        직원별 = 3,
        구역별 = 4,
        거래처별 = 5,
        차량별 = 6,
        식단별 = 7,
    }

    /// <summary>
    /// This enum carries [Flags), though its values count 0 to 3, so GroupData | DataByte gives 3,
    /// the same as DataOne.
    /// </summary>
    [Flags]
    [ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllFields)]
    public enum DataTableType
    {
        [ProtoBuf.ProtoEnum]
        OnePointData = 0,
        [ProtoBuf.ProtoEnum]
        GroupData = 1,
        DataByte = 2,
        DataOne = 3
    }
    /// <summary>
    /// SQLSingleSearch is declared third but holds 6, and 5 has no member.
    /// </summary>
    [Serializable]
    public enum DataTransType {
        None = 0,
        InputDataList = 1,
        SQLSingle = 2,
        SQLSingleSearch = 6,
        SQLMulti = 3,
        InputDataListMultiCheck = 4
    }

    /// <summary>
    /// CodeTransfer, DATA_TRANS_NEWTABLE and StringListTable all equal StringListTransferDB (4).
    /// EnumTransfer and StringList equal StringListTransfer (1), and VaildTransfer equals Password
    /// (3).
    /// </summary>
    public enum DataTransferType {
        StringListTransfer = 1,
        Case2 = 2,
        Password = 3,
        StringListTransferDB = 4,
        CheckList = 5,
        CodeTransfer = StringListTransferDB,
        ComboBox = 7,
        DATA_TRANS_CASE2 = Case2,
        DATA_TRANS_LSTRING = StringListTransfer,
        DATA_TRANS_NEWTABLE = StringListTransferDB,
        DATA_TRANS_PASSWORD = Password,
        DataTable = 12,
        Enum = 13,
        EnumTransfer = StringListTransfer,
        NullReplace = 15,
        StringArray = 16,
        StringList = StringListTransfer,
        StringListTable = StringListTransferDB,
        VaildTransfer = Password
    }
}
