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
		ControlKey = 176
	}
}
