/*
 * Builds the geometry for a gauge-style pie panel: needle outlines as point lists, plus the scale,
 * center, radii, start angle, sweep and tick counts that describe the dial face. NiddleShapeCreate
 * turns a gauge point and a center into an ordered outline. pthGeo_Pin wraps that outline as a WPF
 * PathGeometry, and pthGeo_PinGDI wraps it as a GDI+ GraphicsPath polygon. The
 * DrawEllipsePiePanel_ helpers each read a Rect plus a BD_PiePannelShape and
 * BD_PiePannelShapeLoaction pair, so a caller must pass the same pair to all of them for the
 * center, radii, start angle and sweep to describe one arc. Most methods catch their own
 * exceptions, report them through Exception with the method name, and then return the value built
 * so far.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Media;
using static sydetro.iasm;


namespace sydetro.Type {
    public partial class ItemPaintArgs : EventArgs {
        #region NiddleShape
        /// <summary>
        /// Returns the outline of a needle pointing from CenterPoint toward GagePT as an ordered
        /// point list. Every direction is taken from the angle of the CenterPoint-to-GagePT line,
        /// so only the relative position of the two points sets the orientation. NiddleThickness is
        /// used as a half-width, placing points that far to each side of the axis. NiddleLen is
        /// read only by Line1, and NiddleLastLen sets how far a tail or base sits behind or beside
        /// the center. An unlisted ShapeStyle returns an empty list, which pthGeo_Pin turns into
        /// null.
        /// </summary>
        public List<Point> NiddleShapeCreate(BD_NiddleShape ShapeStyle, Point GagePT, Point CenterPoint, double NiddleLen, double NiddleLastLen, double NiddleThickness)
        {
            // Points are added in drawing order, and every shape ends by repeating its first
            // point, so the list already describes a closed loop.
            List<Point> ret = new List<Point>();
            try
            {
                switch (ShapeStyle)
                {
                    // Line1 is a band: two points beside the center, a third carried from the
                    // second along the axis by NiddleLen, and a fourth offset by the full width
                    // 2*NiddleThickness back across. The first point is then repeated. The third
                    // point passes a negative distance together with the angle turned by 180.
                    case BD_NiddleShape.Line1:
                        ret.Add(POINT.Move((POINT)CenterPoint, NiddleThickness, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) - 90).ToPointD());
                        ret.Add(POINT.Move((POINT)CenterPoint, NiddleThickness, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) + 90).ToPointD());
                        ret.Add(POINT.Move((POINT)ret[1], -NiddleLen, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) + 180).ToPointD());
                        ret.Add(POINT.Move((POINT)ret[2], NiddleThickness * 2, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) - 90).ToPointD());
                        ret.Add(POINT.Move((POINT)CenterPoint, NiddleThickness, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) - 90).ToPointD());
                        break;
                    // Line2 is the same band, but its base is pulled NiddleLastLen behind the
                    // center (angle minus 180). It then travels the center-to-gauge distance plus
                    // NiddleLastLen, which makes up for the pulled-back base.
                    case BD_NiddleShape.Line2:
                        // pt1 and pt2 sit NiddleThickness to either side of the center. They are
                        // kept in locals because the closing point is rebuilt from pt1 instead of
                        // read back from ret.
                        POINT pt1 = POINT.Move((POINT)CenterPoint, NiddleThickness, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) - 90);
                        POINT pt2 = POINT.Move((POINT)CenterPoint, NiddleThickness, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) + 90);
                        ret.Add(POINT.Move(pt1, NiddleLastLen, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) - 180).ToPointD());
                        ret.Add(POINT.Move(pt2, NiddleLastLen, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) - 180).ToPointD());
                        ret.Add(POINT.Move((POINT)ret[1], -(POINT.Length((POINT)CenterPoint, (POINT)GagePT) + NiddleLastLen)
                        , POINT.Angle((POINT)CenterPoint, (POINT)GagePT) + 180).ToPointD());
                        ret.Add(POINT.Move((POINT)ret[2], NiddleThickness * 2, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) - 90).ToPointD());
                        ret.Add(POINT.Move(pt1, NiddleLastLen, POINT.Angle((POINT)CenterPoint, (POINT)GagePT) - 180).ToPointD());
                        break;
                    // Arrow1 is a triangle with its tip at GagePT. Its base is 2*NiddleThickness
                    // wide, centered on CenterPoint and turned ±90 degrees from the grade angle.
                    case BD_NiddleShape.Arrow1:
                        // The grade angle is requested with AngleStart.Right and
                        // AngleCourse.Clockwise. Each offset below passes AngleStart.Right to
                        // Point_NextPoint, so both calls share one reference direction.
                        double GrandAngle1 = MathEx.Point_GradeAngle(CenterPoint, GagePT, AngleStart.Right, AngleCourse.Clockwise);
                        ret.Add(GagePT);
                        ret.Add(MathEx.Point_NextPoint(CenterPoint, GrandAngle1 + 90, NiddleThickness, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(CenterPoint, GrandAngle1 - 90, NiddleThickness, AngleStart.Right));
                        ret.Add(GagePT);
                        break;
                    // Arrow2 is the same triangle with its base moved NiddleLastLen behind the
                    // center (grade angle + 180), which lengthens the spike while keeping the base
                    // width.
                    case BD_NiddleShape.Arrow2:
                        double GrandAngle2 = MathEx.Point_GradeAngle(CenterPoint, GagePT, AngleStart.Right, AngleCourse.Clockwise);
                        var pt = MathEx.Point_NextPoint(CenterPoint, GrandAngle2 + 180, NiddleLastLen, AngleStart.Right);
                        ret.Add(GagePT);
                        ret.Add(MathEx.Point_NextPoint(pt, GrandAngle2 + 90, NiddleThickness, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(pt, GrandAngle2 - 90, NiddleThickness, AngleStart.Right));
                        ret.Add(GagePT);
                        break;
                    // Arrow3 is an arrow with a head. The head's base lies 1.5*NiddleThickness
                    // back from the tip and is 3*NiddleThickness wide, while the shaft is
                    // NiddleThickness wide and ends at the center. The points run tip, head
                    // corner, shaft edge, center edge, across the center, and then mirror back to
                    // the tip. For NiddleThickness 4: head length 6, head width 12, shaft width 4.
                    case BD_NiddleShape.Arrow3:
                        double GrandAngle3 = MathEx.Point_GradeAngle(CenterPoint, GagePT, AngleStart.Right, AngleCourse.Clockwise);
                        double CenterToGageBar = MathEx.Point_LengthFromPoint(CenterPoint, GagePT);
                        Point ptLast = MathEx.Point_NextPoint(GagePT, GrandAngle3 + 180, NiddleThickness * 1.5, AngleStart.Right);
                        ret.Add(GagePT);
                        ret.Add(MathEx.Point_NextPoint(ptLast, GrandAngle3 + 90, NiddleThickness * 1.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(ptLast, GrandAngle3 + 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(CenterPoint, GrandAngle3 + 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(CenterPoint, GrandAngle3 - 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(ptLast, GrandAngle3 - 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(ptLast, GrandAngle3 - 90, NiddleThickness * 1.5, AngleStart.Right));
                        ret.Add(GagePT);
                        break;
                    // Arrow4 is Arrow3 with a tail: the shaft continues past the center to
                    // ptLast2, NiddleLastLen behind it, at the same shaft width. This gives ten
                    // points in total.
                    case BD_NiddleShape.Arrow4:
                        double GrandAngle4 = MathEx.Point_GradeAngle(CenterPoint, GagePT, AngleStart.Right, AngleCourse.Clockwise);
                        double CenterToGageBar1 = MathEx.Point_LengthFromPoint(CenterPoint, GagePT);
                        Point ptLast1 = MathEx.Point_NextPoint(GagePT, GrandAngle4 + 180, NiddleThickness * 1.5, AngleStart.Right);
                        Point ptLast2 = MathEx.Point_NextPoint(CenterPoint, GrandAngle4 + 180, NiddleLastLen, AngleStart.Right);
                        ret.Add(GagePT);
                        ret.Add(MathEx.Point_NextPoint(ptLast1, GrandAngle4 + 90, NiddleThickness * 1.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(ptLast1, GrandAngle4 + 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(CenterPoint, GrandAngle4 + 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(ptLast2, GrandAngle4 + 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(ptLast2, GrandAngle4 - 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(CenterPoint, GrandAngle4 - 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(ptLast1, GrandAngle4 - 90, NiddleThickness * 0.5, AngleStart.Right));
                        ret.Add(MathEx.Point_NextPoint(ptLast1, GrandAngle4 - 90, NiddleThickness * 1.5, AngleStart.Right));
                        ret.Add(GagePT);
                        break;
                    // Arrow5 is a diamond that starts and ends at CenterPoint and has GagePT as
                    // its far tip. Its widest points lie NiddleLastLen out from the center along
                    // the axis (grade angle + 0), NiddleThickness to either side.
                    case BD_NiddleShape.Arrow5:
                        double GrandAngle5 = MathEx.Point_GradeAngle(CenterPoint, GagePT, AngleStart.Right, AngleCourse.Clockwise);
                        double CenterToGageBar2 = MathEx.Point_LengthFromPoint(CenterPoint, GagePT);
                        Point ptLast3 = MathEx.Point_NextPoint(CenterPoint, GrandAngle5 + 0, NiddleLastLen, AngleStart.Right);
                        ret.Add(CenterPoint);
                        ret.Add(MathEx.Point_NextPoint(ptLast3, GrandAngle5 + 90, NiddleThickness, AngleStart.Right));
                        ret.Add(GagePT);
                        ret.Add(MathEx.Point_NextPoint(ptLast3, GrandAngle5 - 90, NiddleThickness, AngleStart.Right));
                        ret.Add(CenterPoint);
                        break;
                    // Arrow6 is a kite: its tail point is NiddleLastLen behind the center, its
                    // widest points sit beside the center itself, and its tip is GagePT.
                    case BD_NiddleShape.Arrow6:
                        double GrandAngle6 = MathEx.Point_GradeAngle(CenterPoint, GagePT, AngleStart.Right, AngleCourse.Clockwise);
                        double CenterToGageBar3 = MathEx.Point_LengthFromPoint(CenterPoint, GagePT);
                        Point ptLast4 = MathEx.Point_NextPoint(CenterPoint, GrandAngle6 + 180, NiddleLastLen, AngleStart.Right);
                        ret.Add(ptLast4);
                        ret.Add(MathEx.Point_NextPoint(CenterPoint, GrandAngle6 + 90, NiddleThickness, AngleStart.Right));
                        ret.Add(GagePT);
                        ret.Add(MathEx.Point_NextPoint(CenterPoint, GrandAngle6 - 90, NiddleThickness, AngleStart.Right));
                        ret.Add(ptLast4);
                        break;
                }
            }
            catch (Exception e)
            {
                // If Exception returns, ret is returned with whatever points were added before the
                // failure, so a caller may receive a partial outline.
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e);
            }
            return ret;
        }
        /// <summary>
        /// Converts a needle outline into a single-figure PathGeometry. The figure starts at
        /// ret[0], a polyline runs through ret[1] onward, and one more segment returns to ret[0].
        /// An empty list yields null rather than an empty geometry, so callers must check before
        /// drawing.
        /// </summary>
        private PathGeometry pthGeo_Pin(List<Point> ret)
        {
            if (ret.Count == 0)
                return null;
            else
            {
                PathGeometry pt = new PathGeometry();
                try
                {
                    PolyLineSegment ps = new PolyLineSegment();
                    // The loop starts at 1 because ret[0] is already the figure's StartPoint;
                    // adding it here would create a zero-length first segment.
                    for (int i = 1; i < ret.Count; i++)
                        ps.Points.Add(((Point)ret[i]));
                    // Returning to the start point closes the outline visually, because the
                    // figure's IsClosed is left at its WPF default of false.
                    ps.Points.Add(((Point)ret[0]));

                    PathFigure pf = new PathFigure();
                    pf.StartPoint = ((Point)ret[0]);
                    pf.Segments.Add(ps);
                    pt.Figures.Add(pf);
                }
                catch (Exception e)
                {
                    Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                }
                return pt;
            }
        }
        /// <summary>
        /// GDI+ counterpart of pthGeo_Pin. Each point is narrowed from double to float and passed
        /// to AddPolygon, which closes the figure itself, so no explicit return to the first point
        /// is added. Unlike pthGeo_Pin, the returned path is never null, even for an empty list.
        /// </summary>
        private GraphicsPath pthGeo_PinGDI(List<Point> pts)
        {
            GraphicsPath path = new GraphicsPath();
            try
            {
                List<System.Drawing.PointF> newList = new List<System.Drawing.PointF>();
                for (int i = 0; i < pts.Count; i++)
                    newList.Add(new System.Drawing.PointF((float)pts[i].X, (float)pts[i].Y));
                path.AddPolygon(newList.ToArray());
            }
            catch (Exception e)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e);
            }
            return path;
        }
        #endregion
        #region EllipsePie
        /// <summary>
        /// Computes a ScaleTransform, centered on Center, that shrinks the dial face so the ruler
        /// ticks and borders fit inside Area. Each factor is 1 minus the space the ruler takes,
        /// divided by the Area extent on that axis. Example for Ellipse with Length_LargeRuler 10,
        /// Thickness_OutLine 4, Thickness_RulerBorder 2 and Area.Width 200: 1 - (20 + 2 + 1) / 200
        /// = 0.885.
        /// </summary>
        private ScaleTransform DrawEllipsePiePanel_FixedScale(Rect Area, Point Center,
           double Length_LargeRuler,
           double Thickness_OutLine,
           double Thickness_RulerBorder,
           BD_PiePannelShape DataDrawType = BD_PiePannelShape.Ellipse,
           BD_PiePannelShapeLoaction Direction = BD_PiePannelShapeLoaction.Top)
        {
            // Any shape and location pair not matched below leaves ScaleX and ScaleY at WPF's
            // default of 1, meaning no shrinking. Because the divisions are in double, a zero Area
            // extent gives a non-finite factor instead of an exception.
            ScaleTransform scale = new ScaleTransform();
            try
            {
                scale.CenterX = Center.X;
                scale.CenterY = Center.Y;
                // Ellipse and QuarterThree have ruler on both sides of each axis, so the ruler
                // length counts twice, but only half of each border thickness is reserved.
                switch (DataDrawType)
                {
                    case BD_PiePannelShape.Ellipse:
                        scale.ScaleX = 1 - (Length_LargeRuler * 2 + (Thickness_OutLine / 2 + Thickness_RulerBorder / 2)) / Area.Width;
                        scale.ScaleY = 1 - (Length_LargeRuler * 2 + (Thickness_OutLine / 2 + Thickness_RulerBorder / 2)) / Area.Height;
                        break;
                    case BD_PiePannelShape.QuarterThree:
                        scale.ScaleX = 1 - (Length_LargeRuler * 2 + (Thickness_OutLine / 2 + Thickness_RulerBorder / 2)) / Area.Width;
                        scale.ScaleY = 1 - (Length_LargeRuler * 2 + (Thickness_OutLine / 2 + Thickness_RulerBorder / 2)) / Area.Height;
                        break;
                    // A Half face has its center on one edge, so the ruler length counts once
                    // along the axis leaving that edge and twice across it. Here the full border
                    // thicknesses are reserved, doubled on the two-sided axis. With Area 200x100,
                    // ruler 10 and borders 4 and 2, Top gives ScaleX 1 - 32/200 = 0.84 and ScaleY
                    // 1 - 16/100 = 0.84.
                    case BD_PiePannelShape.Half:
                        switch (Direction)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                            case BD_PiePannelShapeLoaction.Bottom:
                                scale.ScaleX = 1 - (Length_LargeRuler * 2 + ((Thickness_OutLine + Thickness_RulerBorder) * 2)) / Area.Width;
                                scale.ScaleY = 1 - ((Length_LargeRuler) + (Thickness_OutLine + Thickness_RulerBorder)) / Area.Height;
                                break;
                            case BD_PiePannelShapeLoaction.Left:
                            case BD_PiePannelShapeLoaction.Right:
                                scale.ScaleX = 1 - (Length_LargeRuler + (Thickness_OutLine + Thickness_RulerBorder)) / Area.Width;
                                scale.ScaleY = 1 - (Length_LargeRuler * 2 + ((Thickness_OutLine + Thickness_RulerBorder) * 2)) / Area.Height;
                                break;
                        }
                        break;
                    // Quarter treats the edge locations like Half. The four corner locations
                    // reserve the single-sided margin on both axes, because the center then sits
                    // on a corner.
                    case BD_PiePannelShape.Quarter:
                        switch (Direction)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                            case BD_PiePannelShapeLoaction.Bottom:
                                scale.ScaleX = 1 - (Length_LargeRuler * 2 + ((Thickness_OutLine + Thickness_RulerBorder) * 2)) / Area.Width;
                                scale.ScaleY = 1 - (Length_LargeRuler + (Thickness_OutLine + Thickness_RulerBorder)) / Area.Height;
                                break;
                            case BD_PiePannelShapeLoaction.Left:
                            case BD_PiePannelShapeLoaction.Right:
                                scale.ScaleX = 1 - (Length_LargeRuler + (Thickness_OutLine + Thickness_RulerBorder)) / Area.Width;
                                scale.ScaleY = 1 - (Length_LargeRuler * 2 + ((Thickness_OutLine + Thickness_RulerBorder) * 2)) / Area.Height;
                                break;
                            case BD_PiePannelShapeLoaction.TopLeft:
                            case BD_PiePannelShapeLoaction.TopRight:
                            case BD_PiePannelShapeLoaction.BottomRight:
                            case BD_PiePannelShapeLoaction.BottomLeft:
                                scale.ScaleX = 1 - (Length_LargeRuler + (Thickness_OutLine + Thickness_RulerBorder)) / Area.Width;
                                scale.ScaleY = 1 - (Length_LargeRuler + (Thickness_OutLine + Thickness_RulerBorder)) / Area.Height;
                                break;
                        }
                        break;
                }
            }
            catch (Exception e) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e); }
            return scale;
        }
        /// <summary>
        /// Returns the pie's center point for a shape and location. For Half and Quarter edge
        /// locations the center sits on the edge opposite the named side, and for corner locations
        /// on the opposite corner. Example with Area at (0,0) sized 200x100: Half Top gives
        /// (100,100), the middle of the bottom edge, and Quarter TopLeft gives (200,100). Unlisted
        /// pairs, such as Half with a corner location, return the default point (0,0).
        /// </summary>
        private Point DrawEllipsePiePanel_cPoint(Rect Area, BD_PiePannelShape PType, BD_PiePannelShapeLoaction PLoaction)
        {
            Point cPoint = new Point();
            try
            {
                switch (PType)
                {
                    case BD_PiePannelShape.Ellipse:
                        cPoint = MathEx.Point_CenterPoint(Area);
                        break;
                    case BD_PiePannelShape.QuarterThree:
                        cPoint = MathEx.Point_CenterPoint(Area);
                        break;
                    case BD_PiePannelShape.Half:
                        switch (PLoaction)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                                cPoint = Area.BottomLeft + new Vector(Area.Width / 2, 0);
                                break;
                            case BD_PiePannelShapeLoaction.Bottom:
                                cPoint = Area.TopLeft + new Vector(Area.Width / 2, 0);
                                break;
                            case BD_PiePannelShapeLoaction.Left:
                                cPoint = Area.TopRight + new Vector(0, Area.Height / 2);
                                break;
                            case BD_PiePannelShapeLoaction.Right:
                                cPoint = Area.TopLeft + new Vector(0, Area.Height / 2);
                                break;
                        }
                        break;
                    case BD_PiePannelShape.Quarter:
                        switch (PLoaction)
                        {
                            case BD_PiePannelShapeLoaction.TopLeft:
                                cPoint = Area.BottomRight;
                                break;
                            case BD_PiePannelShapeLoaction.TopRight:
                                cPoint = Area.BottomLeft;
                                break;
                            case BD_PiePannelShapeLoaction.BottomLeft:
                                cPoint = Area.TopRight;
                                break;
                            case BD_PiePannelShapeLoaction.BottomRight:
                                cPoint = Area.TopLeft;
                                break;
                            case BD_PiePannelShapeLoaction.Top:
                                cPoint = Area.BottomLeft + new Vector(Area.Width / 2, 0);
                                break;
                            case BD_PiePannelShapeLoaction.Bottom:
                                cPoint = Area.TopLeft + new Vector(Area.Width / 2, 0);
                                break;
                            case BD_PiePannelShapeLoaction.Left:
                                cPoint = Area.TopRight + new Vector(0, Area.Height / 2);
                                break;
                            case BD_PiePannelShapeLoaction.Right:
                                cPoint = Area.TopLeft + new Vector(0, Area.Height / 2);
                                break;
                        }
                        break;
                }
            }
            catch (Exception e) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e); }
            return cPoint;
        }
        /// <summary>
        /// Returns the sweep of the arc in degrees: 360 for Ellipse, 270 for QuarterThree and 180
        /// for Half. For Quarter it is 90 at a corner location and 180 at an edge location. Pair it
        /// with DrawEllipsePiePanel_StartAngle to get both ends of the arc; an unlisted shape gives
        /// 0.
        /// </summary>
        private double DrawEllipsePiePanel_RangeOfAngle(Rect Area, BD_PiePannelShape Draw_Direct = BD_PiePannelShape.Ellipse, BD_PiePannelShapeLoaction Data_Direct = BD_PiePannelShapeLoaction.Top, bool CounterClockWise = false)
        {
            double getAngle = 0.0;
            try
            {
                switch (Draw_Direct)
                {
                    case BD_PiePannelShape.Ellipse:
                        getAngle = 360.0;
                        break;
                    case BD_PiePannelShape.QuarterThree:
                        getAngle = 270.0;
                        break;
                    case BD_PiePannelShape.Half:
                        getAngle = 180.0;
                        break;
                    case BD_PiePannelShape.Quarter:
                        // A Quarter at an edge location gets a half-turn here. This matches the
                        // Half-like center, radius and scale that the other helpers give those
                        // locations.
                        if (Data_Direct == BD_PiePannelShapeLoaction.TopLeft || Data_Direct == BD_PiePannelShapeLoaction.TopRight || Data_Direct == BD_PiePannelShapeLoaction.BottomLeft || Data_Direct == BD_PiePannelShapeLoaction.BottomRight)
                        {
                            getAngle = 90.0;
                        }
                        else
                        {
                            getAngle = 180.0;
                        }
                        break;
                }

            }
            catch (Exception e) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e); }
            return getAngle;
        }
        /// <summary>
        /// Returns the angle in degrees where the arc begins, so that the start plus the sweep from
        /// DrawEllipsePiePanel_RangeOfAngle covers the arc for the named side. CounterClockWise
        /// swaps in the other end of the same arc. Unlisted combinations, such as Ellipse with a
        /// corner location or QuarterThree with Left, return 0.
        /// </summary>
        private double DrawEllipsePiePanel_StartAngle(Rect Area, BD_PiePannelShape Draw_Direct, BD_PiePannelShapeLoaction Data_Direct, bool CounterClockWise)
        {
            double getAngle = 0;
            try
            {
                switch (Draw_Direct)
                {
                    case BD_PiePannelShape.Ellipse:
                        switch (Data_Direct)
                        {
                            case BD_PiePannelShapeLoaction.Top: getAngle = -90; break;
                            case BD_PiePannelShapeLoaction.Left: getAngle = 180; break;
                            case BD_PiePannelShapeLoaction.Bottom: getAngle = 90; break;
                            case BD_PiePannelShapeLoaction.Right: getAngle = 0; break;
                        }
                        break;
                    // For QuarterThree Top, a clockwise arc starts at 135 and runs 270 degrees to
                    // 405, which is 45. That leaves a 90-degree gap from 45 to 135, centered on
                    // 90, the angle Ellipse uses for Bottom. Counterclockwise, the arc starts at
                    // 45 and runs back to -225, which is 135, covering the same arc.
                    case BD_PiePannelShape.QuarterThree:
                        switch (Data_Direct)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                                if (!CounterClockWise) getAngle = 135; else getAngle = 45;
                                break;
                            case BD_PiePannelShapeLoaction.Bottom:
                                if (!CounterClockWise) getAngle = -45; else getAngle = 225;
                                break;
                        }
                        break;
                    // Each Half pair gives the two ends of one 180-degree arc. Top clockwise runs
                    // from 180 to 360 and passes through -90, the angle Ellipse uses for Top.
                    case BD_PiePannelShape.Half:
                        switch (Data_Direct)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                                if (!CounterClockWise) getAngle = 180; else getAngle = 0;
                                break;
                            case BD_PiePannelShapeLoaction.Bottom:
                                if (!CounterClockWise) getAngle = 0; else getAngle = 180;
                                break;
                            case BD_PiePannelShapeLoaction.Left:
                                if (!CounterClockWise) getAngle = 90; else getAngle = -90;
                                break;
                            case BD_PiePannelShapeLoaction.Right:
                                if (!CounterClockWise) getAngle = -90; else getAngle = 90;
                                break;
                        }
                        break;
                    // Quarter corners start at one end of a 90-degree arc; for example, TopLeft
                    // clockwise runs 180 to 270, and counterclockwise runs 270 back to 180. The
                    // edge locations reuse the Half values, because RangeOfAngle gives them 180
                    // degrees.
                    case BD_PiePannelShape.Quarter:
                        switch (Data_Direct)
                        {
                            case BD_PiePannelShapeLoaction.TopLeft:
                                if (!CounterClockWise) getAngle = 180; else getAngle = 270;
                                break;
                            case BD_PiePannelShapeLoaction.TopRight:
                                if (!CounterClockWise) getAngle = 270; else getAngle = 0;
                                break;
                            case BD_PiePannelShapeLoaction.BottomLeft:
                                if (!CounterClockWise) getAngle = 90; else getAngle = 180;
                                break;
                            case BD_PiePannelShapeLoaction.BottomRight:
                                if (!CounterClockWise) getAngle = 0; else getAngle = 90;
                                break;
                            case BD_PiePannelShapeLoaction.Top:
                                if (!CounterClockWise) getAngle = 180; else getAngle = 0;
                                break;
                            case BD_PiePannelShapeLoaction.Bottom:
                                if (!CounterClockWise) getAngle = 0; else getAngle = 180;
                                break;
                            case BD_PiePannelShapeLoaction.Left:
                                if (!CounterClockWise) getAngle = 90; else getAngle = -90;
                                break;
                            case BD_PiePannelShapeLoaction.Right:
                                if (!CounterClockWise) getAngle = -90; else getAngle = 90;
                                break;
                        }
                        break;
                }
            }
            catch (Exception e) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e); }
            return getAngle;
        }
        /// <summary>
        /// Returns the arc's radii as a Vector (X horizontal, Y vertical), derived from Area
        /// exactly as DrawEllipsePiePanel_sRadius does. Where the center lies on an edge, the whole
        /// extent away from that edge becomes the radius. In a 200x100 Area, Half Top gives
        /// (100,100) and a Quarter corner location gives (200,100). An unlisted pair returns the
        /// zero vector.
        /// </summary>
        private Vector DrawEllipsePiePanel_eRadius(Rect Area, BD_PiePannelShape Draw_Direct = BD_PiePannelShape.Ellipse, BD_PiePannelShapeLoaction Data_Direct = BD_PiePannelShapeLoaction.Top)
        {
            Vector vt = new Vector();
            try
            {
                switch (Draw_Direct)
                {
                    case BD_PiePannelShape.Ellipse:
                        vt = new Vector(Area.Width / 2, Area.Height / 2);
                        break;
                    case BD_PiePannelShape.Half:
                        if (Data_Direct == BD_PiePannelShapeLoaction.Top || Data_Direct == BD_PiePannelShapeLoaction.Bottom)
                        {
                            vt = new Vector(Area.Width / 2, Area.Height);
                        }
                        else
                        {
                            vt = new Vector(Area.Width, Area.Height / 2);
                        }
                        break;
                    case BD_PiePannelShape.QuarterThree:
                        vt = new Vector(Area.Width / 2, Area.Height / 2);
                        break;
                    case BD_PiePannelShape.Quarter:
                        switch (Data_Direct)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                            case BD_PiePannelShapeLoaction.Bottom:
                                vt = new Vector(Area.Width * 0.5, Area.Height);
                                break;
                            case BD_PiePannelShapeLoaction.Left:
                            case BD_PiePannelShapeLoaction.Right:
                                vt = new Vector(Area.Width, Area.Height * 0.5);
                                break;
                            case BD_PiePannelShapeLoaction.TopLeft:
                            case BD_PiePannelShapeLoaction.TopRight:
                            case BD_PiePannelShapeLoaction.BottomRight:
                            case BD_PiePannelShapeLoaction.BottomLeft:
                                vt = new Vector(Area.Width, Area.Height);
                                break;
                        }
                        break;
                }
            }
            catch (Exception e) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e); }
            return vt;
        }
        /// <summary>
        /// Returns the same radii as DrawEllipsePiePanel_eRadius, but as a Size, the type WPF's
        /// ArcSegment uses for its radii; a change to one method needs the same change in the
        /// other. An unlisted pair returns a 0x0 Size.
        /// </summary>
        private Size DrawEllipsePiePanel_sRadius(Rect Area, BD_PiePannelShape Draw_Direct = BD_PiePannelShape.Ellipse, BD_PiePannelShapeLoaction followDirection = BD_PiePannelShapeLoaction.Top) // default setting
        {
            Size sz = new Size();
            try
            {
                switch (Draw_Direct)
                {
                    case BD_PiePannelShape.Ellipse:
                        sz = new Size(Area.Width / 2, Area.Height / 2);
                        break;
                    case BD_PiePannelShape.Half:
                        if (followDirection == BD_PiePannelShapeLoaction.Top || followDirection == BD_PiePannelShapeLoaction.Bottom)
                        {
                            sz = new Size(Area.Width / 2, Area.Height);
                        }
                        else
                        {
                            sz = new Size(Area.Width, Area.Height / 2);
                        }
                        break;
                    case BD_PiePannelShape.QuarterThree:
                        sz = new Size(Area.Width / 2, Area.Height / 2);
                        break;
                    case BD_PiePannelShape.Quarter:
                        switch (followDirection)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                            case BD_PiePannelShapeLoaction.Bottom:
                                sz = new Size(Area.Width * 0.5, Area.Height);
                                break;
                            case BD_PiePannelShapeLoaction.Left:
                            case BD_PiePannelShapeLoaction.Right:
                                sz = new Size(Area.Width, Area.Height * 0.5);
                                break;
                            case BD_PiePannelShapeLoaction.TopLeft:
                            case BD_PiePannelShapeLoaction.TopRight:
                            case BD_PiePannelShapeLoaction.BottomRight:
                            case BD_PiePannelShapeLoaction.BottomLeft:
                                sz = new Size(Area.Width, Area.Height);
                                break;
                        }
                        break;
                }
            }
            catch (Exception e) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e); }
            return sz;
        }
        /// <summary>
        /// Counts all ruler marks: the big marks plus one group of small marks for each gap between
        /// them. With 5 big and 4 small marks, the result is 5 + 4*4 = 21. With IsEvenStartEnd, a
        /// group also follows the last big mark, giving 5 + 5*4 = 25. The group count matches
        /// ret[1] of DrawEllipsePiePanel_Info_MiddleMark for the same flag.
        /// </summary>
        private int DrawEllipsePiePanel_Number_RulerMarkings(int Number_BigMarkings, int Number_SmallMarkings, bool IsEvenStartEnd = false)
        {
            int ret = 0;
            if (IsEvenStartEnd)
                ret = Number_BigMarkings + (Number_BigMarkings * Number_SmallMarkings);
            else
                ret = Number_BigMarkings + (((Number_BigMarkings - 1) * Number_SmallMarkings));
            return ret;
        }
        /// <summary>
        /// Returns two values. ret[0] is the 1-based position of the middle small mark within a
        /// group, or 0 when none is wanted. ret[1] is the number of small-mark groups:
        /// Number_BigMarkings - 1, or Number_BigMarkings when IsEvenStartEnd.
        /// </summary>
        private int[] DrawEllipsePiePanel_Info_MiddleMark(int Number_BigMarkings, int Number_SmallMarkings, bool IsNeedMiddle = false, bool IsEvenStartEnd = false)
        {
            int[] ret = new int[2];
            ret[0] = 0;
            ret[1] = 0;
            // A middle is chosen only for an odd, and therefore nonzero, small-mark count, which
            // also keeps the modulo below from dividing by zero.
            if (Number_SmallMarkings % 2 == 0 || IsNeedMiddle == false)
            {
                ret[0] = 0;
            }
            else
            {
                // The loop stops at the first i where 2i+1 is a multiple of Number_SmallMarkings.
                // For a positive odd count n that is i = (n-1)/2, giving ret[0] = (n+1)/2.
                // Example: n = 5 stops at i = 2 with ret[0] = 3, the middle of five; n = 1 gives
                // ret[0] = 1.
                for (int i = 0; i <= Number_SmallMarkings; i++)
                {
                    ret[0] = i + 1;
                    if ((2 * i + 1) % Number_SmallMarkings == 0)
                        break;
                }
            }
            if (IsEvenStartEnd == false)
            {
                ret[1] = Number_BigMarkings - 1;
            }
            else
            {
                ret[1] = Number_BigMarkings;
            }
            return ret;
        }
        #endregion
    }
}
