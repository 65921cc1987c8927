namespace sydetro.Win.Tool.UI.Editors.Gui.CompletionWindow
{
	/// <summary>
	/// The three outcomes for a key pressed while completion is shown: normal, insertion or
	/// before-start.
	/// </summary>
	public enum CompletionDataProviderKeyResult
	{
		NormalKey,
		InsertionKey,
		BeforeStartKey
	}
}
