/*
 * Editor display and behavior options: bracket highlighting and matching, selection mode, fold
 * kinds, indentation style and current-line highlighting.
 */
namespace sydetro.Win.Tool.UI.Editors.Document
{
	public enum BracketHighlightingStyle
	{
		None,
		OnBracket,
		AfterBracket
	}
	
	public enum BracketMatchingStyle
	{
		Before,
		After
	}
	
	public enum DocumentSelectionMode
	{
		Normal,
		Additive
	}
	
	public enum FoldType
	{
		Unspecified,
		MemberBody,
		Region,
		TypeBody
	}
	
	public enum IndentStyle
	{
		None,
		Auto,
		Smart
	}
	
	public enum LineViewerStyle
	{
		None,
		FullRow
	}
}
