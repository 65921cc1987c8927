/*
 * Extension points for the text document: creating bookmarks, building fold markers, coloring
 * tokens, describing an offset and length span, and supplying syntax mode definitions as XML.
 */
using System.Collections.Generic;
using System.Xml;

namespace sydetro.Win.Tool.UI.Editors.Document
{
	public interface IBookmarkFactory
	{
		/// <summary>
		/// The factory receives both the document and the location, so the bookmark it creates can
		/// be tied to that document.
		/// </summary>
		Bookmark CreateBookmark(IDocument document, TextLocation location);
	}
	
	public interface IFoldingStrategy
	{
		List<FoldMarker> GenerateFoldMarkers(IDocument document, string fileName, object parseInformation);
	}
	
	public interface IHighlightingStrategy
	{
		string Name {
			get;
		}
		
		string[] Extensions {
			get;
		}
		
		Dictionary<string, string> Properties {
			get;
		}
		
		HighlightColor GetColorFor(string name);
		
		/// <summary>
		/// This overload marks tokens on the given lines only; the other overload covers the whole
		/// document.
		/// </summary>
		void MarkTokens(IDocument document, List<LineSegment> lines);
		
		void MarkTokens(IDocument document);
	}
	
	public interface ISegment
	{
		int Offset {
			get;
			set;
		}
		
		int Length {
			get;
			set;
		}
	}
	
	public interface ISyntaxModeFileProvider
	{
		ICollection<SyntaxMode> SyntaxModes {
			get;
		}
		
		/// <summary>
		/// Returns an XmlTextReader over the definition of the given syntax mode.
		/// </summary>
		XmlTextReader GetSyntaxModeFile(SyntaxMode syntaxMode);
		void UpdateSyntaxModeList();
	}
}
