namespace sydetro.Win.Tool.UI.Editors.Document
{
	/// <summary>
	/// Whether an anchor at an insertion point stays before the inserted text or moves after it.
	/// </summary>
	public enum AnchorMovementType
	{
		BeforeInsertion,
		AfterInsertion
	}
}
