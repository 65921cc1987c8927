/*
 * Builds a fixed-size, centred dialog on a DevExpress window: a tab tree view on the left, a stack
 * of hidden menu panels on the right and a button row along the bottom. Callers fill the public
 * panel and tree fields before or after FormInit, because the layout holds these same objects.
 * FormInit is then called once to assemble them. Escape and Enter key-ups reach the button row as
 * cancel and OK clicks, using the tag numbers in CWButtons.
 */
using DevExpress.Xpf.Core;
using sydetro.Base;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LibrarySolution
{
    public class CustomWindows : DXWindow
    {
        /// <summary>
        /// Builds the layout from the field instances and must run only once per window. Each
        /// shared child can have just one parent, so a second call would fail when it added the
        /// same elements to new grids. FindResource throws if no "SettingBackground" resource can
        /// be reached, and the cast needs that resource to be a Color. Owner may be null, which
        /// leaves the window unowned.
        /// </summary>
        public void FormInit(string Title, Size WindowsSize, DXWindow Ower)
        {
            this.ShowTitle = true;
            this.Title = Title;
            this.Width = WindowsSize.Width;
            this.Height = WindowsSize.Height;
            this.ResizeMode = System.Windows.ResizeMode.NoResize;
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            this.FontFamily = new System.Windows.Media.FontFamily("Malgun Gothic Semilight");
            this.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)FindResource("SettingBackground"));
            this.ShowIcon = false;
            this.Owner = Ower;
            SnapsToDevicePixels = true;

            Grid gridMain = new Grid();
            // Sets the DevExpress theme name of the content grid to "None", so its subtree does
            // not take on the window's theme.
            ThemeManager.SetThemeName(gridMain, "None");
            // Row 0 takes all the remaining height; row 1 is a fixed 37-pixel strip that holds the
            // buttons.
            gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            gridMain.RowDefinitions.Add(new RowDefinition { Height = new GridLength(37, GridUnitType.Pixel) });
            Grid TopGrid = new Grid();
            {
                Grid ContentGrid = new Grid();
                // The tree column width is read here, so a change to TreeviewWidthSize only takes
                // effect if it is made before FormInit.
                ContentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(TreeviewWidthSize, GridUnitType.Pixel) });
                ContentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                ContentGrid.Children.Add(TabTreeItems);
                Grid.SetColumn(TabTreeItems, 0);
                TabTreeItems.BorderBrush = new SolidColorBrush(TabTreeView_Board_Color);
                // Only the right edge is drawn, which gives a single light-grey divider between
                // the tree and the menu area.
                TabTreeItems.BorderThickness = new Thickness(0, 0, 1, 0);
                System.Windows.Controls.Border border = new System.Windows.Controls.Border();
                ContentGrid.Children.Add(border);
                Grid.SetColumn(border, 1);
                // All menu panels share one grid cell and start hidden, so making one of them
                // visible shows it across the whole right-hand area.
                Grid gridMenu = new Grid();
                Menu1.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu1);
                Menu2.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu2);
                Menu3.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu3);
                Menu4.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu4);
                Menu5.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu5);
                Menu6.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu6);
                Menu7.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu7);
                Menu8.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu8);
                Menu9.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu9);
                Menu10.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu10);
                Menu_SECURITY.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu_SECURITY);
                Menu_INTERLOCK.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu_INTERLOCK);
                Menu_OFFSET.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu_OFFSET);
                Menu_SCRIPT.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu_SCRIPT);
                Menu_RullerSetting.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu_RullerSetting);
                Menu_State.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu_State);
                Menu_SwLayout.Visibility = Visibility.Hidden;
                gridMenu.Children.Add(Menu_SwLayout);
                border.Child = gridMenu;
                TopGrid.Children.Add(ContentGrid);
                gridMain.Children.Add(TopGrid);
                Grid.SetRow(TopGrid, 0);
            }
            gridMain.Children.Add(Buttons);
            Grid.SetRow(Buttons, 1);
            this.Content = gridMain;
        }

        /// <summary>
        /// Sends keyboard shortcuts to the button row before the base key handling runs.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                // Escape cancels when focus is anywhere inside the window, or when the window
                // itself does not hold focus.
                if (IsKeyboardFocusWithin)
                {
                    Buttons.FireButtonClickEvent(CWButtons.CANCLE);
                }
                else
                {
                    if (IsKeyboardFocused)
                    {

                    }
                    else
                    {
                        Buttons.FireButtonClickEvent(CWButtons.CANCLE);
                    }
                }
            }
            else if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter fires OK on every key-up, whichever child has focus.
                Buttons.FireButtonClickEvent(CWButtons.OK);
            }
            base.OnKeyUp(e);
        }


        /// <summary>
        /// Opaque light grey used for the divider on the tree view's right edge.
        /// </summary>
        private System.Windows.Media.Color TabTreeView_Board_Color = new System.Windows.Media.Color() { A = 255, R = 208, G = 208, B = 208 };
        /// <summary>
        /// Menu page containers that FormInit places in the right-hand cell; they are public so
        /// callers can fill them and show them.
        /// </summary>
        public Border Menu1 = new Border();
        public Border Menu2 = new Border();
        public Border Menu3 = new Border();
        public Border Menu4 = new Border();
        public Border Menu5 = new Border();
        public Border Menu6 = new Border();
        public Border Menu7 = new Border();
        public Border Menu8 = new Border();
        public Border Menu9 = new Border();
        public Border Menu10 = new Border();
        public Border Menu_SECURITY = new Border();
        public Border Menu_INTERLOCK = new Border();
        public Border Menu_OFFSET = new Border();
        public Border Menu_SCRIPT = new Border();
        public Border Menu_RullerSetting = new Border();
        public Border Menu_State = new Border();
        public Border Menu_SwLayout = new Border();
        /// <summary>
        /// Left-hand tree view and bottom button row; OnKeyUp also sends key shortcuts to Buttons.
        /// </summary>
        public WindowsTabTreeview TabTreeItems = new WindowsTabTreeview();
        public WindowButtons Buttons = new WindowButtons();

        /// <summary>
        /// Pixel width of the tree column, 120 by default.
        /// </summary>
        public int TreeviewWidthSize = 120;
    }

    /// <summary>
    /// Tag numbers of the WindowButtons row: 0 confirms, 1 cancels.
    /// </summary>
    public static class CWButtons
    {
        public const int OK = 0;
        public const int CANCLE = 1;
    }
}
