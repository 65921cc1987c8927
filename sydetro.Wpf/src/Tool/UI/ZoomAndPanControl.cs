using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.UI
{
    /// <summary>
    /// 내용을 확대/축소하고 이동하는 컨트롤입니다.
    /// The content is scaled by a LayoutTransform, so a ScrollViewer around the control scrolls
    /// the scaled content; ContentOffsetX/Y and the viewport sizes are in unscaled content units.
    /// The template is a Border around the content.
    /// </summary>
    public class ZoomAndPanControl : ContentControl
    {
        /// <summary>
        /// One transform instance is shared with the content, so setting ScaleX and ScaleY here
        /// rescales it in place. Both axes always get the same value.
        /// </summary>
        private readonly ScaleTransform contentScaleTransform = new ScaleTransform(1, 1);
        private FrameworkElement content = null;

        /// <summary>
        /// 확대/축소 후 호출됩니다 (새 배율).
        /// </summary>
        public Action<double> ZoomAndPanControlZoomChangeEvent;

        /// <summary>
        /// Every value set here passes ContentScale_Coerce, so the stored scale stays between
        /// MinContentScale and MaxContentScale.
        /// </summary>
        public static readonly DependencyProperty ContentScaleProperty = DependencyProperty.Register("ContentScale", typeof(double), typeof(ZoomAndPanControl),
            new FrameworkPropertyMetadata(1.0, ContentScale_PropertyChanged, ContentScale_Coerce));
        public static readonly DependencyProperty MinContentScaleProperty = DependencyProperty.Register("MinContentScale", typeof(double), typeof(ZoomAndPanControl), new FrameworkPropertyMetadata(0.01));
        public static readonly DependencyProperty MaxContentScaleProperty = DependencyProperty.Register("MaxContentScale", typeof(double), typeof(ZoomAndPanControl), new FrameworkPropertyMetadata(10.0));
        /// <summary>
        /// Offsets are in unscaled content units and bind two-way by default. Each change scrolls
        /// the ScrollViewer right away.
        /// </summary>
        public static readonly DependencyProperty ContentOffsetXProperty = DependencyProperty.Register("ContentOffsetX", typeof(double), typeof(ZoomAndPanControl),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ContentOffset_PropertyChanged));
        public static readonly DependencyProperty ContentOffsetYProperty = DependencyProperty.Register("ContentOffsetY", typeof(double), typeof(ZoomAndPanControl),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ContentOffset_PropertyChanged));
        public static readonly DependencyProperty ContentViewportWidthProperty = DependencyProperty.Register("ContentViewportWidth", typeof(double), typeof(ZoomAndPanControl), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty ContentViewportHeightProperty = DependencyProperty.Register("ContentViewportHeight", typeof(double), typeof(ZoomAndPanControl), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty ContentZoomFocusXProperty = DependencyProperty.Register("ContentZoomFocusX", typeof(double), typeof(ZoomAndPanControl), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty ContentZoomFocusYProperty = DependencyProperty.Register("ContentZoomFocusY", typeof(double), typeof(ZoomAndPanControl), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty OrizinalWIdthProperty = DependencyProperty.Register("OrizinalWIdth", typeof(double), typeof(ZoomAndPanControl), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty OrizinalHeightProperty = DependencyProperty.Register("OrizinalHeight", typeof(double), typeof(ZoomAndPanControl), new FrameworkPropertyMetadata(0.0));

        public double ContentScale { get { return (double)GetValue(ContentScaleProperty); } set { SetValue(ContentScaleProperty, value); } }
        public double MinContentScale { get { return (double)GetValue(MinContentScaleProperty); } set { SetValue(MinContentScaleProperty, value); } }
        public double MaxContentScale { get { return (double)GetValue(MaxContentScaleProperty); } set { SetValue(MaxContentScaleProperty, value); } }
        public double ContentOffsetX { get { return (double)GetValue(ContentOffsetXProperty); } set { SetValue(ContentOffsetXProperty, value); } }
        public double ContentOffsetY { get { return (double)GetValue(ContentOffsetYProperty); } set { SetValue(ContentOffsetYProperty, value); } }
        public double ContentViewportWidth { get { return (double)GetValue(ContentViewportWidthProperty); } set { SetValue(ContentViewportWidthProperty, value); } }
        public double ContentViewportHeight { get { return (double)GetValue(ContentViewportHeightProperty); } set { SetValue(ContentViewportHeightProperty, value); } }
        public double ContentZoomFocusX { get { return (double)GetValue(ContentZoomFocusXProperty); } set { SetValue(ContentZoomFocusXProperty, value); } }
        public double ContentZoomFocusY { get { return (double)GetValue(ContentZoomFocusYProperty); } set { SetValue(ContentZoomFocusYProperty, value); } }
        /// <summary>내용의 원래(배율 1) 폭</summary>
        public double OrizinalWIdth { get { return (double)GetValue(OrizinalWIdthProperty); } set { SetValue(OrizinalWIdthProperty, value); } }
        /// <summary>내용의 원래(배율 1) 높이</summary>
        public double OrizinalHeight { get { return (double)GetValue(OrizinalHeightProperty); } set { SetValue(OrizinalHeightProperty, value); } }

        /// <summary>
        /// The template is built in code, so the control needs no XAML style. The Border takes
        /// Background, BorderBrush and BorderThickness from the control.
        /// </summary>
        static ZoomAndPanControl()
        {
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
            border.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            TemplateProperty.OverrideMetadata(typeof(ZoomAndPanControl), new FrameworkPropertyMetadata(new ControlTemplate(typeof(ZoomAndPanControl)) { VisualTree = border }));
        }

        public ZoomAndPanControl()
        {
            // A resize changes how many content units fit on screen, so the viewport sizes and
            // focus are recomputed.
            SizeChanged += (s, e) => UpdateViewport();
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            // The old content is reset to identity so it is not left scaled after being replaced.
            // Content that is not a FrameworkElement is never scaled.
            if (content != null) content.LayoutTransform = Transform.Identity;
            content = newContent as FrameworkElement;
            if (content != null) content.LayoutTransform = contentScaleTransform;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            Size size = base.ArrangeOverride(arrangeBounds);
            if (content != null)
            {
                // These sizes are read after the base arrange, so they reflect the layout that
                // just ran.
                OrizinalWIdth = content.ActualWidth;
                OrizinalHeight = content.ActualHeight;
            }
            UpdateViewport();
            return size;
        }

        /// <summary>
        /// Max is applied last, so if MinContentScale exceeds MaxContentScale the maximum wins.
        /// With the defaults, 25 becomes 10 and 0.001 becomes 0.01.
        /// </summary>
        private static object ContentScale_Coerce(DependencyObject d, object baseValue)
        {
            var c = (ZoomAndPanControl)d;
            return Math.Min(Math.Max((double)baseValue, c.MinContentScale), c.MaxContentScale);
        }

        private static void ContentScale_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var c = (ZoomAndPanControl)d;
            c.contentScaleTransform.ScaleX = c.contentScaleTransform.ScaleY = c.ContentScale;
            // This forces a layout pass, so the ScrollViewer's extent and viewport match the new
            // scale before the offsets are applied. The event then reports the coerced value.
            c.UpdateLayout();
            c.UpdateViewport();
            c.ScrollToOffset();
            if (c.ZoomAndPanControlZoomChangeEvent != null) c.ZoomAndPanControlZoomChangeEvent(c.ContentScale);
        }

        private static void ContentOffset_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ZoomAndPanControl)d).ScrollToOffset();
        }

        /// <summary>
        /// The ScrollViewer that holds this control, or null.
        /// </summary>
        private ScrollViewer Scroller
        {
            // Only a ScrollViewer that is the direct or templated parent is found. Otherwise the
            // control's own size serves as the viewport.
            get { return Parent as ScrollViewer ?? TemplatedParent as ScrollViewer; }
        }

        private void UpdateViewport()
        {
            var sv = Scroller;
            // Pixel sizes are divided by the scale to get content units. An 800 px viewport at
            // scale 2 shows 400 units.
            double w = sv != null ? sv.ViewportWidth : ActualWidth;
            double h = sv != null ? sv.ViewportHeight : ActualHeight;
            ContentViewportWidth = w / ContentScale;
            ContentViewportHeight = h / ContentScale;
            // The focus is the centre of the visible area. Offset 100 with a 400-unit viewport
            // gives focus 300.
            ContentZoomFocusX = ContentOffsetX + ContentViewportWidth / 2;
            ContentZoomFocusY = ContentOffsetY + ContentViewportHeight / 2;
        }

        private void ScrollToOffset()
        {
            var sv = Scroller;
            if (sv != null)
            {
                // Content units are converted to pixels for the ScrollViewer. Offset 50 at scale 2
                // scrolls to 100 px.
                sv.ScrollToHorizontalOffset(ContentOffsetX * ContentScale);
                sv.ScrollToVerticalOffset(ContentOffsetY * ContentScale);
            }
            ContentZoomFocusX = ContentOffsetX + ContentViewportWidth / 2;
            ContentZoomFocusY = ContentOffsetY + ContentViewportHeight / 2;
        }

        /// <summary>
        /// 배율을 바꾸고 화면 중심을 유지합니다.
        /// </summary>
        public void ZoomTo(double contentScale)
        {
            ZoomAboutPoint(contentScale, new Point(ContentZoomFocusX, ContentZoomFocusY));
        }

        /// <summary>
        /// 내용 좌표의 사각형이 화면에 꽉 차도록 확대합니다.
        /// </summary>
        public void ZoomTo(Rect contentRect)
        {
            if (contentRect.Width <= 0 || contentRect.Height <= 0) return;
            // Viewport times scale recovers the size in pixels. With 800×600 px and a 200×100
            // rect, the scale is min(4, 6) = 4, then clamped.
            double scale = Math.Min(ContentViewportWidth * ContentScale / contentRect.Width, ContentViewportHeight * ContentScale / contentRect.Height);
            ContentScale = scale;
            // Setting ContentScale first refreshes the viewport sizes, so the rect is centred
            // using the new scale. With X 100, width 200 and 800/4 = 200 units, the offset is 100.
            ContentOffsetX = contentRect.X + contentRect.Width / 2 - ContentViewportWidth / 2;
            ContentOffsetY = contentRect.Y + contentRect.Height / 2 - ContentViewportHeight / 2;
        }

        /// <summary>
        /// 내용 좌표의 점이 화면의 같은 자리에 남도록 배율을 바꿉니다.
        /// </summary>
        public void ZoomAboutPoint(double newContentScale, Point contentZoomFocus)
        {
            // This is the focus point's position in pixels before the change. The new offset puts
            // it back on the same pixel. Focus 300, offset 100 and scale 1 give 200 px; at scale 2
            // the offset becomes 200.
            double screenX = (contentZoomFocus.X - ContentOffsetX) * ContentScale;
            double screenY = (contentZoomFocus.Y - ContentOffsetY) * ContentScale;
            ContentScale = newContentScale;
            // The coerced ContentScale is read back here, so the point stays fixed even when the
            // requested scale was clamped.
            ContentOffsetX = contentZoomFocus.X - screenX / ContentScale;
            ContentOffsetY = contentZoomFocus.Y - screenY / ContentScale;
        }

        /// <summary>
        /// 내용 전체가 보이도록 배율을 맞춥니다.
        /// </summary>
        public void ScaleToFit()
        {
            // Without content there is nothing to fit. Zero-sized content is rejected by ZoomTo.
            if (content == null) return;
            ZoomTo(new Rect(0, 0, content.ActualWidth, content.ActualHeight));
        }

        /// <summary>
        /// 개체 영역을 화면 전체에 맞춥니다.
        /// </summary>
        public void ZoomObjectScreenFull(Rect contentRect)
        {
            ZoomTo(contentRect);
        }

        /// <summary>
        /// 개체 영역의 폭을 화면 폭에 맞춥니다.
        /// </summary>
        public void ZoomToFixWidth(Rect contentRect)
        {
            if (contentRect.Width <= 0) return;
            // Only the width is fitted, so a tall rect can run past the bottom. The rect's
            // top-left is placed at the viewport's top-left.
            ContentScale = ContentViewportWidth * ContentScale / contentRect.Width;
            ContentOffsetX = contentRect.X;
            ContentOffsetY = contentRect.Y;
        }

        /// <summary>
        /// 개체 영역의 높이를 화면 높이에 맞춥니다.
        /// </summary>
        public void ZoomToFixHeight(Rect contentRect)
        {
            if (contentRect.Height <= 0) return;
            ContentScale = ContentViewportHeight * ContentScale / contentRect.Height;
            ContentOffsetX = contentRect.X;
            ContentOffsetY = contentRect.Y;
        }
    }
}
