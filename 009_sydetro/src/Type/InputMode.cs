namespace sydetro.Type
{
    /// <summary>
    /// Values are not in numeric order and leave gaps, so never assume a contiguous range.
    /// </summary>
    public enum InputMode
    {
        NotSelect = 0,
        Normal = 1,
        ResidentCodeMode = 2,
        TelInputMode = 3,
        HpInputMode = 4,
        EmailInputMode = 5,
        NumberInputMode = 6,
        PostInputMode = 7,
        GpsLocationMode = 8,
        /// <summary>
        /// The DateTime_ members run from 9 to 15, even though they are declared out of order.
        /// </summary>
        DateTime_FULL = 9,
        DateTime_TIMEMINS = 13,
        DateTime_TIMEMIN = 12,
        DateTime_DATE = 14,
        DateTime_FULLS = 10,
        DateTime_TIME = 11,
        DateTime_DATEMONTH = 15,
        /// <summary>
        /// Numbers jump to 20, 30, 52 and 60 here, so code should match members by name or value,
        /// not by position.
        /// </summary>
        Percent = 20,
        NumberMaskMode = 21,
        StringMaskMode = 22,
        OneBtnMode = 30,
        ColorSelector = 31,
        CheckBox = 32,
        ComboSelect = 33,
        MultiCheck = 34,
        NormalMemo = 35,
        ImagePointer = 36,
        LabelDescripter = 37,
        AttachFile = 38,
        AttachSign = 39,
        StringArray = 40,
        IntArray = 41,
        DoubleArray = 42,
        NameValue = 43,
        NameValueArray = 44,
        NumberUpDown = 45,
        IPAddressTextBox = 46,
        Slider = 47,
        MultiCheckList = 48,
        RadioList = 49,
        HexInput = 50,
        VersionInput = 51,
        /// <summary>
        /// The file pickers take 60 to 62, while FontSelector and later members use 52 to 55.
        /// </summary>
        FileOpenSelect = 60,
        FileSaveSelect = 61,
        FolderSelect = 62,
        FontSelector = 52,
        PassWord = 53,
        ColorSelectorBlackWhite = 54,
        Custom = 55
    }
}
