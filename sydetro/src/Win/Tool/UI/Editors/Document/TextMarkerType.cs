namespace sydetro.Win.Tool.UI.Editors.Document
{
	/// <summary>
	/// Describes the type of the TextMarker.
	/// </summary>
	public enum TextMarkerType
	{
		/// <summary>
		/// Invisible is 0, so it is the value of an unset marker type.
		/// </summary>
		Invisible = 0,
		SolidBlock = 1,
		Underlined = 2,
		WaveLine   = 3,
	}
}
