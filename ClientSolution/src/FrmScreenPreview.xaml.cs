/*
 * Overview window for a screen's drawing panel. It shows a rendered picture of the screen and a
 * draggable rectangle bound to the zoom panel's viewport. Load finds the panel through main,
 * places the window beside it, wires the bindings and renders the screen offscreen into IMGBack.
 * Refresh repeats only the rendering. Load runs again whenever the panel reports a change in
 * screen size.
 */
using System;
using System.Windows.Input;
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using LibrarySolution;
using System.Windows;
using sydetro.Wpf.Tool.UI;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ClientSolution
{
    public partial class FrmScreenPreview
    {

        MainWindow main = (MainWindow)PROJECTDEFINE.ClientMain;

        private ScreenData Data;
        private ZoomAndPanControl ZPannel;
        private MainDraw DrawPannel;

        public FrmScreenPreview()
        {
            InitializeComponent();
        }

        public void Load(ScreenData m_Data)
        {
            Data = m_Data;
            DrawPannel = main.GetMainDraw(Data);
            // Reloading rebuilds the bindings and the image for the new size. Each call assigns
            // the callback rather than adding to it, so only one handler is kept.
            DrawPannel.EventScreenSizeChange = e =>
            {
                Load(Data);
            };
            ZPannel = DrawPannel.GetZoomPannel;

            // The panel origin is taken in main's coordinates, and the window's right edge is
            // lined up with the panel's right edge. For example, a panel at X 100 that is 800
            // wide, with a 200-wide window, gives Left 100 + 800 − 200 = 700.
            Point GetDrawLeftTop = DrawPannel.TranslatePoint(new Point(0, 0), main);

            Left = GetDrawLeftTop.X + DrawPannel.ActualWidth - Width;
            Top = GetDrawLeftTop.Y;

            // Grmain takes the zoom panel's OrizinalWIdth and OrizinalHeight, so the thumb offsets
            // and sizes bound below are laid out against that size.
            Binding Mb2 = new Binding();
            Mb2.Path = new PropertyPath("OrizinalWIdth");
            Mb2.Source = ZPannel;

            Binding Mb3 = new Binding();
            Mb3.Path = new PropertyPath("OrizinalHeight");
            Mb3.Source = ZPannel;

            Grmain.SetBinding(WidthProperty, Mb2);
            Grmain.SetBinding(HeightProperty, Mb3);


            // The offsets are two-way, so moving the thumb on the canvas writes back to
            // ContentOffsetX/Y and pans the zoom panel. The viewport width and height stay one-way
            // from the panel.
            Binding Mb4 = new Binding();
            Mb4.Path = new PropertyPath("ContentOffsetX");
            Mb4.Mode = BindingMode.TwoWay;
            Mb4.Source = ZPannel;

            Binding Mb5 = new Binding();
            Mb5.Path = new PropertyPath("ContentOffsetY");
            Mb5.Mode = BindingMode.TwoWay;
            Mb5.Source = ZPannel;

            Binding Mb6 = new Binding();
            Mb6.Path = new PropertyPath("ContentViewportWidth");
            Mb6.Source = ZPannel;

            Binding Mb7 = new Binding();
            Mb7.Path = new PropertyPath("ContentViewportHeight");
            Mb7.Source = ZPannel;

            overviewZoomRectThumb.SetBinding(Canvas.LeftProperty, Mb4);
            overviewZoomRectThumb.SetBinding(Canvas.TopProperty, Mb5);
            overviewZoomRectThumb.SetBinding(WidthProperty, Mb6);
            overviewZoomRectThumb.SetBinding(HeightProperty, Mb7);

            // A separate MainDraw, not added to any window here, renders the screen only to
            // capture an image. Measure and Arrange are therefore called by hand at the screen's
            // own size before GetDrawScreen is read.
            MainDraw T = new MainDraw();
            T.IsScrollViwerObjectContainCheck = false;
            var PreviewDrawSize = new Size(DrawPannel.ActualWidth, DrawPannel.ActualHeight);
            var Scsize = new Size(Data.ScreenWidth, Data.ScreenHeight);

            T.ScreenPreviewSize(Scsize, PreviewDrawSize, true);
            T.SetTag("project", main.LastProjectData);
            T.SetTag("screen", Data);
            main.ScreenInit(T, Data, true);

            T.Measure(Scsize);
            T.Arrange(new Rect(Scsize));

            IMGBack.Source = T.GetDrawScreen;
            IMGBack.Stretch = System.Windows.Media.Stretch.Fill;
        }

        private void zoomAndPanControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            zoomAndPanControl.ScaleToFit();
        }

        /// <summary>
        /// Redraws only the background image; the bindings and window position set by Load are left
        /// as they are. Nothing happens until Load has set DrawPannel.
        /// </summary>
        public void Refresh()
        {
            if(DrawPannel != null)
            {
                MainDraw T = new MainDraw();
                T.IsScrollViwerObjectContainCheck = false;
                var PreviewDrawSize = new Size(DrawPannel.ActualWidth, DrawPannel.ActualHeight);
                var Scsize = new Size(Data.ScreenWidth, Data.ScreenHeight);

                T.ScreenPreviewSize(Scsize, PreviewDrawSize, true);
                T.SetTag("project", main.LastProjectData);
                T.SetTag("screen", Data);
                main.ScreenInit(T, Data, true);

                T.Measure(Scsize);
                T.Arrange(new Rect(Scsize));

                IMGBack.Source = T.GetDrawScreen;
            }
            
        }

        /// <summary>
        /// Keeps the thumb inside Grmain on each axis. For example, with Grmain 1000 wide, a
        /// viewport 300 wide and Left 650 dragged by +100, newLeft is min(max(0, 750), 700) = 700.
        /// </summary>
        private void overviewZoomRectThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            var newLeft = Math.Min(Math.Max(0, Canvas.GetLeft(this.overviewZoomRectThumb) + e.HorizontalChange), this.Grmain.Width - this.ZPannel.ContentViewportWidth);
            Canvas.SetLeft(this.overviewZoomRectThumb, newLeft);

            var newTop = Math.Min(Math.Max(0, Canvas.GetTop(this.overviewZoomRectThumb) + e.VerticalChange), this.Grmain.Height - this.ZPannel.ContentViewportHeight);
            Canvas.SetTop(this.overviewZoomRectThumb, newTop);
        }

        /// <summary>
        /// Centres the thumb on the cursor, and the two-way binding then pans the zoom panel. For
        /// example, a 200×100 thumb clicked at (500, 300) gets Left 400 and Top 250.
        /// </summary>
        private void DXWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var MouseCursorPos = e.GetPosition(Grmain);
            var thumbwidth = overviewZoomRectThumb.Width / 2;
            var thumbheight = overviewZoomRectThumb.Height / 2;

            var NewX = MouseCursorPos.X - thumbwidth;
            var NewY = MouseCursorPos.Y - thumbheight;

            Canvas.SetLeft(overviewZoomRectThumb, NewX);
            Canvas.SetTop(overviewZoomRectThumb, NewY);
        }

        private void btnokay_Click(object sender, MouseButtonEventArgs e)
        {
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
