/*
 * Snap positions; None is 1, not 0, so a default value matches no member.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum SnapPosType
	{
		[ProtoEnum]
		None = 1,
		[ProtoEnum]
		Top = 2,
		[ProtoEnum]
		Bottom = 3
	}
}
