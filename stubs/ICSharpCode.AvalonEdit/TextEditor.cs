// Stand-in for AvalonEdit's TextEditor, TextArea, Caret and TextEditorOptions: the editor is a WPF
// TextBox (monospaced text, tabs and returns accepted, scroll bars). Text typed is announced by
// TextArea.TextEntering before the box takes it. A highlighting definition is kept but the text is
// shown uncoloured.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditorOptions
    {
        public bool ShowTabs { get; set; }
    }

    public class TextEditor : ContentControl
    {
        public TextEditor()
        {
            TextArea = new Editing.TextArea();
            TextArea.TextChanged += (s, e) => TextChanged?.Invoke(this, EventArgs.Empty);
            Content = TextArea;
        }

        public event EventHandler TextChanged;

        public Editing.TextArea TextArea { get; }
        public TextDocument Document => TextArea.Document;
        public TextEditorOptions Options { get; } = new TextEditorOptions();
        /// <summary>
        /// This is only stored, so no line-number margin is shown, unlike AvalonEdit.
        /// </summary>
        public bool ShowLineNumbers { get; set; }
        public IHighlightingDefinition SyntaxHighlighting { get; set; }

        public string Text
        {
            get { return TextArea.Text; }
            set { TextArea.Text = value ?? ""; }
        }

        public int CaretOffset
        {
            get { return TextArea.CaretIndex; }
            set { TextArea.CaretIndex = value; }
        }

        public int SelectionStart => TextArea.SelectionStart;
        public int SelectionLength => TextArea.SelectionLength;

        public void Select(int start, int length)
        {
            TextArea.Select(start, length);
        }

        public void BeginChange()
        {
            TextArea.BeginChange();
        }

        public void EndChange()
        {
            TextArea.EndChange();
        }

        public void ScrollTo(int line, int column)
        {
            // The column is ignored and only the line is scrolled into view, whereas AvalonEdit
            // also scrolls horizontally to it.
            TextArea.ScrollToLine(Math.Max(0, line - 1));
        }
    }
}

namespace ICSharpCode.AvalonEdit.Editing
{
    public class Caret
    {
        private readonly TextArea owner;

        internal Caret(TextArea owner)
        {
            this.owner = owner;
        }

        public int Offset
        {
            get { return owner.CaretIndex; }
            set { owner.CaretIndex = value; }
        }
    }

    public class TextArea : TextBox
    {
        public TextArea()
        {
            Document = new TextDocument(this);
            Caret = new Caret(this);
            AcceptsReturn = true;
            AcceptsTab = true;
            TextWrapping = TextWrapping.NoWrap;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        public event TextCompositionEventHandler TextEntering;

        public TextDocument Document { get; }
        public Caret Caret { get; }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            TextEntering?.Invoke(this, e);
            if (!e.Handled) base.OnPreviewTextInput(e);
        }
    }
}
