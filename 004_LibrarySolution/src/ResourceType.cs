using ProtoBuf;

namespace LibrarySolution
{
	/// <summary>
	/// Which font resource table a language change button switches (byte 1 of its special
	/// function ID, as Another_Sub.VectorLangChange/BitmapLangChange).
	/// </summary>
	[ProtoContract]
	public enum ResourceType
	{
		[ProtoEnum]
		VectorGraph = 0,
		[ProtoEnum]
		Bitmap = 1
	}
}
