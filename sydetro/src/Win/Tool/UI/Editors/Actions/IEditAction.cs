using System.Windows.Forms;

namespace sydetro.Win.Tool.UI.Editors.Actions
{
	/// <summary>
	/// An editor action that holds its key combinations and runs against a TextArea.
	/// </summary>
	public interface IEditAction {
		Keys[] Keys {
			get;
			set;
		}
		
		void Execute(TextArea textArea);
	}
}
