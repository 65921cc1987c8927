using ProtoBuf;
using System;

namespace LibrarySolution
{
	/// <summary>
	/// Zero is the named Special value, so a default-initialised field reads as Special.
	/// </summary>
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum SpecialFunctionType
	{
		[ProtoEnum]
		Special = 0,
		[ProtoEnum]
		ASCII = 1,
		[ProtoEnum]
		Unicode = 2
	}
}
