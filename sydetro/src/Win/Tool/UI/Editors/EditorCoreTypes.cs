using System;
using System.Windows.Forms;

// The rest of this editor component (document model, text area, margins) is not in the sources;
// the files here only name these types in their signatures and call none of their members, so
// they are declared with no more than that.
namespace sydetro.Win.Tool.UI.Editors
{
	public class TextArea : Control
	{
	}
	
	public abstract class AbstractMargin
	{
	}
	
	public class CopyTextEventArgs : EventArgs
	{
	}
	
	public class ToolTipRequestEventArgs : EventArgs
	{
	}
}

namespace sydetro.Win.Tool.UI.Editors.Document
{
	public interface IDocument
	{
	}
	
	public struct TextLocation
	{
	}
	
	public class Bookmark
	{
	}
	
	public class BookmarkEventArgs : EventArgs
	{
	}
	
	public class DocumentEventArgs : EventArgs
	{
	}
	
	public class FoldMarker
	{
	}
	
	public class HighlightColor
	{
	}
	
	public class LineSegment
	{
	}
	
	public class SyntaxMode
	{
	}
}
