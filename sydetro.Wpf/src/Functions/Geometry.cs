/*
 * Builds WPF geometries for drawing: open polylines and closed filled polygons from point lists,
 * arc, chord and fan outlines on the ellipse sized by a rectangle, ring segments around a centre,
 * and a pie from three given points. The ellipse methods share one pattern: counterclockwise
 * requests have their angles mirrored, edge points come from MathEx.Ellipse_PointCircum, and the
 * ArcSegment's sweep direction and large-arc flag are chosen from the angle order and span. Each
 * method returns a new geometry, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

using sydetro.Type;
using static sydetro.iasm;
namespace sydetro.Wpf.Functions
{
    public class Geometry
    {
        public Geometry()
        {

        }
        /// <summary>
        /// Makes one open figure that starts at pt[0] and runs a single polyline through the
        /// remaining points in order; an empty list throws on pt[0], and a single point gives a
        /// figure with an empty segment. DrawPolyLine below builds the same geometry.
        /// </summary>
        public PathGeometry CreatePathFigure(List<Point> pt)
        {
            var targetGeometry = new PathGeometry();
            var figure = new PathFigure();
            figure.StartPoint = pt[0];

            var myPolygon = new PolyLineSegment();
            for (int i = 1; i < pt.Count; i++)
                myPolygon.Points.Add(pt[i]);
         
            figure.Segments.Add(myPolygon);
            targetGeometry.Figures.Add(figure);
            return targetGeometry;
        }

        public PathGeometry DrawPolyLine(List<Point> pt)
        {
            PathGeometry targetGeometry = new PathGeometry();
            PathFigure figure = new PathFigure();
            figure.StartPoint = pt[0];
            PolyLineSegment myPolygon = new PolyLineSegment();

            for (int i = 1; i < pt.Count; i++)
                myPolygon.Points.Add(pt[i]);

            figure.Segments.Add(myPolygon);
            targetGeometry.Figures.Add(figure);
            return targetGeometry;
        }

        /// <summary>
        /// Unlike the two methods above, an empty list returns an empty geometry instead of
        /// failing, and the figure is closed and filled, so WPF adds the edge from the last point
        /// back to pt[0].
        /// </summary>
        public PathGeometry DrawPolygon(List<Point> pt)
        {
            PathGeometry targetGeometry = new PathGeometry();
            if (pt.Count == 0) return targetGeometry;
            PathFigure figure = new PathFigure();
            figure.StartPoint = pt[0];
            figure.IsFilled = true;
            figure.IsClosed = true;
            PolyLineSegment myPolygon = new PolyLineSegment();
            myPolygon.IsSmoothJoin = true;
            myPolygon.IsStroked = true;
            for (int i = 1; i < pt.Count; i++)
                myPolygon.Points.Add(pt[i]);

            figure.Segments.Add(myPolygon);
            targetGeometry.Figures.Add(figure);

            return targetGeometry;
        }

        /// <summary>
        /// Draws only the curved edge between two angles as an open figure. Example, clockwise,
        /// StartAngle 30 and EndAngle 120: the span 90 gives a small clockwise arc. With StartAngle
        /// 300 and EndAngle 60: A = 60 and B = 300, so the arc runs from the 60 point to the 300
        /// point, and because StartAngle &gt; EndAngle with a span of 240, the flags become a small
        /// arc swept counterclockwise.
        /// </summary>
        public GeometryGroup DrawArcShape(Rect DrawRect, double StartAngle, double EndAngle, EllipseDirection Direct = EllipseDirection.Clockwise)
        {
            GeometryGroup geGroup = new GeometryGroup();
            var arcSegment = new ArcSegment();

            //방향에 따른 각도 변환
            if (Direct == EllipseDirection.Counterclockwise)
            {
                // Each angle is replaced by 360 minus itself and passed through TriFunc_AngleFix;
                // every later comparison and point lookup uses these mirrored values.
                StartAngle = MathEx.TriFunc_AngleFix(360 - StartAngle);
                EndAngle = MathEx.TriFunc_AngleFix(360 - EndAngle);
            }


            Point ptCenter, PointSt, PointEd;
            double A = 0;
            double B = 0;
            ptCenter = MathEx.Point_CenterPoint(DrawRect);

            // A and B hold the smaller and larger angle, so PointSt is the lower-angle point
            // whichever order the caller gave.
            if (StartAngle <= EndAngle)
            {
                A = StartAngle;
                B = EndAngle;

            }
            else
            {
                A = EndAngle;
                B = StartAngle;
            }

            if (Direct == EllipseDirection.Counterclockwise)
            {
                PointSt = MathEx.Ellipse_PointCircum(DrawRect, A, AngleStart.Start90);
                PointEd = MathEx.Ellipse_PointCircum(DrawRect, B, AngleStart.Start90);

            }
            else
            {
                PointSt = MathEx.Ellipse_PointCircum(DrawRect, A, AngleStart.Zero);
                PointEd = MathEx.Ellipse_PointCircum(DrawRect, B, AngleStart.Zero);

            }

            // A zero-length line, since the figure already starts at PointSt; the arc follows it.
            LineSegment lineSegSt = new LineSegment(PointSt, true);

            // Radii are half the rectangle's width and height with no rotation, matching an
            // axis-aligned ellipse across DrawRect.
            arcSegment.Size = new Size(DrawRect.Width / 2, DrawRect.Height / 2);
            arcSegment.RotationAngle = 0;
            arcSegment.Point = PointEd;
            arcSegment.IsStroked = true;
            // The flags use the possibly mirrored StartAngle and EndAngle, not A and B. For
            // clockwise with StartAngle < EndAngle, a span of at most 180 gives a small clockwise
            // arc; reversing the order flips both the sweep and the large-arc test, and
            // counterclockwise takes the opposite settings in each case.
            if (StartAngle < EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {

                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = true;
                    else
                        arcSegment.IsLargeArc = false;


                    arcSegment.SweepDirection = SweepDirection.Counterclockwise;
                }
                else
                {

                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = false;
                    else
                        arcSegment.IsLargeArc = true;

                    arcSegment.SweepDirection = SweepDirection.Clockwise;
                }
            }
            else
            {

                if (Direct == EllipseDirection.Counterclockwise)
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = false;
                    else
                        arcSegment.IsLargeArc = true;

                    arcSegment.SweepDirection = SweepDirection.Clockwise;
                }
                else
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = true;
                    else
                        arcSegment.IsLargeArc = false;

                    arcSegment.SweepDirection = SweepDirection.Counterclockwise;
                }

            }

            LineSegment lineSegEd = new LineSegment(ptCenter, true);


            // The figure holds only the zero-length line and the arc, and isClosed false adds no
            // chord, so a stroke shows just the curve.
            var figure = new PathFigure(
                PointSt,
                new PathSegment[] { lineSegSt, arcSegment },
                false
            );
            var pathGeo = new PathGeometry();
            pathGeo.Figures.Add(figure);
            geGroup.Children.Add(pathGeo);
            return geGroup;
        }




        /// <summary>
        /// Draws a chord: the same arc as DrawArcShape, then a straight line back to PointSt in a
        /// closed figure. Instead of A and B, it picks PointSt and PointEd directly from the angle
        /// order, which gives the same lower-angle start.
        /// </summary>
        public GeometryGroup DrawChordShape(Rect DrawRect, double StartAngle, double EndAngle, EllipseDirection Direct = EllipseDirection.Clockwise)
        {
            GeometryGroup geGroup = new GeometryGroup();
            var arcSegment = new ArcSegment();

            //방향에 따른 각도 변환
            if (Direct == EllipseDirection.Counterclockwise)
            {
                StartAngle = MathEx.TriFunc_AngleFix(360 - StartAngle);
                EndAngle = MathEx.TriFunc_AngleFix(360 - EndAngle);

            }


            Point ptCenter = MathEx.Point_CenterPoint(DrawRect);
            Point PointSt, PointEd;

            if (StartAngle <= EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    PointSt = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Start90);
                    PointEd = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Start90);
                }
                else
                {
                    PointSt = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Zero);
                    PointEd = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Zero);

                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    PointSt = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Start90);
                    PointEd = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Start90);
                }
                else
                {
                    PointSt = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Zero);
                    PointEd = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Zero);

                }
            }

            LineSegment lineSegSt = new LineSegment(PointSt, true);


            arcSegment.Point = PointEd;
            arcSegment.Size = new Size(DrawRect.Width / 2, DrawRect.Height / 2);
            arcSegment.RotationAngle = 0;

            arcSegment.IsStroked = true;
            // Same flag table as in DrawArcShape.
            if (StartAngle < EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {

                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = true;
                    else
                        arcSegment.IsLargeArc = false;
                    arcSegment.SweepDirection = SweepDirection.Counterclockwise;
                }
                else
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = false;
                    else
                        arcSegment.IsLargeArc = true;
                    arcSegment.SweepDirection = SweepDirection.Clockwise;
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = false;
                    else
                        arcSegment.IsLargeArc = true;
                    arcSegment.SweepDirection = SweepDirection.Clockwise;
                }
                else
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = true;
                    else
                        arcSegment.IsLargeArc = false;
                    arcSegment.SweepDirection = SweepDirection.Counterclockwise;

                }


            }
            LineSegment lineSegEd = new LineSegment(ptCenter, true);




            // The arc comes first, and the line from PointEd back to PointSt forms the chord;
            // isClosed true lets a fill cover the region between them.
            var figure = new PathFigure(
                PointSt,
                new PathSegment[] { arcSegment, lineSegSt },
                true
                );


            var pathGeo = new PathGeometry();
            pathGeo.Figures.Add(figure);
            geGroup.Children.Add(pathGeo);
            return geGroup;
        }



        /// <summary>
        /// Draws a fan: centre, line out to the start point, arc along the ellipse, line back to
        /// the centre. AngleOffSet goes to every point lookup; the clockwise branch uses a
        /// different Ellipse_PointCircum overload, with the offset before the AngleStart value and
        /// a trailing 0.
        /// </summary>
        public GeometryGroup DrawFanShape(Rect DrawRect, double StartAngle, double EndAngle, EllipseDirection Direct = EllipseDirection.Clockwise, double AngleOffSet = 0)
        {
            GeometryGroup geGroup = new GeometryGroup();
            var arcSegment = new ArcSegment();

            //방향에 따른 각도 변환
            if (Direct == EllipseDirection.Counterclockwise)
            {
                StartAngle = MathEx.TriFunc_AngleFix(360 - StartAngle);
                EndAngle = MathEx.TriFunc_AngleFix(360 - EndAngle);

            }

            Point ptCenter = MathEx.Point_CenterPoint(DrawRect);
            Point PointSt, PointEd;

            // As in DrawChordShape, PointSt takes whichever angle is lower.
            if (StartAngle <= EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    PointSt = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Start90, AngleOffSet);
                    PointEd = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Start90, AngleOffSet);
                }
                else
                {
                    PointSt = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleOffSet, AngleStart.Zero, 0);
                    PointEd = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleOffSet, AngleStart.Zero, 0);

                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    PointSt = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Start90, AngleOffSet);
                    PointEd = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Start90, AngleOffSet);
                }
                else
                {
                    PointSt = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleOffSet, AngleStart.Zero, 0);
                    PointEd = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleOffSet, AngleStart.Zero, 0);

                }
            }

            LineSegment lineSegSt = new LineSegment(PointSt, true);

            arcSegment.Point = PointEd;
            arcSegment.Size = new Size(DrawRect.Width / 2, DrawRect.Height / 2);
            arcSegment.RotationAngle = 0;

            arcSegment.IsStroked = true;
            // The flags follow the same table as DrawArcShape; AngleOffSet plays no part in them.
            if (StartAngle < EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {

                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = true;
                    else
                        arcSegment.IsLargeArc = false;
                    arcSegment.SweepDirection = SweepDirection.Counterclockwise;
                }
                else
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = false;
                    else
                        arcSegment.IsLargeArc = true;
                    arcSegment.SweepDirection = SweepDirection.Clockwise;
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = false;
                    else
                        arcSegment.IsLargeArc = true;
                    arcSegment.SweepDirection = SweepDirection.Clockwise;
                }
                else
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180)
                        arcSegment.IsLargeArc = true;
                    else
                        arcSegment.IsLargeArc = false;
                    arcSegment.SweepDirection = SweepDirection.Counterclockwise;

                }


            }

            LineSegment lineSegEd = new LineSegment(ptCenter, true);
            // Starting at the centre and closing the figure gives both radii plus the arc, so a
            // fill covers the whole sector.
            var figure = new PathFigure(
                ptCenter,
                new PathSegment[] { lineSegSt, arcSegment, lineSegEd },
                true
            );

            var pathGeo = new PathGeometry();
            pathGeo.Figures.Add(figure);
            geGroup.Children.Add(pathGeo);
            return geGroup;
        }

        /// <summary>
        /// Builds a ring segment between InnerRadius and Radius around CenterPoint, spanning
        /// AngleOffset degrees clockwise from Angle. Example: centre (100,100), Angle 0,
        /// AngleOffset 90, Radius 50, InnerRadius 30 gives inner start (100,70), outer start
        /// (100,50), outer end (150,100) and inner end (130,100).
        /// </summary>
        public StreamGeometry DrawPiePiece(Point CenterPoint, double Angle, double AngleOffset, double Radius, double InnerRadius)
        {
            StreamGeometry stream = new StreamGeometry();
            // Center of the circle
            double centerX = CenterPoint.X, centerY = CenterPoint.Y;
            // Angle which marks the end of the arc.
            // Goes clockwise, so 360 is 12:00 o'clock, 180 is 6 o'clock, etc.
            double angle = Angle, degrees = AngleOffset;
            // Disposing the context at the end of the using block commits the drawing into the
            // StreamGeometry before it is returned.
            using (StreamGeometryContext ctx = stream.Open())
            {
                // Calculate the point on the circle's circumference where the arc starts
                Point ptStartTop = this.ComputeCartesianCoordinate(angle, InnerRadius);
                // Offset the point by the coordinates of the center of the circle
                ptStartTop.Offset(centerX, centerY);

                Point ptStartBottom = this.ComputeCartesianCoordinate(angle + degrees, InnerRadius);
                ptStartBottom.Offset(centerX, centerY);

                Point ptEndTop = this.ComputeCartesianCoordinate(angle, Radius);
                ptEndTop.Offset(centerX, centerY);

                Point ptEndBottom = this.ComputeCartesianCoordinate(angle + degrees, Radius);
                ptEndBottom.Offset(centerX, centerY);

                // IsReflex is true only when AngleOffset is over 180, and it sets the large-arc
                // flag for both the outer and inner arcs.
                bool IsReflex = degrees > 180.0;
                Size outerArcSize = new Size(Radius, Radius);
                Size innerArcSize = new Size(InnerRadius, InnerRadius);


                // The outline goes from the inner start out along the first radius, clockwise
                // along the outer circle, in along the second radius, then counterclockwise along
                // the inner circle back to the start; the figure is filled and closed.
                ctx.BeginFigure(ptStartTop, true, true);
                ctx.LineTo(ptEndTop, true, true);
                ctx.ArcTo(ptEndBottom, outerArcSize, 0, IsReflex, SweepDirection.Clockwise, true, true);
                ctx.LineTo(ptStartBottom, true, true);
                ctx.ArcTo(ptStartTop, innerArcSize, 0, IsReflex, SweepDirection.Counterclockwise, true, true);
            }
            return stream;
        }
        /// <summary>
        /// Subtracting 90 puts angle 0 at the top, and with WPF's downward y axis larger angles
        /// move clockwise: 0 gives (0, -r) and 90 gives (r, 0).
        /// </summary>
        private Point ComputeCartesianCoordinate(double angle, double radius)
        {
            // convert to radians
            double angleRad = (Math.PI / 180.0) * (angle - 90);

            double x = radius * Math.Cos(angleRad);
            double y = radius * Math.Sin(angleRad);

            return new Point(x, y);
        }

        /// <summary>
        /// Builds a closed pie from given points: centre, line to m_Start, arc of size m_Size to
        /// m_End, then a line back to the centre. The large-arc flag comes from the angle
        /// Point_AngleBetween3Point reports for start, centre and end: clockwise uses the large arc
        /// when that angle exceeds 180, and counterclockwise inverts the test.
        /// </summary>
        public GeometryGroup DrawPie(Point m_Start, Point m_Center, Point m_End, Size m_Size, double Angle_Value, bool CounterClockWise = false)
        {
            LineSegment lineSegSt = new LineSegment(m_Start, true);
            LineSegment lineSegCenter = new LineSegment(m_Center, true);


            ArcSegment arcSegment = new ArcSegment();
            arcSegment.Point = m_End;
            arcSegment.Size = m_Size;
            arcSegment.RotationAngle = 0;
            double a = iasm.MathEx.Point_AngleBetween3Point(m_Start, m_Center, m_End, false);
            if (!CounterClockWise)
            {
                arcSegment.SweepDirection = SweepDirection.Clockwise;
                if (a > 180)
                {
                    arcSegment.IsLargeArc = true;
                }
                else
                {
                    arcSegment.IsLargeArc = false;
                }
            }
            else
            {
                arcSegment.SweepDirection = SweepDirection.Counterclockwise;
                if (a > 180)
                {
                    arcSegment.IsLargeArc = false;
                }
                else
                {
                    arcSegment.IsLargeArc = true;
                }
            }
            var figure = new PathFigure(
               m_Center,
            new PathSegment[] { lineSegSt, arcSegment, lineSegCenter },
            true
            );

            var pathGeo = new PathGeometry();
            pathGeo.Figures.Add(figure);
            var ge = new GeometryGroup();
            ge.Children.Add(pathGeo);

            return ge;
        }

    }
}
