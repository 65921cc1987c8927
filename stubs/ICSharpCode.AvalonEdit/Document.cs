// Stand-in for AvalonEdit's TextDocument, DocumentLine, ISegment and TextLocation: the document
// reads and edits the text of the editor's TextBox; lines are counted on "\r\n", "\n" or "\r".
using System.Collections.Generic;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.Document
{
    public interface ISegment
    {
        int Offset { get; }
        int Length { get; }
    }

    public struct TextLocation
    {
        public TextLocation(int line, int column)
        {
            Line = line;
            Column = column;
        }

        public int Line { get; }
        public int Column { get; }
    }

    public class DocumentLine : ISegment
    {
        internal DocumentLine(int lineNumber, int offset, int length)
        {
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
        }

        internal int LineNumber { get; }
        public int Offset { get; }
        public int Length { get; }
    }

    internal class TextSegment : ISegment
    {
        public int Offset { get; set; }
        public int Length { get; set; }
    }

    public class TextDocument
    {
        private readonly TextArea owner;

        internal TextDocument(TextArea owner)
        {
            this.owner = owner;
        }

        public int LineCount => Lines().Count;

        public void Insert(int offset, string text)
        {
            Replace(offset, 0, text);
        }

        public void Replace(ISegment segment, string text)
        {
            Replace(segment.Offset, segment.Length, text);
        }

        public void Replace(int offset, int length, string text)
        {
            int caret = owner.CaretIndex;
            owner.Text = owner.Text.Remove(offset, length).Insert(offset, text ?? "");
            owner.CaretIndex = caret < offset ? caret : offset + (text ?? "").Length;
        }

        public DocumentLine GetLineByNumber(int number)
        {
            List<DocumentLine> lines = Lines();
            // An out-of-range number gives null here, unlike AvalonEdit, which throws.
            return number >= 1 && number <= lines.Count ? lines[number - 1] : null;
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            DocumentLine found = null;
            foreach (DocumentLine line in Lines())
            {
                // Offsets past the end give the last line and negative offsets give null, where
                // AvalonEdit throws for both.
                if (line.Offset > offset) break;
                found = line;
            }
            return found;
        }

        public TextLocation GetLocation(int offset)
        {
            DocumentLine line = GetLineByOffset(offset);
            return new TextLocation(line.LineNumber, offset - line.Offset + 1);
        }

        private List<DocumentLine> Lines()
        {
            string text = owner.Text ?? "";
            var lines = new List<DocumentLine>();
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] != '\r' && text[i] != '\n') continue;
                lines.Add(new DocumentLine(lines.Count + 1, start, i - start));
                if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                start = i + 1;
            }
            lines.Add(new DocumentLine(lines.Count + 1, start, text.Length - start));
            return lines;
        }
    }
}
