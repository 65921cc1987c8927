// Stand-in for AvalonEdit's highlighting definitions: HighlightingLoader reads an .xshd file's
// SyntaxDefinition; HighlightingManager.Instance is the resolver passed to it.
using System.Xml;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinition
    {
    }

    public interface IHighlightingDefinitionReferenceResolver
    {
    }

    public class HighlightingManager : IHighlightingDefinitionReferenceResolver
    {
        public static HighlightingManager Instance { get; } = new HighlightingManager();
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    internal class XshdDefinition : IHighlightingDefinition
    {
    }

    public static class HighlightingLoader
    {
        public static IHighlightingDefinition Load(XmlReader reader, IHighlightingDefinitionReferenceResolver resolver)
        {
            new XmlDocument().Load(reader);
            return new XshdDefinition();
        }
    }
}
