/*
 * Builds WPF geometry for point markers and arrowheads, and builds pens with dash patterns.
 * DrawPointStyle is the drawing entry point: it gets a GeometryGroup from DrawPointNew at angle 0
 * and paints it on a DrawingContext. DrawPointNew picks a shape for each PointStyleFlag. Arrow
 * shapes are built from Pt, PointSize and Angle through MathEx.Point_NextPoint and then turned 180
 * degrees about Pt. Diamond, rectangle and star shapes come from the Area rectangle and are turned
 * by Angle about its centre. GetTrianglePoint repeats the arrow math to return one point, and no
 * state is kept between calls.
 */
using System;
using System.Windows.Media.TextFormatting;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Threading;
using sydetro.Base;
using sydetro;
using static sydetro.iasm;

namespace LibrarySolution
{
    public static partial class DrawClass
    {
        public static void Init()
        {
        }

        /// <summary>
        /// For the three arrow styles, returns one point from the same construction DrawPointNew
        /// uses for that arrow; every other style falls through the switch and returns Pt
        /// unchanged.
        /// </summary>
        public static Point GetTrianglePoint(this PointStyleFlag ptstyle, Point Pt, double PointSize, double Angle)
        {
            Point[] pts = new Point[3];
            pts[0] = MathEx.Point_NextPoint(Pt, Angle - 30, PointSize, sydetro.Type.AngleStart.Horizon_Engineering, 0.0);
            pts[1] = Pt;
            pts[2] = MathEx.Point_NextPoint(Pt, Angle + 30, PointSize, sydetro.Type.AngleStart.Horizon_Engineering, 0.0);

            // A 180 degree turn about Pt maps a point p to 2*Pt - p: with Pt (10,10), the point
            // (14,10) becomes (6,10). Pt itself stays fixed.
            RotateTransform rt1 = new RotateTransform() { Angle = 180, CenterX = Pt.X, CenterY = Pt.Y };
            Point ptResult = Pt;
            switch (ptstyle)
            {
                case PointStyleFlag.OpenArrow:
                    // Gives the same point as the turned notch Pts1[2] of the OpenArrow shape in
                    // DrawPointNew.
                    ptResult = rt1.Transform(MathEx.Point_NextPoint(Pt, Angle, PointSize / 2.8f, sydetro.Type.AngleStart.Horizon_Engineering));
                    break;
                case PointStyleFlag.FillArrow:
                    pts[0] = rt1.Transform(pts[0]);
                    pts[2] = rt1.Transform(pts[2]);
                    // Turns both wing points first, then combines them through
                    // Point_InternalDivision with weights 1 and 1; pts[1] is not used here.
                    ptResult = MathEx.Point_InternalDivision(pts[0], pts[2], 1, 1);
                    break;
                case PointStyleFlag.SharpArrow:
                    ptResult = rt1.Transform(MathEx.Point_NextPoint(Pt, Angle, PointSize / 2, sydetro.Type.AngleStart.Horizon_Engineering));
                    break;
            }

            return ptResult;
        }

        /// <summary>
        /// Returns a group with one child for each recognised style, and an empty group for any
        /// other value.
        /// </summary>
        public static GeometryGroup DrawPointNew(Point Pt, Rect Area, PointStyleFlag PointStyle, double PointSize, double Angle)
        {
            GeometryGroup GeometryGroup = new GeometryGroup();
            // Only Diamond, Rectangle and Start use this turn about the centre of Area. The arrows
            // turn about Pt with their own transform, and the circles ignore Angle entirely.
            RotateTransform rt = new RotateTransform()
            {
                Angle = Angle,
                CenterX = Area.Left + Area.Width / 2,
                CenterY = Area.Top + Area.Height / 2
            };

            switch (PointStyle)
            {
                case PointStyleFlag.OpenArrow:
                    {
                        // The points are in tracing order (tip, wing, notch, wing), so the closed
                        // outline runs tip to wing to notch to wing and back to the tip.
                        Point[] Pts1 = new Point[4];
                        Pts1[0] = Pt;
                        Pts1[1] = MathEx.Point_NextPoint(Pt, Angle + 30, PointSize, sydetro.Type.AngleStart.Horizon_Engineering);
                        Pts1[3] = MathEx.Point_NextPoint(Pt, Angle - 30, PointSize, sydetro.Type.AngleStart.Horizon_Engineering);
                        Pts1[2] = MathEx.Point_NextPoint(Pt, Angle, PointSize / 2.8f, sydetro.Type.AngleStart.Horizon_Engineering);

                        // Moves the wings and the notch to the opposite side of Pt while the tip
                        // Pt stays where it is.
                        RotateTransform rt1 = new RotateTransform() { Angle = 180, CenterX = Pt.X, CenterY = Pt.Y };
                        Pts1[1] = rt1.Transform(Pts1[1]);
                        Pts1[3] = rt1.Transform(Pts1[3]);
                        Pts1[2] = rt1.Transform(Pts1[2]);
                        GeometryGroup.Children.Add(DrawPolyLine(Pts1));
                    }
                    break;
                case PointStyleFlag.FillArrow:
                    {
                        // A plain triangle with no notch: wing, tip, wing.
                        Point[] Pts1 = new Point[3];
                        Pts1[0] = MathEx.Point_NextPoint(Pt, Angle - 30, PointSize, sydetro.Type.AngleStart.Horizon_Engineering);
                        Pts1[1] = Pt;
                        Pts1[2] = MathEx.Point_NextPoint(Pt, Angle + 30, PointSize, sydetro.Type.AngleStart.Horizon_Engineering);

                        // The centre is Pts1[1], which equals Pt, so this is the same flip about
                        // the tip that the other arrows use.
                        RotateTransform rt1 = new RotateTransform() { Angle = 180, CenterX = Pts1[1].X, CenterY = Pts1[1].Y };
                        Pts1[0] = rt1.Transform(Pts1[0]);
                        Pts1[2] = rt1.Transform(Pts1[2]);
                        GeometryGroup.Children.Add(DrawPolyLine(Pts1));
                    }
                    break;
                case PointStyleFlag.SharpArrow:
                    {
                        Point[] Pts1 = new Point[4];
                        Pts1[0] = Pt;
                        Pts1[1] = MathEx.Point_NextPoint(Pt, Angle + 30, PointSize, sydetro.Type.AngleStart.Horizon_Engineering);
                        Pts1[3] = MathEx.Point_NextPoint(Pt, Angle - 30, PointSize, sydetro.Type.AngleStart.Horizon_Engineering);
                        // Same outline as OpenArrow, except the notch sits farther from the tip.
                        // With PointSize 14 it is 7 away here, against 14 / 2.8 = 5 for OpenArrow.
                        Pts1[2] = MathEx.Point_NextPoint(Pt, Angle, PointSize / 2, sydetro.Type.AngleStart.Horizon_Engineering);

                        RotateTransform rt1 = new RotateTransform() { Angle = 180, CenterX = Pt.X, CenterY = Pt.Y };
                        Pts1[1] = rt1.Transform(Pts1[1]);
                        Pts1[3] = rt1.Transform(Pts1[3]);
                        Pts1[2] = rt1.Transform(Pts1[2]);
                        GeometryGroup.Children.Add(DrawPolyLine(Pts1));
                    }
                    break;
                case PointStyleFlag.Diamond:
                    {
                        // Pt is not used; the shape depends only on Area and Angle.
                        Point[] Pts1 = DrawDiamond(Area);
                        for (int i = 0; i < Pts1.Length; i++)
                            Pts1[i] = rt.Transform(Pts1[i]);
                        GeometryGroup.Children.Add(DrawPolyLine(Pts1));
                    }
                    break;
                case PointStyleFlag.Rectangle:
                    {
                        Point[] Pts1 = new Point[4];
                        Pts1[0] = Area.TopLeft;
                        Pts1[1] = Area.TopRight;
                        Pts1[2] = Area.BottomRight;
                        Pts1[3] = Area.BottomLeft;
                        for (int i = 0; i < Pts1.Length; i++)
                            Pts1[i] = rt.Transform(Pts1[i]);
                        GeometryGroup.Children.Add(DrawPolyLine(Pts1));
                    }
                    break;
                // The radius is PointSize / 2, so PointSize 8 gives a circle 8 units wide centred
                // on Pt. Whether it is filled is decided in DrawPointStyle, not here.
                case PointStyleFlag.FillCircle:
                    {
                        EllipseGeometry eg = new EllipseGeometry();
                        eg.Center = Pt;
                        double temp;
                        eg.RadiusY = temp = PointSize / 2;
                        eg.RadiusX = temp;
                        GeometryGroup.Children.Add(eg);
                    }
                    break;
                case PointStyleFlag.OpenCircle:
                    {
                        // The geometry is the same as FillCircle; the two styles differ only in
                        // how DrawPointStyle paints them.
                        EllipseGeometry eg = new EllipseGeometry();
                        eg.Center = Pt;
                        double temp;
                        eg.RadiusY = temp = PointSize / 2;
                        eg.RadiusX = temp;
                        GeometryGroup.Children.Add(eg);
                    }
                    break;
                case PointStyleFlag.Start:
                    {
                        // Ten outline vertices from DrawStar, each turned by Angle about the
                        // centre of Area.
                        Point[] Pts1 = DrawStar(Area);
                        for (int i = 0; i < Pts1.Length; i++)
                        {
                            Pts1[i] = rt.Transform(Pts1[i]);
                        }
                        PathGeometry pl = DrawPolyLine(Pts1);
                        GeometryGroup.Children.Add(pl);
                    }
                    break;
            }

            return GeometryGroup;
        }

        /// <summary>
        /// Angle is passed as 0, so the turn about the centre of Area leaves the shape as it is.
        /// The group that was drawn is also returned to the caller.
        /// </summary>
        public static GeometryGroup DrawPointStyle(DrawingContext drawingContext, Rect rect, PointStyleFlag Style, double PointSize, Point Pt, Brush Color)
        {
            GeometryGroup GeometryGroup = DrawPointNew(Pt, rect, Style, PointSize, 0);
            // Only OpenCircle is stroked, with a 1-unit pen and no fill. Every other style, the
            // open arrows included, is filled with Color and has no outline pen.
            if (Style == PointStyleFlag.OpenCircle)
                drawingContext.DrawGeometry(null, new Pen(Color, 1), GeometryGroup);
            else
                drawingContext.DrawGeometry(Color, null, GeometryGroup);
            return GeometryGroup;
        }

        #region 图形部分
        /// <summary>
        /// Copies each point into one PolyLineSegment and then adds ret[0] again, so the outline
        /// ends on its first vertex. An empty array throws when ret[0] is read.
        /// </summary>
        private static PathGeometry DrawPolyLine(Point[] ret)
        {
            PolyLineSegment ls = new PolyLineSegment();
            for (int i = 0; i < ret.Length; i++)
                ls.Points.Add(ret[i]);
            ls.Points.Add(ret[0]);
            PathFigure g = new PathFigure();
            g.Segments.Add(ls);
            PathGeometry group = new PathGeometry();
            group.Figures.Add(g);
            return group;
        }

        /// <summary>
        /// Fills a 3x3 grid of the corners, edge midpoints and centre of Area, then returns the
        /// four edge midpoints in order top, right, bottom, left. Area (0,0,30,20) gives (15,0),
        /// (30,10), (15,20), (0,10).
        /// </summary>
        private static Point[] DrawDiamond(Rect Area)
        {
            var result = new Point[3, 3];
            Point[] ret = new Point[4];
            Point JPt = new Point((Area.Left + Area.Right) / 2, (Area.Top + Area.Bottom) / 2);
            double w = Area.Width / 3;
            double h = Area.Height / 3;

            result[0, 0] = Area.TopLeft;
            result[0, 1] = new Point(JPt.X, Area.Top);
            result[0, 2] = Area.TopRight;
            result[1, 0] = new Point(Area.TopLeft.X, JPt.Y);
            result[1, 1] = JPt;
            result[1, 2] = new Point(Area.TopRight.X, JPt.Y);
            result[2, 0] = Area.BottomLeft;
            result[2, 1] = new Point(JPt.X, Area.BottomRight.Y);
            result[2, 2] = Area.BottomRight;
            ret[0] = result[0, 1];
            ret[1] = result[1, 2];
            ret[2] = result[2, 1];
            ret[3] = result[1, 0];
            return ret;

        }

        /// <summary>
        /// Lays a 5x5 grid over Area, with w and h one fifth of its size. The returned outline
        /// reads ten of the grid cells, alternating tips and inner corners.
        /// </summary>
        private static Point[] DrawStar(Rect Area)
        {
            var result = new Point[5, 5];
            Point[] ret = new Point[10];
            Point JPt = new Point((Area.Left + Area.Right) / 2, (Area.Top + Area.Bottom) / 2);
            double w = Area.Width / 5;
            double h = Area.Height / 5;

            result[0, 0] = Area.TopLeft;
            result[0, 1] = new Point(Area.Left + w, Area.Top);
            result[0, 2] = new Point(JPt.X, Area.Top);
            result[0, 3] = new Point(Area.Right - w * 3, Area.Top);
            result[0, 4] = Area.TopRight;
            result[1, 0] = new Point(Area.Left, JPt.Y - h / 2);
            result[1, 1] = new Point(Area.Left + w * 2, JPt.Y - h / 2);
            result[1, 2] = new Point(JPt.X, JPt.Y - h / 2);
            result[1, 3] = new Point(Area.Right - w * 2, JPt.Y - h / 2);
            result[1, 4] = new Point(Area.Right, JPt.Y - h / 2);
            result[2, 0] = new Point(Area.Left, JPt.Y);
            result[2, 1] = new Point(Area.TopLeft.X + w, JPt.Y);
            result[2, 2] = JPt;
            result[2, 3] = new Point(Area.TopLeft.X + w * 3, JPt.Y);
            result[2, 4] = new Point(Area.TopLeft.X + w * 4, JPt.Y);
            result[3, 0] = new Point(Area.Left, JPt.Y + h);
            result[3, 1] = new Point(Area.Left + w * 1.7, JPt.Y + h / 2);
            result[3, 2] = new Point(JPt.X, JPt.Y + h);
            result[3, 3] = new Point(Area.Right - w * 1.7, JPt.Y + h / 2);
            result[3, 4] = new Point(Area.Right, JPt.Y + h);
            result[4, 0] = new Point(Area.Left, Area.Bottom);
            result[4, 1] = new Point(Area.Left + w, Area.Bottom);
            result[4, 2] = new Point(JPt.X, Area.Bottom);
            result[4, 3] = new Point(Area.Right - w, Area.Bottom);
            result[4, 4] = new Point(Area.Right, Area.Bottom);
            // With Area (0,0,50,50) (w = h = 10, centre (25,25)) the ten points are (25,0),
            // (30,20), (50,20), (33,30), (40,50), (25,35), (10,50), (17,30), (0,20), (20,20).
            ret[0] = result[0, 2];
            ret[1] = result[1, 3];
            ret[2] = result[1, 4];
            ret[3] = result[3, 3];
            ret[4] = result[4, 3];
            ret[5] = result[3, 2];
            ret[6] = result[4, 1];
            ret[7] = result[3, 1];
            ret[8] = result[1, 0];
            ret[9] = result[1, 1];
            return ret;

        }

        /// <summary>
        /// WPF reads the Dashes and Offset of a DashStyle in multiples of the pen thickness. With
        /// Thickness 2, RDot's {0.1, 2.1} draws dashes 0.2 long with gaps 4.2 long. Any Type not
        /// listed leaves the pen's DashStyle at its default.
        /// </summary>
        public static Pen SETLineStyle(Brush Color, double Thickness, LineDashType Type, bool isLine = false)
        {
            Pen pen = new Pen(Color, Thickness);
            // A new DashStyle on each call lets Dashes and Offset be set without changing a shared
            // DashStyles instance.
            DashStyle dashStyle = new DashStyle();
            switch (Type)
            {
                case LineDashType.Solid:
                    // Solid replaces the new DashStyle with the shared DashStyles.Solid.
                    dashStyle = DashStyles.Solid;
                    pen.DashStyle = dashStyle;
                    break;
                case LineDashType.RDot:
                    dashStyle.Dashes = new DoubleCollection() { 0.1f, 2.1f };
                    // When isLine is true, the pattern starts 0.4 thickness units earlier along
                    // the stroke.
                    if (isLine)
                        dashStyle.Offset = -0.4f;
                    pen.DashStyle = dashStyle;
                    // Square caps stretch each 0.1-long dash by half the thickness at both ends,
                    // so the dots show up roughly as squares.
                    pen.DashCap = PenLineCap.Square;
                    break;
                case LineDashType.PL:
                    dashStyle.Dashes = new DoubleCollection() { 2.2f, 2.2f };
                    if (isLine)
                        dashStyle.Offset = -0.4f;
                    pen.DashStyle = dashStyle;
                    break;
                case LineDashType.PLDot:
                    dashStyle.Dashes = new DoubleCollection() { 2.2f, 2.2f, 0.1f, 2.1f };
                    if (isLine)
                        dashStyle.Offset = -0.4f;
                    pen.DashStyle = dashStyle;
                    break;
                case LineDashType.LongP:
                    dashStyle.Dashes = new DoubleCollection() { 4.5, 2.1f };
                    if (isLine)
                        dashStyle.Offset = -0.4f;
                    pen.DashStyle = dashStyle;
                    break;
                case LineDashType.LongPD:
                    dashStyle.Dashes = new DoubleCollection() { 4.5, 2.1f, 0.1f, 2.1f };
                    if (isLine)
                        dashStyle.Offset = -0.4f;
                    pen.DashStyle = dashStyle;
                    break;
                case LineDashType.LongPDD:
                    dashStyle.Dashes = new DoubleCollection() { 4.5, 2.1f, 0.1f, 2.1f, 0.1f, 2.1f };
                    if (isLine)
                        dashStyle.Offset = -0.4f;
                    pen.DashStyle = dashStyle;
                    break;
            }
            return pen;
        }
        #endregion

        #region 画线
        /// <summary>
        /// 画线
        /// </summary>
        private static LineGeometry mp_GLine(int X1, int Y1, int X2, int Y2)
        {
            // Adds one to the end coordinate on each axis where the endpoints differ, so
            // (0,0)-(5,0) becomes (0,0)-(6,0). Equal endpoints are left as they are.
            if (X1 != X2) X2++;
            if (Y1 != Y2) Y2++;
            return new LineGeometry(new Point(X1, Y1), new Point(X2, Y2));
        }
        /// <summary>
        /// 画点
        /// </summary>
        private static LineGeometry mp_GPoint(int X1, int Y1)
        {
            // A one-unit diagonal from (X1,Y1) to (X1+1,Y1+1).
            return new LineGeometry(new Point(X1, Y1), new Point(X1 + 1, Y1 + 1));
        }
        /// <summary>
        /// 画矩形
        /// </summary>
        private static RectangleGeometry mp_GRect(int X, int Y, int Width, int Height)
        {
            return new RectangleGeometry(new Rect(X, Y, Width, Height));
        }
        /// <summary>
        /// 反色
        /// </summary>
        private static void InvertColors(ref Color clrForeColor, ref Color clrBackColor)
        {
            // Both arguments are ref, so the caller's two Color variables swap values.
            Color c = clrBackColor;
            clrBackColor = clrForeColor;
            clrForeColor = c;
        }
        #endregion

    }
}
