/*
 * Shadow directions numbered 1 to 8, with LeftTop and RightTop as aliases of TopLeft and TopRight.
 */
using ProtoBuf;
using System;

namespace LibrarySolution
{
	[Flags]
	[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
	public enum ShadowDirectionTypes
	{
		[ProtoEnum]
		RightBottom = 1,
		[ProtoEnum]
		Bottom = 2,
		[ProtoEnum]
		LeftBottom = 3,
		[ProtoEnum]
		Right = 4,
		[ProtoEnum]
		Left = 5,
		[ProtoEnum]
		TopRight = 6,
		[ProtoEnum]
		Top = 7,
		[ProtoEnum]
		TopLeft = 8,
		/// <summary>
		/// Shares the value 8 with TopLeft, so ToString may return either name.
		/// </summary>
		[ProtoEnum]
		LeftTop = TopLeft,
		[ProtoEnum]
		RightTop = TopRight
	}
}
