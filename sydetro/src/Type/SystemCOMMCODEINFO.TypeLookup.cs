/*
 * Maps numeric struct IDs and communication codes onto the program's own types and text, and
 * connects that mapping to COMMDEFINE through four static event handlers. The static constructor
 * subscribes the handlers, so they take part only once some static member of SystemCOMMCODEINFO
 * has been touched. When COMMDEFINE raises its events, the handlers resolve a struct ID to a
 * System.Type through GetClassTypeByStructID, append a header to e.bb, and fill empty code names
 * or descriptions. Each handler acts only while its event is still unhandled, judged by isTransed
 * or an empty Result. GetPropertyInfo and GetCommCodeListNameValue serve callers needing per-type
 * property lists or enum name/value pairs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows;
using System.Windows.Forms;
using sydetro.Properties;
 

namespace sydetro.Type
{
    public static partial class SystemCOMMCODEINFO
    {
        #region 환경처리

        /// <summary>
        /// COMMDEFINE의 형식 변환, Header, 통신코드 명칭/설명 이벤트에 연결한다.
        /// </summary>
        static SystemCOMMCODEINFO()
        {
            // C# runs this static constructor once, before the first access to any static member
            // of the class. Until then none of the four handlers is subscribed, so COMMDEFINE
            // events raised earlier get no help from this class.
            COMMDEFINE.DefaultTypeTrans += COMMDEFINE_DefaultTypeTrans;
            // Adds the header writer, which emits length, struct ID and version for a struct when
            // COMMDEFINE asks for header bytes.
            COMMDEFINE.HeaderToByteEvent += COMMDEFINE_HeaderToByteEvent;
            // The name handler only fills a Result that is still an empty string, so text set by a
            // subscriber that ran earlier is kept.
            COMMDEFINE.CommCodeName += COMMDEFINE_CommCodeName;
            // Registers the description handler, which follows the same empty-Result rule as the
            // name handler but takes its text from GetCommCodeDesc.
            COMMDEFINE.CommCodeDesc += COMMDEFINE_CommCodeDesc;
        }

        /// <summary>
        /// Resolves e.TargetType from the numeric e.StructID when the target is unknown or belongs
        /// to one of the three comm-struct families named in the test. The nested if has no braces,
        /// so the isTransed test is the body of the outer condition and both must hold. On success
        /// it replaces TargetType and sets isTransed; in every other case it leaves the arguments
        /// exactly as they arrived.
        /// </summary>
        private static void COMMDEFINE_DefaultTypeTrans(object sender, COMMDEFINE.DefaultTypeTransArgs e)
        {
            // The null test comes first, so FullName is never read on a null TargetType. A result
            // of 0 or more from indexOfEx is taken to mean the full type name contains the text;
            // for example, a type whose full name includes "HwCommStruct" anywhere passes.
            if (e.TargetType == null || e.TargetType.FullName.indexOfEx("GraphicsCommStruct") >= 0 ||
                e.TargetType.FullName.indexOfEx("EditorCommStruct") >= 0 ||
                e.TargetType.FullName.indexOfEx("HwCommStruct") >= 0)
                if (!e.isTransed)
                {
                    // Casting a number to an enum never fails in C#, even when the number names no
                    // member, so this cast alone does not validate the ID.
                    var ct = (SystemStructIDEnum) e.StructID;
                    // Enum.IsDefined rejects numbers with no named member. Such an ID leaves
                    // TargetType and isTransed untouched, so another subscriber can still try to
                    // resolve it.
                    if (Enum.IsDefined(typeof(SystemStructIDEnum), ct))
                    {
                        // The repeated cast yields the same value as ct. GetClassTypeByStructID
                        // returns null for any member without a case in its switch; in that case
                        // TargetType becomes null while isTransed is still set to true on the next
                        // line.
                        e.TargetType = GetClassTypeByStructID((SystemStructIDEnum) e.StructID);
                        // Setting the flag makes this handler, and any other handler that checks
                        // the same flag, skip the event. Raising it again with the same arguments
                        // therefore does nothing here.
                        e.isTransed = true;
                    }
                }
        }

        /// <summary>
        /// Appends a header to e.bb in the order length, struct ID, version, but only when no
        /// earlier subscriber has already handled the event. With a Target, the length comes from
        /// the Target itself. Without one, the length is written as zero and the version falls back
        /// to e.targetVersion, so a header can still be produced for a struct ID that has no
        /// instance.
        /// </summary>
        private static void COMMDEFINE_HeaderToByteEvent(object sender, COMMDEFINE.HeaderToByteEventArgs e)
        {
            // All three fields are appended inside this one block, so either the whole header is
            // written or nothing is.
            if (!e.isTransed)
            {
                // The literal 0 is an int, just like len in the other branch. Both branches
                // therefore pass the same argument type to Add, and the length field has one width
                // whether or not a Target exists.
                if (e.Target == null)
                    e.bb.Add(0);
                else
                {
                    // The length is requested for CommWorkMode.SW_to_HW and for e.targetVersion.
                    // The version field written further down comes from Target.Version whenever a
                    // Target is present.
                    int len = e.Target.GetLength(CommWorkMode.SW_to_HW, e.targetVersion);
                    // len is already an int, so this cast changes nothing. The length is written
                    // ahead of the ID and version, and anything that reads these bytes must expect
                    // that order.
                    e.bb.Add((int) len);
                }

                // StructID is narrowed through int to short. In C#'s default unchecked context, a
                // value above 32767 wraps; for example, 40000 becomes -25536. IDs are therefore
                // expected to fit in 16 bits.
                e.bb.Add((short) (int) e.StructID);
                // Without a Target there is no instance to ask, so the requested e.targetVersion
                // is written. With a Target, the instance's own Version is written, and
                // e.targetVersion is used only for the length above.
                if (e.Target == null)
                    e.bb.Add((short) e.targetVersion);
                else
                    e.bb.Add((short) e.Target.Version);

                // Marking the event handled stops another subscriber, or a repeat call of this
                // handler, from appending a second header to the same e.bb.
                e.isTransed = true;
            }
        }


        /// <summary>
        /// Supplies the display name of a communication code through GetCommCodeName, converting
        /// e.Code via int to SystemHwCommCode.
        /// </summary>
        private static void COMMDEFINE_CommCodeName(object sender, COMMDEFINE.CommCodeNameArgs e)
        {
            // The comparison is against "" exactly. A null Result, or one already set by an
            // earlier subscriber, is left alone; only an empty string is replaced.
            if (e.Result == "") e.Result = GetCommCodeName((SystemHwCommCode)((int)e.Code));
        }

        /// <summary>
        /// Uses the same pattern as the name handler, but takes the text from GetCommCodeDesc.
        /// </summary>
        private static void COMMDEFINE_CommCodeDesc(object sender, COMMDEFINE.CommCodeDescArgs e)
        {
            // As with the name, only an empty string is replaced and null is kept. The double cast
            // turns any numeric e.Code into SystemHwCommCode, even a number that names no member.
            if (e.Result == "") e.Result = GetCommCodeDesc((SystemHwCommCode)((int)e.Code));
        }

        #endregion

        /// <summary>
        /// Returns the shared AllProperty_ list for an exact class type, after first letting
        /// FillPropertyInfo prepare the lists for that type. Matching uses == on System.Type, so a
        /// subclass of a listed type does not match its base. A subclass, like any type absent from
        /// the chain, gets null.
        /// </summary>
        public static List<TextBoxExSimple> GetPropertyInfo(System.Type ClassType)
        {
            // The variable starts as null, so an unlisted ClassType falls through every branch and
            // null is returned rather than an empty list. Callers must check for null.
            List<TextBoxExSimple> lst = null;
            // This call runs on every lookup, before the branch chain and even for types that have
            // no branch. It receives this class's own type and ClassType, and whatever it stores
            // is what the matching AllProperty_ field holds when it is read below.
            FillPropertyInfo(typeof(SystemCOMMCODEINFO), ClassType);
            // Branches are tested from top to bottom and the first equal type wins. A type near
            // the end of the chain, such as tmp_KeyStaticInfo, is compared against nearly every
            // earlier branch before it matches.
            if (ClassType == typeof(BD_PGMSetting))
                lst = AllProperty_BD_PGMSetting;
            else if (ClassType == typeof(AlarmSetting))
                lst = AllProperty_AlarmSetting;
            else if (ClassType == typeof(MinMaxSetting))
                lst = AllProperty_MinMaxSetting;
            else if (ClassType == typeof(EnumSetting))
                lst = AllProperty_EnumSetting;
            else if (ClassType == typeof(ScriptSetting))
                lst = AllProperty_ScriptSetting;
            else if (ClassType == typeof(DeadBandSetting))
                lst = AllProperty_DeadBandSetting;
            else if (ClassType == typeof(DeadBandApplySetting))
                lst = AllProperty_DeadBandApplySetting;
            else if (ClassType == typeof(SendDataSetting))
                lst = AllProperty_SendDataSetting;
            else if (ClassType == typeof(SaveDataSetting))
                lst = AllProperty_SaveDataSetting;
            else if (ClassType == typeof(RealDataSetting))
                lst = AllProperty_RealDataSetting;
            else if (ClassType == typeof(RecentDataSetting))
                lst = AllProperty_RecentDataSetting;
            else if (ClassType == typeof(HistoryDataSetting))
                lst = AllProperty_HistoryDataSetting;
            else if (ClassType == typeof(DataStoreSetting))
                lst = AllProperty_DataStoreSetting;
            else if (ClassType == typeof(TableNameSetting))
                lst = AllProperty_TableNameSetting;
            else if (ClassType == typeof(ConditionSetting))
                lst = AllProperty_ConditionSetting;
            else if (ClassType == typeof(DataLimitSetting))
                lst = AllProperty_DataLimitSetting;
            else if (ClassType == typeof(DataCompressorSetting))
                lst = AllProperty_DataCompressorSetting;
            else if (ClassType == typeof(DaLinkSetting))
                lst = AllProperty_DaLinkSetting;
            else if (ClassType == typeof(KeyInfo))
                lst = AllProperty_KeyInfo;
            else if (ClassType == typeof(KeySetting))
                lst = AllProperty_KeySetting;
            else if (ClassType == typeof(LinkKeyInfo))
                lst = AllProperty_LinkKeyInfo;
            else if (ClassType == typeof(LinkOneKeyInfo))
                lst = AllProperty_LinkOneKeyInfo;
            else if (ClassType == typeof(WatchSetting))
                lst = AllProperty_WatchSetting;
            else if (ClassType == typeof(WatchEnterSetting))
                lst = AllProperty_WatchEnterSetting;
            else if (ClassType == typeof(WatchValueChecker))
                lst = AllProperty_WatchValueChecker;
            else if (ClassType == typeof(WatchRunSetting))
                lst = AllProperty_WatchRunSetting;
            else if (ClassType == typeof(CSDLLLinkSetting))
                lst = AllProperty_CSDLLLinkSetting;
            else if (ClassType == typeof(MatlabLinkSetting))
                lst = AllProperty_MatlabLinkSetting;
            else if (ClassType == typeof(RLinkSetting))
                lst = AllProperty_RLinkSetting;
            else if (ClassType == typeof(PythonLinkSetting))
                lst = AllProperty_PythonLinkSetting;
            else if (ClassType == typeof(AlarmExpLinkSetting))
                lst = AllProperty_AlarmExpLinkSetting;
            else if (ClassType == typeof(KeySetInfo))
                lst = AllProperty_KeySetInfo;
            else if (ClassType == typeof(PagingInfo))
                lst = AllProperty_PagingInfo;
            else if (ClassType == typeof(WriteRequestData))
                lst = AllProperty_WriteRequestData;
            else if (ClassType == typeof(ReadRequestData))
                lst = AllProperty_ReadRequestData;
            else if (ClassType == typeof(ReadCountRequestData))
                lst = AllProperty_ReadCountRequestData;
            else if (ClassType == typeof(ReadDataItem))
                lst = AllProperty_ReadDataItem;
            else if (ClassType == typeof(ReadResponseData))
                lst = AllProperty_ReadResponseData;
            else if (ClassType == typeof(DataTimeInfo))
                lst = AllProperty_DataTimeInfo;
            else if (ClassType == typeof(KeyBaseData))
                lst = AllProperty_KeyBaseData;
            else if (ClassType == typeof(CoreData))
                lst = AllProperty_CoreData;
            else if (ClassType == typeof(SimulationSetting))
                lst = AllProperty_SimulationSetting;
            else if (ClassType == typeof(RuleEngineGroup))
                lst = AllProperty_RuleEngineGroup;
            else if (ClassType == typeof(RuleEngineItem))
                lst = AllProperty_RuleEngineItem;
            else if (ClassType == typeof(BD_SystemLog))
                lst = AllProperty_BD_SystemLog;
            else if (ClassType == typeof(LogSystemSetting))
                lst = AllProperty_LogSystemSetting;
            else if (ClassType == typeof(BD_ScreenData))
                lst = AllProperty_BD_ScreenData;
            else if (ClassType == typeof(BD_MultiScreen))
                lst = AllProperty_BD_MultiScreen;
            else if (ClassType == typeof(BD_MultiScreenPage))
                lst = AllProperty_BD_MultiScreenPage;
            else if (ClassType == typeof(BD_MultiPageKeyinfo))
                lst = AllProperty_BD_MultiPageKeyinfo;
            else if (ClassType == typeof(BD_Project))
                lst = AllProperty_BD_Project;
            else if (ClassType == typeof(BD_ProjectInfo))
                lst = AllProperty_BD_ProjectInfo;
            else if (ClassType == typeof(BD_Keyinfo))
                lst = AllProperty_BD_Keyinfo;
            else if (ClassType == typeof(BD_ViewOption))
                lst = AllProperty_BD_ViewOption;
            else if (ClassType == typeof(BD_GraphicsLayer))
                lst = AllProperty_BD_GraphicsLayer;
            else if (ClassType == typeof(BD_GroupInfo))
                lst = AllProperty_BD_GroupInfo;
            else if (ClassType == typeof(BD_AngleInfo))
                lst = AllProperty_BD_AngleInfo;
            else if (ClassType == typeof(BD_PointSetting))
                lst = AllProperty_BD_PointSetting;
            else if (ClassType == typeof(BD_LineSetting))
                lst = AllProperty_BD_LineSetting;
            else if (ClassType == typeof(BD_FillSetting))
                lst = AllProperty_BD_FillSetting;
            else if (ClassType == typeof(BD_CharSetting))
                lst = AllProperty_BD_CharSetting;
            else if (ClassType == typeof(BD_CharDisplay))
                lst = AllProperty_BD_CharDisplay;
            else if (ClassType == typeof(BD_CharData))
                lst = AllProperty_BD_CharData;
            else if (ClassType == typeof(BD_ResourceItemSub))
                lst = AllProperty_BD_ResourceItemSub;
            else if (ClassType == typeof(BD_ResourceItem))
                lst = AllProperty_BD_ResourceItem;
            else if (ClassType == typeof(BD_ResouceTable))
                lst = AllProperty_BD_ResouceTable;
            else if (ClassType == typeof(BD_ResourceSetting))
                lst = AllProperty_BD_ResourceSetting;
            else if (ClassType == typeof(BD_ResourceTableSetting))
                lst = AllProperty_BD_ResourceTableSetting;
            else if (ClassType == typeof(BD_LanguageInfo))
                lst = AllProperty_BD_LanguageInfo;
            else if (ClassType == typeof(BD_PatternSetting))
                lst = AllProperty_BD_PatternSetting;
            else if (ClassType == typeof(BD_Common))
                lst = AllProperty_BD_Common;
            else if (ClassType == typeof(BD_ScriptCommon))
                lst = AllProperty_BD_ScriptCommon;
            else if (ClassType == typeof(BD_DrawLine))
                lst = AllProperty_BD_DrawLine;
            else if (ClassType == typeof(BD_DrawRoundRectangle))
                lst = AllProperty_BD_DrawRoundRectangle;
            else if (ClassType == typeof(BD_DrawChord))
                lst = AllProperty_BD_DrawChord;
            else if (ClassType == typeof(BD_DrawArc))
                lst = AllProperty_BD_DrawArc;
            else if (ClassType == typeof(BD_DrawCircle))
                lst = AllProperty_BD_DrawCircle;
            else if (ClassType == typeof(BD_DrawCustom))
                lst = AllProperty_BD_DrawCustom;
            else if (ClassType == typeof(BD_DrawFan))
                lst = AllProperty_BD_DrawFan;
            else if (ClassType == typeof(BD_DrawMultiLine))
                lst = AllProperty_BD_DrawMultiLine;
            else if (ClassType == typeof(BD_DrawPolygon))
                lst = AllProperty_BD_DrawPolygon;
            else if (ClassType == typeof(BD_DrawRect))
                lst = AllProperty_BD_DrawRect;
            else if (ClassType == typeof(BD_DrawText))
                lst = AllProperty_BD_DrawText;
            else if (ClassType == typeof(BD_DrawImage))
                lst = AllProperty_BD_DrawImage;
            else if (ClassType == typeof(BD_NumberDisplay))
                lst = AllProperty_BD_NumberDisplay;
            else if (ClassType == typeof(BD_NumberFormat))
                lst = AllProperty_BD_NumberFormat;
            else if (ClassType == typeof(BD_TextDisplay))
                lst = AllProperty_BD_TextDisplay;
            else if (ClassType == typeof(BD_ImageDisplay))
                lst = AllProperty_BD_ImageDisplay;
            else if (ClassType == typeof(BD_ScreenSwitch))
                lst = AllProperty_BD_ScreenSwitch;
            else if (ClassType == typeof(BD_Pannel))
                lst = AllProperty_BD_Pannel;
            else if (ClassType == typeof(BD_PannelGroupInfo))
                lst = AllProperty_BD_PannelGroupInfo;
            else if (ClassType == typeof(BD_Datagrid))
                lst = AllProperty_BD_Datagrid;
            else if (ClassType == typeof(BD_DateTime))
                lst = AllProperty_BD_DateTime;
            else if (ClassType == typeof(BD_DateTimeDisplayInfo))
                lst = AllProperty_BD_DateTimeDisplayInfo;
            else if (ClassType == typeof(BD_Table))
                lst = AllProperty_BD_Table;
            else if (ClassType == typeof(BD_RectBarGraph))
                lst = AllProperty_BD_RectBarGraph;
            else if (ClassType == typeof(BD_LineGraph))
                lst = AllProperty_BD_LineGraph;
            else if (ClassType == typeof(BD_GraphXYRulerGDI))
                lst = AllProperty_BD_GraphXYRulerGDI;
            else if (ClassType == typeof(BD_GraphKeys))
                lst = AllProperty_BD_GraphKeys;
            else if (ClassType == typeof(BD_AxisScale))
                lst = AllProperty_BD_AxisScale;
            else if (ClassType == typeof(BD_AxisInfo))
                lst = AllProperty_BD_AxisInfo;
            else if (ClassType == typeof(BD_TrendGraph))
                lst = AllProperty_BD_TrendGraph;
            else if (ClassType == typeof(BD_OrbitGraph))
                lst = AllProperty_BD_OrbitGraph;
            else if (ClassType == typeof(BD_TimebaseXYGraph))
                lst = AllProperty_BD_TimebaseXYGraph;
            else if (ClassType == typeof(BD_XYGraph))
                lst = AllProperty_BD_XYGraph;
            else if (ClassType == typeof(BD_PointBar))
                lst = AllProperty_BD_PointBar;
            else if (ClassType == typeof(BD_MappingData))
                lst = AllProperty_BD_MappingData;
            else if (ClassType == typeof(BD_RangeBar))
                lst = AllProperty_BD_RangeBar;
            else if (ClassType == typeof(BD_3DGraph))
                lst = AllProperty_BD_3DGraph;
            else if (ClassType == typeof(BD_3DGraphRulerInfo))
                lst = AllProperty_BD_3DGraphRulerInfo;
            else if (ClassType == typeof(BD_3DLogInfo))
                lst = AllProperty_BD_3DLogInfo;
            else if (ClassType == typeof(BD_BodeGraph))
                lst = AllProperty_BD_BodeGraph;
            else if (ClassType == typeof(BD_PolarGraph))
                lst = AllProperty_BD_PolarGraph;
            else if (ClassType == typeof(BD_RadarGraph))
                lst = AllProperty_BD_RadarGraph;
            else if (ClassType == typeof(BD_StatisticsGraph))
                lst = AllProperty_BD_StatisticsGraph;
            else if (ClassType == typeof(BD_PannelGraph))
                lst = AllProperty_BD_PannelGraph;
            else if (ClassType == typeof(BD_PiePanelRuler))
                lst = AllProperty_BD_PiePanelRuler;
            else if (ClassType == typeof(BD_PieGraph))
                lst = AllProperty_BD_PieGraph;
            else if (ClassType == typeof(BD_NiddleInfo))
                lst = AllProperty_BD_NiddleInfo;
            else if (ClassType == typeof(BD_SingleWireDrawing))
                lst = AllProperty_BD_SingleWireDrawing;
            else if (ClassType == typeof(BD_TimeBaseGraph))
                lst = AllProperty_BD_TimeBaseGraph;
            else if (ClassType == typeof(BD_SpectrumGraph))
                lst = AllProperty_BD_SpectrumGraph;
            else if (ClassType == typeof(BD_SpectrumInfo))
                lst = AllProperty_BD_SpectrumInfo;
            else if (ClassType == typeof(BD_ShaftCenterLine))
                lst = AllProperty_BD_ShaftCenterLine;
            else if (ClassType == typeof(BD_Animation))
                lst = AllProperty_BD_Animation;
            else if (ClassType == typeof(BD_RotateAnimation))
                lst = AllProperty_BD_RotateAnimation;
            else if (ClassType == typeof(HCS_Auth_Request))
                lst = AllProperty_HCS_Auth_Request;
            else if (ClassType == typeof(HCS_Auth_Response))
                lst = AllProperty_HCS_Auth_Response;
            else if (ClassType == typeof(tmp_KeyStaticInfo))
                lst = AllProperty_tmp_KeyStaticInfo;
            // The list returned is the same object held in the static field, not a copy. A caller
            // that adds or removes items changes what every later call returns for that type.
            return lst;
        }

        /// <summary>
        /// Translates a SystemStructIDEnum value into the class with the same name through a switch
        /// over the listed members. The DefaultTypeTrans handler above uses it to fill
        /// e.TargetType. Any value without a case returns null, including a number cast into the
        /// enum that names no member, so callers must handle a missing type.
        /// </summary>
        public static System.Type GetClassTypeByStructID(SystemStructIDEnum structid)
        {
            // The initial null is the result whenever no case matches, because the switch has no
            // default branch.
            System.Type structtype = null;
            // Each case assigns one type and breaks. C# forbids falling through from a case that
            // has statements, so a matching ID selects exactly one type.
            switch (structid)
            {
                // For example, SystemStructIDEnum.BD_PGMSetting selects typeof(BD_PGMSetting).
                // Every case below pairs a member with the type of the same name in the same way.
                case SystemStructIDEnum.BD_PGMSetting:
                    structtype = typeof(BD_PGMSetting);
                    break;
                case SystemStructIDEnum.AlarmSetting:
                    structtype = typeof(AlarmSetting);
                    break;
                case SystemStructIDEnum.MinMaxSetting:
                    structtype = typeof(MinMaxSetting);
                    break;
                case SystemStructIDEnum.EnumSetting:
                    structtype = typeof(EnumSetting);
                    break;
                case SystemStructIDEnum.ScriptSetting:
                    structtype = typeof(ScriptSetting);
                    break;
                case SystemStructIDEnum.DeadBandSetting:
                    structtype = typeof(DeadBandSetting);
                    break;
                case SystemStructIDEnum.DeadBandApplySetting:
                    structtype = typeof(DeadBandApplySetting);
                    break;
                case SystemStructIDEnum.SendDataSetting:
                    structtype = typeof(SendDataSetting);
                    break;
                case SystemStructIDEnum.SaveDataSetting:
                    structtype = typeof(SaveDataSetting);
                    break;
                case SystemStructIDEnum.RealDataSetting:
                    structtype = typeof(RealDataSetting);
                    break;
                case SystemStructIDEnum.RecentDataSetting:
                    structtype = typeof(RecentDataSetting);
                    break;
                case SystemStructIDEnum.HistoryDataSetting:
                    structtype = typeof(HistoryDataSetting);
                    break;
                case SystemStructIDEnum.DataStoreSetting:
                    structtype = typeof(DataStoreSetting);
                    break;
                case SystemStructIDEnum.TableNameSetting:
                    structtype = typeof(TableNameSetting);
                    break;
                case SystemStructIDEnum.ConditionSetting:
                    structtype = typeof(ConditionSetting);
                    break;
                case SystemStructIDEnum.DataLimitSetting:
                    structtype = typeof(DataLimitSetting);
                    break;
                case SystemStructIDEnum.DataCompressorSetting:
                    structtype = typeof(DataCompressorSetting);
                    break;
                case SystemStructIDEnum.DaLinkSetting:
                    structtype = typeof(DaLinkSetting);
                    break;
                case SystemStructIDEnum.KeyInfo:
                    structtype = typeof(KeyInfo);
                    break;
                case SystemStructIDEnum.KeySetting:
                    structtype = typeof(KeySetting);
                    break;
                case SystemStructIDEnum.LinkKeyInfo:
                    structtype = typeof(LinkKeyInfo);
                    break;
                case SystemStructIDEnum.LinkOneKeyInfo:
                    structtype = typeof(LinkOneKeyInfo);
                    break;
                case SystemStructIDEnum.WatchSetting:
                    structtype = typeof(WatchSetting);
                    break;
                case SystemStructIDEnum.WatchEnterSetting:
                    structtype = typeof(WatchEnterSetting);
                    break;
                case SystemStructIDEnum.WatchValueChecker:
                    structtype = typeof(WatchValueChecker);
                    break;
                case SystemStructIDEnum.WatchRunSetting:
                    structtype = typeof(WatchRunSetting);
                    break;
                case SystemStructIDEnum.CSDLLLinkSetting:
                    structtype = typeof(CSDLLLinkSetting);
                    break;
                case SystemStructIDEnum.MatlabLinkSetting:
                    structtype = typeof(MatlabLinkSetting);
                    break;
                case SystemStructIDEnum.RLinkSetting:
                    structtype = typeof(RLinkSetting);
                    break;
                case SystemStructIDEnum.PythonLinkSetting:
                    structtype = typeof(PythonLinkSetting);
                    break;
                case SystemStructIDEnum.AlarmExpLinkSetting:
                    structtype = typeof(AlarmExpLinkSetting);
                    break;
                case SystemStructIDEnum.KeySetInfo:
                    structtype = typeof(KeySetInfo);
                    break;
                case SystemStructIDEnum.PagingInfo:
                    structtype = typeof(PagingInfo);
                    break;
                case SystemStructIDEnum.WriteRequestData:
                    structtype = typeof(WriteRequestData);
                    break;
                case SystemStructIDEnum.ReadRequestData:
                    structtype = typeof(ReadRequestData);
                    break;
                case SystemStructIDEnum.ReadCountRequestData:
                    structtype = typeof(ReadCountRequestData);
                    break;
                case SystemStructIDEnum.ReadDataItem:
                    structtype = typeof(ReadDataItem);
                    break;
                case SystemStructIDEnum.ReadResponseData:
                    structtype = typeof(ReadResponseData);
                    break;
                case SystemStructIDEnum.DataTimeInfo:
                    structtype = typeof(DataTimeInfo);
                    break;
                case SystemStructIDEnum.KeyBaseData:
                    structtype = typeof(KeyBaseData);
                    break;
                case SystemStructIDEnum.CoreData:
                    structtype = typeof(CoreData);
                    break;
                case SystemStructIDEnum.SimulationSetting:
                    structtype = typeof(SimulationSetting);
                    break;
                case SystemStructIDEnum.RuleEngineGroup:
                    structtype = typeof(RuleEngineGroup);
                    break;
                case SystemStructIDEnum.RuleEngineItem:
                    structtype = typeof(RuleEngineItem);
                    break;
                case SystemStructIDEnum.BD_SystemLog:
                    structtype = typeof(BD_SystemLog);
                    break;
                case SystemStructIDEnum.LogSystemSetting:
                    structtype = typeof(LogSystemSetting);
                    break;
                case SystemStructIDEnum.BD_ScreenData:
                    structtype = typeof(BD_ScreenData);
                    break;
                case SystemStructIDEnum.BD_MultiScreen:
                    structtype = typeof(BD_MultiScreen);
                    break;
                case SystemStructIDEnum.BD_MultiScreenPage:
                    structtype = typeof(BD_MultiScreenPage);
                    break;
                case SystemStructIDEnum.BD_MultiPageKeyinfo:
                    structtype = typeof(BD_MultiPageKeyinfo);
                    break;
                case SystemStructIDEnum.BD_Project:
                    structtype = typeof(BD_Project);
                    break;
                case SystemStructIDEnum.BD_ProjectInfo:
                    structtype = typeof(BD_ProjectInfo);
                    break;
                case SystemStructIDEnum.BD_Keyinfo:
                    structtype = typeof(BD_Keyinfo);
                    break;
                case SystemStructIDEnum.BD_ViewOption:
                    structtype = typeof(BD_ViewOption);
                    break;
                case SystemStructIDEnum.BD_GraphicsLayer:
                    structtype = typeof(BD_GraphicsLayer);
                    break;
                case SystemStructIDEnum.BD_GroupInfo:
                    structtype = typeof(BD_GroupInfo);
                    break;
                case SystemStructIDEnum.BD_AngleInfo:
                    structtype = typeof(BD_AngleInfo);
                    break;
                case SystemStructIDEnum.BD_PointSetting:
                    structtype = typeof(BD_PointSetting);
                    break;
                case SystemStructIDEnum.BD_LineSetting:
                    structtype = typeof(BD_LineSetting);
                    break;
                case SystemStructIDEnum.BD_FillSetting:
                    structtype = typeof(BD_FillSetting);
                    break;
                case SystemStructIDEnum.BD_CharSetting:
                    structtype = typeof(BD_CharSetting);
                    break;
                case SystemStructIDEnum.BD_CharDisplay:
                    structtype = typeof(BD_CharDisplay);
                    break;
                case SystemStructIDEnum.BD_CharData:
                    structtype = typeof(BD_CharData);
                    break;
                case SystemStructIDEnum.BD_ResourceItemSub:
                    structtype = typeof(BD_ResourceItemSub);
                    break;
                case SystemStructIDEnum.BD_ResourceItem:
                    structtype = typeof(BD_ResourceItem);
                    break;
                case SystemStructIDEnum.BD_ResouceTable:
                    structtype = typeof(BD_ResouceTable);
                    break;
                case SystemStructIDEnum.BD_ResourceSetting:
                    structtype = typeof(BD_ResourceSetting);
                    break;
                case SystemStructIDEnum.BD_ResourceTableSetting:
                    structtype = typeof(BD_ResourceTableSetting);
                    break;
                case SystemStructIDEnum.BD_LanguageInfo:
                    structtype = typeof(BD_LanguageInfo);
                    break;
                case SystemStructIDEnum.BD_PatternSetting:
                    structtype = typeof(BD_PatternSetting);
                    break;
                case SystemStructIDEnum.BD_Common:
                    structtype = typeof(BD_Common);
                    break;
                case SystemStructIDEnum.BD_ScriptCommon:
                    structtype = typeof(BD_ScriptCommon);
                    break;
                case SystemStructIDEnum.BD_DrawLine:
                    structtype = typeof(BD_DrawLine);
                    break;
                case SystemStructIDEnum.BD_DrawRoundRectangle:
                    structtype = typeof(BD_DrawRoundRectangle);
                    break;
                case SystemStructIDEnum.BD_DrawChord:
                    structtype = typeof(BD_DrawChord);
                    break;
                case SystemStructIDEnum.BD_DrawArc:
                    structtype = typeof(BD_DrawArc);
                    break;
                case SystemStructIDEnum.BD_DrawCircle:
                    structtype = typeof(BD_DrawCircle);
                    break;
                case SystemStructIDEnum.BD_DrawCustom:
                    structtype = typeof(BD_DrawCustom);
                    break;
                case SystemStructIDEnum.BD_DrawFan:
                    structtype = typeof(BD_DrawFan);
                    break;
                case SystemStructIDEnum.BD_DrawMultiLine:
                    structtype = typeof(BD_DrawMultiLine);
                    break;
                case SystemStructIDEnum.BD_DrawPolygon:
                    structtype = typeof(BD_DrawPolygon);
                    break;
                case SystemStructIDEnum.BD_DrawRect:
                    structtype = typeof(BD_DrawRect);
                    break;
                case SystemStructIDEnum.BD_DrawText:
                    structtype = typeof(BD_DrawText);
                    break;
                case SystemStructIDEnum.BD_DrawImage:
                    structtype = typeof(BD_DrawImage);
                    break;
                case SystemStructIDEnum.BD_NumberDisplay:
                    structtype = typeof(BD_NumberDisplay);
                    break;
                case SystemStructIDEnum.BD_NumberFormat:
                    structtype = typeof(BD_NumberFormat);
                    break;
                case SystemStructIDEnum.BD_TextDisplay:
                    structtype = typeof(BD_TextDisplay);
                    break;
                case SystemStructIDEnum.BD_ImageDisplay:
                    structtype = typeof(BD_ImageDisplay);
                    break;
                case SystemStructIDEnum.BD_ScreenSwitch:
                    structtype = typeof(BD_ScreenSwitch);
                    break;
                case SystemStructIDEnum.BD_Pannel:
                    structtype = typeof(BD_Pannel);
                    break;
                case SystemStructIDEnum.BD_PannelGroupInfo:
                    structtype = typeof(BD_PannelGroupInfo);
                    break;
                case SystemStructIDEnum.BD_Datagrid:
                    structtype = typeof(BD_Datagrid);
                    break;
                case SystemStructIDEnum.BD_DateTime:
                    structtype = typeof(BD_DateTime);
                    break;
                case SystemStructIDEnum.BD_DateTimeDisplayInfo:
                    structtype = typeof(BD_DateTimeDisplayInfo);
                    break;
                case SystemStructIDEnum.BD_Table:
                    structtype = typeof(BD_Table);
                    break;
                case SystemStructIDEnum.BD_RectBarGraph:
                    structtype = typeof(BD_RectBarGraph);
                    break;
                case SystemStructIDEnum.BD_LineGraph:
                    structtype = typeof(BD_LineGraph);
                    break;
                case SystemStructIDEnum.BD_GraphXYRulerGDI:
                    structtype = typeof(BD_GraphXYRulerGDI);
                    break;
                case SystemStructIDEnum.BD_GraphKeys:
                    structtype = typeof(BD_GraphKeys);
                    break;
                case SystemStructIDEnum.BD_AxisScale:
                    structtype = typeof(BD_AxisScale);
                    break;
                case SystemStructIDEnum.BD_AxisInfo:
                    structtype = typeof(BD_AxisInfo);
                    break;
                case SystemStructIDEnum.BD_TrendGraph:
                    structtype = typeof(BD_TrendGraph);
                    break;
                case SystemStructIDEnum.BD_OrbitGraph:
                    structtype = typeof(BD_OrbitGraph);
                    break;
                case SystemStructIDEnum.BD_TimebaseXYGraph:
                    structtype = typeof(BD_TimebaseXYGraph);
                    break;
                case SystemStructIDEnum.BD_XYGraph:
                    structtype = typeof(BD_XYGraph);
                    break;
                case SystemStructIDEnum.BD_PointBar:
                    structtype = typeof(BD_PointBar);
                    break;
                case SystemStructIDEnum.BD_MappingData:
                    structtype = typeof(BD_MappingData);
                    break;
                case SystemStructIDEnum.BD_RangeBar:
                    structtype = typeof(BD_RangeBar);
                    break;
                case SystemStructIDEnum.BD_3DGraph:
                    structtype = typeof(BD_3DGraph);
                    break;
                case SystemStructIDEnum.BD_3DGraphRulerInfo:
                    structtype = typeof(BD_3DGraphRulerInfo);
                    break;
                case SystemStructIDEnum.BD_3DLogInfo:
                    structtype = typeof(BD_3DLogInfo);
                    break;
                case SystemStructIDEnum.BD_BodeGraph:
                    structtype = typeof(BD_BodeGraph);
                    break;
                case SystemStructIDEnum.BD_PolarGraph:
                    structtype = typeof(BD_PolarGraph);
                    break;
                case SystemStructIDEnum.BD_RadarGraph:
                    structtype = typeof(BD_RadarGraph);
                    break;
                case SystemStructIDEnum.BD_StatisticsGraph:
                    structtype = typeof(BD_StatisticsGraph);
                    break;
                case SystemStructIDEnum.BD_PannelGraph:
                    structtype = typeof(BD_PannelGraph);
                    break;
                case SystemStructIDEnum.BD_PiePanelRuler:
                    structtype = typeof(BD_PiePanelRuler);
                    break;
                case SystemStructIDEnum.BD_PieGraph:
                    structtype = typeof(BD_PieGraph);
                    break;
                case SystemStructIDEnum.BD_NiddleInfo:
                    structtype = typeof(BD_NiddleInfo);
                    break;
                case SystemStructIDEnum.BD_SingleWireDrawing:
                    structtype = typeof(BD_SingleWireDrawing);
                    break;
                case SystemStructIDEnum.BD_TimeBaseGraph:
                    structtype = typeof(BD_TimeBaseGraph);
                    break;
                case SystemStructIDEnum.BD_SpectrumGraph:
                    structtype = typeof(BD_SpectrumGraph);
                    break;
                case SystemStructIDEnum.BD_SpectrumInfo:
                    structtype = typeof(BD_SpectrumInfo);
                    break;
                case SystemStructIDEnum.BD_ShaftCenterLine:
                    structtype = typeof(BD_ShaftCenterLine);
                    break;
                case SystemStructIDEnum.BD_Animation:
                    structtype = typeof(BD_Animation);
                    break;
                case SystemStructIDEnum.BD_RotateAnimation:
                    structtype = typeof(BD_RotateAnimation);
                    break;
                case SystemStructIDEnum.HCS_Auth_Request:
                    structtype = typeof(HCS_Auth_Request);
                    break;
                case SystemStructIDEnum.HCS_Auth_Response:
                    structtype = typeof(HCS_Auth_Response);
                    break;
                // A new struct type needs a case here before it can be resolved from its ID. It
                // also needs a matching branch in GetPropertyInfo if its property list is wanted.
                case SystemStructIDEnum.tmp_KeyStaticInfo:
                    structtype = typeof(tmp_KeyStaticInfo);
                    break;
            }

            // The single return hands back either the type chosen by the matching case or the
            // initial null for an unmapped ID.
            return structtype;
        }


        /// <summary>
        /// Builds one NameValue for each value of the enum type enumtp, pairing the text from
        /// GetCommCodeNameFromObject with the value's decimal number as a string. enumtp must be an
        /// enum type, because Enum.GetValues throws ArgumentException otherwise. Its underlying
        /// type must also be int, because each element is unboxed straight to int.
        /// </summary>
        public static List<NameValue> GetCommCodeListNameValue(System.Type enumtp)
        {
            // A new list is created on each call, so the caller owns the result, and an enum with
            // no members yields an empty list rather than null.
            List<NameValue> lt = new List<NameValue>();
            object obj = iasm.Convert.GetNewObject(enumtp);
            Enum e = (Enum)obj;

            // Enum.GetValues returns the members as an Array of boxed enum values, so each element
            // is read with GetValue and cast instead of being used as a typed array.
            Array arr = Enum.GetValues(enumtp);
            // The index runs from 0 to arr.Length - 1, so the output keeps the order in which
            // GetValues returned the members.
            for (int i = 0; i < arr.Length; i++)
            {
                // Unboxing a boxed enum to int works only when the enum's underlying type is int.
                // An enum based on byte or long throws InvalidCastException here.
                var c = (int) arr.GetValue(i);
                // Enum.ToObject turns the int back into a boxed value of enumtp, so
                // GetCommCodeNameFromObject receives a typed enum member rather than a plain int.
                // For example, the number 3 arrives as the member of enumtp whose value is 3.
                string s = GetCommCodeNameFromObject(Enum.ToObject(enumtp, c));
                // The name goes first and the value second, and the value is stored as text. For
                // example, c = 12 is stored as "12", so a caller comparing values must compare
                // strings or parse them back.
                lt.Add(new NameValue(s, c.ToString()));
            }

            // The list holds exactly one entry for each element returned by GetValues, in the same
            // order.
            return lt;
        }
    }
}
