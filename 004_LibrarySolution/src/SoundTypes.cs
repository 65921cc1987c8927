using ProtoBuf;
using System;

namespace LibrarySolution
{
	/// <summary>
	/// Sources are numbered 1 to 5, so a value of 0 is not a named source.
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
		MicroSD = 5
	}
}
