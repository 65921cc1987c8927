// Stand-in for DevExpress.Xpf.NavBar (NavBarControl, NavBarGroup, NavBarItem): each group is a
// WPF Expander with a header control and a column of item buttons; an item shows its image and
// text and raises Click and its command like a Button.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Xpf.NavBar
{
    public class ImageSettings
    {
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public Stretch Stretch { get; set; } = Stretch.Uniform;
        public StretchDirection StretchDirection { get; set; } = StretchDirection.Both;
    }

    public class LayoutSettings
    {
        public Dock ImageDocking { get; set; } = Dock.Left;
        public HorizontalAlignment ImageHorizontalAlignment { get; set; }
        public VerticalAlignment ImageVerticalAlignment { get; set; }
        public HorizontalAlignment TextHorizontalAlignment { get; set; }
        public VerticalAlignment TextVerticalAlignment { get; set; }
    }

    /// <summary>An item: a flat button with an image beside its text.</summary>
    public class NavBarItem : ToggleButton
    {
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(NavBarItem),
            new PropertyMetadata(null, (d, e) => ((NavBarItem)d).Layout()));

        public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        ImageSettings imageSettings;
        LayoutSettings layoutSettings;
        public ImageSettings ImageSettings { get => imageSettings; set { imageSettings = value; Layout(); } }
        public LayoutSettings LayoutSettings { get => layoutSettings; set { layoutSettings = value; Layout(); } }

        readonly Image image = new Image();
        readonly ContentPresenter text = new ContentPresenter();

        public NavBarItem()
        {
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            Background = Brushes.Transparent;
            BorderThickness = new Thickness(0);
            text.SetBinding(ContentPresenter.ContentProperty, new System.Windows.Data.Binding("Text") { Source = this });
            Layout();
        }

        /// <summary>The item's own content, shown beside the image.</summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(object), typeof(NavBarItem));
        public new object Content { get => GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public new bool IsVisible { get => Visibility == Visibility.Visible; set => Visibility = value ? Visibility.Visible : Visibility.Collapsed; }

        void Layout()
        {
            var s = ImageSettings ?? new ImageSettings();
            var l = LayoutSettings ?? new LayoutSettings();
            image.Source = ImageSource;
            image.Width = s.Width; image.Height = s.Height; image.Stretch = s.Stretch; image.StretchDirection = s.StretchDirection;
            image.HorizontalAlignment = l.ImageHorizontalAlignment; image.VerticalAlignment = l.ImageVerticalAlignment;
            text.HorizontalAlignment = l.TextHorizontalAlignment; text.VerticalAlignment = l.TextVerticalAlignment;
            var panel = base.Content as DockPanel ?? new DockPanel();
            panel.Children.Clear();
            DockPanel.SetDock(image, l.ImageDocking);
            panel.Children.Add(image);
            panel.Children.Add(text);
            base.Content = panel;
        }

        protected override void OnToggle() { }
        protected override void OnClick()
        {
            base.OnClick();
            var group = ItemsControlGroup();
            if (group != null) group.SelectedItemIndex = group.Items.IndexOf(this);
        }

        NavBarGroup ItemsControlGroup()
        {
            DependencyObject d = this;
            while (d != null && !(d is NavBarGroup)) d = LogicalTreeHelper.GetParent(d) ?? VisualTreeHelper.GetParent(d);
            return d as NavBarGroup;
        }
    }

    /// <summary>The header of a group; clicking it expands or collapses the group.</summary>
    public class NavBarGroupHeader : ContentControl { }

    /// <summary>A group of items under a header.</summary>
    [ContentProperty("Items")]
    public class NavBarGroup : Expander
    {
        readonly NavBarGroupHeader header = new NavBarGroupHeader();
        readonly StackPanel panel = new StackPanel();
        int selectedItemIndex = -1;

        public NavBarGroup()
        {
            base.Header = header;
            Content = panel;
            Items.CollectionChanged += (s, e) =>
            {
                panel.Children.Clear();
                foreach (var i in Items) panel.Children.Add(i);
            };
        }

        public ObservableCollection<NavBarItem> Items { get; } = new ObservableCollection<NavBarItem>();
        public new object Header { get => header.Content; set => header.Content = value; }
        public new bool IsVisible { get => Visibility == Visibility.Visible; set => Visibility = value ? Visibility.Visible : Visibility.Collapsed; }

        /// <summary>Index of the checked item; -1 for none.</summary>
        public int SelectedItemIndex
        {
            get => selectedItemIndex;
            set
            {
                selectedItemIndex = value;
                for (int n = 0; n < Items.Count; n++) Items[n].IsChecked = n == value;
            }
        }
    }

    public class NavBarViewBase
    {
        /// <summary>
        /// Ignored; the Expander never animates, unlike DevExpress when this is true.
        /// </summary>
        public bool AnimateGroupExpansion { get; set; }
    }

    /// <summary>A column of groups.</summary>
    [ContentProperty("Groups")]
    public class NavBarControl : ContentControl
    {
        readonly StackPanel panel = new StackPanel();

        public NavBarControl()
        {
            Content = panel;
            Groups.CollectionChanged += (s, e) =>
            {
                panel.Children.Clear();
                foreach (var g in Groups) panel.Children.Add(g);
            };
        }

        public ObservableCollection<NavBarGroup> Groups { get; } = new ObservableCollection<NavBarGroup>();
        /// <summary>
        /// Only stored; groups always show as a column of expanders, whatever the view, unlike
        /// DevExpress.
        /// </summary>
        public NavBarViewBase View { get; set; } = new NavBarViewBase();
    }
}
