// Stand-in for DevExpress.Xpf.Ribbon (DXRibbonWindow, RibbonControl, RibbonPage, RibbonPageGroup):
// a ribbon is a WPF TabControl whose tabs (pages) hold GroupBoxes (groups) of buttons made
// from the groups' item links, which find their bar items in the window's BarManager.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Ribbon
{
    public class DXRibbonWindow : DXWindow
    {
    }

    /// <summary>A group of item links shown in a GroupBox.</summary>
    [ContentProperty("ItemLinks")]
    public class RibbonPageGroup : GroupBox
    {
        readonly WrapPanel panel = new WrapPanel();

        public RibbonPageGroup()
        {
            Content = panel;
            ItemLinks.CollectionChanged += (s, e) => Refresh();
            Loaded += (s, e) => Refresh();
        }

        public ObservableCollection<BarItemLink> ItemLinks { get; } = new ObservableCollection<BarItemLink>();
        public object Caption { get => Header; set => Header = value; }
        public new bool IsVisible { get => Visibility == Visibility.Visible; set => Visibility = value ? Visibility.Visible : Visibility.Collapsed; }

        void Refresh()
        {
            panel.Children.Clear();
            var manager = BarManager.Find(this);
            foreach (var link in ItemLinks)
            {
                var item = link.ResolveItem(manager);
                if (item != null) panel.Children.Add(BarManager.CreateLinkControl(link, item));
            }
        }
    }

    /// <summary>A ribbon tab: its groups side by side.</summary>
    [ContentProperty("Groups")]
    public class RibbonPage : TabItem
    {
        readonly StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonPage()
        {
            Content = panel;
            Groups.CollectionChanged += (s, e) =>
            {
                panel.Children.Clear();
                foreach (var g in Groups) panel.Children.Add(g);
            };
        }

        public ObservableCollection<RibbonPageGroup> Groups { get; } = new ObservableCollection<RibbonPageGroup>();
        public object Caption { get => Header; set => Header = value; }
        public new bool IsVisible { get => Visibility == Visibility.Visible; set => Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
    }

    /// <summary>The ribbon: one tab per page.</summary>
    public class RibbonControl : TabControl
    {
        /// <summary>Closes the application menu; this ribbon shows none, so nothing is open to close.</summary>
        public void CloseApplicationMenu() { }
    }
}
