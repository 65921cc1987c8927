/*
 * Shows the recently used projects as a clickable list and opens the one the user picks. Each time
 * the control becomes visible it rebuilds the list from the main window's
 * CONFIG.CurrentProjectList, where each entry is a "title,path" string that becomes a Grid whose
 * Tag holds the path. Selecting an item reads that Tag back. If the file exists, the main window
 * opens it and closes the ribbon application menu on success; otherwise the path is dropped from
 * the recent list and the list is rebuilt.
 */
#pragma warning disable CS1591

namespace ClientSolution
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Shapes;
    using sydetro;
    using LibrarySolution;
    
    /// <summary>
    /// UseRecent.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UseRecent : UserControl
    {
        /// <summary>
        /// The main window is cast from PROJECTDEFINE.ClientMain when the control is constructed;
        /// every config read, open and remove below goes through this reference.
        /// </summary>
        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        public UseRecent()
        {
            InitializeComponent();

            // Rebuilding on visibility rather than once in the constructor means the list reflects
            // the current recent entries each time the control is shown.
            this.IsVisibleChanged += UseRecent_IsVisibleChanged;
            mainstack.SelectionChanged += Mainstack_SelectionChanged;


        }

        private void Mainstack_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared, for example while the items are
            // being cleared during a rebuild, so that case is not treated as a pick.
            if (mainstack.SelectedItem == null) return;
            Grid item = mainstack.SelectedItem as Grid;
            // Every item comes from Create, so it is a Grid whose Tag holds the project path.
            string PATH = item.Tag.ToString();

            if (PATH.IsNullOrEmpty() == false)
            {
                if(sydetro.iasm.File.FileExist(PATH,true)==true)
                {
                    // The application menu closes only when ProjectRecentOpen reports success, so
                    // after a failed open the list stays on screen.
                    if (main.ProjectRecentOpen(PATH)) main.TopRibbon.CloseApplicationMenu();
                }
                else
                {
                    // A missing file is removed from the recent list and the view is rebuilt, so
                    // the stale entry disappears on the same click.
                    main.ProjectRecentRemove(PATH);
                    RefreshRecentProjects();
                }
            }
        }

        private void UseRecent_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue carries the new IsVisible value, so the list refreshes only when the
            // control is shown, not when it is hidden.
            if (e.NewValue.ToBool()) RefreshRecentProjects();
        }
        private void RefreshRecentProjects()
        {
            // With no config or an empty list, the method returns before clearing, so the items
            // built earlier stay as they were.
            if (main.CONFIG == null) return;
            if (main.CONFIG.CurrentProjectList.Count == 0) return;
            if (mainstack.Items.Count != 0) mainstack.Items.Clear();
            // Walking from the last index down puts the last list entry at the top; for example, a
            // list [A,B,C] is shown as C, B, A.
            for (int i = main.CONFIG.CurrentProjectList.Count - 1; i >= 0; i--)
            {
                String item = main.CONFIG.CurrentProjectList[i];
                // The first comma-separated field is the title and the second is the path.
                var item2 = item.Split(',');

                mainstack.Items.Add(Create(item2[0], item2[1]));
            }
        }

        /// <summary>
        /// Builds one list item: an auto-sized icon column and a star column for text, with the
        /// path kept in Tag for Mainstack_SelectionChanged.
        /// </summary>
        private Grid Create(string Title, string Path)
        {
            Grid item = new Grid();
            item.Tag = Path;
            item.Margin = new Thickness(10, 5, 10, 5);
            item.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
            item.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            item.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            item.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            Image img = new Image();
            img.Source = new BitmapImage(new Uri("/Resources/Icons/client_fileicon.ico", UriKind.Relative));
            img.Stretch = Stretch.Uniform;
            img.Width = img.Height = 32;
            img.Margin = new Thickness(5);
            item.Children.Add(img);
            Grid.SetColumn(img, 0);
            Grid.SetRow(img, 0);


            TextBlock item1 = new TextBlock();
            item1.VerticalAlignment = VerticalAlignment.Top;
            item1.HorizontalAlignment = HorizontalAlignment.Left;
            item1.Padding = new Thickness(10, 0, 0, 0);
            item1.Text = Title;
            item1.FontSize = 15;
            item1.FontWeight = FontWeights.Normal;
            item1.FontFamily = new FontFamily("나눔고딕");

            item.Children.Add(item1);
            Grid.SetColumn(item1, 1);
            Grid.SetRow(item1, 0);


            TextBlock item2 = new TextBlock();
            // The path text shares row 0, column 1 with the title, but it is bottom-aligned and
            // indented further. The 32-pixel icon plus its 5-pixel margins makes that auto-height
            // row at least 42 high, so the title sits at the top and the path at the bottom of the
            // same cell.
            item2.VerticalAlignment = VerticalAlignment.Bottom;
            item2.HorizontalAlignment = HorizontalAlignment.Left;

            item2.Padding = new Thickness(20, 0, 0, 0);
            item2.Text = Path;
            item.Children.Add(item2);

            Grid.SetColumn(item2, 1);
            Grid.SetRow(item2, 0);


            return item;
        }

    }
}
