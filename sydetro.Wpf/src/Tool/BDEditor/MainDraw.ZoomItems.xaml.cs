/*
 * Handles the drawing board's zoom and pan, a small overview pane, board sizing, point-list
 * conversions, and adding, deleting and finding ShapeEx items on the DrawPannel canvas. Zoom
 * requests go to zoomAndPanControl1. Its zoom-change callback, wired in initZoomScroll together
 * with the scroll-view mouse handlers, refreshes the active snap line and the selection adorner
 * before raising ZoomChangeEvent. Panning with the left button stores a start point in
 * lastDragPoint on button-down, and each later move with the button held shifts the content offset
 * by the cursor delta. Deletions go through itemDelete, which records indices under tags, calls
 * optional delegates, prunes the selection and raises EventItemRemove.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Effects;
using Color = System.Windows.Media.Color;
using static sydetro.ixsaFen;

#region 주석해제 수정
namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {
        #region MainDraw Zoom
        /// <summary>
        /// Screen Zoom
        /// </summary>
        /// <param name="value"></param>
        public void ZoomValue(double value)
        {
            // The value is an absolute content scale passed straight to ZoomTo with no clamping
            // here; ZoomOneHundrePercent passes 1 the same way.
            zoomAndPanControl1.ZoomTo(value);
        }
        public void ZoomOut()
        {
            // Zooms about the zoom control's current content focus point, through the private
            // overload that subtracts m_ZoomFactor from the current scale.
            ZoomOut(new Point(zoomAndPanControl1.ContentZoomFocusX, zoomAndPanControl1.ContentZoomFocusY));
        }
        public void ZoomIn()
        {
            ZoomIn(new Point(zoomAndPanControl1.ContentZoomFocusX, zoomAndPanControl1.ContentZoomFocusY));
        }
        public void ZoomScreenSize()
        {
            // Gives the zoom control's origin in PannelBorder coordinates. Math.Abs below turns it
            // into a positive offset, so an origin of (-40,-25) yields a rectangle starting at
            // (40,25).
            Point pt = zoomAndPanControl1.TranslatePoint(new Point(0, 0), PannelBorder);


            double Width = PannelBorder.ActualWidth;
            double Height = PannelBorder.ActualHeight;
            // Before layout has measured PannelBorder, ActualWidth or ActualHeight is 0, and the
            // call returns so that no zero-size rectangle reaches ZoomObjectScreenFull.
            if (Width == 0 || Height == 0) return;
            zoomAndPanControl1.ZoomObjectScreenFull(new Rect(Math.Abs(pt.X), Math.Abs(pt.Y), Width, Height));
        }
        public void ZoomScreenSizeWidth()
        {
            // Uses the same origin translation as ZoomScreenSize, but hands the rectangle to
            // ZoomToFixWidth instead.
            Point pt = zoomAndPanControl1.TranslatePoint(new Point(0, 0), PannelBorder);
            //18투입 coterpass 수정
            zoomAndPanControl1.ZoomToFixWidth(new Rect(Math.Abs(pt.X), Math.Abs(pt.Y), PannelBorder.ActualWidth + 18, PannelBorder.ActualHeight));
        }
        public void ZoomScreenSizeHeight()
        {
            // Hands ZoomToFixHeight a rectangle placed at the board's offset from the zoom control
            // origin.
            Point pt = zoomAndPanControl1.TranslatePoint(new Point(0, 0), PannelBorder);
            zoomAndPanControl1.ZoomToFixHeight(new Rect(Math.Abs(pt.X), Math.Abs(pt.Y), PannelBorder.ActualHeight, PannelBorder.ActualHeight));
        }
        public void ZoomOneHundrePercent()
        {
            zoomAndPanControl1.ZoomTo(1);
        }
        public void ZoomObjectSelectRect()
        {
            // With nothing selected, the method returns, so the Double.MaxValue and
            // Double.MinValue seeds below never reach a Rect.
            if (SelectedItem.Count < 1) return;
            // The bounds are seeded with the extreme values so that the first item sets all four
            // of them.
            double MinX = Double.MaxValue;
            double MinY = Double.MaxValue;
            double MaxX = Double.MinValue;
            double MaxY = Double.MinValue;
            foreach (ShapeEx item in SelectedItem)
            {
                // Items at (10,20) sized 30x40 and at (50,5) sized 10x10 give MinX 10, MinY 5,
                // MaxX 60 and MaxY 60.
                MinX = Math.Min(MinX, item.ShapeExRenderSize.X);
                MinY = Math.Min(MinY, item.ShapeExRenderSize.Y);
                MaxX = Math.Max(MaxX, item.ShapeExRenderSize.BottomRight.X);
                MaxY = Math.Max(MaxY, item.ShapeExRenderSize.BottomRight.Y);
            }
            Rect rect = new Rect(new Point(MinX, MinY), new Point(MaxX, MaxY));
            // Only the top-left corner is translated from DrawPannel into MouseSelectGrid
            // coordinates. The size is kept as is, so the example box becomes 50x55 at the
            // translated location.
            zoomAndPanControl1.ZoomTo(new Rect(DrawPannel.TranslatePoint(rect.Location, MouseSelectGrid), new Size(rect.Width, rect.Height)));
        }


        /// <summary>
        /// Exposes the board's zoom control so that callers can reach its scale and offsets
        /// directly.
        /// </summary>
        public ZoomAndPanControl GetZoomPannel { get { return zoomAndPanControl1; } }

        /// <summary>
        /// Zoom & Pan 설정 초기화
        /// </summary>
        void initZoomScroll()
        {
            //스크롤뷰 컨트롤 초기화
            MainScrollView.PreviewMouseMove += new MouseEventHandler(MainScrollView_PreviewMouseMove);
            // The Ctrl+wheel zoom, the panning start point and the panning moves all depend on
            // these three handlers being attached here.
            MainScrollView.PreviewMouseWheel += MainScrollView_PreviewMouseWheel;
            MainScrollView.PreviewMouseLeftButtonDown += MainScrollView_PreviewMouseLeftButtonDown;
            // Runs on every zoom change. The selection adorner is resized only while
            // ZoomChangeEvent is assigned, because that refresh sits inside the same null check.
            zoomAndPanControl1.ZoomAndPanControlZoomChangeEvent = (e) =>
            {
                //스냅라인 갱신
                switch (SnapPosType)
                {
                    // Only the Top and Bottom snap types are refreshed. Any other SnapPosType
                    // value leaves the snap lines as they are.
                    case SnapPosTypes.Top:
                        SnapTop.Refresh();
                        break;
                    case SnapPosTypes.Bottom:
                        SnapBottom.Refresh();
                        break;
                }
                if (ZoomChangeEvent != null)
                {
                    // Both the selected layer and its resize adorner must be non-null before
                    // ZoomSizeRefresh is called with the zoom argument.
                    if (SelectedObjectaLayer != null)
                    {
                        if (SelectedObjectaLayerResizeAdorner != null)
                            SelectedObjectaLayerResizeAdorner.ZoomSizeRefresh(e);
                    }
                    ZoomChangeEvent(e);
                }
            };
        }
        private void MainScrollView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The equality check means only Control by itself qualifies, so Ctrl+Shift+wheel falls
            // through to normal scrolling.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                // Marking the event handled keeps the scroll viewer from also scrolling the
                // content for the same wheel turn.
                e.Handled = true;
                // A positive Delta zooms in and a negative Delta zooms out, in both cases about
                // the cursor position relative to main. A Delta of 0 changes nothing.
                if (e.Delta > 0)
                    ZoomIn(e.GetPosition(main));
                else if (e.Delta < 0)
                    ZoomOut(e.GetPosition(main));
            }
        }
        void MainScrollView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The start point is recorded only in panning mode and only when there is something to
            // scroll. Otherwise lastDragPoint keeps its previous value.
            if (MouseDragMode == MouseDragModes.Panning)
            {
                if (MainScrollView.ScrollableHeight != 0 || MainScrollView.ScrollableWidth != 0)
                {
                    Point pt = e.GetPosition(main);
                    lastDragPoint = pt;
                }
            }
        }
        void MainScrollView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (MouseDragMode == MouseDragModes.Panning)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // Drags that start on a scroll bar part are left to the scroll bar.
                    if (e.OriginalSource.GetType().Name != "ScrollChrome"
                        && e.OriginalSource.GetType().Name != "Rectangle"
                        && e.OriginalSource.GetType().Name != "RepeatButton")
                    {
                        // We need to have the position about the main scrollview control
                        // because that never change.
                        Point pt = e.GetPosition(main);
                        // The content moves opposite to the drag, so the board follows the cursor.
                        // lastDragPoint is updated here, so each delta runs from the previous
                        // move.
                        Vector diff = pt - lastDragPoint;
                        // A cursor move from (100,100) to (110,95) gives a diff of (10,-5), so
                        // ContentOffsetX drops by 10 and ContentOffsetY rises by 5.
                        zoomAndPanControl1.ContentOffsetX -= diff.X;
                        zoomAndPanControl1.ContentOffsetY -= diff.Y;
                        lastDragPoint = pt;
                    }
                }
            }
        }
        void ZoomOut(Point contentZoomCenter)
        {
            // The step is linear. At a scale of 1.0 with an m_ZoomFactor of 0.1 the target becomes
            // 0.9, and no lower bound is applied here.
            zoomAndPanControl1.ZoomAboutPoint(zoomAndPanControl1.ContentScale - m_ZoomFactor, contentZoomCenter);
        }
        void ZoomIn(Point contentZoomCenter)
        {
            // Adds the same m_ZoomFactor step, so a scale of 1.0 becomes 1.1 with a factor of 0.1,
            // centred on the given point.
            zoomAndPanControl1.ZoomAboutPoint(zoomAndPanControl1.ContentScale + m_ZoomFactor, contentZoomCenter);
        }
        #endregion

        #region MainDraw PreArea


        /// <summary>
        /// 미리보기 윈도우 설정, false 설정시 숨김.
        /// </summary>
        public bool isPreviewWindows
        {
            get
            {
                return m_isPreviewWindows;
            }

            set
            {
                // The value is stored before the branch, so PreviewWindowsRefresh already sees the
                // new state. Setting false only hides the pane and leaves the earlier bindings in
                // place.
                m_isPreviewWindows = value;
                if (m_isPreviewWindows)
                {
                    BrPreview.Visibility = Visibility.Visible;
                    PreviewLoctionInit();

                    // Grmain follows the zoom control's OrizinalWIdth and OrizinalHeight, so the
                    // overview canvas keeps the size those properties report.
                    Binding bindingWIdth = new System.Windows.Data.Binding("OrizinalWIdth");
                    bindingWIdth.Source = zoomAndPanControl1;
                    Binding bindingHeight = new System.Windows.Data.Binding("OrizinalHeight");
                    bindingHeight.Source = zoomAndPanControl1;
                    Grmain.SetBinding(Grid.WidthProperty, bindingWIdth);
                    Grmain.SetBinding(Grid.HeightProperty, bindingHeight);

                    Binding bindL = new System.Windows.Data.Binding("ContentOffsetX");
                    // The TwoWay modes make moving the thumb, by drag or click, write
                    // ContentOffsetX and ContentOffsetY back to the zoom control and pan the main
                    // view. Panning the main view moves the thumb in turn.
                    bindL.Mode = BindingMode.TwoWay;
                    bindL.Source = zoomAndPanControl1;
                    Binding bindT = new System.Windows.Data.Binding("ContentOffsetY");
                    bindT.Mode = BindingMode.TwoWay;
                    bindT.Source = zoomAndPanControl1;

                    Binding bindW = new System.Windows.Data.Binding("ContentViewportWidth");
                    bindW.Source = zoomAndPanControl1;
                    // The viewport width and height are not copied directly. They pass through
                    // converters that receive Grmain as their parameter.
                    bindW.Converter = new PreviewWidthConverter();
                    bindW.ConverterParameter = Grmain;
                    Binding bindH = new System.Windows.Data.Binding("ContentViewportHeight");
                    bindH.Source = zoomAndPanControl1;
                    bindH.Converter = new PreviewHeightConverter();
                    bindH.ConverterParameter = Grmain;
                    // SetBinding replaces any earlier binding on the same property, so setting
                    // true again rebinds and does not stack bindings.
                    overviewZoomRectThumb.SetBinding(Canvas.LeftProperty, bindL);
                    overviewZoomRectThumb.SetBinding(Canvas.TopProperty, bindT);
                    overviewZoomRectThumb.SetBinding(Canvas.WidthProperty, bindW);
                    overviewZoomRectThumb.SetBinding(Canvas.HeightProperty, bindH);
                    // The snapshot is taken once, here. Later board changes appear in the pane
                    // only after PreviewWindowsRefresh.
                    IMGBack.Source = GetDrawScreen;
                    // Fill stretches the snapshot over the whole preview area without keeping its
                    // aspect ratio.
                    IMGBack.Stretch = Stretch.Fill;
                }
                else
                {
                    BrPreview.Visibility = Visibility.Hidden;
                }
            }
        }
        public PreViewLocations PreViewLocation
        {
            get
            {
                return _PreViewLocation;
            }
            set
            {
                // Assigning the current value again does nothing. Only a real change re-aligns the
                // pane.
                if (_PreViewLocation != value)
                {
                    _PreViewLocation = value;
                    PreviewLoctionInit();
                }
            }
        }

        /// <summary>
        /// 미리보기 위치를 초기화한다.s
        /// </summary>
        void PreviewLoctionInit()
        {

            // The pane is placed by alignment inside its parent. Values other than the four cases
            // leave the alignment unchanged.
            switch (PreViewLocation)
            {
                ///메인 그리드 기준이 아니며, MainControl Grid 기준
                case PreViewLocations.TopLeft:
                    BrPreview.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    BrPreview.VerticalAlignment = System.Windows.VerticalAlignment.Top;

                    break;
                case PreViewLocations.TopRight:
                    BrPreview.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    BrPreview.VerticalAlignment = System.Windows.VerticalAlignment.Top;

                    break;
                case PreViewLocations.BottomLeft:
                    BrPreview.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    BrPreview.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;

                    break;
                case PreViewLocations.BottomRight:
                    BrPreview.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    BrPreview.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;

                    break;
            }
        }

        /// <summary>
        /// 미리보기 윈도우를 갱신
        /// </summary>
        public void PreviewWindowsRefresh()
        {
            // While the pane is hidden no snapshot is rendered, because GetDrawScreen renders main
            // on every read.
            if (isPreviewWindows)
            {
                IMGBack.Source = GetDrawScreen;
            }
        }
        private void zoomAndPanControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Refits zoomAndPanControl, a control separate from zoomAndPanControl1, each time its
            // size changes.
            zoomAndPanControl.ScaleToFit();
        }
        /// <summary>
        /// 클릭시 포커스
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomAndPanControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Centres the thumb on the click point. A click at (200,150) with an 80x60 thumb puts
            // it at left 160 and top 120. Unlike a drag, this placement is not clamped, and the
            // TwoWay bindings then pan the main view.
            var point = e.GetPosition(Grmain);
            var overviewZoomRectLeft = point.X - overviewZoomRectThumb.Width / 2;
            var overviewZoomRectTop = point.Y - overviewZoomRectThumb.Height / 2;
            Canvas.SetLeft(overviewZoomRectThumb, overviewZoomRectLeft);
            Canvas.SetTop(overviewZoomRectThumb, overviewZoomRectTop);
        }

        /// <summary>
        /// 개체 Drag시 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void overviewZoomRectThumb_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            // Clamps the thumb between 0 and Grmain.Width minus the viewport width. With a width
            // of 1000, a viewport of 300 and a left of 650 plus a change of 100, the left is 700.
            // Math.Min is applied last, so when the viewport is wider than Grmain the result is
            // that negative bound.
            var left = Math.Min(Math.Max(0, Canvas.GetLeft(overviewZoomRectThumb) + e.HorizontalChange), Grmain.Width - zoomAndPanControl1.ContentViewportWidth);
            Canvas.SetLeft(overviewZoomRectThumb, left);
            // Applies the same clamp vertically, using Grmain.Height and ContentViewportHeight.
            var top = Math.Min(Math.Max(0, Canvas.GetTop(overviewZoomRectThumb) + e.VerticalChange), Grmain.Height - zoomAndPanControl1.ContentViewportHeight);
            Canvas.SetTop(overviewZoomRectThumb, top);
        }
        #endregion
        #region DrawPannel Get, Set

        /// <summary>
        /// Reports DrawPannel's rendered size. GetScreenSize below returns mainpannel's assigned
        /// Width and Height instead, which are NaN by WPF default until ScreenSizeInit or
        /// ScreenSizeChange sets them.
        /// </summary>
        public Size ScreenSize { get { return new Size(DrawPannel.ActualWidth, DrawPannel.ActualHeight); } }
        /// <summary>
        /// 작업 화면 사이즈
        /// </summary>
        public Size GetScreenSize { get { return new Size(mainpannel.Width, mainpannel.Height); } }
        /// <summary>
        /// 이미지화된 화면
        /// </summary>
        public ImageSource GetDrawScreen
        {
            get 
            {
                // Every read renders main again into a new image, so repeated reads cost a render
                // each.
                return Picture.FrameworkElementToimageSource(main);
            }
        }
        /// <summary>
        /// 작업화면 배경색
        /// </summary>
        public SolidColorBrush PannelBack
        {
            set
            {
                // Write-only. The background can be set here but not read back through this
                // property.
                PannelBorder.Background = value;
            }
        }

        /// <summary>
        /// 메인 영역의 테두리 설정
        /// </summary>
        /// <param name="BorderThickness">테두리 굵기</param>
        /// <param name="CornerRadius">테두리 라운드</param>
        public void ScreenSizeInit(Size m_Size, Thickness BorderThickness, CornerRadius CornerRadius, System.Drawing.Color BorderBrush, System.Drawing.Color PannelBack)
        {
            // The board is set to the requested size first, because the border's size and position
            // below are derived from it.
            mainpannel.Width = m_Size.Width;
            mainpannel.Height = m_Size.Height;

            // The System.Drawing colours are converted to WPF brushes through ExtensionDrawing.
            PannelBorder.Background = ExtensionDrawing.ToSolidColorBrush(PannelBack);
            PannelBorder.BorderThickness = BorderThickness;
            PannelBorder.BorderBrush = ExtensionDrawing.ToSolidColorBrush(BorderBrush);
            PannelBorder.CornerRadius = CornerRadius;
            // The border wraps the board plus its thickness on each side. An 800x600 board with a
            // thickness of 30 gives an 860x660 border.
            PannelBorder.Width = mainpannel.Width + (PannelBorder.BorderThickness.Left + PannelBorder.BorderThickness.Right);
            PannelBorder.Height = mainpannel.Height + (PannelBorder.BorderThickness.Top + PannelBorder.BorderThickness.Bottom);

            // Centres the border in this control. With an ActualWidth of 1200, the left is 600 -
            // 400 - 30 = 170. Before layout, ActualWidth is 0 and the offsets come out negative.
            Canvas.SetLeft(PannelBorder, (this.ActualWidth / 2) - (mainpannel.Width / 2) - PannelBorder.BorderThickness.Left);
            Canvas.SetTop(PannelBorder, (this.ActualHeight / 2) - (mainpannel.Height / 2) - PannelBorder.BorderThickness.Top);
            // Subscribers receive the requested board size after the border has been placed.
            if (EventScreenSizeChange != null) EventScreenSizeChange(m_Size);
        }
        /// <summary>
        ///  작업화면 사이즈
        /// </summary>
        /// <param name="m_Size"></param>
        public void ScreenSizeChange(Size m_Size)
        {
            mainpannel.Width = m_Size.Width;
            mainpannel.Height = m_Size.Height;

            // Unlike ScreenSizeInit, this forces a thickness of 30 and a corner radius of 10 and
            // keeps the current background and border brush.
            PannelBorder.BorderThickness= new Thickness(30);
            PannelBorder.CornerRadius= new CornerRadius(10);
            PannelBorder.Width = mainpannel.Width + (PannelBorder.BorderThickness.Left + PannelBorder.BorderThickness.Right);
            PannelBorder.Height = mainpannel.Height + (PannelBorder.BorderThickness.Top + PannelBorder.BorderThickness.Bottom);

            Canvas.SetLeft(PannelBorder, (this.ActualWidth / 2) - (mainpannel.Width / 2) - PannelBorder.BorderThickness.Left);
            Canvas.SetTop(PannelBorder, (this.ActualHeight / 2) - (mainpannel.Height / 2) - PannelBorder.BorderThickness.Top);
            if (EventScreenSizeChange != null) EventScreenSizeChange(m_Size);
        }
        /// <summary>
        /// PreView 색
        /// </summary>
        public System.Windows.Media.Brush PreviewitemColor
        {
            get
            {
                return m_PreviewitemColor;
            }
            set
            {
                m_PreviewitemColor = value;
            }
        }
        /// <summary>
        /// Image Preview 표시
        /// </summary>
        public bool ImagePreview
        {
            get { return m_ImagePreview; }
            set
            {
                m_ImagePreview = value;
            }
        }
        /// <summary>
        /// 스마트선을 활성화한다.
        /// </summary>
        public bool isSmartGuide
        {
            get { return m_isSmartGuide; }
            set { m_isSmartGuide = value; }
        }
        /// <summary>
        /// ReadOnly 한다.
        /// </summary>
        public bool isisPannelReadOnly
        {
            get { return m_isPannelReadOnly; }
            set
            {
                // Any assignment, true or false, clears the current selection through
                // SelectAllNone(true).
                m_isPannelReadOnly = value;
                SelectAllNone(true);
            }
        }
        /// <summary>
        /// 고정 핀 표시
        /// </summary>
        public bool isFixPinShow
        {
            get { return m_isFixPinShow; }
            set
            {
                m_isFixPinShow = value;
                // The foreach casts each child to ShapeEx, so the pin flag is pushed to every
                // child and all children are expected to be ShapeEx.
                foreach (ShapeEx item in DrawPannel.Children)
                {
                    item.isFixedPinVisable = m_isFixPinShow;
                }
            }
        }

        #endregion

        #region MainDraw Function
        /// <summary>
        /// Point를 double로 변환하여 리턴
        /// </summary>
        /// <param name="items">Point List</param>
        /// <returns></returns>
        public HwCommList<double> PointTrans(HwCommList<System.Windows.Point> items)
        {
            // Flattens each point into an X, Y, 0 triple. [(1,2),(3,4)] becomes [1,2,0,3,4,0], the
            // layout that the double overload below reads back.
            HwCommList<double> pt = new HwCommList<double>();
            foreach (System.Windows.Point val in items)
            {
                pt.Add(val.X);
                pt.Add(val.Y);
                pt.Add(0);
            }
            return pt;
        }
        public HwCommList<double> CopyObjectPointPlus(HwCommList<System.Windows.Point> pts, int margin = 6)
        {
            HwCommList<System.Windows.Point> pt = new HwCommList<System.Windows.Point>();
            foreach (System.Windows.Point val in pts)
            {
                // With snap alignment on, each point moves by one snap cell. Otherwise it moves by
                // margin, so (10,10) with the default of 6 becomes (16,16) and then [16,16,0].
                if (isSnapAlign) pt.Add(new System.Windows.Point(val.X + SnapSizeWidth, val.Y + SnapSizeHeight));
                else pt.Add(new System.Windows.Point(val.X + margin, val.Y + margin));
            }
            return PointTrans(pt);
        }
        /// <summary>
        /// double을 Point로 변환하여 리턴
        /// </summary>
        /// <param name="items">double List</param>
        /// <returns></returns>
        public HwCommList<System.Windows.Point> PointTrans(HwCommList<double> items)
        {
            HwCommList<System.Windows.Point> pt = new HwCommList<System.Windows.Point>();
            // Reads the list in strides of three, keeps the first two values as X and Y, and
            // ignores the third. [1,2,0,3,4,0] gives (1,2) and (3,4).
            for (int i = 0; i < items.Count; i += 3)
            {
                if (i / 3 == items.Count) break;
                System.Windows.Point val = new System.Windows.Point { X = items[i], Y = items[i + 1] };
                pt.Add(val);
            }
            return pt;
        }
        /// <summary>
        /// double을 Rectanglef로 변환하여 리턴.
        /// </summary>
        /// <param name="items">double List</param>
        /// <returns></returns>
        public System.Drawing.RectangleF PointTransRectF(HwCommList<double> items)
        {
            System.Drawing.RectangleF rectF = new System.Drawing.RectangleF();
            HwCommList<System.Windows.Point> pt = PointTrans(items);
            // Exactly two points are treated as opposite corners. Rect normalises them, so (5,5)
            // and (0,0) give 0,0,5,5.
            if (pt.Count == 2)
            {
                Rect rect = new Rect(pt[0], pt[1]);
                rectF = new System.Drawing.RectangleF { X = (float)rect.X, Y = (float)rect.Y, Width = (float)rect.Width, Height = (float)rect.Height };
            }
            else
            {
                // Any other count uses the bounding box of all the points. (0,0), (5,0) and (5,5)
                // give X 0, Y 0, width 5 and height 5.
                double MinX = Double.MaxValue;
                double MinY = Double.MaxValue;
                double MaxX = Double.MinValue;
                double MaxY = Double.MinValue;
                for (int i = 0; i < pt.Count; ++i)
                {
                    MinX = Math.Min(pt[i].X, MinX);
                    MinY = Math.Min(pt[i].Y, MinY);
                    MaxX = Math.Max(pt[i].X, MaxX);
                    MaxY = Math.Max(pt[i].Y, MaxY);
                }
                Rect rect = new Rect(new Point(MinX, MinY), new Point(MaxX, MaxY));
                rectF = new System.Drawing.RectangleF { X = (float)rect.X, Y = (float)rect.Y, Width = (float)rect.Width, Height = (float)rect.Height };

            }
            return rectF;
        }
        /// <summary>
        /// 여러개의 객체의 시작과 끝의 위치에 따른 Rect 리턴
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public Rect GetBoundingRectangle(List<ShapeEx> items)
        {
            // Combines the items' render rectangles the same way as ZoomObjectSelectRect, but for
            // any given list. The caller must supply at least one item for the seeds to be
            // replaced.
            double MinX = Double.MaxValue;
            double MinY = Double.MaxValue;
            double MaxX = Double.MinValue;
            double MaxY = Double.MinValue;

            foreach (ShapeEx items2 in items)
            {
                MinX = Math.Min(items2.ShapeExRenderSize.TopLeft.X, MinX);
                MinY = Math.Min(items2.ShapeExRenderSize.TopLeft.Y, MinY);
                MaxX = Math.Max(items2.ShapeExRenderSize.BottomRight.X, MaxX);
                MaxY = Math.Max(items2.ShapeExRenderSize.BottomRight.Y, MaxY);
            }
            return new Rect(new Point(MinX, MinY), new Point(MaxX, MaxY));
        }
        /// <summary>
        /// 작업영역 위치 체크. 작업영역은 포인트를 벗어나면 안됨
        /// </summary>
        /// <param name="CurrentPoint"></param>
        /// <returns></returns>
        public Point CheckPannelMouseOutLine(Point CurrentPoint)
        {
            // Clamps the point to TopPannel's rendered bounds. (-5,900) on an 800x600 panel
            // becomes (0,600). Point is a struct, so the caller's value is unchanged and only the
            // returned copy is clamped.
            if (CurrentPoint.X <= 0)
                CurrentPoint.X = 0;
            else if (CurrentPoint.X >= TopPannel.ActualWidth)
                CurrentPoint.X = TopPannel.ActualWidth;

            if (CurrentPoint.Y <= 0)
                CurrentPoint.Y = 0;
            else if (CurrentPoint.Y >= TopPannel.ActualHeight)
                CurrentPoint.Y = TopPannel.ActualHeight;
            return CurrentPoint;
        }
        /// <summary>
        /// Sizes a rubber-band rectangle between the press point and the current point in any drag
        /// direction. A start of (100,100) and a current point of (60,130) give a width of 40 at
        /// left 60 and a height of 30 at top 100.
        /// </summary>
        void MouseDragRect(Point CurrentPosition, Point MouseStartRectPoint, System.Windows.Shapes.Rectangle Rect)
        {
            //마우스 다운 시작 지점과 현재 지점이 같지 않은 경우
            if (CurrentPosition.X > MouseStartRectPoint.X)
            {
                Rect.Width = Math.Abs(MouseStartRectPoint.X - CurrentPosition.X);
                Canvas.SetLeft(Rect, MouseStartRectPoint.X);
            }
            else if (CurrentPosition.X == MouseStartRectPoint.X)
            {
                Rect.Width = Math.Abs(MouseStartRectPoint.X - CurrentPosition.X);
                Canvas.SetLeft(Rect, CurrentPosition.X);
            }
            else
            {
                Rect.Width = Math.Abs(MouseStartRectPoint.X - CurrentPosition.X);
                // Start minus the absolute difference equals the current X, so a leftward drag
                // anchors the rectangle at the cursor.
                Canvas.SetLeft(Rect, MouseStartRectPoint.X - Math.Abs(MouseStartRectPoint.X - CurrentPosition.X));
            }

            if (CurrentPosition.Y > MouseStartRectPoint.Y)
            {
                Rect.Height = Math.Abs(MouseStartRectPoint.Y - CurrentPosition.Y);
                Canvas.SetTop(Rect, MouseStartRectPoint.Y);
            }
            else if (CurrentPosition.Y == MouseStartRectPoint.Y)
            {
                Canvas.SetTop(Rect, CurrentPosition.Y);
                Rect.Height = Math.Abs(MouseStartRectPoint.Y - CurrentPosition.Y);
            }
            else
            {
                // Applies the same rule upward: the top becomes the current Y, so the rectangle
                // grows toward the cursor.
                Canvas.SetTop(Rect, MouseStartRectPoint.Y - Math.Abs(MouseStartRectPoint.Y - CurrentPosition.Y));
                Rect.Height = Math.Abs(MouseStartRectPoint.Y - CurrentPosition.Y);
            }
        }
        /// <summary>
        /// 전체 작업영역을 고려했을때의 마우스 좌표
        /// </summary>
        /// <param name="e"></param>
        public Point GetAllAreaPoint(MouseEventArgs e)
        {
            // The position is relative to MainScrollView, so it does not change with the zoom.
            return e.GetPosition(MainScrollView);
        }
        /// <summary>
        /// 작업 화면 영역 기준의 마우스의 좌표
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public Point GetPannelAreaPoint(MouseEventArgs e)
        {
            // The position is relative to mainpannel, which follows the board's placement and
            // scale.
            return e.GetPosition(mainpannel);
        }

        #region 다중선, DXF데이터
        /// <summary>
        /// 개체의 시작포인트 및 끝 포인트 추출
        /// </summary>
        /// <param name="pathfig"></param>
        /// <returns></returns>
        HwCommList<Point> MultiLineOrPolygonGetPoint(PathFigure pathfig)
        {
            // Expects the first segment to be a PolyLineSegment. A StartPoint of (0,0) with
            // segment points (10,0) and (10,10) yields those three points in order.
            PolyLineSegment line = pathfig.Segments[0] as PolyLineSegment;
            HwCommList<Point> lppoint = new HwCommList<Point>();
            lppoint.Add(pathfig.StartPoint);
            for (int i = 0; i < line.Points.Count; ++i) lppoint.Add(line.Points[i]);
            return lppoint;
        }
        #endregion

        #endregion

        #region MainDraw DrawItem Function(items.Add, TypeConvert)
        public Point GetCurrentPos(ShapeEx Cur)
        {
            // Translates DrawPannel's origin into Cur's coordinates. A shape at (50,30) gives
            // (-50,-30), and Math.Abs turns that into (50,30).
            Point pt = DrawPannel.TranslatePoint(new Point(0, 0), Cur);
            return new Point(Math.Abs(pt.X), Math.Abs(pt.Y));
        }
        /// <summary>
        /// 인덱스 이전의 실제 객체의 수량을 구한다. GroupCount 만큼의 객체를 포함하는 컨테이너는 미포함.
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public int GetGroupDownCount(int Index)
        {
            // Counts leaf items in the top-level children before Index, expanding groups
            // recursively and skipping non-ShapeEx children. For [item, group{item,item}, item]
            // with Index 2, the count is 1 + 2 = 3.
            int Cnt = 0;
            for (int i = 0; i < Index; ++i)
            {
                ShapeEx item = DrawPannel.Children[i] as ShapeEx;
                if (item == null) continue;
                if (item.ItemType == GroupTypes.Group)
                {
                    foreach (ShapeEx CItem in item.Children)
                        CoreGetGroupDownCount(CItem, ref Cnt);
                }
                else
                {
                    Cnt += 1;
                }
            }
            return Cnt;
        }
        /// <summary>
        /// 실제 아이템만 카운트 한다.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="Cnt"></param>
        public void CoreGetGroupDownCount(ShapeEx item, ref int Cnt)
        {
            // Only the item and Group types count. Any other ItemType adds nothing and is not
            // expanded.
            switch (item.ItemType)
            {
                case GroupTypes.item:
                    Cnt += 1;
                    break;
                case GroupTypes.Group:
                    foreach (ShapeEx CItem in item.Children)
                        CoreGetGroupDownCount(CItem, ref Cnt);
                    break;
            }
        }
        /// <summary>
        /// 텍스트 갱신
        /// </summary>
        public void TextRefresh()
        {
            // Each child is cast to ShapeEx by the foreach, and each refreshes its own text.
            foreach (ShapeEx item in DrawPannel.Children)
                item.RefreshText();
        }


        public void DrawitemUndoListADD(ShapeEx item, int Index)
        {
            // Clears any preview object before a real item is inserted into the canvas.
            RemovePreviewObject();
            // The assignment replaces any earlier EventMoveChanged delegate on the item with one
            // that forwards to EventMoveChange.
            item.EventMoveChanged = (e) =>
            {
                if (EventMoveChange != null) EventMoveChange(e);
            };
            // The item's canvas position and size are taken from ShapeExRenderSize, so that
            // rectangle must already be set.
            Canvas.SetLeft(item, item.ShapeExRenderSize.Left);
            Canvas.SetTop(item, item.ShapeExRenderSize.Top);

            item.Width = item.ShapeExRenderSize.Width;
            item.Height = item.ShapeExRenderSize.Height;
            // An Index of -1 appends the item. Any other value must lie within 0 to the child
            // count, or UIElementCollection.Insert throws.
            if (Index != -1) DrawPannel.Children.Insert(Index, item);
            else DrawPannel.Children.Add(item);
        }
        /// <summary>
        /// 선택한 객체를 삭제하고, UndoList에 등록
        /// </summary>
        /// <param name="DeleteItem"></param>
        public void itemDelete(List<ShapeEx> DeleteItem, bool isUndoListEvent)
        {
            RemovePreviewObject();
            //입력된 AutoCad객체 순서에 맞게 정렬. (AutoCad Index도 같이 저장해야 하기 때문)
            var SortByIndex = DeleteItem.OrderBy(item => DrawPannel.Children.IndexOf(item));


            List<int> IndexInfo = new List<int>();
            // Both lists are registered under their tag names before they are filled.
            // DataIndexInfo is not filled here; it is handed to ActionRemoveIndexSave.
            SetTag("UIBeforeIndex", IndexInfo);
            List<int> DataIndexInfo = new List<int>();
            SetTag("DataBeforeIndex", DataIndexInfo);
            foreach (ShapeEx item in SortByIndex)
            {
                // The indices are recorded before any removal and in ascending order, so deleting
                // items at 5 and 2 records [2,5].
                IndexInfo.Add(DrawPannel.Children.IndexOf(item));
            }
            if (ActionRemoveIndexSave != null) ActionRemoveIndexSave(DataIndexInfo, SortByIndex);
            //삭제
            List<ShapeEx> UndoListADDItem = new List<ShapeEx>();
            foreach (ShapeEx item in SortByIndex)
            {
                UndoListADDItem.Add(item);
                // Removes each item from the canvas and, if ActionRemoveData is set, lets that
                // delegate drop the item's data.
                DrawPannel.Children.Remove(item);
                if (ActionRemoveData != null) ActionRemoveData(item);
            }
            // Selected items that survive are selected again. If none remain, the whole selection
            // is cleared.
            if (SelectedItem.Count != 0)
            {
                List<ShapeEx> items = new List<ShapeEx>();
                foreach (ShapeEx item in SelectedItem)
                {
                    if (SortByIndex.Contains(item)) continue;
                    items.Add(item);
                }
                if (items.Count == 0) SelectAllNone(true);
                else SelecteItem(items);
            }
            // Subscribers receive the removed items in their former canvas order together with the
            // caller's undo flag.
            if (EventItemRemove != null) EventItemRemove(UndoListADDItem, isUndoListEvent);
        }
        /// <summary>
        /// Looks for the key among top-level items and one level inside groups. A match is deleted
        /// through itemDelete with the undo flag off. EventItemRemove is then raised again with
        /// isUndoListEvent, and the method returns true only when a match was found.
        /// </summary>
        public bool itemRemove(string itemkey, bool isUndoListEvent = true)
        {
            bool isFlag = false;
            RemovePreviewObject();
            ShapeEx DeleteItem = null;
            for (int i = 0; i < DrawPannel.Children.Count; ++i)
            {
                ShapeEx item = DrawPannel.Children[i] as ShapeEx;
                if (item == null) continue;
                if (item.ItemType == GroupTypes.Group)
                {
                    bool isChildFlag = false;
                    for (int k = 0; k < item.Children.Count; ++k)
                    {
                        ShapeEx subitem = item.Children[k] as ShapeEx;
                        if (subitem == null) continue;
                        if (subitem.Key == itemkey)
                        {
                            DeleteItem = subitem;
                            itemDelete(new List<ShapeEx> { DeleteItem }, false);
                            isChildFlag = true;
                            break;
                        }
                    }
                    if (isChildFlag) break;
                }
                else
                {
                    if (item.Key == itemkey)
                    {
                        DeleteItem = item;
                        itemDelete(new List<ShapeEx> { DeleteItem }, false);
                        break;
                    }
                }
            }

            if (DeleteItem != null)
            {
                isFlag = true;
                if (EventItemRemove != null) EventItemRemove(new List<ShapeEx> { DeleteItem }, isUndoListEvent);
            }
            return isFlag;
        }
        /// <summary>
        /// 전체 객체를 삭제한다.
        /// </summary>
        public void itemAllRemove()
        {
            // The selection is cleared first, and the children are copied into a list because
            // itemDelete changes the collection while it works.
            SelectAllNone(true);
            RemovePreviewObject();
            List<ShapeEx> EventList = new List<ShapeEx>();
            for (int i = 0; i < DrawPannel.Children.Count; ++i)
            {
                ShapeEx item = DrawPannel.Children[i] as ShapeEx;
                if (item == null) continue;
                else EventList.Add(item);
            }
            itemDelete(EventList, true);
            this.Focus();
        }
        /// <summary>
        /// 선택한 객체 삭제
        /// </summary>
        public void itemSelectDelete()
        {

            // Outside selection mode nothing is deleted and only the focus is restored.
            if (isSelectMode)
            {
                itemDelete(SelectedItem, true);
                SelectAllNone(true);
            }
            this.Focus();

        }

        /// <summary>
        /// 이벤트 없이 객체 지움.
        /// </summary>
        public void OnlyitemClear()
        {
            // Clears the canvas directly, with no tags, delegates, events or selection update.
            if (DrawPannel.Children.Count != 0) DrawPannel.Children.Clear();
        }
        /// <summary>
        /// 개체 갯수
        /// </summary>
        public int ItemCount { get { return DrawPannel.Children.Count; } }
        /// <summary>
        /// UIElementCollection
        /// </summary>
        public UIElementCollection items { get { return DrawPannel.Children; } }
        /// <summary>
        /// Canvas를 리턴한다.
        /// </summary>
        public Canvas GetDrawPannel { get { return DrawPannel; } }
        /// <summary>
        /// 개체의 Group키로 ShapeEx를 찿는다.
        /// </summary>
        /// <param name="GroupKey"></param>
        /// <returns></returns>
        public ShapeEx FindGroup(string GroupKey)
        {
            // Returns the first top-level group whose GroupKey matches, or null. Nested groups are
            // not searched.
            ShapeEx item = null;
            if (DrawPannel.Children.Count == 0) return item;
            for (int i = 0; i < DrawPannel.Children.Count; ++i)
            {
                ShapeEx ch = DrawPannel.Children[i] as ShapeEx;
                if (ch.ItemType == GroupTypes.Group)
                {
                    if (ch.GroupKey == GroupKey)
                    {
                        item = ch;
                        break;
                    }
                }
            }
            return item;
        }
        /// <summary>
        /// 개체의 Key로 ShapeEx를 찿는다.
        /// </summary>
        /// <param name="ObjectKey"></param>
        /// <returns></returns>
        public ShapeEx FindItem(string ObjectKey)
        {
            // Searches top-level items and one level inside groups. It returns a matching ShapeEx,
            // or null when nothing matches.
            ShapeEx item = null;
            for (int i = 0; i < DrawPannel.Children.Count; ++i)
            {
                ShapeEx ch = DrawPannel.Children[i] as ShapeEx;
                if (ch == null) continue;
                if (ch.ItemType == GroupTypes.Group)
                {
                    bool isFlag = false;
                    for (int k = 0; k < ch.Children.Count; ++k)
                    {
                        ShapeEx subitem = ch.Children[k] as ShapeEx;
                        if (subitem == null) continue;
                        if (subitem.Key == ObjectKey)
                        {
                            item = subitem;
                            break;
                        }
                    }
                    if (isFlag) break;
                }
                else
                {
                    if (ch.Key == ObjectKey)
                    {
                        item = ch;
                        break;
                    }
                }
            }
            return item;
        }
        #endregion
    }
}
#endregion
