/*
 * Numeric identifiers for structure kinds, where no two members share a value. Members are
 * declared in loose topical groups rather than in numeric order. Most values sit in blocks between
 * 0xa801 and 0xa9e5, and a few lie well below: 0x8c, 0x172, the communication blocks at 0x7d0 and
 * 0x1b5e, 0x1770, 0x1f40 and 0x270d–0x270f. Enum.GetValues returns the members sorted by value, so
 * OffsetInfo (0x8c) comes first and ScriptScheduleCondition (0xa9e5) comes last.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum StructIDEnum
	{
		/// <summary>
		/// Values reach above 0x7FFF, so they fit int or ushort but not short: an unchecked cast of
		/// 0xa801 (43009) to short gives -22527.
		/// </summary>
		[ProtoEnum]
		OffsetInfo = 0x8c,
		[ProtoEnum]
		RefComSetting = 0xa9cc,
		[ProtoEnum]
		ReferenceObjectinfo = 0xa9cd,
		[ProtoEnum]
		ReferenceScreen = 0xa9ce,
		/// <summary>
		/// RulerSetting and the animation members after it climb to 0xa9ab. Lower values such as
		/// PlcElementInfo (0xa963) and AddressExtend (0xa964) are declared among them.
		/// </summary>
		[ProtoEnum]
		RulerSetting = 0xa99e,
		[ProtoEnum]
		PlcElementInfo = 0xa963,
		[ProtoEnum]
		AnimaionLayer = 0xa99f,
		[ProtoEnum]
		MoveAnimation = 0xa9a0,
		[ProtoEnum]
		AnimationMovePointInfo = 0xa9a1,
		[ProtoEnum]
		AnimationRotateAngleinfo = 0xa9a2,
		[ProtoEnum]
		RotateAnimation = 0xa9a3,
		[ProtoEnum]
		AnimationConditionInfo = 0xa9a4,
		[ProtoEnum]
		AddressExtend = 0xa964,
		/// <summary>
		/// Despite the Graphic prefix, this sits at 0xa9a5, outside the 0xa8fa–0xa935 block that
		/// holds most Graphic members. GraphicRuler, GraphicDiagram and GraphicsLayer are also
		/// outside it, so a name prefix does not imply a range.
		/// </summary>
		[ProtoEnum]
		GraphicNumberDisplayConditions = 0xa9a5,
		[ProtoEnum]
		TrendAxisInfo = 0xa9a6,
		[ProtoEnum]
		TableHeaderSetting = 0xa9a7,
		[ProtoEnum]
		RecipeTableSetting = 0xa9a8,
		[ProtoEnum]
		DateTimeDisplayInfo = 0xa9a9,
		[ProtoEnum]
		MaskSetting = 0xa9aa,
		[ProtoEnum]
		GraphicRuler = 0xa9ab,
		/// <summary>
		/// At 0x172 (370) this is one of the few values below 0xa801, so a check limited to the
		/// 0xa8xx–0xa9xx range would not match it.
		/// </summary>
		[ProtoEnum]
		OtherSetting = 0x172,
		[ProtoEnum]
		GraphicDiagram = 0xa9ac,
		[ProtoEnum]
		NameValueData = 0xa9ad,
		[ProtoEnum]
		ViewOption = 0xa9ae,
		[ProtoEnum]
		ConfigInfo = 0xa9af,
		[ProtoEnum]
		ObjectLibrary = 0xa9b0,
		[ProtoEnum]
		ObjectLibraryInfo = 0xa9b1,
		[ProtoEnum]
		ObjectLibraryTreeview = 0xa9b2,
		[ProtoEnum]
		ObjTreeviewitem = 0xa9b3,
		[ProtoEnum]
		SystemTagData = 0xa9b4,
		[ProtoEnum]
		Screeninfo = 0xa9b5,
		[ProtoEnum]
		ScreenDetailinfo = 0xa9b6,
		[ProtoEnum]
		FirmwareHeader = 0xa9b7,
		[ProtoEnum]
		MachineInfo = 0xa9b8,
		/// <summary>
		/// Skips the unused range 0xa9b9–0xa9c8. RefComSetting and its two neighbours
		/// (0xa9cc–0xa9ce) complete this reference group, and 0xa9ca–0xa9cb have no member.
		/// </summary>
		[ProtoEnum]
		ReferenceStruct = 0xa9c9,
		/// <summary>
		/// Project, device and setting members rise from 0xa801 to 0xa89c with gaps; for example,
		/// 0xa804–0xa809 are unused. A new member needs an unused number, because a repeated one
		/// becomes an alias that cannot be told apart by value.
		/// </summary>
		[ProtoEnum]
		ProjectData = 0xa801,
		[ProtoEnum]
		DeviceCommInfo = 0xa802,
		[ProtoEnum]
		DeviceDetailInfo = 0xa803,
		[ProtoEnum]
		ModelSetting = 0xa80a,
		[ProtoEnum]
		DeviceCommconf = 0xa814,
		[ProtoEnum]
		DeviceSetting = 0xa815,
		[ProtoEnum]
		DeviceSettingCommInfo = 0xa816,
		[ProtoEnum]
		SerialSetting = 0xa817,
		[ProtoEnum]
		CommSetting = 0xa818,
		[ProtoEnum]
		DeviceSerialSetting = 0xa819,
		[ProtoEnum]
		DeviceEthernetSetting = 0xa81a,
		[ProtoEnum]
		DeviceEthernetMirrorSetting = 0xa81b,
		[ProtoEnum]
		LinkAddressSetting = 0xa81f,
		[ProtoEnum]
		LinkItem = 0xa820,
		[ProtoEnum]
		FlowAlarmSetting = 0xa823,
		[ProtoEnum]
		FlowAlarmItem = 0xa824,
		[ProtoEnum]
		FlowAlarmSound = 0xa825,
		[ProtoEnum]
		HistoryAlarmGroup = 0xa829,
		[ProtoEnum]
		HistoryAlarmItem = 0xa82a,
		[ProtoEnum]
		HistoryAlarmList = 0xa82b,
		[ProtoEnum]
		HistoryAlarmSetting = 0xa82c,
		[ProtoEnum]
		Scheduler = 0xa82e,
		[ProtoEnum]
		SchedulerItem = 0xa82f,
		[ProtoEnum]
		SchedulerRun = 0xa830,
		/// <summary>
		/// RecipeSetting and RecipeItem (0xa833–0xa834) lie apart from RecipeData (0xa91e) and
		/// RecipeTableSetting (0xa9a7), so related names do not share a block.
		/// </summary>
		[ProtoEnum]
		RecipeSetting = 0xa833,
		[ProtoEnum]
		RecipeItem = 0xa834,
		[ProtoEnum]
		LogSetting = 0xa838,
		[ProtoEnum]
		LoggingDefaultSetting = 0xa839,
		[ProtoEnum]
		LoggingSetting = 0xa83a,
		[ProtoEnum]
		LoggingBackSetting = 0xa83b,
		[ProtoEnum]
		LoggingBufferInfo = 0xa83c,
		[ProtoEnum]
		LoggingBufferSetting = 0xa83d,
		[ProtoEnum]
		LoggingItem = 0xa83e,
		[ProtoEnum]
		LoggingItemBackup = 0xa83f,
		[ProtoEnum]
		SystemLogSetting = 0xa842,
		[ProtoEnum]
		TagDataList = 0xa847,
		[ProtoEnum]
		TagData = 0xa848,
		[ProtoEnum]
		TagDataSubItem = 0xa849,
		[ProtoEnum]
		SoundInfo = 0xa84c,
		[ProtoEnum]
		SoundInfoItem = 0xa84d,
		/// <summary>
		/// The script data members are 0xa851–0xa853. The script condition members declared right
		/// after them jump to 0xa9e3–0xa9e5, the largest values in the enum.
		/// </summary>
		[ProtoEnum]
		ScriptData = 0xa851,
		[ProtoEnum]
		ScriptDataInfos = 0xa852,
		[ProtoEnum]
		ScriptDatainfo = 0xa853,
		[ProtoEnum]
		ScriptCondition = 0xa9e3,
		[ProtoEnum]
		ScriptBitCondition = 0xa9e4,
		[ProtoEnum]
		ScriptScheduleCondition = 0xa9e5,
		[ProtoEnum]
		ResouceTable = 0xa85b,
		[ProtoEnum]
		ResourceSetting = 0xa85c,
		[ProtoEnum]
		ResourceItem = 0xa85d,
		[ProtoEnum]
		ResourceItemSub = 0xa85e,
		[ProtoEnum]
		LanguageInfo = 0xa85f,
		[ProtoEnum]
		ProjectDataComm = 0xa864,
		[ProtoEnum]
		ProjectInfo = 0xa865,
		[ProtoEnum]
		ProjectScreen = 0xa866,
		[ProtoEnum]
		AuthSetting = 0xa86a,
		[ProtoEnum]
		AuthDatas = 0xa86b,
		[ProtoEnum]
		UserData = 0xa86c,
		[ProtoEnum]
		SystemAuthRank = 0xa86d,
		[ProtoEnum]
		KeyWindowSetting = 0xa86f,
		[ProtoEnum]
		ResourceTableSetting = 0xa874,
		[ProtoEnum]
		DeviceSaveSetting = 0xa879,
		[ProtoEnum]
		GlobalScriptSetting = 0xa87e,
		[ProtoEnum]
		FTPSetting = 0xa883,
		[ProtoEnum]
		MailSetting = 0xa884,
		[ProtoEnum]
		HttpSetting = 0xa885,
		[ProtoEnum]
		BarCodeSetting = 0xa888,
		[ProtoEnum]
		SerialBarCodeSetting = 0xa88d,
		[ProtoEnum]
		USBBarCodeSetting = 0xa892,
		[ProtoEnum]
		AuxiliarySetting = 0xa897,
		[ProtoEnum]
		SystemLangInfo = 0xa89c,
		/// <summary>
		/// ScreenData (0xa8c8) stands alone. The Draw members that follow fill 0xa8d2 to 0xa8df
		/// contiguously, one value each for fourteen members.
		/// </summary>
		[ProtoEnum]
		ScreenData = 0xa8c8,
		[ProtoEnum]
		DrawLine = 0xa8d2,
		[ProtoEnum]
		DrawMultiLine = 0xa8d3,
		[ProtoEnum]
		DrawRectangle = 0xa8d4,
		[ProtoEnum]
		DrawRoundRectangle = 0xa8d5,
		[ProtoEnum]
		DrawPolygon = 0xa8d6,
		[ProtoEnum]
		DrawCircle = 0xa8d7,
		[ProtoEnum]
		DrawFan = 0xa8d8,
		[ProtoEnum]
		DrawChord = 0xa8d9,
		[ProtoEnum]
		DrawArc = 0xa8da,
		[ProtoEnum]
		DrawRectRuler = 0xa8db,
		[ProtoEnum]
		DrawEllipseRuler = 0xa8dc,
		[ProtoEnum]
		DrawEllipseHalfRuler = 0xa8dd,
		[ProtoEnum]
		DrawImage = 0xa8de,
		[ProtoEnum]
		DrawText = 0xa8df,
		/// <summary>
		/// From here to GraphicPointMove the values rise by one at each step, 0xa8fa to 0xa935, for
		/// sixty members. Non-Graphic entries such as NLampCondtion, RecipeData and PlayList are
		/// among them.
		/// </summary>
		[ProtoEnum]
		GraphicBitLamp = 0xa8fa,
		[ProtoEnum]
		GraphicWordLamp = 0xa8fb,
		[ProtoEnum]
		GraphicNLamp = 0xa8fc,
		[ProtoEnum]
		NLampCondtion = 0xa8fd,
		[ProtoEnum]
		GraphicBitSwitch = 0xa8fe,
		[ProtoEnum]
		GraphicWordSwitch = 0xa8ff,
		[ProtoEnum]
		GraphicScreenChangeSw = 0xa900,
		[ProtoEnum]
		GraphicSpecial = 0xa901,
		[ProtoEnum]
		GraphicMultiSwitch = 0xa902,
		[ProtoEnum]
		GraphicNumberInput = 0xa903,
		[ProtoEnum]
		GraphicNumberDisplay = 0xa904,
		[ProtoEnum]
		GraphicASCIIInput = 0xa905,
		[ProtoEnum]
		GraphicASCIIDisplay = 0xa906,
		[ProtoEnum]
		GraphicBitWindows = 0xa907,
		[ProtoEnum]
		GraphicWordWindows = 0xa908,
		[ProtoEnum]
		WordWindowsConditionInfo = 0xa909,
		[ProtoEnum]
		GraphicBitMeg = 0xa90a,
		[ProtoEnum]
		GraphicWordMeg = 0xa90b,
		[ProtoEnum]
		GraphicWordMegConditions = 0xa90c,
		[ProtoEnum]
		GraphicPanelRect = 0xa90d,
		[ProtoEnum]
		GraphicPie = 0xa90e,
		[ProtoEnum]
		GraphicPanelCircle = 0xa90f,
		[ProtoEnum]
		GraphicStatisticsGraph = 0xa910,
		[ProtoEnum]
		GraphicStatisticsValueinfo = 0xa911,
		[ProtoEnum]
		GraphicRealTrend = 0xa912,
		[ProtoEnum]
		GraphicRealTrendAddressInfo = 0xa913,
		[ProtoEnum]
		GraphicRealTrendRefLineInfo = 0xa914,
		[ProtoEnum]
		GraphicLoggingTrend = 0xa915,
		[ProtoEnum]
		GraphicLoggingAddressInfo = 0xa916,
		[ProtoEnum]
		GraphicRealDistribution = 0xa917,
		[ProtoEnum]
		GraphicRealDistributionInfo = 0xa918,
		[ProtoEnum]
		GraphicLoggingDistribution = 0xa919,
		[ProtoEnum]
		GraphicLoggingDistributionInfo = 0xa91a,
		[ProtoEnum]
		GraphicDigitalClock = 0xa91b,
		[ProtoEnum]
		GraphicAnalogClock = 0xa91c,
		[ProtoEnum]
		GraphicRecipeListEdit = 0xa91d,
		[ProtoEnum]
		RecipeData = 0xa91e,
		[ProtoEnum]
		GraphicLogTable = 0xa91f,
		[ProtoEnum]
		LogTableSetting = 0xa920,
		[ProtoEnum]
		LogTableNumberDisplay = 0xa921,
		[ProtoEnum]
		GraphicSystemLoggingTable = 0xa922,
		[ProtoEnum]
		SystemLogTableSetting = 0xa923,
		/// <summary>
		/// Several names here also exist in SpButtonLargeType with unrelated values; this one is
		/// 0xa924 here and 17 there. A cast between the two enums keeps the number, not the name.
		/// </summary>
		[ProtoEnum]
		GraphicAlarmExplorer = 0xa924,
		[ProtoEnum]
		AlarmExplorerTableSetting = 0xa925,
		[ProtoEnum]
		GraphicLogAlarm = 0xa926,
		[ProtoEnum]
		LogAlarmTabSetting = 0xa927,
		[ProtoEnum]
		GraphicMultimedia = 0xa928,
		[ProtoEnum]
		MultimediaMovieInfo = 0xa929,
		[ProtoEnum]
		MultimediaItems = 0xa92a,
		[ProtoEnum]
		PlayList = 0xa92b,
		[ProtoEnum]
		MultimediaVideo = 0xa92c,
		[ProtoEnum]
		MultimediaRecordInfo = 0xa92d,
		[ProtoEnum]
		MultimediaTitleBarInfo = 0xa92e,
		[ProtoEnum]
		GraphicTableList = 0xa92f,
		[ProtoEnum]
		GraphicTableListEditor = 0xa930,
		[ProtoEnum]
		GraphicFileList = 0xa931,
		[ProtoEnum]
		GraphicFileManager = 0xa932,
		[ProtoEnum]
		GraphicOptionList = 0xa933,
		[ProtoEnum]
		OptionListDataListInfo = 0xa934,
		[ProtoEnum]
		GraphicPointMove = 0xa935,
		/// <summary>
		/// The address and common-setting members run from 0xa95e to 0xa99b. 0xa97c, between
		/// BitFunction and SpecialButton, has no member.
		/// </summary>
		[ProtoEnum]
		StructAddress = 0xa95e,
		[ProtoEnum]
		DBAddress = 0xa95f,
		[ProtoEnum]
		DeviceAddress = 0xa960,
		[ProtoEnum]
		AddressData = 0xa961,
		[ProtoEnum]
		PLCDeviceInfo = 0xa962,
		[ProtoEnum]
		BitmapData = 0xa965,
		[ProtoEnum]
		BitmapFontDisplay = 0xa966,
		[ProtoEnum]
		BitmapFontData = 0xa967,
		[ProtoEnum]
		VectorFontDisplay = 0xa968,
		[ProtoEnum]
		VectorFontData = 0xa969,
		[ProtoEnum]
		LoggingCondition = 0xa96a,
		[ProtoEnum]
		LoggingCyclicCondition = 0xa96b,
		[ProtoEnum]
		LoggingCyclicDevice = 0xa96c,
		[ProtoEnum]
		LoggingCyclicTime = 0xa96d,
		[ProtoEnum]
		AddressTransDisplayer = 0xa96e,
		[ProtoEnum]
		AddressLineData = 0xa96f,
		[ProtoEnum]
		LinePointSetting = 0xa970,
		[ProtoEnum]
		NumberAreaLineData = 0xa971,
		[ProtoEnum]
		NumberAreaValue = 0xa972,
		[ProtoEnum]
		NumberData = 0xa973,
		[ProtoEnum]
		NumberDisplayer = 0xa974,
		[ProtoEnum]
		NumberExpressionType = 0xa975,
		[ProtoEnum]
		NumberLineData = 0xa976,
		[ProtoEnum]
		NumberTranser = 0xa977,
		/// <summary>
		/// Unrelated to SpecialFunctionType.SpecialFunction, which is 0; only the name is shared.
		/// </summary>
		[ProtoEnum]
		SpecialFunction = 0xa978,
		[ProtoEnum]
		BoolCondition = 0xa979,
		[ProtoEnum]
		FunctionObjectSetting = 0xa97a,
		[ProtoEnum]
		BitFunction = 0xa97b,
		[ProtoEnum]
		SpecialButton = 0xa97d,
		[ProtoEnum]
		BoolConditionList = 0xa97e,
		[ProtoEnum]
		CommonSetting = 0xa97f,
		[ProtoEnum]
		ObjectAuth = 0xa980,
		[ProtoEnum]
		OffsetControl = 0xa981,
		[ProtoEnum]
		PointSetting = 0xa982,
		[ProtoEnum]
		VisibleControl = 0xa983,
		[ProtoEnum]
		LineSetting = 0xa984,
		[ProtoEnum]
		BlinkSetting = 0xa985,
		[ProtoEnum]
		EnableControl = 0xa986,
		[ProtoEnum]
		CharData = 0xa987,
		[ProtoEnum]
		CommonEffect = 0xa988,
		[ProtoEnum]
		FillSetting = 0xa989,
		[ProtoEnum]
		ClickOption = 0xa98a,
		[ProtoEnum]
		CharDisplay = 0xa98b,
		[ProtoEnum]
		CharSetting = 0xa98c,
		[ProtoEnum]
		DisplayCondition = 0xa98d,
		[ProtoEnum]
		GraphicsLayer = 0xa98e,
		[ProtoEnum]
		KeypadSetting = 0xa98f,
		[ProtoEnum]
		PatternSetting = 0xa990,
		[ProtoEnum]
		ShadowSetting = 0xa991,
		[ProtoEnum]
		TableLogging = 0xa992,
		[ProtoEnum]
		TableSetting = 0xa993,
		[ProtoEnum]
		TimeDataTableList = 0xa994,
		[ProtoEnum]
		TimeJumpSetting = 0xa995,
		[ProtoEnum]
		AngleInfo = 0xa996,
		[ProtoEnum]
		MultiBitInfo = 0xa997,
		[ProtoEnum]
		ScreenChangeFunction = 0xa998,
		[ProtoEnum]
		WordFunction = 0xa999,
		[ProtoEnum]
		WordWindowSetting = 0xa99a,
		[ProtoEnum]
		BitWindowSetting = 0xa99b,
		/// <summary>
		/// 0xa9d5–0xa9d6 carry more bitmap font members, far from BitmapFontData (0xa967).
		/// </summary>
		[ProtoEnum]
		BitmapFontinfo = 0xa9d5,
		[ProtoEnum]
		BitmapFontSubItem = 0xa9d6,
		/// <summary>
		/// 0x270d–0x270f are 9997–9999 in decimal, and TestData and PLCData below are 6000 and
		/// 8000. An integer view of these values in logs or stored data shows these decimal forms
		/// rather than hex.
		/// </summary>
		[ProtoEnum]
		VersionRoot = 0x270d,
		[ProtoEnum]
		VersionParent = 0x270e,
		[ProtoEnum]
		VersionTest = 0x270f,
		/// <summary>
		/// Declared before ReferencePLC (0xa9de) and RefPLCComSetting (0xa9df) though larger than
		/// both; 0xa9e1 has no member.
		/// </summary>
		[ProtoEnum]
		SystemDeviceData = 0xa9e0,
		[ProtoEnum]
		SystemDeviceDataSubitem = 0xa9e2,
		[ProtoEnum]
		ReferencePLC = 0xa9de,
		[ProtoEnum]
		RefPLCComSetting = 0xa9df,
		[ProtoEnum]
		TestData = 0x1770,
		[ProtoEnum]
		PLCData = 0x1f40,
		/// <summary>
		/// The sixteen members from here to Comm_Hw_ReadyToReceive_Ack fill 0x7d0–0x7df (2000–2015)
		/// with no gaps. CommandResult (0x7dc) is among them despite lacking the Comm_ prefix.
		/// </summary>
		[ProtoEnum]
		Comm_FileReceiveComplte = 0x7d0,
		[ProtoEnum]
		Comm_FileSendComplte = 0x7d1,
		[ProtoEnum]
		Comm_HW_DownloadStartResponse = 0x7d2,
		[ProtoEnum]
		Comm_Hw_OneFileReceiveComplete = 0x7d3,
		[ProtoEnum]
		Comm_Hw_ReadyToReceive = 0x7d4,
		[ProtoEnum]
		Comm_Hw_RequestPassword = 0x7d5,
		[ProtoEnum]
		Comm_HW_SendFileAck = 0x7d6,
		[ProtoEnum]
		Comm_PasswordValid = 0x7d7,
		[ProtoEnum]
		Comm_ReadyToSend = 0x7d8,
		[ProtoEnum]
		Comm_SendPassword = 0x7d9,
		[ProtoEnum]
		Comm_Sw_FileSendStart = 0x7da,
		[ProtoEnum]
		Comm_SW_SendFilePacket = 0x7db,
		[ProtoEnum]
		CommandResult = 0x7dc,
		[ProtoEnum]
		Comm_SW_DownloadStart = 0x7dd,
		[ProtoEnum]
		Comm_SW_OneFileSendComplete = 0x7de,
		[ProtoEnum]
		Comm_Hw_ReadyToReceive_Ack = 0x7df,
		/// <summary>
		/// A second communication block fills 0x1b5e–0x1b64 (7006–7012) with seven consecutive
		/// values.
		/// </summary>
		[ProtoEnum]
		Comm_Sw_UploadStart = 0x1b5e,
		[ProtoEnum]
		Comm_HW_UploadStartResponse = 0x1b5f,
		[ProtoEnum]
		Comm_Sw_RequestFile = 0x1b60,
		[ProtoEnum]
		Comm_Sw_ReadDeviceInfo = 0x1b61,
		[ProtoEnum]
		Comm_HW_ReadDeviceInfoResponse = 0x1b62,
		[ProtoEnum]
		Comm_Sw_WriteDeviceInfo = 0x1b63,
		/// <summary>
		/// This is the top of the upload block at 0x1b64; the largest value in the enum is still
		/// ScriptScheduleCondition (0xa9e5).
		/// </summary>
		[ProtoEnum]
		Comm_HW_WriteDeviceInfoResponse = 0x1b64
	}
}
