using ProtoBuf;
using System;

namespace LibrarySolution
{
	/// <summary>
	/// Sources are numbered from 1, so a value of 0 is not a named source.
	/// </summary>
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum SoundTypes
	{
		[ProtoEnum]
		Local = 1,
		[ProtoEnum]
		CF = 2,
		[ProtoEnum]
		USB = 3,
		[ProtoEnum]
		FTP = 4,
		[ProtoEnum]
		MicroSD = 5,
		[ProtoEnum]
		Alarm = 6,
		[ProtoEnum]
		AlarmReset = 7,
		[ProtoEnum]
		Capture = 8,
		[ProtoEnum]
		File = 9,
		[ProtoEnum]
		Speak = 10,
		[ProtoEnum]
		SystemSoundError = 11,
		[ProtoEnum]
		SystemSoundInformation = 12,
		[ProtoEnum]
		SystemSoundWrning = 13
	}
}
