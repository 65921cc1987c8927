/*
 * Shared editor types: caret insert or overwrite mode, handler signatures for copying, keys,
 * margin mouse and paint and tooltip requests, and the extent of a text area repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace sydetro.Win.Tool.UI.Editors
{
	public enum CaretMode
	{
		InsertMode,
		OverwriteMode
	}
	
	public delegate void CopyTextEventHandler(object sender, CopyTextEventArgs e);
	
	public delegate bool DialogKeyProcessor(Keys keyData);
	
	public delegate bool KeyEventHandler(char ch);
	
	public delegate void MarginMouseEventHandler(AbstractMargin sender, Point mousepos, MouseButtons mouseButtons);
	
	public delegate void MarginPaintEventHandler(AbstractMargin sender, Graphics g, Rectangle rect);
	
	/// <summary>
	/// The extent to redraw, from the whole area down to one position, up to the line end or
	/// document end, or a span of lines.
	/// </summary>
	public enum TextAreaUpdateType
	{
		WholeTextArea,
		SingleLine,
		SinglePosition,
		PositionToLineEnd,
		PositionToEnd,
		LinesBetween
	}
	
	public delegate void ToolTipRequestEventHandler(object sender, ToolTipRequestEventArgs e);
}
