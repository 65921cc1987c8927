/*
 * Screen picker that shows the project's screens as thumbnail tiles in a three-column grid and
 * reports the chosen screen number in ScreenID. Load filters the screens by type and by excluded
 * numbers. Screens that already have a preview image get a tile at once; those without one are
 * rendered later through the dispatcher, so their tiles appear after the others. Selection,
 * double-click and OK all read the number from each tile's Tag, and Unloaded clears the images.
 */
using DevExpress.Xpf.Core;
using GraphicDrawingPannelLibrary;
using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;


namespace ClientSolution
{
    /// <summary>
    /// FrmWindowsSelect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FrmWindowsSelect : DXWindow
    {

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        /// <summary>
        /// Holds a ScreenNo taken from a tile's Tag, not a list index. The value -1 means nothing
        /// is chosen, and OK refuses to close while it stays -1.
        /// </summary>
        public int ScreenID = -1;
        ProjectData Pdata;

        public FrmWindowsSelect()
        {
            InitializeComponent();

            // A UniformGrid with three columns lays the tiles out in rows of three.
            FrameworkElementFactory wrapPanel = new FrameworkElementFactory(typeof(System.Windows.Controls.Primitives.UniformGrid));
            wrapPanel.SetValue(System.Windows.Controls.Primitives.UniformGrid.ColumnsProperty, 3);

            lstwindowsbox.ItemsPanel = new ItemsPanelTemplate(wrapPanel);
            lstwindowsbox.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            lstwindowsbox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            lstwindowsbox.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(lstwindowsbox_MouseDoubleClick);
            lstwindowsbox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(lstwindowsbox_SelectionChanged);
            ShowIcon = false;
            Unloaded += FrmWindowsSelect_Unloaded;
        }

        private void FrmWindowsSelect_Unloaded(object sender, RoutedEventArgs e)
        {

            // Clears each tile's image source, reading child index 1 as the Image that
            // CreateScreenList adds second. It then forces a collection so the preview bitmaps can
            // be reclaimed.
            for (int i = 0; i < lstwindowsbox.Items.Count; i++)
            {
                var item = lstwindowsbox.Items[i] as Grid;
                Image previewIMG = item.Children[1] as Image;
                previewIMG.Source = null;
            }

            GC.Collect();
        }

        /// <summary>
        /// When additem is given, only screens whose Type it lists are kept; when RemoveScreenID is
        /// given, screens whose ScreenNo it lists are dropped. A null argument turns that filter
        /// off.
        /// </summary>
        public void Load(ProjectData m_Pdata, int m_ScreenID, List<ScreenType> additem = null, List<int> RemoveScreenID = null)
        {
            Pdata = m_Pdata;

            foreach (var data in Pdata.AllScreens)
            {
                var PreviewIMG = main.GetScreenPreviewImagesource(data);
                if (additem == null)
                {
                    if (RemoveScreenID != null)
                    {
                        if (RemoveScreenID.Contains(data.ScreenNo) == false)
                        {
                            // No cached preview yet, so the image is rendered and the tile added
                            // later, out of list order.
                            if (PreviewIMG == null)
                            {
                                ScreenBackgoundLoad(data);
                            }
                            else
                            {
                                lstwindowsbox.Items.Add(CreateScreenList(data, PreviewIMG));
                            }
                        }
                    }
                    else
                    {
                        if (PreviewIMG == null)
                        {
                            ScreenBackgoundLoad(data);
                        }
                        else
                        {
                            lstwindowsbox.Items.Add(CreateScreenList(data, PreviewIMG));
                        }
                    }
                }
                else
                {
                    // Same handling as the branch above, with the type filter applied first.
                    if (additem.Contains(data.Type) == true)
                    {
                        if (RemoveScreenID != null)
                        {
                            if (RemoveScreenID.Contains(data.ScreenNo) == false)
                            {
                                if (PreviewIMG == null)
                                {
                                    ScreenBackgoundLoad(data);
                                }
                                else
                                {
                                    lstwindowsbox.Items.Add(CreateScreenList(data, PreviewIMG));
                                }
                            }
                        }
                        else
                        {
                            if (PreviewIMG == null)
                            {
                                ScreenBackgoundLoad(data);
                            }
                            else
                            {
                                lstwindowsbox.Items.Add(CreateScreenList(data, PreviewIMG));
                            }
                        }

                        
                    }
                }
                    
            }

            // Only tiles already in the list are searched, so a screen whose preview is still
            // queued cannot be preselected. Setting SelectedIndex raises SelectionChanged, which
            // fills ScreenID.
            for (int i = 0; i < lstwindowsbox.Items.Count; i++)
            {
                var item = lstwindowsbox.Items[i] as Grid;

                if (((int)item.Tag) == m_ScreenID)
                {
                    lstwindowsbox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// The task only posts work back to the list's dispatcher at ContextIdle priority. The
        /// preview is therefore created and the tile added on the UI thread after higher-priority
        /// work such as input and layout. Screen is passed by ref, so the preview is read from
        /// whatever ScreenPreviewImageCreate leaves in it.
        /// </summary>
        void ScreenBackgoundLoad(ScreenData Screen)
        {

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                lstwindowsbox.BeginInvokeEx(() =>
                {
                    main.ScreenPreviewImageCreate(Pdata, ref Screen);
                    ImageSource PreviewIMG = main.GetScreenPreviewImagesource(Screen);
                    lstwindowsbox.Items.Add(CreateScreenList(Screen, PreviewIMG));
                }, System.Windows.Threading.DispatcherPriority.ContextIdle);
                
            });
                
        }

        /// <summary>
        /// Builds a 260×180 tile with three rows. Row 0 (31 px) holds the title as "(number)title",
        /// row 1 (21 px) stays empty, and row 2 gets the remaining 180 − 31 − 21 = 128 px for the
        /// preview stretched to fill. Tag holds ScreenNo as an int for the selection handlers, and
        /// the Image must stay the second child for the Unloaded cleanup.
        /// </summary>
        Grid CreateScreenList(ScreenData data, ImageSource PreviewIMG)
        {
            Grid ItemRoot = new Grid();
            ItemRoot.SnapsToDevicePixels = true;
            ItemRoot.Width = 260;
            ItemRoot.Height = 180;
            ItemRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(31, GridUnitType.Pixel) });
            ItemRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(21, GridUnitType.Pixel) });
            ItemRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            ItemRoot.Tag = data.ScreenNo;
            ItemRoot.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            ItemRoot.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            ItemRoot.Margin = new Thickness(5);

            TextBlock ScreenTitle = new TextBlock();
            ScreenTitle.Text = "("+ data.ScreenNo.ToString() +")"+data.ScreenTitle;
            ScreenTitle.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            ScreenTitle.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            ScreenTitle.FontSize = 15;
            ItemRoot.Children.Add(ScreenTitle);
            Grid.SetRow(ScreenTitle, 0);

            Image img = new Image();
            img.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            img.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            img.Source = PreviewIMG;
            img.Stretch = System.Windows.Media.Stretch.Fill;

            ItemRoot.Children.Add(img);
            Grid.SetRow(img, 2);

            return ItemRoot;
        }

        /// <summary>
        /// Double-clicking a selected tile accepts it at once, without going through the OK check.
        /// </summary>
        private void lstwindowsbox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox Q = sender as ListBox;
            if(Q.SelectedItem != null)
            {
                var item = Q.SelectedItem as Grid;
                ScreenID = (int)item.Tag;
                e.Handled = true;
                this.DialogResult = true;
                this.Close();
            }
        }

        /// <summary>
        /// Clearing the selection leaves ScreenID at its last value.
        /// </summary>
        private void lstwindowsbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox Q = sender as ListBox;
            if(Q.SelectedItem != null)
            {
                var item = Q.SelectedItem as Grid;
                ScreenID = (int)item.Tag;
            }
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            // Reached while ScreenID is still -1 only if no tile has ever been selected.
            if (ScreenID == -1)
            {
                sydetro.Type.MessageBoxEx.Show(iasm.Module.GetAppResource("__SYS_2240", "화면이 선택 되지 않았습니다."));
                return;
            }
                

            this.DialogResult = true;
            this.Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
