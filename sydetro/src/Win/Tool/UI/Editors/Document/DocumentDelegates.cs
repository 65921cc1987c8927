/*
 * Handler signatures for bookmark and document events, each taking the sender and typed event
 * arguments.
 */
namespace sydetro.Win.Tool.UI.Editors.Document
{
	public delegate void BookmarkEventHandler(object sender, BookmarkEventArgs e);
	
	public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
}
