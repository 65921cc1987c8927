/*
 * Serializable screen element kinds with explicit values 1 to 48, one per member with no gaps or
 * aliases. Because values are serialized by number, changing an existing number alters what saved
 * data reads back as, and a new distinct kind needs a number above 48. Zero matches no member, so
 * an unset field is not Normal.
 */
using System;

namespace sydetro.Type
{
    [Serializable()]
    public enum ScreenSpecItemType
    {
        Normal = 1,
        MainButton = 2,
        MainHelpButton = 3,
        MainAboutButton = 4,
        MainCloseButton = 5,
        SmallCloseButton = 6,
        SmallMinimizeButton = 7,
        SmallRestoreButton = 8,
        ProgramName = 9,
        ProgramVersion = 10,
        ProgramMode = 11,
        Logo = 12,
        Image = 13,
        ImageViewer = 14,
        Button = 15,
        Icon = 16,
        Label = 17,
        StatusLabel = 18,
        TimeLabel = 19,
        Menu = 20,
        TopTool = 21,
        StatusBar = 22,
        Graph = 23,
        GraphList = 24,
        FormTitle = 25,
        BatteryStatus = 26,
        Bar = 27,
        LanguageButton = 28,
        CheckBox = 29,
        TextBox = 30,
        RadioButton = 31,
        ComboBox = 32,
        DateTimePeriod = 33,
        DateTime = 34,
        Table = 35,
        CheckTable = 36,
        GridView = 37,
        CalGridView = 38,
        Calendar = 39,
        GridButtons = 40,
        D3DView = 41,
        YahooMap = 42,
        GoogleMap = 43,
        Tree = 44,
        Filter = 45,
        Paging = 46,
        Search = 47,
        PropertyView = 48
    }
}
