/*
 * Stop-bit choices 1 and 2; the default 0 matches neither member.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum StopBit
	{
		[ProtoEnum]
		StopBit1 = 1,
		[ProtoEnum]
		StopBit2 = 2
	}
}
