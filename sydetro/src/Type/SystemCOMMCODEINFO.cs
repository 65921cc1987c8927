/*
 * Holds process-wide tables in one static class: a version constant, a long run of lists of
 * TextBoxExSimple named AllProperty_ plus a suffix, an array of System.Type values and a list of
 * CommCodeData. Being static, the class cannot be instantiated, and every member is reached
 * through the class name. No field has an initializer, so each starts as null and stays null until
 * some code assigns it. Whatever object is stored last in a field is the one every later reader
 * gets.
 */
using System;
using System.Collections.Generic;

namespace sydetro.Type
{
    public static partial class SystemCOMMCODEINFO
    {
        /// <summary>
        /// A const, so the value 1 is copied into each assembly that reads it when that assembly is
        /// compiled. If this number changes, other assemblies still use the old value until they
        /// are rebuilt. A static readonly field would be read at run time instead.
        /// </summary>
        public const int MAXSTRUCTVERSION = 1;
        /// <summary>
        /// Every AllProperty_ list is a public static field with no initializer; GetPropertyInfo
        /// fills it (FillPropertyInfo) the first time its class asks for it. Any code can reassign
        /// one or change its items, and the change is seen process-wide.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_BD_PGMSetting;
        /// <summary>
        /// Reading Count or indexing this field while it is still null throws
        /// NullReferenceException rather than giving zero. So an empty table and an unfilled one
        /// differ: the first is a list with Count 0, the second is null, and callers must test for
        /// null before using the list.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_AlarmSetting;
        public static List<TextBoxExSimple> AllProperty_MinMaxSetting;
        public static List<TextBoxExSimple> AllProperty_EnumSetting;
        public static List<TextBoxExSimple> AllProperty_ScriptSetting;
        public static List<TextBoxExSimple> AllProperty_DeadBandSetting;
        public static List<TextBoxExSimple> AllProperty_DeadBandApplySetting;
        public static List<TextBoxExSimple> AllProperty_SendDataSetting;
        public static List<TextBoxExSimple> AllProperty_SaveDataSetting;
        public static List<TextBoxExSimple> AllProperty_RealDataSetting;
        public static List<TextBoxExSimple> AllProperty_RecentDataSetting;
        public static List<TextBoxExSimple> AllProperty_HistoryDataSetting;
        public static List<TextBoxExSimple> AllProperty_DataStoreSetting;
        public static List<TextBoxExSimple> AllProperty_TableNameSetting;
        public static List<TextBoxExSimple> AllProperty_ConditionSetting;
        public static List<TextBoxExSimple> AllProperty_DataLimitSetting;
        public static List<TextBoxExSimple> AllProperty_DataCompressorSetting;
        public static List<TextBoxExSimple> AllProperty_DaLinkSetting;
        /// <summary>
        /// KeyInfo, KeySetting, LinkKeyInfo and LinkOneKeyInfo are four separate fields. Filling
        /// one leaves the others null. If code stores the same list object in two of them, an item
        /// added through one name shows through the other, because both fields then hold one
        /// reference.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_KeyInfo;
        public static List<TextBoxExSimple> AllProperty_KeySetting;
        public static List<TextBoxExSimple> AllProperty_LinkKeyInfo;
        public static List<TextBoxExSimple> AllProperty_LinkOneKeyInfo;
        public static List<TextBoxExSimple> AllProperty_WatchSetting;
        public static List<TextBoxExSimple> AllProperty_WatchEnterSetting;
        public static List<TextBoxExSimple> AllProperty_WatchValueChecker;
        public static List<TextBoxExSimple> AllProperty_WatchRunSetting;
        public static List<TextBoxExSimple> AllProperty_CSDLLLinkSetting;
        public static List<TextBoxExSimple> AllProperty_MatlabLinkSetting;
        public static List<TextBoxExSimple> AllProperty_RLinkSetting;
        public static List<TextBoxExSimple> AllProperty_PythonLinkSetting;
        public static List<TextBoxExSimple> AllProperty_AlarmExpLinkSetting;
        public static List<TextBoxExSimple> AllProperty_KeySetInfo;
        public static List<TextBoxExSimple> AllProperty_PagingInfo;
        public static List<TextBoxExSimple> AllProperty_WriteRequestData;
        public static List<TextBoxExSimple> AllProperty_ReadRequestData;
        public static List<TextBoxExSimple> AllProperty_ReadCountRequestData;
        public static List<TextBoxExSimple> AllProperty_ReadDataItem;
        public static List<TextBoxExSimple> AllProperty_ReadResponseData;
        public static List<TextBoxExSimple> AllProperty_DataTimeInfo;
        public static List<TextBoxExSimple> AllProperty_KeyBaseData;
        public static List<TextBoxExSimple> AllProperty_CoreData;
        public static List<TextBoxExSimple> AllProperty_SimulationSetting;
        public static List<TextBoxExSimple> AllProperty_RuleEngineGroup;
        public static List<TextBoxExSimple> AllProperty_RuleEngineItem;
        public static List<TextBoxExSimple> AllProperty_BD_SystemLog;
        public static List<TextBoxExSimple> AllProperty_LogSystemSetting;
        public static List<TextBoxExSimple> AllProperty_BD_ScreenData;
        public static List<TextBoxExSimple> AllProperty_BD_MultiScreen;
        public static List<TextBoxExSimple> AllProperty_BD_MultiScreenPage;
        public static List<TextBoxExSimple> AllProperty_BD_MultiPageKeyinfo;
        public static List<TextBoxExSimple> AllProperty_BD_Project;
        public static List<TextBoxExSimple> AllProperty_BD_ProjectInfo;
        public static List<TextBoxExSimple> AllProperty_BD_Keyinfo;
        public static List<TextBoxExSimple> AllProperty_BD_ViewOption;
        public static List<TextBoxExSimple> AllProperty_BD_GraphicsLayer;
        public static List<TextBoxExSimple> AllProperty_BD_GroupInfo;
        public static List<TextBoxExSimple> AllProperty_BD_AngleInfo;
        public static List<TextBoxExSimple> AllProperty_BD_PointSetting;
        public static List<TextBoxExSimple> AllProperty_BD_LineSetting;
        public static List<TextBoxExSimple> AllProperty_BD_FillSetting;
        public static List<TextBoxExSimple> AllProperty_BD_CharSetting;
        public static List<TextBoxExSimple> AllProperty_BD_CharDisplay;
        public static List<TextBoxExSimple> AllProperty_BD_CharData;
        public static List<TextBoxExSimple> AllProperty_BD_ResourceItemSub;
        public static List<TextBoxExSimple> AllProperty_BD_ResourceItem;
        /// <summary>
        /// AllProperty_BD_ResouceTable is a different field from
        /// AllProperty_BD_ResourceTableSetting and AllProperty_BD_ResourceSetting below. The names
        /// differ by a few letters, but each has its own storage, so assigning one does not fill
        /// the others.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_BD_ResouceTable;
        public static List<TextBoxExSimple> AllProperty_BD_ResourceSetting;
        public static List<TextBoxExSimple> AllProperty_BD_ResourceTableSetting;
        public static List<TextBoxExSimple> AllProperty_BD_LanguageInfo;
        public static List<TextBoxExSimple> AllProperty_BD_PatternSetting;
        public static List<TextBoxExSimple> AllProperty_BD_Common;
        public static List<TextBoxExSimple> AllProperty_BD_ScriptCommon;
        /// <summary>
        /// Each drawing kind from here down to BD_DrawImage has its own field. This class has no
        /// lookup by name or by type, so code reaches a list only through its field, and a new kind
        /// needs a new field of its own here.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_BD_DrawLine;
        public static List<TextBoxExSimple> AllProperty_BD_DrawRoundRectangle;
        public static List<TextBoxExSimple> AllProperty_BD_DrawChord;
        public static List<TextBoxExSimple> AllProperty_BD_DrawArc;
        public static List<TextBoxExSimple> AllProperty_BD_DrawCircle;
        public static List<TextBoxExSimple> AllProperty_BD_DrawCustom;
        public static List<TextBoxExSimple> AllProperty_BD_DrawFan;
        public static List<TextBoxExSimple> AllProperty_BD_DrawMultiLine;
        public static List<TextBoxExSimple> AllProperty_BD_DrawPolygon;
        public static List<TextBoxExSimple> AllProperty_BD_DrawRect;
        public static List<TextBoxExSimple> AllProperty_BD_DrawText;
        public static List<TextBoxExSimple> AllProperty_BD_DrawImage;
        public static List<TextBoxExSimple> AllProperty_BD_NumberDisplay;
        public static List<TextBoxExSimple> AllProperty_BD_NumberFormat;
        public static List<TextBoxExSimple> AllProperty_BD_TextDisplay;
        public static List<TextBoxExSimple> AllProperty_BD_ImageDisplay;
        public static List<TextBoxExSimple> AllProperty_BD_ScreenSwitch;
        public static List<TextBoxExSimple> AllProperty_BD_Pannel;
        public static List<TextBoxExSimple> AllProperty_BD_PannelGroupInfo;
        public static List<TextBoxExSimple> AllProperty_BD_Datagrid;
        public static List<TextBoxExSimple> AllProperty_BD_DateTime;
        public static List<TextBoxExSimple> AllProperty_BD_DateTimeDisplayInfo;
        public static List<TextBoxExSimple> AllProperty_BD_Table;
        public static List<TextBoxExSimple> AllProperty_BD_RectBarGraph;
        public static List<TextBoxExSimple> AllProperty_BD_LineGraph;
        public static List<TextBoxExSimple> AllProperty_BD_GraphXYRulerGDI;
        public static List<TextBoxExSimple> AllProperty_BD_GraphKeys;
        public static List<TextBoxExSimple> AllProperty_BD_AxisScale;
        public static List<TextBoxExSimple> AllProperty_BD_AxisInfo;
        public static List<TextBoxExSimple> AllProperty_BD_TrendGraph;
        public static List<TextBoxExSimple> AllProperty_BD_OrbitGraph;
        public static List<TextBoxExSimple> AllProperty_BD_TimebaseXYGraph;
        public static List<TextBoxExSimple> AllProperty_BD_XYGraph;
        public static List<TextBoxExSimple> AllProperty_BD_PointBar;
        public static List<TextBoxExSimple> AllProperty_BD_MappingData;
        public static List<TextBoxExSimple> AllProperty_BD_RangeBar;
        public static List<TextBoxExSimple> AllProperty_BD_3DGraph;
        public static List<TextBoxExSimple> AllProperty_BD_3DGraphRulerInfo;
        public static List<TextBoxExSimple> AllProperty_BD_3DLogInfo;
        public static List<TextBoxExSimple> AllProperty_BD_BodeGraph;
        public static List<TextBoxExSimple> AllProperty_BD_PolarGraph;
        public static List<TextBoxExSimple> AllProperty_BD_RadarGraph;
        public static List<TextBoxExSimple> AllProperty_BD_StatisticsGraph;
        public static List<TextBoxExSimple> AllProperty_BD_PannelGraph;
        public static List<TextBoxExSimple> AllProperty_BD_PiePanelRuler;
        public static List<TextBoxExSimple> AllProperty_BD_PieGraph;
        public static List<TextBoxExSimple> AllProperty_BD_NiddleInfo;
        public static List<TextBoxExSimple> AllProperty_BD_SingleWireDrawing;
        public static List<TextBoxExSimple> AllProperty_BD_TimeBaseGraph;
        public static List<TextBoxExSimple> AllProperty_BD_SpectrumGraph;
        public static List<TextBoxExSimple> AllProperty_BD_SpectrumInfo;
        public static List<TextBoxExSimple> AllProperty_BD_ShaftCenterLine;
        public static List<TextBoxExSimple> AllProperty_BD_Animation;
        public static List<TextBoxExSimple> AllProperty_BD_RotateAnimation;
        /// <summary>
        /// Request and response each have their own list. Filling AllProperty_HCS_Auth_Request
        /// leaves AllProperty_HCS_Auth_Response null until it is assigned separately.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_HCS_Auth_Request;
        public static List<TextBoxExSimple> AllProperty_HCS_Auth_Response;
        /// <summary>
        /// This field is declared like the rest, so the tmp_ prefix changes nothing about it. It is
        /// just as public, starts as null, and any list stored here stays reachable for as long as
        /// the class is loaded.
        /// </summary>
        public static List<TextBoxExSimple> AllProperty_tmp_KeyStaticInfo;
        /// <summary>
        /// The name is written as System.Type because this code sits inside the namespace
        /// sydetro.Type. There a bare Type would bind to that namespace, not to System.Type. Once
        /// assigned, the array keeps its length, but any element can be replaced, and all readers
        /// see the change.
        /// </summary>
        public static System.Type[] ALLCLASS;
        /// <summary>
        /// Unlike ALLCLASS, this is a List, so it can grow or shrink after it is assigned. Nothing
        /// in this class ties its count or order to ALLCLASS, so code that pairs their entries by
        /// index must keep the two in step itself.
        /// </summary>
        public static List<CommCodeData> ALLCOMM;
    }
}
