// Stand-in for DevExpress.Xpf.Docking (DockLayoutManager, layout groups, layout and document
// panels): groups lay their items out in a WPF Grid (side by side) or TabControl (tabbed), MDI
// documents in frames (cascaded or tiled); closing hides a panel, restoring shows it again.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Xpf.Docking.Base;

namespace DevExpress.Xpf.Docking
{
    public enum MDIStyle { Tabbed, MDI }
    public enum FloatingMode { Desktop }

    /// <summary>A dockable item: a content control with a caption.</summary>
    public class BaseLayoutItem : ContentControl
    {
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(object), typeof(BaseLayoutItem));
        public static readonly DependencyProperty ClosedProperty = DependencyProperty.Register("Closed", typeof(bool), typeof(BaseLayoutItem),
            new PropertyMetadata(false, (d, e) => ((UIElement)d).Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible));

        public object Caption { get => GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
        /// <summary>
        /// Only stored; DevExpress hides the caption when it is false.
        /// </summary>
        public bool ShowCaption { get; set; } = true;
        public bool AllowClose { get; set; } = true;
        public bool IsActive { get; set; }
        public bool Closed { get => (bool)GetValue(ClosedProperty); set => SetValue(ClosedProperty, value); }
        public bool IsClosed => Closed;
        public bool IsAutoHidden { get; set; }
        internal new LayoutGroup Parent { get; set; }
    }

    public class ContentItem : BaseLayoutItem { }
    public class LayoutPanel : ContentItem { }
    public class DocumentPanel : LayoutPanel { }

    /// <summary>Holds items side by side (Orientation) in a Grid.</summary>
    [ContentProperty("Items")]
    public class LayoutGroup : BaseLayoutItem
    {
        public ObservableCollection<BaseLayoutItem> Items { get; } = new ObservableCollection<BaseLayoutItem>();
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public BaseLayoutItem SelectedItem { get; set; }
        public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;

        public LayoutGroup()
        {
            Items.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null) foreach (BaseLayoutItem i in e.NewItems) i.Parent = this;
                if (e.OldItems != null) foreach (BaseLayoutItem i in e.OldItems) if (i.Parent == this) i.Parent = null;
                Arrange();
            };
            Arrange();
        }

        /// <summary>Rebuilds the visual host of the items.</summary>
        protected virtual void Arrange()
        {
            var grid = Content as Grid ?? new Grid();
            grid.Children.Clear(); grid.RowDefinitions.Clear(); grid.ColumnDefinitions.Clear();
            for (int n = 0; n < Items.Count; n++)
            {
                var item = Items[n];
                // Equal cells with no splitters, unlike DevExpress groups, whose items the user
                // can resize.
                if (Orientation == Orientation.Horizontal) { grid.ColumnDefinitions.Add(new ColumnDefinition()); Grid.SetColumn(item, n); }
                else { grid.RowDefinitions.Add(new RowDefinition()); Grid.SetRow(item, n); }
                grid.Children.Add(item);
            }
            Content = grid;
        }

        internal void Select(BaseLayoutItem item)
        {
            if (SelectedItem == item) return;
            SelectedItem = item;
            SelectedItemChanged?.Invoke(this, new SelectedItemChangedEventArgs(item));
        }
    }

    /// <summary>Holds items as tabs of a WPF TabControl.</summary>
    public class TabbedGroup : LayoutGroup
    {
        TabControl tabs;

        protected override void Arrange()
        {
            if (tabs == null)
            {
                tabs = new TabControl();
                tabs.SelectionChanged += (s, e) =>
                {
                    if (e.OriginalSource == tabs) Select((tabs.SelectedItem as TabItem)?.Content as BaseLayoutItem);
                };
            }
            MDIController.Release(this);
            tabs.Items.Clear();
            foreach (var item in Items)
            {
                var tab = new TabItem { Content = item };
                tab.SetBinding(HeaderedContentControl.HeaderProperty, new System.Windows.Data.Binding("Caption") { Source = item });
                tab.SetBinding(VisibilityProperty, new System.Windows.Data.Binding("Visibility") { Source = item });
                tabs.Items.Add(tab);
            }
            Content = tabs;
            if (SelectedItem != null && !Items.Contains(SelectedItem)) Select(Items.LastOrDefault());
        }

        internal void ShowTab(BaseLayoutItem item)
        {
            foreach (TabItem t in tabs.Items) if (t.Content == item) tabs.SelectedItem = t;
        }
    }

    /// <summary>The documents area: tabbed documents, or (MDI) framed documents that MDIController arranges.</summary>
    public class DocumentGroup : TabbedGroup
    {
        MDIStyle style;
        public MDIStyle MDIStyle { get => style; set { style = value; Arrange(); } }
        protected override void Arrange() { if (style == MDIStyle.MDI) new MDIController().Cascade(this); else base.Arrange(); }
    }

    /// <summary>Activates, closes and restores the manager's items.</summary>
    public class DockController
    {
        readonly DockLayoutManager manager;
        internal DockController(DockLayoutManager manager) { this.manager = manager; }

        public void Activate(BaseLayoutItem item)
        {
            if (item == null) return;
            foreach (var i in manager.AllItems()) i.IsActive = i == item;
            if (item.Closed) Restore(item);
            (item.Parent as TabbedGroup)?.ShowTab(item);
            item.Parent?.Select(item);
            manager.RaiseActivated(item);
        }

        public bool Close(BaseLayoutItem item)
        {
            var e = new ItemCancelEventArgs(item);
            manager.RaiseClosing(e);
            if (e.Cancel) return false;
            if (item is DocumentPanel) item.Parent?.Items.Remove(item);
            else item.Closed = true;
            item.IsActive = false;
            manager.RaiseClosed(item);
            return true;
        }

        public bool Restore(BaseLayoutItem item)
        {
            var e = new ItemCancelEventArgs(item);
            manager.RaiseRestoring(e);
            if (e.Cancel) return false;
            item.Closed = false;
            return true;
        }
    }

    /// <summary>Arranges the documents of a group in frames: cascaded, one above another or side by side.
    /// A click on a frame brings it to the front and selects its document.</summary>
    public class MDIController
    {
        static int front;
        /// <summary>
        /// Frames can be neither dragged nor resized, unlike DevExpress MDI documents.
        /// </summary>
        public void Cascade(LayoutGroup group) => Place(group, new Grid(), (f, n, k) => f.Margin = new Thickness(24 * n, 24 * n, 24 * (k - 1 - n), 24 * (k - 1 - n)));
        public void TileHorizontal(LayoutGroup group) => Place(group, new UniformGrid { Columns = 1 }, null);
        public void TileVertical(LayoutGroup group) => Place(group, new UniformGrid { Rows = 1 }, null);

        static void Place(LayoutGroup group, Panel host, Action<Border, int, int> place)
        {
            Release(group);
            for (int n = 0; n < group.Items.Count; n++)
            {
                var item = group.Items[n];
                var frame = new Border { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Background = Brushes.White, Child = item };
                frame.SetBinding(UIElement.VisibilityProperty, new System.Windows.Data.Binding("Visibility") { Source = item });
                frame.PreviewMouseDown += (s, e) => { Panel.SetZIndex(frame, ++front); group.Select(item); };
                place?.Invoke(frame, n, group.Items.Count);
                host.Children.Add(frame);
            }
            group.Content = host;
        }

        /// <summary>Takes the items out of the group's tabs or frames.</summary>
        internal static void Release(LayoutGroup group)
        {
            if (group.Content is TabControl tabs) foreach (TabItem t in tabs.Items) t.Content = null;
            if (group.Content is Panel host) { foreach (var f in host.Children.OfType<Border>()) f.Child = null; host.Children.Clear(); }
        }
    }

    /// <summary>The root of a docking layout.</summary>
    [ContentProperty("LayoutRoot")]
    public class DockLayoutManager : ContentControl
    {
        public DockLayoutManager()
        {
            DockController = new DockController(this);
            MDIController = new MDIController();
        }

        public LayoutGroup LayoutRoot { get => Content as LayoutGroup; set => Content = value; }
        public DockController DockController { get; private set; }
        public MDIController MDIController { get; private set; }
        /// <summary>
        /// Ignored here; in DevExpress, Desktop mode floats panels as separate windows.
        /// </summary>
        public FloatingMode FloatingMode { get; set; }

        public event DockItemCancelEventHandler DockItemClosing;
        public event DockItemCancelEventHandler DockItemRestoring;
        public event EventHandler<DockItemClosedEventArgs> DockItemClosed;
        public event EventHandler<DockItemActivatedEventArgs> DockItemActivated;

        internal void RaiseClosing(ItemCancelEventArgs e) => DockItemClosing?.Invoke(this, e);
        internal void RaiseRestoring(ItemCancelEventArgs e) => DockItemRestoring?.Invoke(this, e);
        internal void RaiseClosed(BaseLayoutItem item) => DockItemClosed?.Invoke(this, new DockItemClosedEventArgs(item));
        internal void RaiseActivated(BaseLayoutItem item) => DockItemActivated?.Invoke(this, new DockItemActivatedEventArgs(item));

        internal System.Collections.Generic.IEnumerable<BaseLayoutItem> AllItems()
        {
            var stack = new System.Collections.Generic.Stack<BaseLayoutItem>();
            if (LayoutRoot != null) stack.Push(LayoutRoot);
            while (stack.Count > 0)
            {
                var i = stack.Pop();
                yield return i;
                if (i is LayoutGroup g) foreach (var c in g.Items) stack.Push(c);
            }
        }

        /// <summary>Offers Close for the panel in a context menu.</summary>
        public void ShowContextMenu(BaseLayoutItem item)
        {
            var close = new MenuItem { Header = "Close", IsEnabled = item.AllowClose };
            close.Click += (s, e) => DockController.Close(item);
            var menu = new ContextMenu { PlacementTarget = item };
            menu.Items.Add(close);
            menu.IsOpen = true;
        }

        /// <summary>Writes each named item's closed state.</summary>
        public void SaveLayoutToXml(string path)
        {
            // Only names and closed states are saved, unlike DevExpress, which saves the whole
            // layout with its groups and sizes.
            var doc = new System.Xml.Linq.XElement("Layout",
                AllItems().Where(i => !string.IsNullOrEmpty(i.Name)).Select(i =>
                    new System.Xml.Linq.XElement("Item", new System.Xml.Linq.XAttribute("Name", i.Name), new System.Xml.Linq.XAttribute("Closed", i.Closed))));
            doc.Save(path);
        }

        /// <summary>Reads back what SaveLayoutToXml wrote.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            var doc = System.Xml.Linq.XElement.Load(path);
            foreach (var e in doc.Elements("Item"))
            {
                var item = AllItems().FirstOrDefault(i => i.Name == (string)e.Attribute("Name"));
                if (item != null) item.Closed = (bool)e.Attribute("Closed");
            }
        }
    }

    public static class DockLayoutManagerExtension
    {
        /// <summary>The manager's item of that name, or null.</summary>
        public static BaseLayoutItem GetItem(DockLayoutManager manager, string name) =>
            manager.AllItems().FirstOrDefault(i => i.Name == name);
    }
}

namespace DevExpress.Xpf.Docking.Base
{
    public class ItemCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ItemCancelEventArgs(BaseLayoutItem item) { Item = item; }
        public BaseLayoutItem Item { get; private set; }
    }

    public delegate void DockItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    public class DockItemClosedEventArgs : EventArgs
    {
        public DockItemClosedEventArgs(BaseLayoutItem item) { Item = item; }
        public BaseLayoutItem Item { get; private set; }
    }

    public class DockItemActivatedEventArgs : EventArgs
    {
        public DockItemActivatedEventArgs(BaseLayoutItem item) { Item = item; }
        public BaseLayoutItem Item { get; private set; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(BaseLayoutItem item) { Item = item; }
        public BaseLayoutItem Item { get; private set; }
    }
}
