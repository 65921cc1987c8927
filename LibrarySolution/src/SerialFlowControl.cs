/*
 * Serial flow-control choices; None is 0, the value of any uninitialized field of this type.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum SerialFlowControl
	{
		[ProtoEnum]
		None = 0,
		[ProtoEnum]
		XORXOFF = 1,
		[ProtoEnum]
		DSRSTR = 2
	}
}
