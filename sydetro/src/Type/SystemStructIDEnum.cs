/*
 * Assigns a numeric ID to each settings, data-exchange, screen and graph structure, marked for
 * protobuf-net serialization. The IDs fall into bands. Core settings use 5–170, watch, link and
 * key entries 180–230, paging and request/response data 240–290, and time, key and core data
 * 300–330. Simulation, rule engine and logging use 360–364, and BD screen, project, drawing,
 * control and graph items run from 370 to 870. HCS and tmp entries sit at 2300–2320.
 */
using System;
using System.Net.Sockets;

using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// Each member is a whole ID rather than a bit, so test it with ==. With these values,
    /// EnumSetting.HasFlag(AlarmSetting) is true because 30 &amp; 10 = 10.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum SystemStructIDEnum
    {
        /// <summary>
        /// BD_PGMSetting (5) is the only ID below 10.
        /// </summary>
        [ProtoEnum]
        BD_PGMSetting = 5, 
        [ProtoEnum]
        AlarmSetting = 10,
        [ProtoEnum]
        MinMaxSetting = 20,
        [ProtoEnum]
        EnumSetting = 30,
        [ProtoEnum]
        ScriptSetting = 40,

        [ProtoEnum]
        DeadBandSetting = 50,
        [ProtoEnum]
        DeadBandApplySetting = 60,

        [ProtoEnum]
        SendDataSetting = 70,

        [ProtoEnum]
        SaveDataSetting = 80,
        [ProtoEnum]
        RealDataSetting = 90,
        [ProtoEnum]
        RecentDataSetting = 100,
        [ProtoEnum]
        HistoryDataSetting = 110,
        
        [ProtoEnum]
        DataStoreSetting = 120,

        [ProtoEnum]
        TableNameSetting = 130,

        /// <summary>
        /// Value 140 is unused: TableNameSetting (130) is followed directly by ConditionSetting
        /// (150).
        /// </summary>
        [ProtoEnum]
        ConditionSetting = 150,
        [ProtoEnum]
        DataLimitSetting = 160,        
        [ProtoEnum]
        DataCompressorSetting = 170,

        [ProtoEnum]
        DaLinkSetting = 180,
        [ProtoEnum]
        KeyInfo = 190,
        [ProtoEnum]
        KeySetting = 200,
        [ProtoEnum]
        LinkKeyInfo = 210,
        /// <summary>
        /// Sub-entries take the integer right after their parent ID, as LinkOneKeyInfo 211 follows
        /// LinkKeyInfo 210.
        /// </summary>
        [ProtoEnum]
        LinkOneKeyInfo = 211,
        
        /// <summary>
        /// WatchSetting through AlarmExpLinkSetting fill 215–223 with no gaps, so no new ID fits
        /// inside that span without colliding.
        /// </summary>
        [ProtoEnum]
        WatchSetting = 215,
        [ProtoEnum]
        WatchEnterSetting = 216,
        [ProtoEnum]
        WatchValueChecker = 217,
        [ProtoEnum]
        WatchRunSetting = 218,

        [ProtoEnum]
        CSDLLLinkSetting = 219,
        [ProtoEnum]
        MatlabLinkSetting = 220,
        [ProtoEnum]
        RLinkSetting = 221,
        [ProtoEnum]
        PythonLinkSetting = 222,

        [ProtoEnum]
        AlarmExpLinkSetting = 223,

        [ProtoEnum]
        KeySetInfo = 230,
        
        [ProtoEnum]
        PagingInfo = 240,

        [ProtoEnum]
        WriteRequestData = 250,

        [ProtoEnum]
        ReadRequestData = 260,

        [ProtoEnum]
        ReadCountRequestData = 270,

        [ProtoEnum]
        ReadDataItem = 280,

        [ProtoEnum]
        ReadResponseData = 290,

        [ProtoEnum]
        DataTimeInfo = 300,
        /// <summary>
        /// Value 310 is skipped between DataTimeInfo (300) and KeyBaseData (320).
        /// </summary>
        [ProtoEnum]
        KeyBaseData = 320,
        [ProtoEnum]
        CoreData = 330,

        /// <summary>
        /// Values 340 and 350 are unused. SimulationSetting (360) is followed by 361–364.
        /// </summary>
        [ProtoEnum]
        SimulationSetting = 360,

        [ProtoEnum]
        RuleEngineGroup = 361,
        [ProtoEnum]
        RuleEngineItem = 362,

        [ProtoEnum]
        BD_SystemLog = 363,
        [ProtoEnum]
        LogSystemSetting = 364,

        /// <summary>
        /// The screen entries occupy 370–373.
        /// </summary>
        [ProtoEnum]
        BD_ScreenData = 370,
        [ProtoEnum]
        BD_MultiScreen = 371,
        [ProtoEnum]
        BD_MultiScreenPage = 372,
        [ProtoEnum]
        BD_MultiPageKeyinfo = 373,

        [ProtoEnum]
        BD_Project = 380,
        [ProtoEnum]
        BD_ProjectInfo = 390,
        [ProtoEnum]
        BD_Keyinfo = 391,
        [ProtoEnum]
        BD_ViewOption = 392,

        [ProtoEnum]
        BD_GraphicsLayer = 400,
        [ProtoEnum]
        BD_GroupInfo = 410,
        [ProtoEnum]
        BD_AngleInfo = 420,
        [ProtoEnum]
        BD_PointSetting = 430,
        [ProtoEnum]
        BD_LineSetting = 440,
        [ProtoEnum]
        BD_FillSetting = 450,
        /// <summary>
        /// BD_CharSetting (460) starts a dense run, 461–468, that ends with BD_LanguageInfo.
        /// </summary>
        [ProtoEnum]
        BD_CharSetting = 460,
        [ProtoEnum]
        BD_CharDisplay = 461,
        [ProtoEnum]
        BD_CharData = 462,
        [ProtoEnum]
        BD_ResourceItemSub = 463,
        [ProtoEnum]
        BD_ResourceItem = 464,
        [ProtoEnum]
        BD_ResouceTable = 465,
        [ProtoEnum]
        BD_ResourceSetting = 466,
        [ProtoEnum]
        BD_ResourceTableSetting = 467,
        [ProtoEnum]
        BD_LanguageInfo = 468,
        [ProtoEnum]
        BD_PatternSetting = 470,
        [ProtoEnum]
        BD_Common = 480,
        [ProtoEnum]
        BD_ScriptCommon = 485,

        //Drawing
        [ProtoEnum]
        BD_DrawLine = 490,
        [ProtoEnum]
        BD_DrawRoundRectangle = 500,
        [ProtoEnum]
        BD_DrawChord = 510,
        [ProtoEnum]
        BD_DrawArc = 520,
        [ProtoEnum]
        BD_DrawCircle = 530,
        [ProtoEnum]
        BD_DrawCustom = 540,
        [ProtoEnum]
        BD_DrawFan = 550,
        [ProtoEnum]
        BD_DrawMultiLine = 560,
        [ProtoEnum]
        BD_DrawPolygon = 570,
        [ProtoEnum]
        BD_DrawRect = 580,
        [ProtoEnum]
        BD_DrawText = 590,
        [ProtoEnum]
        BD_DrawImage = 600,

        /// <summary>
        /// BD_NumberFormat (611) follows BD_NumberDisplay (610), and the display entries continue
        /// at 620 and 630.
        /// </summary>
        [ProtoEnum]
        BD_NumberDisplay = 610,
        [ProtoEnum]
        BD_NumberFormat = 611,


        [ProtoEnum]
        BD_TextDisplay = 620,
        [ProtoEnum]
        BD_ImageDisplay = 630,

        //Control
        [ProtoEnum]
        BD_ScreenSwitch = 640,

        [ProtoEnum]
        BD_Pannel = 650,
        [ProtoEnum]
        BD_PannelGroupInfo = 651,

        [ProtoEnum]
        BD_Datagrid = 660,

        [ProtoEnum]
        BD_DateTime = 670,
        [ProtoEnum]
        BD_DateTimeDisplayInfo = 671,

        [ProtoEnum]
        BD_Table = 680,
        
        /// <summary>
        /// The //Graphics comment between this attribute and the member does not detach it;
        /// [ProtoEnum] still applies to BD_RectBarGraph (690).
        /// </summary>
        [ProtoEnum]
        //Graphics   
        BD_RectBarGraph = 690,
        
        [ProtoEnum]
        BD_LineGraph = 700,
        /// <summary>
        /// Values 701–704 sit directly after BD_LineGraph (700).
        /// </summary>
        [ProtoEnum]
        BD_GraphXYRulerGDI = 701,
        [ProtoEnum]
        BD_GraphKeys = 702,
        [ProtoEnum]
        BD_AxisScale = 703,
        [ProtoEnum]
        BD_AxisInfo = 704,
        
        [ProtoEnum]
        BD_TrendGraph = 710,
        [ProtoEnum]
        BD_OrbitGraph = 720,
        /// <summary>
        /// BD_TimebaseXYGraph (725) is distinct from BD_TimeBaseGraph (830). The two names differ
        /// only by "XY" and letter case.
        /// </summary>
        [ProtoEnum]
        BD_TimebaseXYGraph = 725,
        [ProtoEnum]
        BD_XYGraph = 730,

        [ProtoEnum]
        BD_PointBar = 740,
        [ProtoEnum]
        BD_MappingData = 741,


        [ProtoEnum]
        BD_RangeBar = 750,

        /// <summary>
        /// BD_3DGraph (760) has its entries at 761 and 762.
        /// </summary>
        [ProtoEnum]
        BD_3DGraph = 760,
        [ProtoEnum]
        BD_3DGraphRulerInfo = 761,
        [ProtoEnum]
        BD_3DLogInfo = 762,


        [ProtoEnum]
        BD_BodeGraph = 770,

        [ProtoEnum]
        BD_PolarGraph = 780,
        [ProtoEnum]
        BD_RadarGraph = 781,

        [ProtoEnum]
        BD_StatisticsGraph = 790,

        //PannelGraph
        [ProtoEnum]
        BD_PannelGraph = 800,
        [ProtoEnum]
        BD_PiePanelRuler = 801,

        [ProtoEnum]
        BD_PieGraph = 810,
        [ProtoEnum]
        BD_NiddleInfo = 811,

        [ProtoEnum]
        BD_SingleWireDrawing = 820,

        [ProtoEnum]
        BD_TimeBaseGraph = 830,

        [ProtoEnum]
        BD_SpectrumGraph = 840,
        [ProtoEnum]
        BD_SpectrumInfo = 841,

        [ProtoEnum]
        BD_ShaftCenterLine = 850,

        [ProtoEnum]
        BD_Animation = 860,
        [ProtoEnum]
        BD_RotateAnimation = 870,

        /// <summary>
        /// The HCS entries jump to 2300 and 2310, well above the 5–870 range used by the other IDs.
        /// </summary>
        [ProtoEnum]
        HCS_Auth_Request = 2300, 
        [ProtoEnum]
        HCS_Auth_Response = 2310, 
        [ProtoEnum]
        tmp_KeyStaticInfo = 2320, 
        
    }   
}
