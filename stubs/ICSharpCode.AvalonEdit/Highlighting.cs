// Stand-in for AvalonEdit's highlighting definitions: HighlightingLoader reads an .xshd file's
// SyntaxDefinition element and keeps its name and file extensions; HighlightingManager is the
// shared registry of definitions by name.
using System.Collections.Generic;
using System.Xml;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinition
    {
        string Name { get; }
    }

    public interface IHighlightingDefinitionReferenceResolver
    {
        IHighlightingDefinition GetDefinition(string name);
    }

    public class HighlightingManager : IHighlightingDefinitionReferenceResolver
    {
        private readonly Dictionary<string, IHighlightingDefinition> definitions = new Dictionary<string, IHighlightingDefinition>();

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public IHighlightingDefinition GetDefinition(string name)
        {
            return name != null && definitions.TryGetValue(name, out IHighlightingDefinition d) ? d : null;
        }

        public void RegisterHighlighting(string name, string[] extensions, IHighlightingDefinition highlighting)
        {
            definitions[name] = highlighting;
        }
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    internal class XshdDefinition : IHighlightingDefinition
    {
        public string Name { get; set; }
        public string[] Extensions { get; set; }
    }

    public static class HighlightingLoader
    {
        public static IHighlightingDefinition Load(XmlReader reader, IHighlightingDefinitionReferenceResolver resolver)
        {
            var doc = new XmlDocument();
            doc.Load(reader);
            XmlElement root = doc.DocumentElement;
            return new XshdDefinition
            {
                Name = root.GetAttribute("name"),
                Extensions = root.GetAttribute("extensions").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries),
            };
        }
    }
}
