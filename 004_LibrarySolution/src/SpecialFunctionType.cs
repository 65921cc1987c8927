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
		Unicode = 2,
		[ProtoEnum]
		ASCIIInput = 3,
		[ProtoEnum]
		AsciiText = 4,
		[ProtoEnum]
		Base = 5,
		[ProtoEnum]
		Data = 6,
		[ProtoEnum]
		FIXED = 7,
		[ProtoEnum]
		GeneralTextInput = 8,
		[ProtoEnum]
		KeyOperationInput = 9,
		[ProtoEnum]
		ScreenLock = 10,
		[ProtoEnum]
		SpecialFunction = 11,
		[ProtoEnum]
		TargetLoad = 12,
		[ProtoEnum]
		TouchPress = 13
	}
}
