// Stand-in for MahApps.Metro's DropDownButton: a button that opens its items as a menu below it.
// ItemsSource, DisplayMemberPath and ItemContainerStyle (a MenuItem style) pass to the menu.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace MahApps.Metro.Controls
{
    /// <summary>
    /// This is a Button with a ContextMenu here, whereas MahApps.Metro's DropDownButton is an
    /// ItemsControl with its own template.
    /// </summary>
    public class DropDownButton : Button
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(DropDownButton));
        public static readonly DependencyProperty DisplayMemberPathProperty =
            DependencyProperty.Register(nameof(DisplayMemberPath), typeof(string), typeof(DropDownButton));
        public static readonly DependencyProperty ItemContainerStyleProperty =
            DependencyProperty.Register(nameof(ItemContainerStyle), typeof(Style), typeof(DropDownButton));

        private readonly ContextMenu menu = new ContextMenu();

        public DropDownButton()
        {
            Content = "▼";
            menu.PlacementTarget = this;
            menu.Placement = PlacementMode.Bottom;
            menu.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(ItemsSource)) { Source = this });
            menu.SetBinding(ItemsControl.DisplayMemberPathProperty, new Binding(nameof(DisplayMemberPath)) { Source = this });
            menu.SetBinding(ItemsControl.ItemContainerStyleProperty, new Binding(nameof(ItemContainerStyle)) { Source = this });
            ContextMenu = menu;
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string DisplayMemberPath
        {
            get { return (string)GetValue(DisplayMemberPathProperty); }
            set { SetValue(DisplayMemberPathProperty, value); }
        }

        public Style ItemContainerStyle
        {
            get { return (Style)GetValue(ItemContainerStyleProperty); }
            set { SetValue(ItemContainerStyleProperty, value); }
        }

        protected override void OnClick()
        {
            base.OnClick();
            menu.IsOpen = true;
        }
    }
}
