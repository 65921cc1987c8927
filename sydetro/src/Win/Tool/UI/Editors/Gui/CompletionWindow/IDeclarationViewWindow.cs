namespace sydetro.Win.Tool.UI.Editors.Gui.CompletionWindow
{
	/// <summary>
	/// This interface describes a window with displays descriptions of the selected member.
	/// </summary>
	public interface IDeclarationViewWindow
	{
		/// <summary>
		/// Setting Description and showing the window are separate steps.
		/// </summary>
		string Description {
			get;
			set;
		}
		
		void ShowDeclarationViewWindow();
		void CloseDeclarationViewWindow();
	}
}
