// Stand-in for AvalonEdit's completion window: a small window under the caret listing the
// completion entries; Enter or a double-click hands the chosen entry the text typed since the
// window opened (as a segment) to replace, Escape closes it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.CodeCompletion
{
    public interface ICompletionData
    {
        ImageSource Image { get; }
        string Text { get; }
        object Content { get; }
        object Description { get; }
        double Priority { get; }
        void Complete(TextArea textArea, ISegment completionSegment, EventArgs insertionRequestEventArgs);
    }

    public class CompletionList : ListBox
    {
        public CompletionList()
        {
            ItemsSource = CompletionData;
            DisplayMemberPath = "Content";
        }

        public IList<ICompletionData> CompletionData { get; } = new ObservableCollection<ICompletionData>();
    }

    public class CompletionWindow : Window
    {
        private readonly TextArea textArea;
        private readonly int startOffset;

        public CompletionWindow(TextArea textArea)
        {
            this.textArea = textArea;
            startOffset = textArea.CaretIndex;
            CompletionList = new CompletionList();
            Content = CompletionList;
            SizeToContent = SizeToContent.WidthAndHeight;
            ShowActivated = false;
            ShowInTaskbar = false;
            Owner = Window.GetWindow(textArea);

            Rect caret = textArea.GetRectFromCharacterIndex(startOffset);
            if (!caret.IsEmpty && PresentationSource.FromVisual(textArea) != null)
            {
                Point p = textArea.PointToScreen(caret.BottomLeft);
                WindowStartupLocation = WindowStartupLocation.Manual;
                Left = p.X;
                Top = p.Y;
            }

            CompletionList.MouseDoubleClick += (s, e) => RequestInsertion(e);
            // Typing neither filters the list nor closes the window, unlike AvalonEdit, which
            // narrows the entries to the typed prefix.
            textArea.PreviewKeyDown += TextAreaPreviewKeyDown;
            Closed += (s, e) => textArea.PreviewKeyDown -= TextAreaPreviewKeyDown;
        }

        public CompletionList CompletionList { get; }

        private void TextAreaPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape) { e.Handled = true; Close(); }
            else if (e.Key == Key.Down) { e.Handled = true; CompletionList.SelectedIndex = Math.Min(CompletionList.Items.Count - 1, CompletionList.SelectedIndex + 1); }
            else if (e.Key == Key.Up) { e.Handled = true; CompletionList.SelectedIndex = Math.Max(0, CompletionList.SelectedIndex - 1); }
            else if (e.Key == Key.Enter || e.Key == Key.Tab) { e.Handled = true; RequestInsertion(e); }
        }

        private void RequestInsertion(EventArgs e)
        {
            var item = (CompletionList.SelectedItem ?? (CompletionList.Items.Count > 0 ? CompletionList.Items[0] : null)) as ICompletionData;
            Close();
            if (item == null) return;
            int end = Math.Max(startOffset, textArea.CaretIndex);
            item.Complete(textArea, new TextSegment { Offset = startOffset, Length = end - startOffset }, e);
        }
    }
}
