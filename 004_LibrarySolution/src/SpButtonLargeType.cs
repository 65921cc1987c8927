using ProtoBuf;
using System;

namespace LibrarySolution
{
	/// <summary>
	/// Values appear to group in blocks of 16, for example 16/17, 32 to 34, 48, and 64/65. The
	/// member order does not follow the numbers: LoggingTable is 33 and LogginTrend is 32.
	/// </summary>
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum SpButtonLargeType
	{
		[ProtoEnum]
		HistoryExplore = 16,
		[ProtoEnum]
		AlrarmExplore = 17,
		[ProtoEnum]
		LoggingTable = 33,
		[ProtoEnum]
		LogginTrend = 32,
		[ProtoEnum]
		SystemLoggingTable = 34,
		[ProtoEnum]
		RecipeEditor = 48,
		[ProtoEnum]
		FileManager = 64,
		[ProtoEnum]
		FileList = 65,
		[ProtoEnum]
		Multimedia = 80,
		[ProtoEnum]
		Another = 160,
		[ProtoEnum]
		ControlKey = 176,
		[ProtoEnum]
		ALRAMEXPLORE = 177,
		[ProtoEnum]
		AlarmExplorer = 178,
		[ProtoEnum]
		AlrarmExplorer = 179,
		[ProtoEnum]
		ControlKeyCommand = 180,
		[ProtoEnum]
		GraphicAlarmExplorer = 181,
		[ProtoEnum]
		GraphicFileList = 182,
		[ProtoEnum]
		GraphicFileManager = 183,
		[ProtoEnum]
		GraphicLogAlarm = 184,
		[ProtoEnum]
		GraphicLogTable = 185,
		[ProtoEnum]
		GraphicLoggingTrend = 186,
		[ProtoEnum]
		GraphicMultimedia = 187,
		[ProtoEnum]
		GraphicRecipeListEdit = 188,
		[ProtoEnum]
		GraphicSystemLoggingTable = 189,
		[ProtoEnum]
		GraphicUserChangePassword = 190,
		[ProtoEnum]
		GraphicUserManage = 191,
		[ProtoEnum]
		HistoryAlarm = 192,
		[ProtoEnum]
		HistoryExplorer = 193,
		[ProtoEnum]
		LanguageChange = 194,
		[ProtoEnum]
		LoggingTrend = 195,
		[ProtoEnum]
		NetMultimediaGraphic = 196,
		[ProtoEnum]
		NetProjectAlarmExplorerGraphic = 197,
		[ProtoEnum]
		NetProjectFileListGraphic = 198,
		[ProtoEnum]
		NetProjectFileManagerGraphic = 199,
		[ProtoEnum]
		NetProjectLogAlarmGraphic = 200,
		[ProtoEnum]
		NetProjectLogTableGraphic = 201,
		[ProtoEnum]
		NetProjectLoggingTrendGraphic = 202,
		[ProtoEnum]
		NetProjectSystemLoggingTableGraphic = 203,
		[ProtoEnum]
		NetRecipeListEditGraphic = 204,
		[ProtoEnum]
		Object = 205,
		[ProtoEnum]
		OutputLogtable = 206,
		[ProtoEnum]
		OutputSystemLogtable = 207,
		[ProtoEnum]
		Screen48 = 208,
		[ProtoEnum]
		SpButtonLargeType33_80x150 = 209,
		[ProtoEnum]
		Special_002 = 210,
		[ProtoEnum]
		Std_Key_Ascii_04 = 211,
		[ProtoEnum]
		Type_ControlSwitch = 212,
		[ProtoEnum]
		xWindows = 213
	}
}
