/*
 * Large special-button kinds with fifteen distinct values; most later members are aliases of
 * earlier ones. Enum.Parse accepts any alias, but ToString on a shared value may return any of its
 * names, so compare values rather than name strings. Two aliases of one value cannot both be case
 * labels in a switch.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum SpButtonLargeType
	{
		/// <summary>
		/// Values cluster by sixteens: 16–17, 32–34, 48, 64–65, 80, 160 and 176, with 190–210 among
		/// the later members.
		/// </summary>
		[ProtoEnum]
		HistoryExplore = 16,
		[ProtoEnum]
		AlrarmExplore = 17,
		/// <summary>
		/// Declared before LogginTrend (32) but numerically larger; Enum.GetValues lists members by
		/// value, not by declaration order.
		/// </summary>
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
		/// <summary>
		/// With the later aliases, six names share the value 17, and Enum.GetValues yields 17 once
		/// per name.
		/// </summary>
		[ProtoEnum]
		ALRAMEXPLORE = AlrarmExplore,
		[ProtoEnum]
		AlarmExplorer = AlrarmExplore,
		[ProtoEnum]
		AlrarmExplorer = AlrarmExplore,
		[ProtoEnum]
		ControlKeyCommand = ControlKey,
		[ProtoEnum]
		GraphicAlarmExplorer = AlrarmExplore,
		[ProtoEnum]
		GraphicFileList = FileList,
		[ProtoEnum]
		GraphicFileManager = FileManager,
		[ProtoEnum]
		GraphicLogAlarm = HistoryExplore,
		[ProtoEnum]
		GraphicLogTable = LoggingTable,
		[ProtoEnum]
		GraphicLoggingTrend = LogginTrend,
		[ProtoEnum]
		GraphicMultimedia = Multimedia,
		[ProtoEnum]
		GraphicRecipeListEdit = RecipeEditor,
		[ProtoEnum]
		GraphicSystemLoggingTable = SystemLoggingTable,
		/// <summary>
		/// 190, 191, 194 and 210 are new values with no alias, like Another (160).
		/// </summary>
		[ProtoEnum]
		GraphicUserChangePassword = 190,
		[ProtoEnum]
		GraphicUserManage = 191,
		[ProtoEnum]
		HistoryAlarm = HistoryExplore,
		[ProtoEnum]
		HistoryExplorer = HistoryExplore,
		[ProtoEnum]
		LanguageChange = 194,
		[ProtoEnum]
		LoggingTrend = LogginTrend,
		[ProtoEnum]
		NetMultimediaGraphic = Multimedia,
		[ProtoEnum]
		NetProjectAlarmExplorerGraphic = AlrarmExplore,
		[ProtoEnum]
		NetProjectFileListGraphic = FileList,
		[ProtoEnum]
		NetProjectFileManagerGraphic = FileManager,
		[ProtoEnum]
		NetProjectLogAlarmGraphic = HistoryExplore,
		[ProtoEnum]
		NetProjectLogTableGraphic = LoggingTable,
		[ProtoEnum]
		NetProjectLoggingTrendGraphic = LogginTrend,
		[ProtoEnum]
		NetProjectSystemLoggingTableGraphic = SystemLoggingTable,
		[ProtoEnum]
		NetRecipeListEditGraphic = RecipeEditor,
		[ProtoEnum]
		Object = SystemLoggingTable,
		[ProtoEnum]
		OutputLogtable = LoggingTable,
		[ProtoEnum]
		OutputSystemLogtable = SystemLoggingTable,
		[ProtoEnum]
		Screen48 = RecipeEditor,
		[ProtoEnum]
		SpButtonLargeType33_80x150 = LoggingTable,
		[ProtoEnum]
		Special_002 = 210,
		[ProtoEnum]
		Std_Key_Ascii_04 = FileList,
		[ProtoEnum]
		Type_ControlSwitch = LogginTrend,
		[ProtoEnum]
		xWindows = HistoryExplore
	}
}
