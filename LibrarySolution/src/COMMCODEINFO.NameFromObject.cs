/*
 * Turns setting enumeration values into display names. GetCommCodeNameFromObject takes any boxed
 * value and compares its exact runtime type against a long chain of enum types. On a match it
 * unboxes the value and hands it to the GetCommCodeName overload for that type, which switches on
 * the member. Most overloads here get their text from sydetro.iasm.Module.GetAppResource, passing
 * a resource key and Korean default text; the HwCommCode overload returns fixed identifier
 * strings. Every path starts from an empty string, so an unlisted type or an unmatched member
 * comes back as empty text rather than an exception.
 */
using System;
using sydetro;

namespace LibrarySolution
{
    public static partial class COMMCODEINFO
    {
        /// <summary>
        /// 전달된 열거형 값의 형식에 맞는 코드 이름을 얻어온다.
        /// </summary>
        /// <param name="allenum">allEnum</param>
        /// <returns> 정상일 경우 ""아닌 "CodeName", 실패시 빈 문자열 </returns>
        public static string GetCommCodeNameFromObject(System.Object allenum)
        {
            // Starting empty is what makes empty text the failure result the summary promises. If
            // no type test below matches, nothing is assigned and this value is returned
            // unchanged. If a test matches but the overload has no case for the value, the
            // overload's own empty string is assigned here instead.
            string rStr = "";

            // GetType is called before any check, so a null argument throws NullReferenceException
            // rather than returning empty text. For a boxed enum, GetType gives the enum type
            // itself, not its underlying integer type, which is what lets the comparisons below
            // work. A plain boxed int, or any other non-enum object, matches none of them and
            // yields empty text.
            System.Type nowTypeValue = allenum.GetType();

            // Each test compares Type objects with ==, which is an exact match. A value has
            // exactly one runtime type, so at most one branch runs. The order of the chain
            // therefore decides only how many comparisons happen before the match, never which
            // overload is chosen.
            if (nowTypeValue == typeof(SystemLangFontTypes))
            {
                // The cast unboxes to the type the test just confirmed, so it succeeds. Its static
                // type is what selects the GetCommCodeName(SystemLangFontTypes) overload at
                // compile time. A value such as SystemLangFontTypes.Bitmap, boxed by the caller,
                // arrives here and comes back as whatever GetAppResource returns for key
                // "__SYS_0107".
                rStr = GetCommCodeName((SystemLangFontTypes) allenum);
            }

            else if (nowTypeValue == typeof(NumberDataType))
            {
                // Trace for a boxed NumberDataType.BCD: it fails the SystemLangFontTypes test and
                // matches here. The NumberDataType overload then takes its BCD case, which ignores
                // the resource table and returns the literal "BCD".
                rStr = GetCommCodeName((NumberDataType) allenum);
            }

            else if (nowTypeValue == typeof(RankList))
            {
                // Trace for GetCommCodeNameFromObject(RankList.C): the first two tests fail and
                // this one matches. The RankList overload then returns what GetAppResource gives
                // for key "__SYS_0112" with default text "C등급".
                rStr = GetCommCodeName((RankList) allenum);
            }

            else if (nowTypeValue == typeof(TableSort))
            {
                // A number cast to TableSort with no case in that overload, such as a value
                // outside its two cased members, still passes this test, because its runtime type
                // is TableSort. The overload's switch then falls through, and the empty string
                // comes back from there rather than from the chain running out.
                rStr = GetCommCodeName((TableSort) allenum);
            }

            else if (nowTypeValue == typeof(ConditionBlinkSpeed))
            {
                // ConditionBlinkSpeed and SetBlinkSpeed, tested much further down, are separate
                // types. A value of one never reaches the other's overload, even if their members
                // carry the same names or numbers.
                rStr = GetCommCodeName((ConditionBlinkSpeed) allenum);
            }

            else if (nowTypeValue == typeof(LogAlramRepairTypes))
            {
                // Trace for LogAlramRepairTypes.Repair: this branch calls the overload that passes
                // key "__SYS_0015", which sits outside that overload's other keys (0129 and 0130).
                rStr = GetCommCodeName((LogAlramRepairTypes) allenum);
            }

            else if (nowTypeValue == typeof(WordMessageSelected))
            {
                // Trace for WordMessageSelected.Condition: the overload's second case passes key
                // "__SYS_0132" with the Korean default text for state.
                rStr = GetCommCodeName((WordMessageSelected) allenum);
            }

            else if (nowTypeValue == typeof(BarGraphFillDirection))
            {
                // Trace for BarGraphFillDirection.RightLeft: the overload passes key "__SYS_0136".
                // Its LeftRight and UpDown cases use the same keys as TableSort's two cases, so
                // those names match between the two types.
                rStr = GetCommCodeName((BarGraphFillDirection) allenum);
            }

            else if (nowTypeValue == typeof(TextInputType))
            {
                rStr = GetCommCodeName((TextInputType)allenum);
            }

            else if (nowTypeValue == typeof(RealTrend_AddressSize))
            {
                // RealTrend_AddressSize is matched here and AddressSize much later. Exact type
                // comparison keeps them apart, so a value's text depends on which of the two enums
                // it was typed as.
                rStr = GetCommCodeName((RealTrend_AddressSize)allenum);
            }

            else if (nowTypeValue == typeof(StatisticsGraphType))
            {
                rStr = GetCommCodeName((StatisticsGraphType)allenum);
            }

            else if (nowTypeValue == typeof(DistributeGraphType))
            {
                rStr = GetCommCodeName((DistributeGraphType)allenum);
            }

            else if (nowTypeValue == typeof(DistributeGraphLineType))
            {
                rStr = GetCommCodeName((DistributeGraphLineType)allenum);
            }

            else if (nowTypeValue == typeof(DistributeGraphPointType))
            {
                rStr = GetCommCodeName((DistributeGraphPointType)allenum);
            }

            else if (nowTypeValue == typeof(DisplayDateType))
            {
                rStr = GetCommCodeName((DisplayDateType)allenum);
            }

            else if (nowTypeValue == typeof(TimeType))
            {
                // TimeType, DisplayDateType, DisplayDateTimeType and DisplayTimeType each have
                // their own branch. Casting an integer to the wrong one of these before boxing
                // gives that type's name for the number, not the intended one.
                rStr = GetCommCodeName((TimeType)allenum);
            }

            else if (nowTypeValue == typeof(DisplayDateTimeType))
            {
                rStr = GetCommCodeName((DisplayDateTimeType)allenum);
            }

            else if (nowTypeValue == typeof(WindowsAlign))
            {
                rStr = GetCommCodeName((WindowsAlign)allenum);
            }

            else if (nowTypeValue == typeof(EthernetTypes))
            {
                rStr = GetCommCodeName((EthernetTypes)allenum);
            }

            else if (nowTypeValue == typeof(EthernetMirrorTypes))
            {
                rStr = GetCommCodeName((EthernetMirrorTypes)allenum);
            }

            else if (nowTypeValue == typeof(MirrorCommOptionTypes))
            {
                rStr = GetCommCodeName((MirrorCommOptionTypes)allenum);
            }

            else if (nowTypeValue == typeof(SnapPosType))
            {
                rStr = GetCommCodeName((SnapPosType)allenum);
            }

            else if (nowTypeValue == typeof(SoundTypes))
            {
                rStr = GetCommCodeName((SoundTypes)allenum);
            }

            else if (nowTypeValue == typeof(FlowMegTypes))
            {
                rStr = GetCommCodeName((FlowMegTypes)allenum);
            }

            else if (nowTypeValue == typeof(FlowDirects))
            {
                rStr = GetCommCodeName((FlowDirects)allenum);
            }

            else if (nowTypeValue == typeof(AlramSoundType))
            {
                // AlramSoundType here and AlramSoundIndexTypes in the next branch are distinct
                // types with distinct overloads. Which name comes back is decided only by the
                // runtime type, never by the numeric value.
                rStr = GetCommCodeName((AlramSoundType)allenum);
            }

            else if (nowTypeValue == typeof(AlramSoundIndexTypes))
            {
                rStr = GetCommCodeName((AlramSoundIndexTypes)allenum);
            }

            else if (nowTypeValue == typeof(LinkConditions))
            {
                rStr = GetCommCodeName((LinkConditions)allenum);
            }

            else if (nowTypeValue == typeof(LinkRunningTypes))
            {
                rStr = GetCommCodeName((LinkRunningTypes)allenum);
            }

            else if (nowTypeValue == typeof(LinkCommTypes))
            {
                rStr = GetCommCodeName((LinkCommTypes)allenum);
            }

            else if (nowTypeValue == typeof(AlarmDataType))
            {
                rStr = GetCommCodeName((AlarmDataType)allenum);
            }

            else if (nowTypeValue == typeof(ByteDataType))
            {
                rStr = GetCommCodeName((ByteDataType)allenum);
            }

            else if (nowTypeValue == typeof(SchedulerRunType))
            {
                rStr = GetCommCodeName((SchedulerRunType)allenum);
            }

            else if (nowTypeValue == typeof(AlarmDeviceType))
            {
                rStr = GetCommCodeName((AlarmDeviceType)allenum);
            }

            else if (nowTypeValue == typeof(MarchineColorType))
            {
                rStr = GetCommCodeName((MarchineColorType)allenum);
            }

            else if (nowTypeValue == typeof(AuthUser))
            {
                // Every branch in the chain follows the same shape: test, unbox, call the
                // same-typed overload. Supporting a new enum therefore needs both a
                // GetCommCodeName overload for it and a branch here. Without the branch, boxed
                // values of that type fall through and return empty text.
                rStr = GetCommCodeName((AuthUser)allenum);
            }

            else if (nowTypeValue == typeof(MailServerTypes))
            {
                rStr = GetCommCodeName((MailServerTypes)allenum);
            }

            else if (nowTypeValue == typeof(BitCondition))
            {
                rStr = GetCommCodeName((BitCondition)allenum);
            }

            else if (nowTypeValue == typeof(AnimationControl))
            {
                rStr = GetCommCodeName((AnimationControl)allenum);
            }

            else if (nowTypeValue == typeof(TimeJumpType))
            {
                rStr = GetCommCodeName((TimeJumpType)allenum);
            }

            else if (nowTypeValue == typeof(GraphicRealTrendLineType))
            {
                rStr = GetCommCodeName((GraphicRealTrendLineType)allenum);
            }

            else if (nowTypeValue == typeof(TrendStartLocation))
            {
                rStr = GetCommCodeName((TrendStartLocation)allenum);
            }

            else if (nowTypeValue == typeof(TrendXaxisDirect))
            {
                rStr = GetCommCodeName((TrendXaxisDirect)allenum);
            }

            else if (nowTypeValue == typeof(TrendYaxisDirect))
            {
                rStr = GetCommCodeName((TrendYaxisDirect)allenum);
            }

            else if (nowTypeValue == typeof(LoggingConditionType))
            {
                rStr = GetCommCodeName((LoggingConditionType)allenum);
            }

            else if (nowTypeValue == typeof(LoggingTimeType))
            {
                rStr = GetCommCodeName((LoggingTimeType)allenum);
            }

            else if (nowTypeValue == typeof(LoggingWeekType))
            {
                rStr = GetCommCodeName((LoggingWeekType)allenum);
            }

            else if (nowTypeValue == typeof(LoggingDeviceType))
            {
                rStr = GetCommCodeName((LoggingDeviceType)allenum);
            }

            else if (nowTypeValue == typeof(LoggingBackUpLocation))
            {
                rStr = GetCommCodeName((LoggingBackUpLocation)allenum);
            }

            else if (nowTypeValue == typeof(LoggingTrendDisplayCondition))
            {
                rStr = GetCommCodeName((LoggingTrendDisplayCondition)allenum);
            }

            else if (nowTypeValue == typeof(LoggingTrendDisplayOrder))
            {
                rStr = GetCommCodeName((LoggingTrendDisplayOrder)allenum);
            }

            else if (nowTypeValue == typeof(PiePannelShape))
            {
                rStr = GetCommCodeName((PiePannelShape)allenum);
            }

            else if (nowTypeValue == typeof(RecipeEditor_Sub))
            {
                rStr = GetCommCodeName((RecipeEditor_Sub)allenum);
            }

            else if (nowTypeValue == typeof(FileManager_Sub))
            {
                rStr = GetCommCodeName((FileManager_Sub)allenum);
            }

            else if (nowTypeValue == typeof(Filelist_Sub))
            {
                rStr = GetCommCodeName((Filelist_Sub)allenum);
            }

            else if (nowTypeValue == typeof(Multimedia_Sub))
            {
                rStr = GetCommCodeName((Multimedia_Sub)allenum);
            }

            else if (nowTypeValue == typeof(Another_Sub))
            {
                rStr = GetCommCodeName((Another_Sub)allenum);
            }

            else if (nowTypeValue == typeof(ControlKey_Sub))
            {
                rStr = GetCommCodeName((ControlKey_Sub)allenum);
            }

            else if (nowTypeValue == typeof(PLCLargeCommand))
            {
                rStr = GetCommCodeName((PLCLargeCommand)allenum);
            }

            else if (nowTypeValue == typeof(PLCBasicComm))
            {
                rStr = GetCommCodeName((PLCBasicComm)allenum);
            }

            else if (nowTypeValue == typeof(PLCApplyComm))
            {
                rStr = GetCommCodeName((PLCApplyComm)allenum);
            }

            else if (nowTypeValue == typeof(ModelFontKinds))
            {
                rStr = GetCommCodeName((ModelFontKinds)allenum);
            }

            else if (nowTypeValue == typeof(AnimationConditionAddressType))
            {
                rStr = GetCommCodeName((AnimationConditionAddressType)allenum);
            }

            else if (nowTypeValue == typeof(AnimationConditionWordType))
            {
                rStr = GetCommCodeName((AnimationConditionWordType)allenum);
            }

            else if (nowTypeValue == typeof(PointMoveControlType))
            {
                rStr = GetCommCodeName((PointMoveControlType)allenum);
            }

            else if (nowTypeValue == typeof(PointMoveImageChangeType))
            {
                rStr = GetCommCodeName((PointMoveImageChangeType)allenum);
            }

            else if (nowTypeValue == typeof(MultimediaTypes))
            {
                rStr = GetCommCodeName((MultimediaTypes)allenum);
            }

            else if (nowTypeValue == typeof(MultimediaRepeatKind))
            {
                rStr = GetCommCodeName((MultimediaRepeatKind)allenum);
            }

            else if (nowTypeValue == typeof(RecordSaveLocation))
            {
                rStr = GetCommCodeName((RecordSaveLocation)allenum);
            }

            else if (nowTypeValue == typeof(RecordScreenSizes))
            {
                rStr = GetCommCodeName((RecordScreenSizes)allenum);
            }

            else if (nowTypeValue == typeof(RecordFrameCounts))
            {
                rStr = GetCommCodeName((RecordFrameCounts)allenum);
            }

            else if (nowTypeValue == typeof(RecordBitRates))
            {
                rStr = GetCommCodeName((RecordBitRates)allenum);
            }

            else if (nowTypeValue == typeof(RecordMovieScreenSizes))
            {
                rStr = GetCommCodeName((RecordMovieScreenSizes)allenum);
            }

            else if (nowTypeValue == typeof(OptionListDisplayTypes))
            {
                rStr = GetCommCodeName((OptionListDisplayTypes)allenum);
            }

            else if (nowTypeValue == typeof(OptionListDataTypes))
            {
                rStr = GetCommCodeName((OptionListDataTypes)allenum);
            }

            else if (nowTypeValue == typeof(OptionListOrderBy))
            {
                rStr = GetCommCodeName((OptionListOrderBy)allenum);
            }

            else if (nowTypeValue == typeof(CommModes))
            {
                rStr = GetCommCodeName((CommModes)allenum);
            }

            else if (nowTypeValue == typeof(AddressInputFlag))
            {
                // Only the runtime type is tested here; the numeric value is passed on unchanged.
                // Whatever combination of bits the value carries is left to the AddressInputFlag
                // overload's switch.
                rStr = GetCommCodeName((AddressInputFlag)allenum);
            }

            else if (nowTypeValue == typeof(PointStyleFlag))
            {
                rStr = GetCommCodeName((PointStyleFlag)allenum);
            }

            else if (nowTypeValue == typeof(ShadowDirectionTypes))
            {
                rStr = GetCommCodeName((ShadowDirectionTypes)allenum);
            }

            else if (nowTypeValue == typeof(NumberDisplayType))
            {
                rStr = GetCommCodeName((NumberDisplayType)allenum);
            }

            else if (nowTypeValue == typeof(AddressSize))
            {
                // AddressSize is a different type from RealTrend_AddressSize, matched near the
                // top. A value of either reaches only its own overload.
                rStr = GetCommCodeName((AddressSize)allenum);
            }

            else if (nowTypeValue == typeof(TagDataType))
            {
                rStr = GetCommCodeName((TagDataType)allenum);
            }

            else if (nowTypeValue == typeof(AddressTargetType))
            {
                rStr = GetCommCodeName((AddressTargetType)allenum);
            }

            else if (nowTypeValue == typeof(ScreenType))
            {
                rStr = GetCommCodeName((ScreenType)allenum);
            }

            else if (nowTypeValue == typeof(DisplayType))
            {
                rStr = GetCommCodeName((DisplayType)allenum);
            }

            else if (nowTypeValue == typeof(ScreenOutputLocations))
            {
                rStr = GetCommCodeName((ScreenOutputLocations)allenum);
            }

            else if (nowTypeValue == typeof(ImageColor))
            {
                rStr = GetCommCodeName((ImageColor)allenum);
            }

            else if (nowTypeValue == typeof(PiePannelShapeLoaction))
            {
                rStr = GetCommCodeName((PiePannelShapeLoaction)allenum);
            }

            else if (nowTypeValue == typeof(MultimediaKinds))
            {
                rStr = GetCommCodeName((MultimediaKinds)allenum);
            }

            else if (nowTypeValue == typeof(DeviceSignType))
            {
                rStr = GetCommCodeName((DeviceSignType)allenum);
            }

            else if (nowTypeValue == typeof(Baud))
            {
                rStr = GetCommCodeName((Baud)allenum);
            }

            else if (nowTypeValue == typeof(ContinueTypes))
            {
                rStr = GetCommCodeName((ContinueTypes)allenum);
            }

            else if (nowTypeValue == typeof(BitWindowsPopupTypes))
            {
                rStr = GetCommCodeName((BitWindowsPopupTypes)allenum);
            }

            else if (nowTypeValue == typeof(WordWindowCondition))
            {
                rStr = GetCommCodeName((WordWindowCondition)allenum);
            }

            else if (nowTypeValue == typeof(GraphStartLocation))
            {
                rStr = GetCommCodeName((GraphStartLocation)allenum);
            }

            else if (nowTypeValue == typeof(TableHeaderTitleTypes))
            {
                rStr = GetCommCodeName((TableHeaderTitleTypes)allenum);
            }

            else if (nowTypeValue == typeof(DataBit))
            {
                rStr = GetCommCodeName((DataBit)allenum);
            }

            else if (nowTypeValue == typeof(StopBit))
            {
                rStr = GetCommCodeName((StopBit)allenum);
            }

            else if (nowTypeValue == typeof(RefProjectList))
            {
                rStr = GetCommCodeName((RefProjectList)allenum);
            }

            else if (nowTypeValue == typeof(RefCommSetting))
            {
                rStr = GetCommCodeName((RefCommSetting)allenum);
            }

            else if (nowTypeValue == typeof(RefMenuSetting))
            {
                rStr = GetCommCodeName((RefMenuSetting)allenum);
            }

            else if (nowTypeValue == typeof(BaseShapes))
            {
                rStr = GetCommCodeName((BaseShapes)allenum);
            }

            else if (nowTypeValue == typeof(DeviceConnectType))
            {
                rStr = GetCommCodeName((DeviceConnectType)allenum);
            }

            else if (nowTypeValue == typeof(LineDashType))
            {
                rStr = GetCommCodeName((LineDashType)allenum);
            }

            else if (nowTypeValue == typeof(VAlign))
            {
                rStr = GetCommCodeName((VAlign)allenum);
            }

            else if (nowTypeValue == typeof(ScreenDirect))
            {
                rStr = GetCommCodeName((ScreenDirect)allenum);
            }

            else if (nowTypeValue == typeof(AssistanceDateType))
            {
                rStr = GetCommCodeName((AssistanceDateType)allenum);
            }

            else if (nowTypeValue == typeof(MenuKeyLocation))
            {
                rStr = GetCommCodeName((MenuKeyLocation)allenum);
            }

            else if (nowTypeValue == typeof(CommOptionTypes))
            {
                rStr = GetCommCodeName((CommOptionTypes)allenum);
            }

            else if (nowTypeValue == typeof(CommInterfaceType))
            {
                // CommInterfaceType here and CommInterface further down are separate branches.
                // Keep both if either enum changes, because a boxed value of one will never match
                // the other's test.
                rStr = GetCommCodeName((CommInterfaceType)allenum);
            }

            else if (nowTypeValue == typeof(ObjectList))
            {
                rStr = GetCommCodeName((ObjectList)allenum);
            }

            else if (nowTypeValue == typeof(BarCodeSaveLocation))
            {
                rStr = GetCommCodeName((BarCodeSaveLocation)allenum);
            }

            else if (nowTypeValue == typeof(LogAlramConfirmTypes))
            {
                rStr = GetCommCodeName((LogAlramConfirmTypes)allenum);
            }

            else if (nowTypeValue == typeof(FileListOrderby))
            {
                rStr = GetCommCodeName((FileListOrderby)allenum);
            }

            else if (nowTypeValue == typeof(SpButtonLargeType))
            {
                rStr = GetCommCodeName((SpButtonLargeType)allenum);
            }

            else if (nowTypeValue == typeof(HistoryExplore_Sub))
            {
                rStr = GetCommCodeName((HistoryExplore_Sub)allenum);
            }

            else if (nowTypeValue == typeof(AlrarmExplore_Sub))
            {
                rStr = GetCommCodeName((AlrarmExplore_Sub)allenum);
            }

            else if (nowTypeValue == typeof(LoggingTrend_Sub))
            {
                rStr = GetCommCodeName((LoggingTrend_Sub)allenum);
            }

            else if (nowTypeValue == typeof(LoggingTable_Sub))
            {
                rStr = GetCommCodeName((LoggingTable_Sub)allenum);
            }

            else if (nowTypeValue == typeof(SystemLoggingTable_Sub))
            {
                rStr = GetCommCodeName((SystemLoggingTable_Sub)allenum);
            }

            else if (nowTypeValue == typeof(SetBlinkSpeed))
            {
                // SetBlinkSpeed has its own overload, apart from ConditionBlinkSpeed near the top.
                // Editing the texts of one leaves the other's texts unchanged unless they pass the
                // same resource keys.
                rStr = GetCommCodeName((SetBlinkSpeed)allenum);
            }

            else if (nowTypeValue == typeof(NumberValueUse))
            {
                rStr = GetCommCodeName((NumberValueUse)allenum);
            }

            else if (nowTypeValue == typeof(BitFunctionType))
            {
                rStr = GetCommCodeName((BitFunctionType)allenum);
            }

            else if (nowTypeValue == typeof(SpecialFunctionType))
            {
                rStr = GetCommCodeName((SpecialFunctionType)allenum);
            }

            else if (nowTypeValue == typeof(ScreenFunctionType))
            {
                rStr = GetCommCodeName((ScreenFunctionType)allenum);
            }

            else if (nowTypeValue == typeof(WordFunctionType))
            {
                rStr = GetCommCodeName((WordFunctionType)allenum);
            }

            else if (nowTypeValue == typeof(WordFunctionSP))
            {
                rStr = GetCommCodeName((WordFunctionSP)allenum);
            }

            else if (nowTypeValue == typeof(FunctionObjectType))
            {
                rStr = GetCommCodeName((FunctionObjectType)allenum);
            }

            else if (nowTypeValue == typeof(NumberCondionType))
            {
                // NumberCondionType and NumberConditionType, in the next branch, are two distinct
                // types as spelled. Each is matched only by its exact runtime type and reaches its
                // own overload.
                rStr = GetCommCodeName((NumberCondionType)allenum);
            }

            else if (nowTypeValue == typeof(NumberConditionType))
            {
                rStr = GetCommCodeName((NumberConditionType)allenum);
            }

            else if (nowTypeValue == typeof(AlarmEmail))
            {
                rStr = GetCommCodeName((AlarmEmail)allenum);
            }

            else if (nowTypeValue == typeof(FlowControl))
            {
                // FlowControl here and SerialFlowControl further down are tested separately. A
                // value typed as either reaches only the overload of that type.
                rStr = GetCommCodeName((FlowControl)allenum);
            }

            else if (nowTypeValue == typeof(EdgeTrigger))
            {
                rStr = GetCommCodeName((EdgeTrigger)allenum);
            }

            else if (nowTypeValue == typeof(UserTypes))
            {
                rStr = GetCommCodeName((UserTypes)allenum);
            }

            else if (nowTypeValue == typeof(MarkingSize))
            {
                rStr = GetCommCodeName((MarkingSize)allenum);
            }

            else if (nowTypeValue == typeof(NiddleShape))
            {
                rStr = GetCommCodeName((NiddleShape)allenum);
            }

            else if (nowTypeValue == typeof(FillDirection))
            {
                // FillDirection is not BarGraphFillDirection. A BarGraphFillDirection value
                // matched long before this point, so this branch only sees values whose runtime
                // type is exactly FillDirection.
                rStr = GetCommCodeName((FillDirection)allenum);
            }

            else if (nowTypeValue == typeof(DisplayTimeType))
            {
                rStr = GetCommCodeName((DisplayTimeType)allenum);
            }

            else if (nowTypeValue == typeof(SaveDeviceType))
            {
                rStr = GetCommCodeName((SaveDeviceType)allenum);
            }

            else if (nowTypeValue == typeof(TimeTableRow))
            {
                rStr = GetCommCodeName((TimeTableRow)allenum);
            }

            else if (nowTypeValue == typeof(MediaPlayError))
            {
                rStr = GetCommCodeName((MediaPlayError)allenum);
            }

            else if (nowTypeValue == typeof(MediaSize))
            {
                rStr = GetCommCodeName((MediaSize)allenum);
            }

            else if (nowTypeValue == typeof(FontTypes))
            {
                rStr = GetCommCodeName((FontTypes)allenum);
            }

            else if (nowTypeValue == typeof(CommInterface))
            {
                rStr = GetCommCodeName((CommInterface)allenum);
            }

            else if (nowTypeValue == typeof(BarCodeInterface))
            {
                rStr = GetCommCodeName((BarCodeInterface)allenum);
            }

            else if (nowTypeValue == typeof(SerialFlowControl))
            {
                rStr = GetCommCodeName((SerialFlowControl)allenum);
            }

            else if (nowTypeValue == typeof(RullerPosition))
            {
                rStr = GetCommCodeName((RullerPosition)allenum);
            }

            else if (nowTypeValue == typeof(ProjectFileType))
            {
                rStr = GetCommCodeName((ProjectFileType)allenum);
            }

            else if (nowTypeValue == typeof(ParityType))
            {
                rStr = GetCommCodeName((ParityType)allenum);
            }

            else if (nowTypeValue == typeof(RulerType))
            {
                rStr = GetCommCodeName((RulerType)allenum);
            }

            else if (nowTypeValue == typeof(HAlign))
            {
                // HAlign, VAlign and WindowsAlign are three separate branches in this chain. The
                // text for an alignment therefore depends on which of the three enums holds the
                // value.
                rStr = GetCommCodeName((HAlign)allenum);
            }

            else if (nowTypeValue == typeof(CharDataType))
            {
                rStr = GetCommCodeName((CharDataType)allenum);
            }

            else if (nowTypeValue == typeof(LineStyleMode))
            {
                rStr = GetCommCodeName((LineStyleMode)allenum);
            }

            else if (nowTypeValue == typeof(HatchType))
            {
                rStr = GetCommCodeName((HatchType)allenum);
            }

            else if (nowTypeValue == typeof(MaskMode))
            {
                rStr = GetCommCodeName((MaskMode)allenum);
            }

            else if (nowTypeValue == typeof(FillMode))
            {
                rStr = GetCommCodeName((FillMode)allenum);
            }

            else if (nowTypeValue == typeof(AnimationSpeed))
            {
                rStr = GetCommCodeName((AnimationSpeed)allenum);
            }

            else if (nowTypeValue == typeof(TranslateNumberType))
            {
                rStr = GetCommCodeName((TranslateNumberType)allenum);
            }

            else if (nowTypeValue == typeof(NumberValueType))
            {
                rStr = GetCommCodeName((NumberValueType)allenum);
            }

            else if (nowTypeValue == typeof(ClockDirection))
            {
                rStr = GetCommCodeName((ClockDirection)allenum);
            }

            else if (nowTypeValue == typeof(ImageLayoutMode))
            {
                rStr = GetCommCodeName((ImageLayoutMode)allenum);
            }

            else if (nowTypeValue == typeof(EndianType))
            {
                rStr = GetCommCodeName((EndianType)allenum);
            }

            else if (nowTypeValue == typeof(NumberTypes))
            {
                // NumberTypes, NumberDisplayType, NumberValueType and NumberDataType are all
                // matched separately. Only NumberDataType's overload is defined in this file, with
                // its BCD special case.
                rStr = GetCommCodeName((NumberTypes)allenum);
            }

            else if (nowTypeValue == typeof(TranslateType))
            {
                rStr = GetCommCodeName((TranslateType)allenum);
            }

            else if (nowTypeValue == typeof(InterlockControlType))
            {
                rStr = GetCommCodeName((InterlockControlType)allenum);
            }

            else if (nowTypeValue == typeof(ActionProcessType))
            {
                rStr = GetCommCodeName((ActionProcessType)allenum);
            }

            else if (nowTypeValue == typeof(ScriptTermsType))
            {
                rStr = GetCommCodeName((ScriptTermsType)allenum);
            }

            else if (nowTypeValue == typeof(OperationTerms))
            {
                rStr = GetCommCodeName((OperationTerms)allenum);
            }

            else if (nowTypeValue == typeof(MarkingDirection))
            {
                rStr = GetCommCodeName((MarkingDirection)allenum);
            }

            else if (nowTypeValue == typeof(MarkingShape))
            {
                rStr = GetCommCodeName((MarkingShape)allenum);
            }

            else if (nowTypeValue == typeof(ByteSwapType))
            {
                rStr = GetCommCodeName((ByteSwapType)allenum);
            }

            else if (nowTypeValue == typeof(ScriptConditionType))
            {
                rStr = GetCommCodeName((ScriptConditionType)allenum);
            }

            else if (nowTypeValue == typeof(BitTriggerType))
            {
                rStr = GetCommCodeName((BitTriggerType)allenum);
            }

            else if (nowTypeValue == typeof(ScriptScheduleType))
            {
                rStr = GetCommCodeName((ScriptScheduleType)allenum);
            }

            else if (nowTypeValue == typeof(ScriptConditionLogicType))
            {
                // Being last, this test runs only after every earlier comparison has failed, so
                // values of types near the end cost the most comparisons. HwCommCode is not tested
                // anywhere in this chain, so a boxed HwCommCode falls past here and returns empty
                // text, even though a typed overload exists for it.
                rStr = GetCommCodeName((ScriptConditionLogicType)allenum);
            }


            // Returns either the chosen overload's result or the initial empty string. A caller
            // cannot tell an unlisted type apart from a listed type whose member had no case.
            return rStr;
        }

        // msg code
        public static string GetCommCodeName(HwCommCode code)
        {
            // Empty is returned for any HwCommCode value not named in a case below, such as a
            // number cast to HwCommCode.
            string rStr = "";

            // Unlike the other overloads here, this switch uses neither GetAppResource nor the
            // language setting. Each case returns the member's own identifier as a fixed string,
            // so the text is the same under every language.
            switch (code)
            {
                // Each string is spelled and cased exactly as the member it names, including the
                // mixed SW_/Sw_ and HW_/Hw_ prefixes. For example, HwCommCode.Sw_FileSendComplte
                // gives "Sw_FileSendComplte", so any comparison against these strings must match
                // case exactly.
                case HwCommCode.SW_DownloadStart:
                    rStr = "SW_DownloadStart";
                    break;

                case HwCommCode.HW_DownloadStartResponse:
                    rStr = "HW_DownloadStartResponse";
                    break;

                case HwCommCode.Sw_FileSendStart:
                    rStr = "Sw_FileSendStart";
                    break;

                case HwCommCode.Hw_RequestPassword:
                    rStr = "Hw_RequestPassword";
                    break;

                case HwCommCode.Sw_SendPassword:
                    rStr = "Sw_SendPassword";
                    break;

                case HwCommCode.Hw_PasswordValid:
                    rStr = "Hw_PasswordValid";
                    break;

                case HwCommCode.Sw_ReadyToSend:
                    rStr = "Sw_ReadyToSend";
                    break;

                case HwCommCode.Hw_ReadyToReceive:
                    rStr = "Hw_ReadyToReceive";
                    break;

                case HwCommCode.SW_SendFilePacket:
                    rStr = "SW_SendFilePacket";
                    break;

                case HwCommCode.HW_SendFileAck:
                    rStr = "HW_SendFileAck";
                    break;

                case HwCommCode.SW_OneFileSendComplete:
                    rStr = "SW_OneFileSendComplete";
                    break;

                case HwCommCode.Hw_OneFileReceiveComplete:
                    rStr = "Hw_OneFileReceiveComplete";
                    break;

                case HwCommCode.Sw_FileSendComplte:
                    rStr = "Sw_FileSendComplte";
                    break;

                case HwCommCode.Hw_FileReceiveComplte:
                    rStr = "Hw_FileReceiveComplte";
                    break;

                // Cases can appear in any order within a switch. Placing Hw_ReadyToReceive_Ack
                // after the completion codes does not change which string a value gets.
                case HwCommCode.Hw_ReadyToReceive_Ack:
                    rStr = "Hw_ReadyToReceive_Ack";
                    break;

                case HwCommCode.Sw_UploadStart:
                    rStr = "Sw_UploadStart";
                    break;

                case HwCommCode.HW_UploadStartResponse:
                    rStr = "HW_UploadStartResponse";
                    break;

                case HwCommCode.Sw_RequestFile:
                    rStr = "Sw_RequestFile";
                    break;

                case HwCommCode.Sw_ReadDeviceInfo:
                    rStr = "Sw_ReadDeviceInfo";
                    break;

                case HwCommCode.HW_ReadDeviceInfoResponse:
                    rStr = "HW_ReadDeviceInfoResponse";
                    break;

                case HwCommCode.Sw_WriteDeviceInfo:
                    rStr = "Sw_WriteDeviceInfo";
                    break;

                case HwCommCode.HW_WriteDeviceInfoResponse:
                    rStr = "HW_WriteDeviceInfoResponse";
                    break;
            }

            // An empty result means the code had no case above. Every cased code yields a
            // non-empty identifier string.
            return rStr;
        }

        // 시스템 언어 폰트 유형(SystemLangFontTypes)
        public static string GetCommCodeName(SystemLangFontTypes code)
        {
            // rStr stays empty for any SystemLangFontTypes value other than the two cased below.
            string rStr = "";

            string nStr = sydetro.iasm.Language;

            switch (code)
            {
                // Vector
                case SystemLangFontTypes.Vector:
                    // GetAppResource receives the key "__SYS_0106", the Korean default text for
                    // vector font, and three empty strings, and its return value becomes the name.
                    // The key is the first argument, so changing it changes which entry is looked
                    // up.
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0106", 
                                                              "벡터폰트",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // Bitmap
                case SystemLangFontTypes.Bitmap:
                    // Bitmap takes the next key, "__SYS_0107", with the Korean default text for
                    // bitmap font. The argument layout is the same as the Vector case.
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0107", 
                                                              "비트맵 폰트",
                                                              "",
                                                              "",
                                                              "");
                    break;
            }

            return rStr;
        }

        // 숫자입력 유형에 대한 정보(NumberDataType)
        public static string GetCommCodeName(NumberDataType code)
        {
            // Stays empty for a NumberDataType value that none of the four cases below names.
            string rStr = "";

            // The language string is read here because the BCD case switches on it. The three
            // other cases go through GetAppResource and do not use it.
            string nStr = sydetro.iasm.Language;

            switch (code)
            {
                // Signed decimal uses key "__SYS_0108"; unsigned decimal, in the next case, uses
                // "__SYS_0109".
                case NumberDataType.Decimal:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0108", 
                                                              "부호있는십진수",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case NumberDataType.UnDecimal:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0109", 
                                                              "부호없는십진수",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // BCD is the one case here that bypasses GetAppResource and switches on the
                // language instead. Every branch of that switch, including default, assigns the
                // literal "BCD", so the result is "BCD" under any language.
                case NumberDataType.BCD:
                    switch (nStr)
                    {
                        // C# string switches compare ordinally and case-sensitively, which is why
                        // both "en-US" and "en-us" are listed. A value such as "EN-US" would still
                        // reach default, with the same result.
                        case "en-US":
                        case "en-us":
                            rStr = "BCD";
                            break;

                        case "ko-KR":
                        case "ko-kr":
                            rStr = "BCD";
                            break;

                        // Default also catches a null language string, because a switch on null
                        // matches no string case label and goes to default.
                        default:
                            rStr = "BCD";
                            break;
                    }
                    break;

                // Real_number jumps to key "__SYS_0323" rather than continuing after 0109. Find
                // its text by key, not by its position among the other cases.
                case NumberDataType.Real_number:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0323", 
                                                              "실수",
                                                              "",
                                                              "",
                                                              "");
                    break;
            }

            return rStr;
        }

        // 순위 (RankList)
        public static string GetCommCodeName(RankList code)
        {
            // Stays empty for any RankList value outside the thirteen cased letters A to M.
            string rStr = "";

            string nStr = sydetro.iasm.Language;

            // The thirteen cases map to consecutive keys, starting with A at "__SYS_0110". Each
            // later letter adds one, so M is 0110 + 12 = "__SYS_0122". Each default text is the
            // letter followed by the Korean word for grade.
            switch (code)
            {
                case RankList.A:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0110", 
                                                              "A등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.B:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0111", 
                                                              "B등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.C:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0112", 
                                                              "C등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.D:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0113", 
                                                              "D등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.E:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0114", 
                                                              "E등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.F:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0115", 
                                                              "F등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // Worked check of the sequence: G is the seventh letter, so 0110 + 6 =
                // "__SYS_0116", as passed here.
                case RankList.G:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0116", 
                                                              "G등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.H:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0117", 
                                                              "H등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.I:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0118", 
                                                              "I등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.J:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0119", 
                                                              "J등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.K:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0120", 
                                                              "K등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case RankList.L:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0121", 
                                                              "L등급",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // M ends the sequence at "__SYS_0122". A member added after M would need its own
                // case and key, or it returns empty text.
                case RankList.M:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0122", 
                                                              "M등급",
                                                              "",
                                                              "",
                                                              "");
                    break;
            }

            return rStr;
        }

        // 테이터 정렬(표시 방향) (TableSort)
        public static string GetCommCodeName(TableSort code)
        {
            // Stays empty for any TableSort value other than the two cased below.
            string rStr = "";

            string nStr = sydetro.iasm.Language;

            switch (code)
            {
                // LefttoRight passes the same key, "__SYS_0135", and the same default text as
                // BarGraphFillDirection.LeftRight further down. Whatever GetAppResource returns
                // for that pair serves both types.
                case TableSort.LefttoRight:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0135", 
                                                              "왼쪽->오른쪽",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // ToptoBottom passes "__SYS_0133", the same key and default text as
                // BarGraphFillDirection.UpDown. It is listed after LefttoRight even though its key
                // is lower; case order has no effect on the result.
                case TableSort.ToptoBottom:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0133", 
                                                              "위->아래",
                                                              "",
                                                              "",
                                                              "");
                    break;
            }

            return rStr;
        }

        // (ConditionBlinkSpeed)
        public static string GetCommCodeName(ConditionBlinkSpeed code)
        {
            // Stays empty only for a ConditionBlinkSpeed value none of the four cases names.
            string rStr = "";

            string nStr = sydetro.iasm.Language;

            switch (code)
            {
                // None has its own case and key, "__SYS_0125", with the Korean default text for
                // not in use. Selecting None therefore still passes a key to GetAppResource
                // instead of leaving the result empty.
                case ConditionBlinkSpeed.None:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0125", 
                                                              "사용안함",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // Slow, Normal and Fast follow with consecutive keys: 0125 + 1 = "__SYS_0126"
                // here, then 0127 and 0128.
                case ConditionBlinkSpeed.Slow:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0126", 
                                                              "느리게",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case ConditionBlinkSpeed.Normal:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0127", 
                                                              "보통",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case ConditionBlinkSpeed.Fast:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0128", 
                                                              "빠르게",
                                                              "",
                                                              "",
                                                              "");
                    break;
            }

            return rStr;
        }

        // (LogAlramRepairTypes)
        public static string GetCommCodeName(LogAlramRepairTypes code)
        {
            // Stays empty for any LogAlramRepairTypes value other than the three cased below.
            string rStr = "";

            string nStr = sydetro.iasm.Language;

            switch (code)
            {
                // None here uses "__SYS_0129", with a different Korean default text from
                // ConditionBlinkSpeed.None's "__SYS_0125". The two are separate entries even
                // though both are named None.
                case LogAlramRepairTypes.None:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0129", 
                                                              "미사용",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // Repair passes "__SYS_0015", far below this overload's other keys (0129 and
                // 0130). Its text comes from a different entry than its neighbours'.
                case LogAlramRepairTypes.Repair:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0015", 
                                                              "복구",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // NoneRepair continues the local sequence at "__SYS_0130", right after None's
                // 0129.
                case LogAlramRepairTypes.NoneRepair:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0130", 
                                                              "미복구",
                                                              "",
                                                              "",
                                                              "");
                    break;
            }

            return rStr;
        }

        // (WordMessageSelected)
        public static string GetCommCodeName(WordMessageSelected code)
        {
            // Stays empty for any WordMessageSelected value other than Directness and Condition.
            string rStr = "";

            string nStr = sydetro.iasm.Language;

            switch (code)
            {
                // Directness and Condition take consecutive keys, "__SYS_0131" and "__SYS_0132".
                case WordMessageSelected.Directness:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0131", 
                                                              "직접",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case WordMessageSelected.Condition:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0132", 
                                                              "상태",
                                                              "",
                                                              "",
                                                              "");
                    break;
            }

            return rStr;
        }

        // 바그래프 채우는 적용 (위/아래 좌/우) (BarGraphFillDirection) 
        public static string GetCommCodeName(BarGraphFillDirection code)
        {
            // Stays empty for any BarGraphFillDirection value other than the four cased below.
            string rStr = "";

            string nStr = sydetro.iasm.Language;

            switch (code)
            {
                // The four directions take keys 0133 to 0136 in case order: UpDown 0133, DownUp
                // 0134, LeftRight 0135, RightLeft 0136. UpDown and LeftRight pass the same keys
                // and default texts as TableSort's ToptoBottom and LefttoRight.
                case BarGraphFillDirection.UpDown:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0133", 
                                                              "위->아래",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // DownUp's "__SYS_0134" is not shared with TableSort, which has no bottom-to-top
                // member.
                case BarGraphFillDirection.DownUp:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0134", 
                                                              "아래->위",
                                                              "",
                                                              "",
                                                              "");
                    break;

                case BarGraphFillDirection.LeftRight:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0135", 
                                                              "왼쪽->오른쪽",
                                                              "",
                                                              "",
                                                              "");
                    break;

                // RightLeft's "__SYS_0136" is likewise used only here. TableSort has no
                // right-to-left case.
                case BarGraphFillDirection.RightLeft:
                    rStr = sydetro.iasm.Module.GetAppResource("__SYS_0136", 
                                                              "오른쪽->왼쪽",
                                                              "",
                                                              "",
                                                              "");
                    break;
            }

            // An empty result here means the value matched none of the four direction cases.
            return rStr;
        }
    }
}
