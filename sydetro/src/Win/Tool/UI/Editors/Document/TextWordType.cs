/*
 * The kinds of word a line is split into: ordinary text, a space or a tab.
 */
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI.Editors.Document
{
	public enum TextWordType {
		Word,
		Space,
		Tab
	}
}
