/*
 * Builds WPF geometries and GDI+ GraphicsPath objects for polylines, polygons, and the arc, chord
 * and fan (pie) shapes of an ellipse inscribed in a rectangle. The arc, chord and fan methods
 * share one pipeline. For counterclockwise requests they first mirror the angles through 360 minus
 * the angle and MathEx.TriFunc_AngleFix, then find the boundary points with
 * MathEx.Ellipse_PointCircum, measured from Right for counterclockwise and from Top for clockwise.
 * The WPF variants choose ArcSegment.IsLargeArc and SweepDirection from the angle order and
 * direction. The GDI+ variants turn the points back into angles with MathEx.Point_GradeAngle and
 * pass a start and sweep to AddArc or AddPie. No method reads instance state, and each call
 * returns newly built objects.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;
using static sydetro.iasm;


namespace sydetro.Type
{
    /// <summary>
    /// 相關繪製Wpf的工具方法
    /// </summary>
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// 建立一個折線圖
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public PathGeometry Geometry_PolyLine(PointF[] pt) {
            
            // Produces one open figure that starts at the first point and runs a single
            // PolyLineSegment through every remaining point in array order.
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            // The array must hold at least one point, because element 0 becomes the figure's start
            // rather than a segment point.
            pathFigure.StartPoint = pt[0].ToWPFPoint();
            PolyLineSegment polyLineSegment = new PolyLineSegment();
            // Smooth joins keep the corners between consecutive segments from being cut when the
            // path is stroked with a thick pen.
            polyLineSegment.IsSmoothJoin = true;
            polyLineSegment.IsStroked = true;
            // The loop starts at 1 because pt[0] is already the StartPoint; a one-point array
            // gives a figure with an empty polyline.
            for (int k1 = 1; k1 < pt.Length ; k1++) polyLineSegment.Points.Add(pt[k1].ToWPFPoint());
            pathFigure.Segments.Add(polyLineSegment);
            pathGeometry.Figures.Add(pathFigure);
            return pathGeometry;
        }

        /// <summary>
        /// 多邊形保留最後一條線
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public PathGeometry Geometry_Polygon(PointF[] pt)
        {
            PathGeometry pathGeometry = new PathGeometry();
            // An empty array yields a PathGeometry with no figures instead of reaching pt[0], so
            // callers get a drawable but empty shape.
            if (pt.Length == 0)
            {
                return pathGeometry;
            }
            PathFigure pathFigure = new PathFigure();

            pathFigure.StartPoint = pt[0].ToWPFPoint();
            pathFigure.IsFilled = true;
            // IsClosed makes WPF add the edge from the last point back to the first, so callers
            // need not repeat the first point at the end of the array.
            pathFigure.IsClosed = true;
            PolyLineSegment polyLineSegment = new PolyLineSegment();
            polyLineSegment.IsSmoothJoin = true;
            polyLineSegment.IsStroked = true;
            for (int k1 = 1; k1 < pt.Length; k1++) polyLineSegment.Points.Add(pt[k1].ToWPFPoint());
            pathFigure.Segments.Add(polyLineSegment);
            pathGeometry.Figures.Add(pathFigure);
            return pathGeometry;
        }





        // Return a GeometryGroup for an arc shape.
        public GeometryGroup Geometry_ArcShape(System.Windows.Rect DrawRect,
            double StartAngle, double EndAngle,
            EllipseDirection Direct = EllipseDirection.Clockwise)
        {
            // Builds an open elliptical arc on the ellipse inscribed in DrawRect, between two
            // angles, wrapped in a GeometryGroup holding one PathGeometry.
            GeometryGroup geometry_group = new GeometryGroup();

            // Make the arc to draw.
            ArcSegment arc_segment = new ArcSegment();

            if (Direct == EllipseDirection.Counterclockwise)
            {
                // Mirrors the angles for counterclockwise drawing before any point is computed, so
                // an input of 30 becomes 330 here; every later comparison in this method sees the
                // mirrored values.
                StartAngle = MathEx.TriFunc_AngleFix(360 - StartAngle);
                EndAngle = MathEx.TriFunc_AngleFix(360 - EndAngle);
            }
            else { /** Rotation Values need No extra Actions **/ }

            System.Windows.Point center1, start_point, end_point;
            double angle2 = 0.0;
            double angle3 = 0.0;

            center1 = MathEx.Point_CenterPoint(DrawRect);
            // angle2 and angle3 hold the smaller and larger angle, so start_point always comes
            // from the smaller one whatever order the caller used; the caller's order still
            // decides which side of the ellipse is drawn further down.
            if (StartAngle <= EndAngle) { angle2 = StartAngle; angle3 = EndAngle; }
            else { angle2 = EndAngle; angle3 = StartAngle; }

            // Counterclockwise points are measured from the right reference and clockwise points
            // from the top reference, matching the mirroring above.
            if (Direct == EllipseDirection.Counterclockwise)
            {
                start_point = MathEx.Ellipse_PointCircum(DrawRect, angle2, AngleStart.Right);
                end_point = MathEx.Ellipse_PointCircum(DrawRect, angle3, AngleStart.Right);
            }
            else
            {
                start_point = MathEx.Ellipse_PointCircum(DrawRect, angle2, AngleStart.Top);
                end_point = MathEx.Ellipse_PointCircum(DrawRect, angle3, AngleStart.Top);
            }
            
            

            // The figure already begins at start_point, so this line has zero length; the arc that
            // follows is the visible part.
            LineSegment LineReach = new LineSegment(start_point, true);

            // Set the arc segment's properties.
            arc_segment.Size = new System.Windows.Size(DrawRect.Width / 2, DrawRect.Height / 2);
            arc_segment.RotationAngle = 0;
            arc_segment.Point = end_point;
            arc_segment.IsStroked = true;

            // Set larges arc and sweep direction.
            if (StartAngle < EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    // Counterclockwise with mirrored StartAngle below EndAngle: inputs 100 and 30
                    // become 260 and 330, the difference of 70 is at most 180, so a large arc is
                    // swept counterclockwise.
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = true;
                    else arc_segment.IsLargeArc = false;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Counterclockwise;
                }
                else
                {
                    // Clockwise with Start 30 and End 100: the points sit at 30 and 100, the
                    // difference of 70 is at most 180, so a small clockwise arc of about 70
                    // degrees is drawn.
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = false;
                    else arc_segment.IsLargeArc = true;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Clockwise;
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    // Counterclockwise with mirrored StartAngle at or above EndAngle: inputs 30
                    // and 100 become 330 and 260, so the difference of 70 selects a small arc with
                    // a clockwise sweep.
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = false;
                    else arc_segment.IsLargeArc = true;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Clockwise;
                }
                else
                {
                    // Clockwise with Start 100 and End 30: the points are the same as for 30 to
                    // 100, but the large counterclockwise arc is chosen, so swapping the arguments
                    // draws the other side of the ellipse. Equal angles also land here.
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = true;
                    else arc_segment.IsLargeArc = false;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Counterclockwise;
                }
            }

            


            LineSegment origin2Center = new LineSegment(center1, true);




            // Make the figure.
            PathFigure path_figure = new PathFigure(start_point,
                new PathSegment[] { LineReach, arc_segment }, false);

            // Add the figure to a geometry.
            PathGeometry path_geometry = new PathGeometry();
            // The figure is built with isClosed false, so the path stays an open curve from
            // start_point to end_point and is not joined back when stroked.
            path_geometry.Figures.Add(path_figure);

            // Add the path to the GeometryGroup.
            geometry_group.Children.Add(path_geometry);
            return geometry_group;
        }

        /// <summary>
        /// 繪製成弧線
        /// </summary>
        /// <param name="DrawRect"></param>
        /// <param name="StartAngle"></param>
        /// <param name="EndAngle"></param>
        /// <param name="Direct"></param>
        /// <returns></returns>
        public GraphicsPath GraphicsPat_ArcShape(System.Windows.Rect DrawRect,
            double StartAngle, double EndAngle,
            EllipseDirection Direct = EllipseDirection.Clockwise)
        {
            // GDI+ counterpart of Geometry_ArcShape. It returns a GraphicsPath with one arc using
            // the Winding fill mode.
            System.Drawing.Drawing2D.GraphicsPath geometry_group = new System.Drawing.Drawing2D.GraphicsPath();
            geometry_group.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
            if (Direct == EllipseDirection.Counterclockwise)
            {
                // Same mirroring as in the WPF version; StartAngle and EndAngle keep the mirrored
                // values for the branch tests below.
                StartAngle = MathEx.TriFunc_AngleFix(360 - StartAngle);
                EndAngle = MathEx.TriFunc_AngleFix(360 - EndAngle);
            }
            else { /** Rotation Values need No extra Actions **/ }

            System.Windows.Point center1, start_point, end_point;



            // Figure out the arc's properties.
            center1 = MathEx.Point_CenterPoint(DrawRect);
            // When StartAngle is at or below EndAngle, start_point comes from StartAngle;
            // otherwise the points are swapped, so start_point is always at the smaller angle.
            if (StartAngle <= EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right);
                }
                else
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Top);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Top);
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right);
                }
                else
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Top);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Top);
                }
            }
            double TransStartAngle, TransEndAngle;
            // Both points are converted back into angles measured clockwise from the right, in
            // degrees. This matches the convention GDI+ uses for the start and sweep angles of
            // AddArc.
            TransStartAngle = MathEx.Point_GradeAngle(center1, start_point, AngleStart.Right, AngleCourse.Clockwise);
            TransEndAngle = MathEx.Point_GradeAngle(center1, end_point, AngleStart.Right, AngleCourse.Clockwise);

            // Both directions run the same arithmetic; the direction has already had its effect
            // through the mirroring and the choice of reference for the points.
            switch (Direct)
            {
                case EllipseDirection.Counterclockwise:
                    if (StartAngle >= EndAngle)
                    {
                        // When StartAngle is at or above EndAngle the arc runs straight from the
                        // start point's angle to the end point's angle. For example,
                        // TransStartAngle 20 and TransEndAngle 90 give start 20 and sweep 70.
                        geometry_group.AddArc(DrawRect.ToRectangleF(),
                            (float)(TransStartAngle),
                            (float)(TransEndAngle) - (float)(TransStartAngle));
                    }
                    else
                    {                       
                        // Otherwise the arc starts at the end point and wraps around past 360.
                        // With TransStartAngle 20 and TransEndAngle 90 the sweep is 20 + 270 =
                        // 290, ending at 380, which is 20.
                        geometry_group.AddArc(DrawRect.ToRectangleF(),
                            (float)(TransEndAngle),
                            (float)(TransStartAngle) + (float)(360 - TransEndAngle));
                    }
                    break;
                case EllipseDirection.Clockwise:
                    if (StartAngle >= EndAngle)
                    {                       
                        geometry_group.AddArc(DrawRect.ToRectangleF(),
                           (float)(TransStartAngle),
                           (float)(TransEndAngle) - (float)(TransStartAngle));
                    }
                    else
                    {
                       
                        geometry_group.AddArc(DrawRect.ToRectangleF(),
                          (float)(TransEndAngle),
                          (float)(TransStartAngle) + (float)(360 - TransEndAngle));
                    }
                    break;
                default:
                    // Any other enum value returns the path without any arc added.
                    return geometry_group;
            }


            return geometry_group;
        }




        // Return a GeometryGroup for a chord shape.
        public GeometryGroup Geometry_ChordShape(
          System.Windows.Rect DrawRect,
          double StartAngle, double EndAngle,
          EllipseDirection Direct = EllipseDirection.Clockwise)
        {
            // Builds a closed chord shape: an arc from the smaller-angle point to the larger-angle
            // point, then a straight line back, so filling covers the segment between the arc and
            // the chord.
            GeometryGroup geometry_group = new GeometryGroup();

            // Make the arc to draw.
            ArcSegment arc_segment = new ArcSegment();

            if (Direct == EllipseDirection.Counterclockwise)
            {
                // Same mirroring as the arc shape; the mirrored values drive both the point order
                // and the sweep choice below.
                StartAngle = MathEx.TriFunc_AngleFix(360 - StartAngle);
                EndAngle = MathEx.TriFunc_AngleFix(360 - EndAngle);
            }
            else { /** Rotation Values need No extra Actions **/ }
            System.Windows.Point center1, start_point, end_point;
         

            center1 = MathEx.Point_CenterPoint(DrawRect);
            // Unlike the arc shape, the smaller angle is picked by an explicit swap. The result is
            // the same: start_point lies at the smaller angle.
            if (StartAngle <= EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right);
                }
                else
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Top);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Top);
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right);
                }
                else
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Top);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Top);
                }
            }           
            // This line is placed after the arc in the segment list, so it draws the chord from
            // end_point back to start_point.
            LineSegment LineReach = new LineSegment(start_point, true);

            // Set the arc segment's properties.
            arc_segment.Point = end_point;
            // Half width and half height are the ellipse radii, as in the arc shape.
            arc_segment.Size = new System.Windows.Size(DrawRect.Width / 2, DrawRect.Height / 2);
            arc_segment.RotationAngle = 0;
            arc_segment.IsStroked = true;

            // Set larges arc and sweep direction.
            if (StartAngle < EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    // The large-arc and sweep choices match Geometry_ArcShape case for case, so
                    // the same angles give the same arc here as there.
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = true;
                    else arc_segment.IsLargeArc = false;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Counterclockwise;
                }
                else
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = false;
                    else arc_segment.IsLargeArc = true;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Clockwise;
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = false;
                    else arc_segment.IsLargeArc = true;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Clockwise;
                }
                else
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = true;
                    else arc_segment.IsLargeArc = false;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Counterclockwise;
                }
            }


            LineSegment origin2Center = new LineSegment(center1, true);




            // Make the figure.
            PathFigure path_figure = new PathFigure(start_point,
                new PathSegment[] { arc_segment,LineReach  }, true);

            // Add the figure to a geometry.
            PathGeometry path_geometry = new PathGeometry();
            // The figure is created closed, and with the trailing chord line the outline ends
            // where it started, giving a fillable region.
            path_geometry.Figures.Add(path_figure);

            // Add the path to the GeometryGroup.
            geometry_group.Children.Add(path_geometry);
            return geometry_group;
        }
        /// <summary>
        /// 繪製成弓圖
        /// </summary>
        /// <param name="DrawRect"></param>
        /// <param name="StartAngle"></param>
        /// <param name="EndAngle"></param>
        /// <param name="Direct"></param>
        /// <returns></returns>
        public GraphicsPath GraphicsPat_ChordShape(System.Windows.Rect DrawRect,
            double StartAngle, double EndAngle, BD_LineDashTypes Style,
            EllipseDirection Direct = EllipseDirection.Clockwise)
        {           
            // GDI+ chord shape. Style only decides whether a chord line is added before the arc;
            // the path keeps the default GDI+ fill mode because none is set.
            System.Drawing.Drawing2D.GraphicsPath geometry_group = new System.Drawing.Drawing2D.GraphicsPath();
           
            if (Direct == EllipseDirection.Counterclockwise)
            {
                // Mirrors the angles for counterclockwise drawing, as in the other shape builders.
                StartAngle = MathEx.TriFunc_AngleFix(360 - StartAngle);
                EndAngle = MathEx.TriFunc_AngleFix(360 - EndAngle);
            }
            else { /** Rotation Values need No extra Actions **/ }
             System.Windows.Point center1, start_point, end_point;
            center1 = MathEx.Point_CenterPoint(DrawRect);
            // start_point is always taken at the smaller angle, as in GraphicsPat_ArcShape.
            if (StartAngle <= EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right);
                }
                else
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Top);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Top);
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right);
                }
                else
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Top);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Top);
                }
            }
            double TransStartAngle, TransEndAngle;
            // Angles are recovered from the points relative to the centre, clockwise from the
            // right, in the form GDI+ AddArc takes.
            TransStartAngle = MathEx.Point_GradeAngle(center1, start_point, AngleStart.Right, AngleCourse.Clockwise);
            TransEndAngle = MathEx.Point_GradeAngle(center1, end_point, AngleStart.Right, AngleCourse.Clockwise);
            System.Drawing.RectangleF DrawRectF = DrawRect.ToRectangleF();

            // Only the Solid style adds a leading chord from start_point to end_point ahead of the
            // arc. Other styles go straight to the arc and rely on the closing line added at the
            // end.
            if (Style == BD_LineDashTypes.Solid)
            {
                geometry_group.AddLine(start_point.ToPointF(), end_point.ToPointF());
            }
            switch (Direct)
            {
                case EllipseDirection.Counterclockwise:
                    if (StartAngle >= EndAngle)
                    {

                        // Start and sweep use the same arithmetic as GraphicsPat_ArcShape. For
                        // example, 20 and 90 give start 20 and sweep 70; in the other branch they
                        // give start 90 and sweep 290.
                        geometry_group.AddArc(DrawRectF.X, DrawRectF.Y, DrawRectF.Width, DrawRectF.Height,
                           (float)(TransStartAngle),
                           (float)(TransEndAngle) - (float)(TransStartAngle));
                    }
                    else
                    {

                        geometry_group.AddArc(DrawRectF.X, DrawRectF.Y, DrawRectF.Width, DrawRectF.Height,
                            (float)(TransEndAngle),
                            (float)(TransStartAngle) + (float)(360 - TransEndAngle));
                    }
                    break;
                case EllipseDirection.Clockwise:
                    if (StartAngle >= EndAngle)
                    {                        
                        geometry_group.AddArc(DrawRectF.X, DrawRectF.Y, DrawRectF.Width, DrawRectF.Height,
                           (float)(TransStartAngle),
                           (float)(TransEndAngle) - (float)(TransStartAngle));
                    }
                    else
                    {                       
                        geometry_group.AddArc(DrawRectF.X, DrawRectF.Y, DrawRectF.Width, DrawRectF.Height,
                          (float)(TransEndAngle),
                          (float)(TransStartAngle) + (float)(360 - TransEndAngle));
                    }
                    break;
                default:
                    // Another direction value returns here and skips the closing line. For Solid
                    // the path then holds only the leading chord.
                    return geometry_group;
            }
            // Adds the closing line from end_point back to start_point after the arc.
            geometry_group.AddLine(end_point.ToPointF(), start_point.ToPointF());


            return geometry_group;
        }


        /// <summary>
        /// 造出平面上扇形區塊
        /// </summary>
        /// <param name="DrawRect"></param>
        /// <param name="StartAngle"></param>
        /// <param name="EndAngle"></param>
        /// <param name="Direct"></param>
        /// <param name="AngleOffSet"></param>
        /// <returns></returns>
        public GeometryGroup Geometry_FanShape(System.Windows.Rect DrawRect,
            double StartAngle, double EndAngle,
            EllipseDirection Direct = EllipseDirection.Clockwise, double AngleOffSet = 0)
        {
            // Builds a closed pie slice of the ellipse inscribed in DrawRect: centre, out to the
            // start point, along the arc, and back to the centre. AngleOffSet is passed into the
            // point calculation.
            GeometryGroup geometry_group = new GeometryGroup();

            // Make the arc to draw.
            ArcSegment arc_segment = new ArcSegment();

            if(Direct == EllipseDirection.Counterclockwise)
            {
                // Counterclockwise mirroring as in the other shape builders; the offset is not
                // mirrored.
                StartAngle = MathEx.TriFunc_AngleFix(360 - StartAngle);
                EndAngle = MathEx.TriFunc_AngleFix(360 - EndAngle);
            }
            else {/** Rotation Values need No extra Actions **/ }


            System.Windows.Point center1, start_point, end_point;
           
            center1 = MathEx.Point_CenterPoint(DrawRect);
            if (StartAngle <= EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    // The counterclockwise branch uses the Ellipse_PointCircum overload with
                    // AngleOffSet as its last argument.
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right, AngleOffSet);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right, AngleOffSet);
                }
                else
                {
                    // The clockwise branch calls a different overload, with AngleOffSet before the
                    // reference and an extra 0 argument. Its arguments are not interchangeable
                    // with the counterclockwise call.
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleOffSet, AngleStart.Top, 0);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleOffSet, AngleStart.Top, 0);
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right, AngleOffSet);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right, AngleOffSet);
                }
                else
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleOffSet, AngleStart.Top, 0);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleOffSet, AngleStart.Top, 0);
                }
            }

            // The figure starts at the centre, so this segment draws the first radius out to
            // start_point.
            LineSegment LineReach = new LineSegment(start_point, true);

            // Set the arc segment's properties.
            arc_segment.Point = end_point;
            // Arc radii are half the rectangle's size; the RotationAngle of 0 keeps the ellipse
            // axes aligned with DrawRect.
            arc_segment.Size = new System.Windows.Size(DrawRect.Width / 2, DrawRect.Height / 2);


            arc_segment.RotationAngle = 0;
            arc_segment.IsStroked = true;
           
            // Set larges arc and sweep direction.
            if (StartAngle < EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    // Sweep and large-arc choices follow the same four cases as Geometry_ArcShape.
                    // Swapping StartAngle and EndAngle selects the opposite slice.
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = true;
                    else arc_segment.IsLargeArc = false;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Counterclockwise;
                }
                else
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = false;
                    else arc_segment.IsLargeArc = true;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Clockwise;
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = false;
                    else arc_segment.IsLargeArc = true;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Clockwise;
                }
                else
                {
                    if (Math.Abs(StartAngle - EndAngle) <= 180) arc_segment.IsLargeArc = true;
                    else arc_segment.IsLargeArc = false;
                    arc_segment.SweepDirection = System.Windows.Media.SweepDirection.Counterclockwise;
                }
            }

            // Second radius, from the arc end back to the centre.
            LineSegment origin2Center = new LineSegment(center1, true);

            // Make the figure.
            PathFigure path_figure = new PathFigure(center1,
                new PathSegment[] { LineReach, arc_segment, origin2Center }, true);

            // Add the figure to a geometry.
            PathGeometry path_geometry = new PathGeometry();
            // The closed figure runs centre, start, arc, centre, so the slice fills as a wedge.
            path_geometry.Figures.Add(path_figure);

            // Add the path to the GeometryGroup.
            geometry_group.Children.Add(path_geometry);
            return geometry_group;
        }

        public GraphicsPath GraphicsPath_FanShape(System.Windows.Rect DrawRect,
            double StartAngle, double EndAngle,
            EllipseDirection Direct = EllipseDirection.Clockwise)
        {
            // GDI+ pie slice built with AddPie. It uses the Winding fill mode and the same point
            // and angle pipeline as GraphicsPat_ArcShape.
            System.Drawing.Drawing2D.GraphicsPath geometry_group = new System.Drawing.Drawing2D.GraphicsPath();
            geometry_group.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
            // A zero width or height returns an empty path before any point or angle is computed.
            if (DrawRect.Width == 0 || DrawRect.Height == 0) return geometry_group;
            if (Direct == EllipseDirection.Counterclockwise)
            {
                StartAngle = MathEx.TriFunc_AngleFix(360 - StartAngle);
                EndAngle = MathEx.TriFunc_AngleFix(360 - EndAngle);
            }
            else { /** Rotation Values need No extra Actions **/ }
            System.Windows.Point center1, start_point, end_point;
            center1 = MathEx.Point_CenterPoint(DrawRect);
            // start_point is always taken at the smaller angle, so the branch below decides the
            // direction of the sweep.
            if (StartAngle <= EndAngle)
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right);
                }
                else
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Top);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Top);
                }
            }
            else
            {
                if (Direct == EllipseDirection.Counterclockwise)
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Right);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Right);
                }
                else
                {
                    start_point = MathEx.Ellipse_PointCircum(DrawRect, EndAngle, AngleStart.Top);
                    end_point = MathEx.Ellipse_PointCircum(DrawRect, StartAngle, AngleStart.Top);
                }
            }
            double TransStartAngle,TransEndAngle;
            TransStartAngle = MathEx.Point_GradeAngle(center1, start_point, AngleStart.Right, AngleCourse.Clockwise);
            // The point angles are re-measured clockwise from the right to feed AddPie's start and
            // sweep parameters.
            TransEndAngle = MathEx.Point_GradeAngle(center1, end_point, AngleStart.Right, AngleCourse.Clockwise);
            System.Drawing.RectangleF DrawRectF = DrawRect.ToRectangleF();

            // AddPie adds the arc and both radii as one closed figure. The arithmetic matches the
            // arc builders: either a direct sweep, or a sweep from the end angle wrapping through
            // 360.
            switch (Direct)
            {
                case EllipseDirection.Counterclockwise:
                    if (StartAngle >= EndAngle)
                    {
                        // Make the arc to draw.

                        geometry_group.AddPie(DrawRectF.X, DrawRectF.Y, DrawRectF.Width, DrawRectF.Height,
                            (float)(TransStartAngle),
                            (float)(TransEndAngle) - (float)(TransStartAngle));
                    }
                    else
                    {
                        // Make the arc to draw.
                        geometry_group.AddPie(DrawRectF.X, DrawRectF.Y, DrawRectF.Width, DrawRectF.Height,
                           (float)(TransEndAngle),
                           (float)(TransStartAngle) + (float)(360 - TransEndAngle));
                    }
                    break;
                case EllipseDirection.Clockwise:
                    if (StartAngle >= EndAngle)
                    {
                        // Make the arc to draw.
                        geometry_group.AddPie(DrawRectF.X, DrawRectF.Y, DrawRectF.Width, DrawRectF.Height,
                           (float)(TransStartAngle),
                           (float)(TransEndAngle) - (float)(TransStartAngle));
                    }
                    else
                    {
                        // Make the arc to draw.
                        geometry_group.AddPie(DrawRectF.X, DrawRectF.Y, DrawRectF.Width, DrawRectF.Height,
                          (float)(TransEndAngle),
                          (float)(TransStartAngle) + (float)(360 - TransEndAngle));
                    }
                    break;
                default:
                    // Unrecognised direction values return the path with no pie added.
                    return geometry_group;
            }


            return geometry_group;
        }

        private EllipseGeometry Geometry_Ellipse(System.Windows.Point Center, double Whalf, double Hhalf)
        {
            // Whalf and Hhalf are set as the radii, so the ellipse spans twice each value around
            // Center.
            System.Windows.Media.EllipseGeometry e1 = new System.Windows.Media.EllipseGeometry();
            e1.Center = Center;
            e1.RadiusX = Whalf;
            e1.RadiusY = Hhalf;
            return e1;
        }


        public GeometryGroup Geometry_DrawPie(System.Windows.Point m_Start, System.Windows.Point m_Center, System.Windows.Point m_End,
            System.Windows.Size m_Size, double Angle_Value, bool CounterClockWise = false)
        {

            // Unlike the rectangle-based builders, the caller supplies the start, centre and end
            // points directly, and m_Size is used as the arc radii. The figure starts at m_Center,
            // so this segment is the first radius.
            System.Windows.Media.LineSegment CenterToStart = new System.Windows.Media.LineSegment(m_Start, true);
            // This segment closes the slice from the arc end back to the center point.
            System.Windows.Media.LineSegment EndToCenter = new System.Windows.Media.LineSegment(m_Center, true);
            System.Windows.Media.ArcSegment Arc_Connect = new System.Windows.Media.ArcSegment();
            Arc_Connect.Point = m_End;
            Arc_Connect.Size = m_Size;
            Arc_Connect.RotationAngle = 0;

            // The angle returned by MathEx.Point_AngleBetween3Point at m_Center is compared with
            // 180 below to pick the large or small arc.
            double angle_Mubi180 = MathEx.Point_AngleBetween3Point(m_Start, m_Center, m_End, false);
            if (CounterClockWise == false)
            {
                // Clockwise: an angle of 90 gives a small clockwise arc, and an angle of 270 gives
                // the large one.
                Arc_Connect.SweepDirection = System.Windows.Media.SweepDirection.Clockwise;
                if (angle_Mubi180 > 180) Arc_Connect.IsLargeArc = true;
                else Arc_Connect.IsLargeArc = false;
            }
            else
            {
                Arc_Connect.SweepDirection = System.Windows.Media.SweepDirection.Counterclockwise;
                // Counterclockwise inverts the test: an angle of 90 gives IsLargeArc true, and 270
                // gives false.
                if (angle_Mubi180 > 180) Arc_Connect.IsLargeArc = false;
                else Arc_Connect.IsLargeArc = true;
            }
            
            
            
            // The closed figure runs centre, start, arc, centre, producing a fillable wedge.
            System.Windows.Media.PathFigure PathPoint = new System.Windows.Media.PathFigure(m_Center,
                new System.Windows.Media.PathSegment[] { CenterToStart, Arc_Connect, EndToCenter }, true);

            // Add the figure to a geometry.
            System.Windows.Media.PathGeometry path_geometry = new System.Windows.Media.PathGeometry();
            path_geometry.Figures.Add(PathPoint);

            // Add the path to the GeometryGroup.
            System.Windows.Media.GeometryGroup geometry_group = new System.Windows.Media.GeometryGroup();
            geometry_group.Children.Add(path_geometry);
            // The result is a GeometryGroup holding one PathGeometry, the same wrapping the other
            // WPF shape builders return.
            return geometry_group;
        }
    }
}
