/*
 * Defines two small WPF drawing elements. TrackerThumb is a Thumb templated as a bare Border that
 * paints a green ellipse sized by the zoom it was last given; RefreshSize stores a new zoom and
 * forces a redraw. RoundRectShape draws one EllipseGeometry as a yellow disc with a black outline.
 * Its MinSize, Center and PenThickness properties edit that geometry and the pen width, and
 * FillContains hit-tests against the same geometry.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace GarphicDrawingPannelLibrary
{
    class TrackerThumb : Thumb
    {
        private double CurrentZoom;
        public TrackerThumb(double m_CurrentZoom)
        {
            Style TBMouseOverStyle = new Style(typeof(Thumb));
            Setter TBSetter = new Setter();
            ControlTemplate ThumbTemplate = new ControlTemplate(typeof(Thumb));
            FrameworkElementFactory thumbFactory = new FrameworkElementFactory(typeof(Border));
            ThumbTemplate.VisualTree = thumbFactory;

            TBSetter.Property = Thumb.TemplateProperty;
            TBSetter.Value = ThumbTemplate;
            TBMouseOverStyle.Setters.Add(TBSetter);
            this.Style = TBMouseOverStyle;

            RefreshSize(m_CurrentZoom);
        }
        /// <summary>
        /// The ellipse is centered in the thumb, with radii equal to the full render size divided
        /// by zoom. A 10×10 thumb at zoom 2 gets radius 5 and just fills its box, while at zoom 1
        /// the radius of 10 reaches past it.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            double oo = this.RenderSize.Width / 2;
            double pp = this.RenderSize.Height / 2;
            double X_STEP = this.RenderSize.Width / CurrentZoom;
            double Y_STEP = this.RenderSize.Height / CurrentZoom;

            drawingContext.DrawEllipse(Brushes.LawnGreen, new Pen(Brushes.Black, 1 / CurrentZoom), new Point(oo, pp), X_STEP, Y_STEP);
        }
        /// <summary>
        /// The stored zoom is read only in OnRender, which InvalidateVisual schedules to run again.
        /// </summary>
        public void RefreshSize(double m_CurrentZoom)
        {
            this.CurrentZoom = m_CurrentZoom;
            this.InvalidateVisual();
        }
    }

    public class RoundRectShape : Shape
    {
        protected override Geometry DefiningGeometry
        {
            get
            {
                return EpRadius;
            }
        }
        protected override void OnRender(DrawingContext gr)
        {
            Brush HighResBrush0 = Brushes.Yellow;
            if (HighResBrush0.CanFreeze)
                HighResBrush0.Freeze();
            Pen HighResPen1 = new Pen(Brushes.Black, m_PenThickness);
            if (HighResPen1.CanFreeze)
                HighResPen1.Freeze();

            // Draw the outline based on the properties that are set.
            gr.DrawGeometry(
                HighResBrush0,
                HighResPen1,
                EpRadius);
            base.OnRender(gr);
        }

        /// <summary>
        /// Only the Center setter calls InvalidateVisual; a new thickness is used at the next
        /// render.
        /// </summary>
        public double PenThickness
        {
            set
            {
                this.m_PenThickness = value;
            }
        }

        /// <summary>
        /// 最小值设置
        /// </summary>
        public double MinSize
        {
            get
            {
                return EpRadius.RadiusX;
            }
            // Sets both radii to the value, so MinSize is the radius of a circle, not its
            // diameter; the getter returns RadiusX.
            set
            {
                EpRadius.RadiusX =
                    EpRadius.RadiusY = value;
            }
        }
        public Point Center
        {
            get
            {
                return EpRadius.Center;
            }
            set
            {
                EpRadius.Center = value;
                this.InvalidateVisual();
            }
        }
        /// <summary>
        /// True when pt lies inside the filled circle, in the same coordinates as Center.
        /// </summary>
        public bool FillContains(Point pt)
        {
            bool m_c = false;
            m_c = EpRadius.FillContains(pt);
            return m_c;
        }
        /// <summary>
        /// 鼠标左键是否按下
        /// </summary>
        public bool isMouseDown
        {
            get
            {
                return m_isMouseDown;
            }
            set { m_isMouseDown = value; }
        }
        /// <summary>
        /// The single geometry behind DefiningGeometry, the drawing and the hit test. Changes made
        /// through MinSize and Center reach all three.
        /// </summary>
        EllipseGeometry EpRadius = new EllipseGeometry();
        double m_PenThickness = 1;
        bool m_isMouseDown = false;
    }
}
