// Stand-in for DevExpress.Xpf.Bars (BarManager, bar items and their links): the items are
// named commands with captions and glyphs; links find their item by name in the BarManager.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DevExpress.Xpf.Bars
{
    public enum GlyphSize { Default, Large }

    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2 }

    /// <summary>A command with a caption and glyphs, shown by its links.</summary>
    public class BarItem : FrameworkContentElement
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(BarItem));
        public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register("Glyph", typeof(ImageSource), typeof(BarItem));
        public static readonly DependencyProperty LargeGlyphProperty = DependencyProperty.Register("LargeGlyph", typeof(ImageSource), typeof(BarItem));
        public static readonly DependencyProperty HintProperty = DependencyProperty.Register("Hint", typeof(object), typeof(BarItem));
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(BarItem));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(BarItem));
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible", typeof(bool), typeof(BarItem), new PropertyMetadata(true));

        public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public ImageSource Glyph { get => (ImageSource)GetValue(GlyphProperty); set => SetValue(GlyphProperty, value); }
        public ImageSource LargeGlyph { get => (ImageSource)GetValue(LargeGlyphProperty); set => SetValue(LargeGlyphProperty, value); }
        public object Hint { get => GetValue(HintProperty); set => SetValue(HintProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public new bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }

        /// <summary>Runs the command, as a click on one of its links does.</summary>
        internal void RaiseItemClick()
        {
            // This stub only runs the command; DevExpress bar items also raise an ItemClick event.
            if (Command != null && Command.CanExecute(CommandParameter)) Command.Execute(CommandParameter);
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(BarCheckItem), new PropertyMetadata(false));
        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
    }

    /// <summary>An item that holds an editor value (a combo box or track bar in the bar).</summary>
    public class BarEditItem : BarItem
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BarEditItem),
            new PropertyMetadata(null, (d, e) => ((BarEditItem)d).EditValueChanged?.Invoke(d, new RoutedEventArgs())));
        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        /// <summary>Raised when EditValue changes.</summary>
        public event RoutedEventHandler EditValueChanged;
        public DevExpress.Xpf.Editors.Settings.BaseEditSettings EditSettings { get; set; }
    }

    /// <summary>A group of links shown together.</summary>
    public class BarButtonGroup : BarItem
    {
        public ObservableCollection<BarItemLink> ItemLinks { get; } = new ObservableCollection<BarItemLink>();
    }

    /// <summary>Shows a BarItem found by BarItemName in the nearest BarManager.</summary>
    public class BarItemLink : FrameworkContentElement
    {
        public string BarItemName { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public GlyphSize UserGlyphSize { get; set; }
        public Dock UserGlyphAlignment { get; set; }
        private BarItem Item { get; set; }

        /// <summary>The linked item: the one set, else the manager's item of that name.</summary>
        public BarItem ResolveItem(BarManager manager)
        {
            if (Item == null && manager != null && BarItemName != null)
                Item = manager.Items.FirstOrDefault(i => i.Name == BarItemName);
            return Item;
        }
    }

    public class BarButtonItemLink : BarItemLink { }
    public class BarCheckItemLink : BarItemLink { }

    /// <summary>Owns the bar items of a window; links find items here by name.</summary>
    public class BarManager : ContentControl
    {
        public ObservableCollection<BarItem> Items { get; } = new ObservableCollection<BarItem>();

        /// <summary>The nearest BarManager above the element, else the first one in its window.</summary>
        public static BarManager Find(DependencyObject d)
        {
            for (var p = d; p != null; p = LogicalTreeHelper.GetParent(p) ?? (p is Visual ? VisualTreeHelper.GetParent(p) : null))
                if (p is BarManager m) return m;
            var w = d == null ? null : Window.GetWindow(d);
            return w == null ? null : FindIn(w);
        }

        static BarManager FindIn(DependencyObject d)
        {
            if (d is BarManager m) return m;
            foreach (var c in LogicalTreeHelper.GetChildren(d).OfType<DependencyObject>())
            {
                var r = FindIn(c);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>A control that shows the link's item and clicks it.</summary>
        public static FrameworkElement CreateLinkControl(BarItemLink link, BarItem item)
        {
            if (item is BarButtonGroup group)
            {
                var panel = new StackPanel { Orientation = Orientation.Horizontal };
                var manager = Find(item);
                foreach (var l in group.ItemLinks)
                {
                    var i = l.ResolveItem(manager);
                    if (i != null) panel.Children.Add(CreateLinkControl(l, i));
                }
                return panel;
            }
            if (item is BarEditItem edit)
            {
                var editor = edit.EditSettings?.CreateEditor() ?? new TextBox();
                var prop = editor is System.Windows.Controls.Primitives.Selector ? System.Windows.Controls.Primitives.Selector.SelectedValueProperty
                    : editor is System.Windows.Controls.Primitives.RangeBase ? System.Windows.Controls.Primitives.RangeBase.ValueProperty : TextBox.TextProperty;
                editor.SetBinding(prop, new System.Windows.Data.Binding("EditValue") { Source = edit, Mode = System.Windows.Data.BindingMode.TwoWay });
                editor.MinWidth = 60;
                return new StackPanel { Orientation = Orientation.Horizontal, Children = { new TextBlock { Text = edit.Content?.ToString(), Margin = new Thickness(2) }, editor } };
            }
            var large = link.RibbonStyle.HasFlag(RibbonItemStyles.Large) || link.UserGlyphSize == GlyphSize.Large;
            var content = new DockPanel();
            var image = new Image { Source = large ? (item.LargeGlyph ?? item.Glyph) : (item.Glyph ?? item.LargeGlyph), Stretch = Stretch.None };
            DockPanel.SetDock(image, large ? Dock.Top : link.UserGlyphAlignment);
            content.Children.Add(image);
            content.Children.Add(new TextBlock { Text = item.Content?.ToString(), HorizontalAlignment = HorizontalAlignment.Center });
            System.Windows.Controls.Primitives.ButtonBase button;
            if (item is BarCheckItem check)
            {
                var toggle = new System.Windows.Controls.Primitives.ToggleButton { IsThreeState = false };
                toggle.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new System.Windows.Data.Binding("IsChecked") { Source = check, Mode = System.Windows.Data.BindingMode.TwoWay });
                toggle.Click += (s, e) => check.RaiseItemClick();
                button = toggle;
            }
            else button = new Button();
            button.Content = content;
            button.ToolTip = item.Hint;
            // The enabled state follows the item's IsEnabled only, not Command.CanExecute;
            // DevExpress bar items also disable themselves when their command cannot run.
            button.SetBinding(UIElement.IsEnabledProperty, new System.Windows.Data.Binding("IsEnabled") { Source = item });
            button.SetBinding(UIElement.VisibilityProperty, new System.Windows.Data.Binding("IsVisible") { Source = item, Converter = new BooleanToVisibilityConverter() });
            if (!(item is BarCheckItem)) button.Click += (s, e) => item.RaiseItemClick();
            return button;
        }
    }
}
