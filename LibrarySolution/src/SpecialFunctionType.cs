/*
 * Special function kinds with five distinct values, 0, 1, 2, 6 and 10; every other name is an
 * alias of 0, 1 or 2.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum SpecialFunctionType
	{
		/// <summary>
		/// Special is 0, so a default value reads as Special or any of its aliases.
		/// </summary>
		[ProtoEnum]
		Special = 0,
		[ProtoEnum]
		ASCII = 1,
		[ProtoEnum]
		Unicode = 2,
		[ProtoEnum]
		ASCIIInput = ASCII,
		[ProtoEnum]
		AsciiText = ASCII,
		[ProtoEnum]
		Base = Special,
		[ProtoEnum]
		Data = 6,
		[ProtoEnum]
		FIXED = Special,
		[ProtoEnum]
		GeneralTextInput = Unicode,
		[ProtoEnum]
		KeyOperationInput = ASCII,
		[ProtoEnum]
		ScreenLock = 10,
		[ProtoEnum]
		SpecialFunction = Special,
		[ProtoEnum]
		TargetLoad = Special,
		[ProtoEnum]
		TouchPress = Unicode
	}
}
