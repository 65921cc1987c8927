/*
 * Schedule kinds; YMDHMS is 0, so default-initialized values read as YMDHMS.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum ScriptScheduleType
	{
		[ProtoEnum]
		YMDHMS = 0,
		[ProtoEnum]
		WHM = 1
	}
}
