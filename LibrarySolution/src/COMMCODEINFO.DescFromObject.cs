/*
 * Turns a boxed value into a description string by choosing a typed GetCommCodeDesc overload from
 * the value's runtime type. GetCommCodeDescFromObject reads the argument's type and walks a long
 * else-if chain of exact type comparisons. On the first match it unboxes the value and calls the
 * overload for that type, which switches over the members and returns a literal. Every method here
 * is static and keeps no state, so calls can come in any order. Most cases in the overloads
 * defined below assign an empty string; only the AlramSoundIndexTypes cases assign text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace LibrarySolution
{
    public static partial class COMMCODEINFO
    {
        /// <summary>
        /// Maps a boxed value to its description by finding the typed overload for its runtime
        /// type. The argument must be non-null. Only runtime types named in the chain below lead to
        /// a call; any other type returns the empty string, and so does a boxed integer that
        /// happens to hold a valid enum value. Example: (object)ConditionBlinkSpeed.Fast fails
        /// every test until typeof(ConditionBlinkSpeed), is unboxed, and returns that overload's ""
        /// for Fast.
        /// </summary>
        public static string GetCommCodeDescFromObject(object allenum)
        {
            // Result when no branch matches. A matching branch overwrites it once, because the
            // else-if chain stops at the first type that is equal.
            string CodeDesc = "";

            // GetType on a boxed enum gives the enum type itself, not System.Enum or its
            // underlying integer type, and that is what lets the equality tests below pick a
            // branch. A null argument throws NullReferenceException here, before any test runs.
            Type myType = allenum.GetType();

            // The tests use exact Type equality, not an is-test. Because no two tested types are
            // equal, the order of the branches never changes the result. It only sets how many
            // comparisons run before a type near the end is reached.
            if (myType == typeof(SystemLangFontTypes)) 
            {
                // Unboxing to the tested type cannot throw, since the test just above has proved
                // the runtime type matches. The cast also gives the argument a static enum type,
                // so the compiler binds the call to the SystemLangFontTypes overload below and not
                // to this object-taking method.
                CodeDesc = GetCommCodeDesc((SystemLangFontTypes)allenum);
            }
            else if (myType == typeof(NumberDataType))
            {
                // NumberDataType goes to the overload with three labelled cases, Decimal,
                // UnDecimal and BCD, each of which yields the empty string.
                CodeDesc = GetCommCodeDesc((NumberDataType)allenum);
            }
            else if (myType == typeof(RankList))
            {
                // RankList resolves to an overload with thirteen single-letter cases, A through M.
                // A value outside those labels returns that overload's initial empty string.
                CodeDesc = GetCommCodeDesc((RankList)allenum);
            }
            else if (myType == typeof(TableSort))
            {
                // TableSort has two labelled members below; like every branch here, it is reached
                // only when the runtime type is exactly TableSort.
                CodeDesc = GetCommCodeDesc((TableSort)allenum);
            }
            else if (myType == typeof(ConditionBlinkSpeed))
            {
                // ConditionBlinkSpeed is a separate type from SetBlinkSpeed further down. A boxed
                // value of one never satisfies the other's test, so each needs its own branch.
                CodeDesc = GetCommCodeDesc((ConditionBlinkSpeed)allenum);
            }
            else if (myType == typeof(LogAlramRepairTypes))
            {
                // LogAlramRepairTypes here and LogAlramConfirmTypes further down are separate
                // types with separate branches; a value of one never matches the other's test.
                CodeDesc = GetCommCodeDesc((LogAlramRepairTypes)allenum);
            }
            else if (myType == typeof(WordMessageSelected))
            {
                // WordMessageSelected has two labelled cases, Directness and Condition, both
                // resolved in its overload below.
                CodeDesc = GetCommCodeDesc((WordMessageSelected)allenum);
            }
           

            else if (myType == typeof(BarGraphFillDirection))
            {
                // BarGraphFillDirection is distinct from the later FillDirection branch. Each
                // value goes only to the overload for its own type, so the two never share text.
                CodeDesc = GetCommCodeDesc((BarGraphFillDirection)allenum);
            }
            else if (myType == typeof(TextInputType))
            {
                CodeDesc = GetCommCodeDesc((TextInputType)allenum);
            }
            else if (myType == typeof(RealTrend_AddressSize))
            {
                // RealTrend_AddressSize and the later AddressSize are separate types. A boxed
                // RealTrend_AddressSize matches only this branch, however alike the member names
                // look.
                CodeDesc = GetCommCodeDesc((RealTrend_AddressSize)allenum);
            }
            else if (myType == typeof(StatisticsGraphType))
            {
                CodeDesc = GetCommCodeDesc((StatisticsGraphType)allenum);
            }
            else if (myType == typeof(DistributeGraphType))
            {
                // The three DistributeGraph types each get their own branch. Their overloads below
                // handle two, two and six labelled members respectively.
                CodeDesc = GetCommCodeDesc((DistributeGraphType)allenum);
            }
            else if (myType == typeof(DistributeGraphLineType))
            {
                CodeDesc = GetCommCodeDesc((DistributeGraphLineType)allenum);
            }
            else if (myType == typeof(DistributeGraphPointType))
            {
                CodeDesc = GetCommCodeDesc((DistributeGraphPointType)allenum);
            }
            else if (myType == typeof(DisplayDateType))
            {
                CodeDesc = GetCommCodeDesc((DisplayDateType)allenum);
            }
            else if (myType == typeof(TimeType))
            {
                // TimeType sits between the two display-date branches. Its overload below has no
                // switch, so every TimeType value returns the empty string.
                CodeDesc = GetCommCodeDesc((TimeType)allenum);
            }
            else if (myType == typeof(DisplayDateTimeType))
            {
                CodeDesc = GetCommCodeDesc((DisplayDateTimeType)allenum);
            }
            else if (myType == typeof(WindowsAlign))
            {
                CodeDesc = GetCommCodeDesc((WindowsAlign)allenum);
            }
            else if (myType == typeof(EthernetTypes))
            {
                // EthernetTypes resolves to an overload with two labels, TCPIP and UDP.
                CodeDesc = GetCommCodeDesc((EthernetTypes)allenum);
            }
            else if (myType == typeof(SnapPosType))
            {
                // SnapPosType's overload lists None, Top and Bottom; any other numeric value cast
                // to this type still matches this branch and then returns empty text.
                CodeDesc = GetCommCodeDesc((SnapPosType)allenum);
            }
            else if (myType == typeof(SoundTypes))
            {
                // SoundTypes resolves to an overload with five labels; unlisted values fall
                // through its switch and return the empty string.
                CodeDesc = GetCommCodeDesc((SoundTypes)allenum);
            }
            else if (myType == typeof(FlowMegTypes))
            {
                CodeDesc = GetCommCodeDesc((FlowMegTypes)allenum);
            }
            else if (myType == typeof(FlowDirects))
            {
                // FlowDirects and FlowMegTypes above are tested separately, so a value of one type
                // can never reach the other's overload.
                CodeDesc = GetCommCodeDesc((FlowDirects)allenum);
            }
            else if (myType == typeof(AlramSoundType))
            {
                CodeDesc = GetCommCodeDesc((AlramSoundType)allenum);
            }
            else if (myType == typeof(AlramSoundIndexTypes))
            {
                // AlramSoundIndexTypes is the one type defined in this file whose overload returns
                // non-empty text, for both of its labelled members.
                CodeDesc = GetCommCodeDesc((AlramSoundIndexTypes)allenum);
            }
            else if (myType == typeof(LinkConditions))
            {
                CodeDesc = GetCommCodeDesc((LinkConditions)allenum);
            }
            else if (myType == typeof(LinkRunningTypes))
            {
                CodeDesc = GetCommCodeDesc((LinkRunningTypes)allenum);
            }
            else if (myType == typeof(LinkCommTypes))
            {
                CodeDesc = GetCommCodeDesc((LinkCommTypes)allenum);
            }
            else if (myType == typeof(AlarmDataType))
            {
                CodeDesc = GetCommCodeDesc((AlarmDataType)allenum);
            }
            else if (myType == typeof(ByteDataType))
            {
                CodeDesc = GetCommCodeDesc((ByteDataType)allenum);
            }
            else if (myType == typeof(SchedulerRunType))
            {
                CodeDesc = GetCommCodeDesc((SchedulerRunType)allenum);
            }
            else if (myType == typeof(AlarmDeviceType))
            {
                CodeDesc = GetCommCodeDesc((AlarmDeviceType)allenum);
            }
            else if (myType == typeof(MarchineColorType))
            {
                CodeDesc = GetCommCodeDesc((MarchineColorType)allenum);
            }
            else if (myType == typeof(AuthUser))
            {
                CodeDesc = GetCommCodeDesc((AuthUser)allenum);
            }
            else if (myType == typeof(MailServerTypes))
            {
                CodeDesc = GetCommCodeDesc((MailServerTypes)allenum);
            }
            else if (myType == typeof(BitCondition))
            {
                // BitCondition is tested by exact type like every other branch. A boxed value of a
                // type merely convertible to it does not match.
                CodeDesc = GetCommCodeDesc((BitCondition)allenum);
            }
            else if (myType == typeof(AnimationControl))
            {
                CodeDesc = GetCommCodeDesc((AnimationControl)allenum);
            }
            else if (myType == typeof(TimeJumpType))
            {
                CodeDesc = GetCommCodeDesc((TimeJumpType)allenum);
            }
            else if (myType == typeof(GraphicRealTrendLineType))
            {
                CodeDesc = GetCommCodeDesc((GraphicRealTrendLineType)allenum);
            }
            else if (myType == typeof(TrendStartLocation))
            {
                // TrendStartLocation, TrendXaxisDirect and TrendYaxisDirect are three distinct
                // types in consecutive branches; each value reaches only its own overload.
                CodeDesc = GetCommCodeDesc((TrendStartLocation)allenum);
            }
            else if (myType == typeof(TrendXaxisDirect))
            {
                CodeDesc = GetCommCodeDesc((TrendXaxisDirect)allenum);
            }
            else if (myType == typeof(TrendYaxisDirect))
            {
                CodeDesc = GetCommCodeDesc((TrendYaxisDirect)allenum);
            }
            else if (myType == typeof(LoggingConditionType))
            {
                // The seven types from LoggingConditionType through LoggingTrendDisplayOrder each
                // have one branch, and none of them shares an overload with another.
                CodeDesc = GetCommCodeDesc((LoggingConditionType)allenum);
            }
            else if (myType == typeof(LoggingTimeType))
            {
                CodeDesc = GetCommCodeDesc((LoggingTimeType)allenum);
            }
            else if (myType == typeof(LoggingWeekType))
            {
                CodeDesc = GetCommCodeDesc((LoggingWeekType)allenum);
            }
            else if (myType == typeof(LoggingDeviceType))
            {
                CodeDesc = GetCommCodeDesc((LoggingDeviceType)allenum);
            }
            else if (myType == typeof(LoggingBackUpLocation))
            {
                CodeDesc = GetCommCodeDesc((LoggingBackUpLocation)allenum);
            }
            else if (myType == typeof(LoggingTrendDisplayCondition))
            {
                CodeDesc = GetCommCodeDesc((LoggingTrendDisplayCondition)allenum);
            }
            else if (myType == typeof(LoggingTrendDisplayOrder))
            {
                CodeDesc = GetCommCodeDesc((LoggingTrendDisplayOrder)allenum);
            }
            else if (myType == typeof(PiePannelShape))
            {
                CodeDesc = GetCommCodeDesc((PiePannelShape)allenum);
            }
            else if (myType == typeof(RecipeEditor_Sub))
            {
                // Each _Sub type, from RecipeEditor_Sub to ControlKey_Sub and later
                // HistoryExplore_Sub to SystemLoggingTable_Sub, needs its own branch, because the
                // tests compare exact types rather than a common base.
                CodeDesc = GetCommCodeDesc((RecipeEditor_Sub)allenum);
            }
            else if (myType == typeof(FileManager_Sub))
            {
                CodeDesc = GetCommCodeDesc((FileManager_Sub)allenum);
            }
            else if (myType == typeof(Filelist_Sub))
            {
                CodeDesc = GetCommCodeDesc((Filelist_Sub)allenum);
            }
            else if (myType == typeof(Multimedia_Sub))
            {
                CodeDesc = GetCommCodeDesc((Multimedia_Sub)allenum);
            }
            else if (myType == typeof(Another_Sub))
            {
                CodeDesc = GetCommCodeDesc((Another_Sub)allenum);
            }
            else if (myType == typeof(ControlKey_Sub))
            {
                CodeDesc = GetCommCodeDesc((ControlKey_Sub)allenum);
            }
            else if (myType == typeof(PLCLargeCommand))
            {
                // The three PLC types, PLCLargeCommand, PLCBasicComm and PLCApplyComm, are checked
                // one after another; a value matches at most one of them.
                CodeDesc = GetCommCodeDesc((PLCLargeCommand)allenum);
            }
            else if (myType == typeof(PLCBasicComm))
            {
                CodeDesc = GetCommCodeDesc((PLCBasicComm)allenum);
            }
            else if (myType == typeof(PLCApplyComm))
            {
                CodeDesc = GetCommCodeDesc((PLCApplyComm)allenum);
            }
            else if (myType == typeof(ModelFontKinds))
            {
                CodeDesc = GetCommCodeDesc((ModelFontKinds)allenum);
            }
            else if (myType == typeof(AnimationConditionAddressType))
            {
                CodeDesc = GetCommCodeDesc((AnimationConditionAddressType)allenum);
            }
            else if (myType == typeof(AnimationConditionWordType))
            {
                CodeDesc = GetCommCodeDesc((AnimationConditionWordType)allenum);
            }
            else if (myType == typeof(PointMoveControlType))
            {
                CodeDesc = GetCommCodeDesc((PointMoveControlType)allenum);
            }
            else if (myType == typeof(PointMoveImageChangeType))
            {
                CodeDesc = GetCommCodeDesc((PointMoveImageChangeType)allenum);
            }
            else if (myType == typeof(MultimediaTypes))
            {
                CodeDesc = GetCommCodeDesc((MultimediaTypes)allenum);
            }
            else if (myType == typeof(MultimediaRepeatKind))
            {
                CodeDesc = GetCommCodeDesc((MultimediaRepeatKind)allenum);
            }
            else if (myType == typeof(RecordSaveLocation))
            {
                // The five Record types from RecordSaveLocation to RecordMovieScreenSizes are
                // separate branches. RecordScreenSizes and RecordMovieScreenSizes in particular
                // are different types, even though their names overlap.
                CodeDesc = GetCommCodeDesc((RecordSaveLocation)allenum);
            }
            else if (myType == typeof(RecordScreenSizes))
            {
                CodeDesc = GetCommCodeDesc((RecordScreenSizes)allenum);
            }
            else if (myType == typeof(RecordFrameCounts))
            {
                CodeDesc = GetCommCodeDesc((RecordFrameCounts)allenum);
            }
            else if (myType == typeof(RecordBitRates))
            {
                CodeDesc = GetCommCodeDesc((RecordBitRates)allenum);
            }
            else if (myType == typeof(RecordMovieScreenSizes))
            {
                CodeDesc = GetCommCodeDesc((RecordMovieScreenSizes)allenum);
            }
            else if (myType == typeof(OptionListDisplayTypes))
            {
                // OptionListDisplayTypes, OptionListDataTypes and OptionListOrderBy each route to
                // their own overload.
                CodeDesc = GetCommCodeDesc((OptionListDisplayTypes)allenum);
            }
            else if (myType == typeof(OptionListDataTypes))
            {
                CodeDesc = GetCommCodeDesc((OptionListDataTypes)allenum);
            }
            else if (myType == typeof(OptionListOrderBy))
            {
                CodeDesc = GetCommCodeDesc((OptionListOrderBy)allenum);
            }
            else if (myType == typeof(CommModes))
            {
                CodeDesc = GetCommCodeDesc((CommModes)allenum);
            }
            else if (myType == typeof(AddressInputFlag))
            {
                CodeDesc = GetCommCodeDesc((AddressInputFlag)allenum);
            }
            else if (myType == typeof(PointStyleFlag))
            {
                CodeDesc = GetCommCodeDesc((PointStyleFlag)allenum);
            }
            else if (myType == typeof(ShadowDirectionTypes))
            {
                CodeDesc = GetCommCodeDesc((ShadowDirectionTypes)allenum);
            }
            else if (myType == typeof(NumberDisplayType))
            {
                CodeDesc = GetCommCodeDesc((NumberDisplayType)allenum);
            }
            else if (myType == typeof(AddressSize))
            {
                // AddressSize is matched here only for values whose runtime type is exactly
                // AddressSize; RealTrend_AddressSize values were already handled earlier in the
                // chain.
                CodeDesc = GetCommCodeDesc((AddressSize)allenum);
            }
            else if (myType == typeof(TagDataType))
            {
                CodeDesc = GetCommCodeDesc((TagDataType)allenum);
            }
            else if (myType == typeof(AddressTargetType))
            {
                CodeDesc = GetCommCodeDesc((AddressTargetType)allenum);
            }
            else if (myType == typeof(ScreenType))
            {
                CodeDesc = GetCommCodeDesc((ScreenType)allenum);
            }
            else if (myType == typeof(DisplayType))
            {
                CodeDesc = GetCommCodeDesc((DisplayType)allenum);
            }
            else if (myType == typeof(ScreenOutputLocations))
            {
                CodeDesc = GetCommCodeDesc((ScreenOutputLocations)allenum);
            }
            else if (myType == typeof(ImageColor))
            {
                CodeDesc = GetCommCodeDesc((ImageColor)allenum);
            }
            else if (myType == typeof(PiePannelShapeLoaction))
            {
                CodeDesc = GetCommCodeDesc((PiePannelShapeLoaction)allenum);
            }
            else if (myType == typeof(MultimediaKinds))
            {
                CodeDesc = GetCommCodeDesc((MultimediaKinds)allenum);
            }
            else if (myType == typeof(DeviceSignType))
            {
                CodeDesc = GetCommCodeDesc((DeviceSignType)allenum);
            }
            else if (myType == typeof(Baud))
            {
                // Baud, DataBit, StopBit, ParityType and SerialFlowControl are spread through the
                // chain rather than grouped. Their positions only change how many comparisons run
                // before a match.
                CodeDesc = GetCommCodeDesc((Baud)allenum);
            }
            else if (myType == typeof(ContinueTypes))
            {
                CodeDesc = GetCommCodeDesc((ContinueTypes)allenum);
            }
            else if (myType == typeof(BitWindowsPopupTypes))
            {
                CodeDesc = GetCommCodeDesc((BitWindowsPopupTypes)allenum);
            }
            else if (myType == typeof(WordWindowCondition))
            {
                CodeDesc = GetCommCodeDesc((WordWindowCondition)allenum);
            }
            else if (myType == typeof(GraphStartLocation))
            {
                CodeDesc = GetCommCodeDesc((GraphStartLocation)allenum);
            }
            else if (myType == typeof(TableHeaderTitleTypes))
            {
                CodeDesc = GetCommCodeDesc((TableHeaderTitleTypes)allenum);
            }
            else if (myType == typeof(DataBit))
            {
                CodeDesc = GetCommCodeDesc((DataBit)allenum);
            }
            else if (myType == typeof(StopBit))
            {
                CodeDesc = GetCommCodeDesc((StopBit)allenum);
            }
            else if (myType == typeof(RefProjectList))
            {
                // The three Ref types, RefProjectList, RefCommSetting and RefMenuSetting, are
                // tested separately and route to separate overloads.
                CodeDesc = GetCommCodeDesc((RefProjectList)allenum);
            }
            else if (myType == typeof(RefCommSetting))
            {
                CodeDesc = GetCommCodeDesc((RefCommSetting)allenum);
            }
            else if (myType == typeof(RefMenuSetting))
            {
                CodeDesc = GetCommCodeDesc((RefMenuSetting)allenum);
            }
            else if (myType == typeof(BaseShapes))
            {
                CodeDesc = GetCommCodeDesc((BaseShapes)allenum);
            }
            else if (myType == typeof(DeviceConnectType))
            {
                CodeDesc = GetCommCodeDesc((DeviceConnectType)allenum);
            }
            else if (myType == typeof(LineDashType))
            {
                CodeDesc = GetCommCodeDesc((LineDashType)allenum);
            }
            else if (myType == typeof(VAlign))
            {
                // VAlign here and HAlign near the end of the chain are distinct types with their
                // own overloads.
                CodeDesc = GetCommCodeDesc((VAlign)allenum);
            }
            else if (myType == typeof(ScreenDirect))
            {
                CodeDesc = GetCommCodeDesc((ScreenDirect)allenum);
            }
            else if (myType == typeof(AssistanceDateType))
            {
                CodeDesc = GetCommCodeDesc((AssistanceDateType)allenum);
            }
            else if (myType == typeof(MenuKeyLocation))
            {
                CodeDesc = GetCommCodeDesc((MenuKeyLocation)allenum);
            }
            else if (myType == typeof(CommOptionTypes))
            {
                CodeDesc = GetCommCodeDesc((CommOptionTypes)allenum);
            }
            else if (myType == typeof(CommInterfaceType))
            {
                // CommInterfaceType here and CommInterface later are separate types. A value is
                // routed by its own type, never by how alike the names look.
                CodeDesc = GetCommCodeDesc((CommInterfaceType)allenum);
            }
            else if (myType == typeof(ObjectList))
            {
                CodeDesc = GetCommCodeDesc((ObjectList)allenum);
            }
            else if (myType == typeof(BarCodeSaveLocation))
            {
                // BarCodeSaveLocation and the later BarCodeInterface are separate types with
                // separate overloads.
                CodeDesc = GetCommCodeDesc((BarCodeSaveLocation)allenum);
            }
            else if (myType == typeof(LogAlramConfirmTypes))
            {
                CodeDesc = GetCommCodeDesc((LogAlramConfirmTypes)allenum);
            }
            else if (myType == typeof(FileListOrderby))
            {
                CodeDesc = GetCommCodeDesc((FileListOrderby)allenum);
            }
            else if (myType == typeof(SpButtonLargeType))
            {
                CodeDesc = GetCommCodeDesc((SpButtonLargeType)allenum);
            }
            else if (myType == typeof(HistoryExplore_Sub))
            {
                CodeDesc = GetCommCodeDesc((HistoryExplore_Sub)allenum);
            }
            else if (myType == typeof(AlrarmExplore_Sub))
            {
                CodeDesc = GetCommCodeDesc((AlrarmExplore_Sub)allenum);
            }
            else if (myType == typeof(LoggingTrend_Sub))
            {
                CodeDesc = GetCommCodeDesc((LoggingTrend_Sub)allenum);
            }
            else if (myType == typeof(LoggingTable_Sub))
            {
                CodeDesc = GetCommCodeDesc((LoggingTable_Sub)allenum);
            }
            else if (myType == typeof(SystemLoggingTable_Sub))
            {
                CodeDesc = GetCommCodeDesc((SystemLoggingTable_Sub)allenum);
            }
            else if (myType == typeof(SetBlinkSpeed))
            {
                CodeDesc = GetCommCodeDesc((SetBlinkSpeed)allenum);
            }
            else if (myType == typeof(NumberValueUse))
            {
                CodeDesc = GetCommCodeDesc((NumberValueUse)allenum);
            }
            else if (myType == typeof(BitFunctionType))
            {
                CodeDesc = GetCommCodeDesc((BitFunctionType)allenum);
            }
            else if (myType == typeof(SpecialFunctionType))
            {
                CodeDesc = GetCommCodeDesc((SpecialFunctionType)allenum);
            }
            else if (myType == typeof(ScreenFunctionType))
            {
                CodeDesc = GetCommCodeDesc((ScreenFunctionType)allenum);
            }
            else if (myType == typeof(WordFunctionType))
            {
                CodeDesc = GetCommCodeDesc((WordFunctionType)allenum);
            }
            else if (myType == typeof(WordFunctionSP))
            {
                CodeDesc = GetCommCodeDesc((WordFunctionSP)allenum);
            }
            else if (myType == typeof(FunctionObjectType))
            {
                CodeDesc = GetCommCodeDesc((FunctionObjectType)allenum);
            }
            else if (myType == typeof(NumberCondionType))
            {
                // NumberCondionType and NumberConditionType are two different types tested in
                // consecutive branches. Each boxed value matches only the branch for its own type,
                // so both branches are needed.
                CodeDesc = GetCommCodeDesc((NumberCondionType)allenum);
            }
            else if (myType == typeof(NumberConditionType))
            {
                CodeDesc = GetCommCodeDesc((NumberConditionType)allenum);
            }
            else if (myType == typeof(AlarmEmail))
            {
                CodeDesc = GetCommCodeDesc((AlarmEmail)allenum);
            }
            else if (myType == typeof(FlowControl))
            {
                // FlowControl here and SerialFlowControl further down are separate types with
                // separate branches.
                CodeDesc = GetCommCodeDesc((FlowControl)allenum);
            }
            else if (myType == typeof(EdgeTrigger))
            {
                CodeDesc = GetCommCodeDesc((EdgeTrigger)allenum);
            }
            else if (myType == typeof(UserTypes))
            {
                CodeDesc = GetCommCodeDesc((UserTypes)allenum);
            }
            else if (myType == typeof(MarkingSize))
            {
                CodeDesc = GetCommCodeDesc((MarkingSize)allenum);
            }
            else if (myType == typeof(NiddleShape))
            {
                CodeDesc = GetCommCodeDesc((NiddleShape)allenum);
            }
            else if (myType == typeof(FillDirection))
            {
                CodeDesc = GetCommCodeDesc((FillDirection)allenum);
            }
            else if (myType == typeof(DisplayTimeType))
            {
                CodeDesc = GetCommCodeDesc((DisplayTimeType)allenum);
            }
            else if (myType == typeof(SaveDeviceType))
            {
                CodeDesc = GetCommCodeDesc((SaveDeviceType)allenum);
            }
            else if (myType == typeof(TimeTableRow))
            {
                CodeDesc = GetCommCodeDesc((TimeTableRow)allenum);
            }
            else if (myType == typeof(MediaPlayError))
            {
                CodeDesc = GetCommCodeDesc((MediaPlayError)allenum);
            }
            else if (myType == typeof(MediaSize))
            {
                CodeDesc = GetCommCodeDesc((MediaSize)allenum);
            }
            else if (myType == typeof(FontTypes))
            {
                CodeDesc = GetCommCodeDesc((FontTypes)allenum);
            }
            else if (myType == typeof(CommInterface))
            {
                CodeDesc = GetCommCodeDesc((CommInterface)allenum);
            }
            else if (myType == typeof(BarCodeInterface))
            {
                CodeDesc = GetCommCodeDesc((BarCodeInterface)allenum);
            }
            else if (myType == typeof(SerialFlowControl))
            {
                CodeDesc = GetCommCodeDesc((SerialFlowControl)allenum);
            }
            else if (myType == typeof(RullerPosition))
            {
                // RullerPosition here and RulerType a few branches later are distinct types and
                // are resolved independently.
                CodeDesc = GetCommCodeDesc((RullerPosition)allenum);
            }
            else if (myType == typeof(ProjectFileType))
            {
                CodeDesc = GetCommCodeDesc((ProjectFileType)allenum);
            }
            else if (myType == typeof(ParityType))
            {
                CodeDesc = GetCommCodeDesc((ParityType)allenum);
            }
            else if (myType == typeof(RulerType))
            {
                CodeDesc = GetCommCodeDesc((RulerType)allenum);
            }
            else if (myType == typeof(HAlign))
            {
                CodeDesc = GetCommCodeDesc((HAlign)allenum);
            }
            else if (myType == typeof(CharDataType))
            {
                CodeDesc = GetCommCodeDesc((CharDataType)allenum);
            }
            else if (myType == typeof(LineStyleMode))
            {
                CodeDesc = GetCommCodeDesc((LineStyleMode)allenum);
            }
            else if (myType == typeof(HatchType))
            {
                CodeDesc = GetCommCodeDesc((HatchType)allenum);
            }
            else if (myType == typeof(MaskMode))
            {
                CodeDesc = GetCommCodeDesc((MaskMode)allenum);
            }
            else if (myType == typeof(FillMode))
            {
                CodeDesc = GetCommCodeDesc((FillMode)allenum);
            }
            else if (myType == typeof(AnimationSpeed))
            {
                CodeDesc = GetCommCodeDesc((AnimationSpeed)allenum);
            }
            else if (myType == typeof(TranslateNumberType))
            {
                CodeDesc = GetCommCodeDesc((TranslateNumberType)allenum);
            }
            else if (myType == typeof(NumberValueType))
            {
                CodeDesc = GetCommCodeDesc((NumberValueType)allenum);
            }
            else if (myType == typeof(ClockDirection))
            {
                CodeDesc = GetCommCodeDesc((ClockDirection)allenum);
            }
            else if (myType == typeof(ImageLayoutMode))
            {
                CodeDesc = GetCommCodeDesc((ImageLayoutMode)allenum);
            }
            else if (myType == typeof(EndianType))
            {
                // EndianType and the later ByteSwapType are separate types, each with its own
                // branch.
                CodeDesc = GetCommCodeDesc((EndianType)allenum);
            }
            else if (myType == typeof(NumberTypes))
            {
                CodeDesc = GetCommCodeDesc((NumberTypes)allenum);
            }
            else if (myType == typeof(TranslateType))
            {
                CodeDesc = GetCommCodeDesc((TranslateType)allenum);
            }
            else if (myType == typeof(InterlockControlType))
            {
                CodeDesc = GetCommCodeDesc((InterlockControlType)allenum);
            }
            else if (myType == typeof(ActionProcessType))
            {
                CodeDesc = GetCommCodeDesc((ActionProcessType)allenum);
            }
            else if (myType == typeof(ScriptTermsType))
            {
                // ScriptTermsType and the later Script types, ScriptConditionType,
                // ScriptScheduleType and ScriptConditionLogicType, are distinct types that are
                // resolved independently.
                CodeDesc = GetCommCodeDesc((ScriptTermsType)allenum);
            }
            else if (myType == typeof(OperationTerms))
            {
                CodeDesc = GetCommCodeDesc((OperationTerms)allenum);
            }
            else if (myType == typeof(MarkingDirection))
            {
                CodeDesc = GetCommCodeDesc((MarkingDirection)allenum);
            }
            else if (myType == typeof(MarkingShape))
            {
                CodeDesc = GetCommCodeDesc((MarkingShape)allenum);
            }
            else if (myType == typeof(ByteSwapType))
            {
                CodeDesc = GetCommCodeDesc((ByteSwapType)allenum);
            }
            else if (myType == typeof(ScriptConditionType))
            {
                CodeDesc = GetCommCodeDesc((ScriptConditionType)allenum);
            }
            else if (myType == typeof(BitTriggerType))
            {
                CodeDesc = GetCommCodeDesc((BitTriggerType)allenum);
            }
            else if (myType == typeof(ScriptScheduleType))
            {
                CodeDesc = GetCommCodeDesc((ScriptScheduleType)allenum);
            }
            else if (myType == typeof(ScriptConditionLogicType))
            {
                // This is the final branch. A runtime type not matched by now skips to the return
                // with CodeDesc still empty. Adding a type therefore needs both a typed overload
                // and a branch in this chain.
                CodeDesc = GetCommCodeDesc((ScriptConditionLogicType)allenum);
            }

            // Returns the matched overload's text or the initial empty string. The overloads below
            // all start from an empty string and assign only literals, so for their types the
            // result is never null.
            return CodeDesc;
        }

        /// <summary>
        /// Describes a HwCommCode value. Every listed case breaks without assigning, and so does
        /// default, so every HwCommCode value, listed or not, returns the empty string. No branch
        /// of GetCommCodeDescFromObject tests for HwCommCode, so this method is reached only
        /// through a call typed as HwCommCode.
        /// </summary>
        public static string GetCommCodeDesc(HwCommCode code)
        {
            string CodeDesc = "";

            // The case labels pair SW/Sw-prefixed names with HW/Hw-prefixed names for the
            // download, password, file-transfer, upload and device-info steps. To give one code
            // text, assign CodeDesc before that case's break.
            switch (code)
            {
                case HwCommCode.SW_DownloadStart:
                    break;
                case HwCommCode.HW_DownloadStartResponse:
                    break;
                case HwCommCode.Sw_FileSendStart:
                    break;
                case HwCommCode.Hw_RequestPassword:
                    break;
                case HwCommCode.Sw_SendPassword:
                    break;
                case HwCommCode.Hw_PasswordValid:
                    break;
                case HwCommCode.Sw_ReadyToSend:
                    break;
                case HwCommCode.Hw_ReadyToReceive:
                    break;
                case HwCommCode.SW_SendFilePacket:
                    break;
                case HwCommCode.HW_SendFileAck:
                    break;
                case HwCommCode.SW_OneFileSendComplete:
                    break;
                case HwCommCode.Hw_OneFileReceiveComplete:
                    break;
                case HwCommCode.Sw_FileSendComplte:
                    break;
                case HwCommCode.Hw_FileReceiveComplte:
                    break;


                // Hw_ReadyToReceive_Ack is a separate label from Hw_ReadyToReceive above; both
                // break with nothing assigned.
                case HwCommCode.Hw_ReadyToReceive_Ack:

                    break;
                case HwCommCode.Sw_UploadStart:
                    break;
                case HwCommCode.HW_UploadStartResponse:
                    break;
                case HwCommCode.Sw_RequestFile:
                    break;

                // The four device-info labels, read and write requests and their responses, close
                // the list and also produce empty text.
                case HwCommCode.Sw_ReadDeviceInfo:
                    break;
                case HwCommCode.HW_ReadDeviceInfoResponse:
                    break;
                case HwCommCode.Sw_WriteDeviceInfo:
                    break;
                case HwCommCode.HW_WriteDeviceInfoResponse:
                    break;

                // default catches values that match no label. They get the same empty string as
                // the named codes.
                default: 
                    break;
            }

            return CodeDesc;
        }

        /// <summary>
        /// Each typed overload below follows one pattern: start from empty text, switch on the
        /// enum, and assign one literal per labelled member. There is no default, so a value
        /// outside the labels, such as one cast from an arbitrary integer, keeps the initial empty
        /// string.
        /// </summary>
        public static string GetCommCodeDesc(SystemLangFontTypes code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case SystemLangFontTypes.Vector:
                    CodeDesc = "";
                    break;
                case SystemLangFontTypes.Bitmap:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Three labelled members, all assigning the empty string, so the result does not tell
        /// Decimal, UnDecimal and BCD apart.
        /// </summary>
        public static string GetCommCodeDesc(NumberDataType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case NumberDataType.Decimal:
                    CodeDesc = "";
                    break;
                case NumberDataType.UnDecimal:
                    CodeDesc = "";
                    break;
                case NumberDataType.BCD:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Thirteen labels, A to M, each assigning the empty string. Every branch gives the same
        /// result, so the text cannot tell ranks apart.
        /// </summary>
        public static string GetCommCodeDesc(RankList code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case RankList.A:
                    CodeDesc = "";
                    break;
                case RankList.B:
                    CodeDesc = "";
                    break;
                case RankList.C:
                    CodeDesc = "";
                    break;
                case RankList.D:
                    CodeDesc = "";
                    break;
                case RankList.E:
                    CodeDesc = "";
                    break;
                case RankList.F:
                    CodeDesc = "";
                    break;
                case RankList.G:
                    CodeDesc = "";
                    break;
                case RankList.H:
                    CodeDesc = "";
                    break;
                case RankList.I:
                    CodeDesc = "";
                    break;
                case RankList.J:
                    CodeDesc = "";
                    break;
                case RankList.K:
                    CodeDesc = "";
                    break;
                case RankList.L:
                    CodeDesc = "";
                    break;
                case RankList.M:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Two labels, LefttoRight and ToptoBottom, both giving the empty string.
        /// </summary>
        public static string GetCommCodeDesc(TableSort code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case TableSort.LefttoRight:
                    CodeDesc = "";
                    break;
                case TableSort.ToptoBottom:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// None, Slow, Normal and Fast each assign empty text, so the string is the same for every
        /// blink speed, None included.
        /// </summary>
        public static string GetCommCodeDesc(ConditionBlinkSpeed code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case ConditionBlinkSpeed.None:
                    CodeDesc = "";
                    break;
                case ConditionBlinkSpeed.Slow:
                    CodeDesc = "";
                    break;
                case ConditionBlinkSpeed.Normal:
                    CodeDesc = "";
                    break;
                case ConditionBlinkSpeed.Fast:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Three labels, None, Repair and NoneRepair; all return empty text.
        /// </summary>
        public static string GetCommCodeDesc(LogAlramRepairTypes code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case LogAlramRepairTypes.None:
                    CodeDesc = "";
                    break;
                case LogAlramRepairTypes.Repair:
                    CodeDesc = "";
                    break;
                case LogAlramRepairTypes.NoneRepair:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Directness and Condition both assign the empty string.
        /// </summary>
        public static string GetCommCodeDesc(WordMessageSelected code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case WordMessageSelected.Directness:
                    CodeDesc = "";
                    break;
                case WordMessageSelected.Condition:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

       
        /// <summary>
        /// Four fill directions, one for each ordering of top/bottom and left/right; each yields
        /// the empty string.
        /// </summary>
        public static string GetCommCodeDesc(BarGraphFillDirection code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case BarGraphFillDirection.UpDown:
                    CodeDesc = "";
                    break;
                case BarGraphFillDirection.DownUp:
                    CodeDesc = "";
                    break;
                case BarGraphFillDirection.LeftRight:
                    CodeDesc = "";
                    break;
                case BarGraphFillDirection.RightLeft:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// The ascii and unicode member names are lower-case as declared; both yield empty text.
        /// </summary>
        public static string GetCommCodeDesc(TextInputType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case TextInputType.ascii:
                    CodeDesc = "";
                    break;
                case TextInputType.unicode:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Size16 and Size32 both yield the empty string.
        /// </summary>
        public static string GetCommCodeDesc(RealTrend_AddressSize code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case RealTrend_AddressSize.Size16:
                    CodeDesc = "";
                    break;
                case RealTrend_AddressSize.Size32:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Rectangle and Elipse are the member names as declared; both yield empty text.
        /// </summary>
        public static string GetCommCodeDesc(StatisticsGraphType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case StatisticsGraphType.Rectangle:
                    CodeDesc = "";
                    break;
                case StatisticsGraphType.Elipse:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// XY and OnlyY both return empty text.
        /// </summary>
        public static string GetCommCodeDesc(DistributeGraphType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case DistributeGraphType.XY:
                    CodeDesc = "";
                    break;
                case DistributeGraphType.OnlyY:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Line and DotLine both return empty text.
        /// </summary>
        public static string GetCommCodeDesc(DistributeGraphLineType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case DistributeGraphLineType.Line:
                    CodeDesc = "";
                    break;
                case DistributeGraphLineType.DotLine:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Six members, three outline shapes and their Fill variants; all return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(DistributeGraphPointType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case DistributeGraphPointType.Ellipse:
                    CodeDesc = "";
                    break;
                case DistributeGraphPointType.Rectangle:
                    CodeDesc = "";
                    break;
                case DistributeGraphPointType.Triangle:
                    CodeDesc = "";
                    break;
                case DistributeGraphPointType.FillEllipse:
                    CodeDesc = "";
                    break;
                case DistributeGraphPointType.FillRectangle:
                    CodeDesc = "";
                    break;
                case DistributeGraphPointType.FillTriangle:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Five date layouts, from YYYYMMDD to MMDD. Each returns the empty string, so the text
        /// does not show which format was chosen.
        /// </summary>
        public static string GetCommCodeDesc(DisplayDateType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case DisplayDateType.YYYYMMDD:
                    CodeDesc = "";
                    break;
                case DisplayDateType.YYMMDD:
                    CodeDesc = "";
                    break;
                case DisplayDateType.MMDDYYYY:
                    CodeDesc = "";
                    break;
                case DisplayDateType.MMDDYY:
                    CodeDesc = "";
                    break;
                case DisplayDateType.MMDD:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// There is no switch and the argument is never read, so every TimeType value, named or
        /// not, returns the empty string.
        /// </summary>
        public static string GetCommCodeDesc(TimeType code)
        {
            string CodeDesc = "";

            return CodeDesc;
        }

        /// <summary>
        /// DateandTime, Date and Time all assign the empty string.
        /// </summary>
        public static string GetCommCodeDesc(DisplayDateTimeType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case DisplayDateTimeType.DateandTime:
                    CodeDesc = "";
                    break;
                case DisplayDateTimeType.Date:
                    CodeDesc = "";
                    break;
                case DisplayDateTimeType.Time:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Five labels, from TopLeft to BottomLeft; all yield empty text.
        /// </summary>
        public static string GetCommCodeDesc(WindowsAlign code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case WindowsAlign.TopLeft:
                    CodeDesc = "";
                    break;
                case WindowsAlign.Center:
                    CodeDesc = "";
                    break;
                case WindowsAlign.TopRight:
                    CodeDesc = "";
                    break;
                case WindowsAlign.BottomRight:
                    CodeDesc = "";
                    break;
                case WindowsAlign.BottomLeft:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// TCPIP and UDP both return empty text.
        /// </summary>
        public static string GetCommCodeDesc(EthernetTypes code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case EthernetTypes.TCPIP:
                    CodeDesc = "";
                    break;
                case EthernetTypes.UDP:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// None, Top and Bottom all return the empty string.
        /// </summary>
        public static string GetCommCodeDesc(SnapPosType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case SnapPosType.None:
                    CodeDesc = "";
                    break;
                case SnapPosType.Top:
                    CodeDesc = "";
                    break;
                case SnapPosType.Bottom:
                    CodeDesc = "";
                    break;   
            }
            return CodeDesc;
        }


        /// <summary>
        /// Five labels, Local, CF, USB, FTP and MicroSD; each returns empty text.
        /// </summary>
        public static string GetCommCodeDesc(SoundTypes code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case SoundTypes.Local:
                    CodeDesc = "";
                    break;
                case SoundTypes.CF:
                    CodeDesc = "";
                    break;
                case SoundTypes.USB:
                    CodeDesc = "";
                    break;
                case SoundTypes.FTP:
                    CodeDesc = "";
                    break;
                case SoundTypes.MicroSD:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Restart and Continue both assign the empty string.
        /// </summary>
        public static string GetCommCodeDesc(FlowMegTypes code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case FlowMegTypes.Restart:
                    CodeDesc = "";
                    break;
                case FlowMegTypes.Continue:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// Top, Center and Bottom all return empty text.
        /// </summary>
        public static string GetCommCodeDesc(FlowDirects code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case FlowDirects.Top:
                    CodeDesc = "";
                    break;
                case FlowDirects.Center:
                    CodeDesc = "";
                    break;
                case FlowDirects.Bottom:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// None, Beep and Custom all return empty text. The only sound-related text in this group
        /// comes from the AlramSoundIndexTypes overload below.
        /// </summary>
        public static string GetCommCodeDesc(AlramSoundType code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case AlramSoundType.None:
                    CodeDesc = "";
                    break;
                case AlramSoundType.Beep:
                    CodeDesc = "";
                    break;
                case AlramSoundType.Custom:
                    CodeDesc = "";
                    break;
            }
            return CodeDesc;
        }

        /// <summary>
        /// The only overload here whose cases assign non-empty text: a Korean-language sentence for
        /// each of Direct and Device. Any other value returns the empty string.
        /// </summary>
        public static string GetCommCodeDesc(AlramSoundIndexTypes code)
        {
            string CodeDesc = "";
            switch (code)
            {
                case AlramSoundIndexTypes.Direct:
                    // The literal for Direct is returned as written. It is not looked up in any
                    // resource here, so showing another language means changing this literal.
                    CodeDesc = "사용자가 등록한 소리 목록 파일을 직접 입력합니다.";
                    break;
                case AlramSoundIndexTypes.Device:
                    // The literal for Device. Together with Direct, these are the only two values
                    // here that yield distinguishable text.
                    CodeDesc = "사용자가 등록한 인덱스 번호를 워드 디바이스 값을 읽어서 처리";
                    break;
            }
            // Returns one of the two literals for a labelled member, or the initial empty string
            // for any other value.
            return CodeDesc;
        }
    }
}
