namespace sydetro.Win.Tool.UI.Editors.Undo
{
	/// <summary>
	/// An operation that is reversed by Undo and applied again by Redo.
	/// </summary>
	public interface IUndoableOperation
	{
		void Undo();
		void Redo();
	}
}
