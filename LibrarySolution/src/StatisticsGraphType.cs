/*
 * Graph shapes; CIRCLE aliases Elipse (2), and the default 0 matches no member.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum StatisticsGraphType
	{
		[ProtoEnum]
		Rectangle = 1,
		[ProtoEnum]
		Elipse = 2,
		[ProtoEnum]
		CIRCLE = Elipse
	}
}
