/*
 * A dialog that shows each base-shape kind as a rendered preview in a three-column list and
 * returns the chosen shape through the public BaseShape field. Load must be called after
 * construction. It draws each NameValue's shape into a bitmap and wraps it in a titled Grid tagged
 * with that NameValue. It then preselects the item matching the fill setting's current shape type.
 * Selection changes and double clicks both write BaseShape, while double click, OK and Cancel
 * close the window with DialogResult set.
 */
using DevExpress.Xpf.Core;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ClientSolution
{
    /// <summary>
    /// FrmBaseShapeSelected.xaml 的互動邏輯
    /// </summary>
    public partial class FrmBaseShapeSelected : DXWindow
    {
        private ProjectData Pdata;
        private MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;
        private FillSetting Data;
        private List<NameValue> BaseShape_Kinds;
        /// <summary>
        /// Only a selection overwrites this, so it keeps 圓 until one happens, and Cancel leaves
        /// whatever the last selection stored.
        /// </summary>
        public BaseShapes BaseShape = BaseShapes.圓;
        public FrmBaseShapeSelected()
        {
            InitializeComponent();
            // The list's items panel becomes a UniformGrid with three columns, so previews wrap
            // into rows of three.
            FrameworkElementFactory fef = new FrameworkElementFactory(typeof(UniformGrid));
            fef.SetValue(UniformGrid.ColumnsProperty, 3);
            lstwindowsbox.ItemsPanel = new ItemsPanelTemplate(fef);
            lstwindowsbox.HorizontalContentAlignment = HorizontalAlignment.Center;
            lstwindowsbox.VerticalContentAlignment = VerticalAlignment.Center;
            lstwindowsbox.MouseDoubleClick += lstwindowsbox_MouseDoubleClick;
            lstwindowsbox.SelectionChanged += lstwindowsbox_SelectionChanged;
            Unloaded += FrmWindowsSelect_Unloaded;
            Width = 500;
            Height = 400;
        }

        private void FrmWindowsSelect_Unloaded(object sender, RoutedEventArgs e)
        {
            // Every item is expected to be a Grid from CreateScreenList, whose child 0 is the
            // title and child 1 the Image.
            for (int i = 0; i < lstwindowsbox.Items.Count; i++)
            {
                Grid CB = lstwindowsbox.Items[i] as Grid;
                Image IMG = CB.Children[1] as Image;
                IMG.Source = null;
            }
            GC.Collect();
        }

        public void Load(ProjectData m_Pdata, FillSetting m_Data, List<NameValue> m_BaseShape_Kinds)
        {
            Pdata = m_Pdata;
            Data = m_Data;
            BaseShape_Kinds = m_BaseShape_Kinds;
            foreach (NameValue NV in BaseShape_Kinds)
            {
                int width = 100;
                int height = 100;
                // At 96 DPI one pixel equals one device-independent unit, so the bitmap is 100 by
                // 100 units.
                RenderTargetBitmap rtb = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Default);//RenderTargetBitmap繪製
                DrawingVisual DV = new DrawingVisual();//Context 繪圖視覺物件
                using (DrawingContext DC = DV.RenderOpen())
                {
                    // The shape fills an 80 by 80 rect (100 minus 20) at the origin, leaving a
                    // 20-unit empty strip on the right and bottom of the bitmap.
                    DC.DrawDrawing(DrawClass.DrawBaseShape((BaseShapes)NV.Value.ToInteger(), Brushes.Black, Brushes.White, new Rect(0, 0, (width - 20), (height - 20))));
                }
                rtb.Render(DV);
                Grid CV = CreateScreenList(NV.Name, rtb);
                // The Tag carries the NameValue so the selection handlers can read the shape value
                // back from the chosen Grid.
                CV.Tag = NV;
                // This overrides the 260 by 180 size set in CreateScreenList, so each cell is 100
                // by 100, and after the 25-pixel title row the preview gets 75.
                CV.Width = width;
                CV.Height = height;
                lstwindowsbox.Items.Add(CV);
            }
            for (int i = 0; i < lstwindowsbox.Items.Count; i++)
            {
                Grid g = lstwindowsbox.Items[i] as Grid;
                NameValue Lstnv = (NameValue)g.Tag;
                // Both sides are compared as integers, with BaseShapeType boxed to reach the
                // object ToInteger extension; if no kind matches, nothing is preselected.
                if (Lstnv.Value.ToInteger() == ((object)Data.BaseShapeType).ToInteger())
                {
                    lstwindowsbox.SelectedIndex = i;
                    lstwindowsbox.Focus();
                    lstwindowsbox.ScrollIntoView(g);
                    // Only the first matching item is selected.
                    break;
                }
            }

        }

        private Grid CreateScreenList(string TitleName, RenderTargetBitmap PreviewIMG)
        {
            Grid GV = new Grid();
            GV.SnapsToDevicePixels = true;
            GV.Width = 260;
            GV.Height = 180;
            // Row 0 is a fixed 25 pixels for the title, and row 1 takes all remaining height for
            // the stretched preview.
            GV.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(25, GridUnitType.Pixel) });
            GV.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            GV.VerticalAlignment = VerticalAlignment.Stretch;
            GV.HorizontalAlignment = HorizontalAlignment.Left;
            GV.Margin = new Thickness(5, 5, 5, 5);

            TextBlock _tbtitle = new TextBlock();
            _tbtitle.Text = TitleName;
            _tbtitle.HorizontalAlignment = HorizontalAlignment.Left;
            _tbtitle.VerticalAlignment = VerticalAlignment.Center;
            _tbtitle.FontSize = 15;
            GV.Children.Add(_tbtitle);
            Grid.SetRow(_tbtitle, 0);

            Image PreviewImg = new Image();
            PreviewImg.HorizontalAlignment = HorizontalAlignment.Stretch;
            PreviewImg.VerticalAlignment = VerticalAlignment.Stretch;
            PreviewImg.Source = PreviewIMG;
            PreviewImg.Stretch = Stretch.Fill;
            GV.Children.Add(PreviewImg);
            Grid.SetRow(PreviewImg, 1);

            return GV;
        }

        private void lstwindowsbox_MouseDoubleClick(Object sender, MouseButtonEventArgs e)
        {
            ListBox Lst = sender as ListBox;
            // A double click while nothing is selected leaves the dialog open.
            if (Lst.SelectedItem != null)
            {
                Grid g = Lst.SelectedItem as Grid;
                NameValue Lstnv = (NameValue)g.Tag;
                // The value is stored before the dialog closes so the caller can read BaseShape
                // once the dialog returns true.
                BaseShape = (BaseShapes)Lstnv.Value.ToInteger();
                e.Handled = true;
                DialogResult = true;
                Close();
            }
        }
        private void lstwindowsbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox Lst = sender as ListBox;
            if (Lst.SelectedItem != null)
            {
                Grid g = Lst.SelectedItem as Grid;
                NameValue Lstnv = (NameValue)g.Tag;
                BaseShape = (BaseShapes)Lstnv.Value.ToInteger();
            }
        }

        /// <summary>
        /// OK does not read the list, so it returns whatever SelectionChanged last stored, or the
        /// default.
        /// </summary>
        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void btncancel_Click(object sender, MouseButtonEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
