/*
 * Blink speeds numbered 1 to 4; numeric order is not speed order, because VerySlow is 4, above
 * Fast.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum SetBlinkSpeed
	{
		[ProtoEnum]
		Slow = 1,
		[ProtoEnum]
		Normal = 2,
		[ProtoEnum]
		Fast = 3,
		[ProtoEnum]
		VerySlow = 4,
		/// <summary>
		/// These three members reuse the values of Slow, Normal and Fast, so they are aliases.
		/// </summary>
		[ProtoEnum]
		느림 = Slow,
		[ProtoEnum]
		보통 = Normal,
		[ProtoEnum]
		빠름 = Fast
	}
}
