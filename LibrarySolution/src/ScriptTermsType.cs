/*
 * Script term kinds; None is 0, so a default-initialized value reads as None.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum ScriptTermsType
	{
		[ProtoEnum]
		None = 0,
		[ProtoEnum]
		Staticscript = 1,
		[ProtoEnum]
		Internalscript = 2
	}
}
