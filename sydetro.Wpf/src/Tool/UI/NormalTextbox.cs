/*
 * Provides a borderless TextBox that selects all of its text when it gets keyboard focus or is
 * double-clicked, plus a subclass that filters key presses to hexadecimal keys. The first left
 * click on an unfocused box only focuses it, so the click does not place the caret and undo the
 * selection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace sydetro.Wpf.Tool.UI
{
    public class NormalTextbox : TextBox
    {
        public NormalTextbox()
        {
            this.BorderBrush = null;
            this.BorderThickness = new Thickness(0);
            // Passing true makes each handler run even when the TextBox has already marked the
            // event handled.
            this.AddHandler(TextBox.PreviewMouseLeftButtonDownEvent, HandlerPreviewMouseLeftButtonDown, true);
            this.AddHandler(TextBox.GotKeyboardFocusEvent, HandlerEventKeyboardFocus, true);
            this.AddHandler(TextBox.MouseDoubleClickEvent, HandlerEventMouseDoubleClick, true);
        }

        /// <summary>
        /// The handlers are kept in fields so that isAllSelected can remove the same delegates
        /// later.
        /// </summary>
        private RoutedEventHandler HandlerEventKeyboardFocus = new RoutedEventHandler(SelectAllText);
        private RoutedEventHandler HandlerEventMouseDoubleClick = new RoutedEventHandler(SelectAllText);
        private MouseButtonEventHandler HandlerPreviewMouseLeftButtonDown = new MouseButtonEventHandler(SelectivelyIgnoreMouseButton);
        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest TextBox; a source that
        /// is not a UIElement yields null and the click is left alone.
        /// </summary>
        private static void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            DependencyObject depobj = e.OriginalSource as UIElement;
            while (depobj != null
              && (depobj is TextBox) == false)
                depobj = VisualTreeHelper.GetParent(depobj);
            if (depobj != null)
            {
                TextBox dpts = (TextBox)depobj;
                if (dpts.IsKeyboardFocusWithin == false)
                {
                    dpts.Focus();
                    e.Handled = true;
                }
            }
        }
        private static void SelectAllText(object sender, RoutedEventArgs e)
        {
            TextBox tb = e.OriginalSource as TextBox;
            if (tb != null)
                tb.SelectAll();
        }

        /// <summary>
        /// A write-only switch: false removes all three handlers, while true does nothing, so
        /// select-all cannot be turned back on.
        /// </summary>
        public bool isAllSelected
        {
            set
            {
                if (!value)
                {
                    this.RemoveHandler(TextBox.GotKeyboardFocusEvent, HandlerEventKeyboardFocus);
                    this.RemoveHandler(TextBox.MouseDoubleClickEvent, HandlerEventMouseDoubleClick);
                    this.RemoveHandler(TextBox.PreviewMouseLeftButtonDownEvent, HandlerPreviewMouseLeftButtonDown);
                }
            }
        }
    }

    public class HexTextbox : NormalTextbox
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // A key passes when its enum name holds only hex characters, such as A to F and D0 to
            // D9, whose names like "D5" are made of hex characters.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.Key.ToString(), "^[0-9a-fA-F]+$"))
            { base.OnKeyDown(e); return; }
            // Number-pad digits pass too; any other key is marked handled before the base call.
            if (e.Key == Key.NumPad0 || e.Key == Key.NumPad1 || e.Key == Key.NumPad2 || e.Key == Key.NumPad3 ||
                e.Key == Key.NumPad4 || e.Key == Key.NumPad5 || e.Key == Key.NumPad6 || e.Key == Key.NumPad7 ||
                e.Key == Key.NumPad8 || e.Key == Key.NumPad9)
            { base.OnKeyDown(e); return; }
            e.Handled = true;
            base.OnKeyDown(e);
        }
    }
}
